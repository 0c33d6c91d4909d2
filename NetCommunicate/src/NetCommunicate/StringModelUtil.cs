/*
 * Renders each character of a string as a monochrome 16-pixel-high dot matrix. Characters in a
 * fixed ASCII set get an 8-pixel-wide cell and all others a 16-pixel-wide one. Each 8-column strip
 * becomes 16 bytes, one per row, so a half-width character yields one block and a full-width
 * character yields two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Text;

namespace NetCommunicate
{
    /// <summary>
    /// 字库转换
    /// </summary>
    public class StringModelUtil
    {
        /// <summary>
        /// ux and uy shift where the character is drawn inside its cell, so glyphs can be nudged
        /// into place.
        /// </summary>
        public static List<byte[]> getMatrix(string text, Font f, int ux = 0, int uy = 0)
        {
            List<byte[]> buf = new List<byte[]>();
            string comper = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789`~!@#$%^&*()-=_+[]{}\\|;':\",./<>? ";
            bool HalfWidth = false;
            for (int i = 0; i < text.Length; i++)
            {
                HalfWidth = comper.Contains(text[i]);
                Bitmap bmp = new Bitmap(HalfWidth ? 8 : 16, 16);
                Graphics g = Graphics.FromImage(bmp);
                g.FillRectangle(Brushes.White, new Rectangle { X = 0, Y = 0, Height = 16, Width = HalfWidth ? 8 : 16 });
                g.DrawString(text[i] + "", f, Brushes.Black, new PointF { X = Convert.ToSingle(ux), Y = Convert.ToSingle(uy) });
                // For a below 128, index a walks the left 8 columns row by row, then the right 8
                // columns; for example, a=130 gives x=10, y=0. Pixels brighter than 0.5 become
                // false and darker ones true.
                var dot = string.Join("", from a in Enumerable.Range(0, HalfWidth ? 128 : 256)
                                          select new { x = (a % 128) % 8 + (a / 128) * 8, y = (a % 128) / 8, mod = a }
                     into x
                                          select (bmp.GetPixel(x.x, x.y).GetBrightness() > 0.5f) ? '0' : '1')
                    .Select(x => x == '1')
                    .Concat(Enumerable.Repeat(false, (HalfWidth ? 128 : 256)))
                    .Take((HalfWidth ? 128 : 256)).ToArray();
                for (int l = 0; l < (HalfWidth ? 1 : 2); l++)
                {
                    byte[] mold = new byte[16];
                    for (int k = 0; k < 16; k++)
                    {
                        Byte w = 0x80;
                        for (int j = 0; j < 8; j++)
                        {
                            // Bit 7 holds the strip's leftmost pixel, so a dark pixel at column 0
                            // of row k sets mold[k] to 0x80.
                            if (dot[j + (k * 8) + l * 128]) mold[k] |= w; else mold[k] &= (Byte)~w;
                            w >>= 1;
                        }
                    }
                    buf.Add(mold);

                }
            }
            return buf;
        }

    }
}
