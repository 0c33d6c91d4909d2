/*
 * Width and height dialog: the DrawObject constructor fills both boxes from the shape, and callers
 * read the edited values back as floats.
 */
using System;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    /// <summary>
    /// 设置选中图形的宽和高；只选中一个图形时以它的大小打开。
    /// </summary>
    public partial class Resize : Form
    {
        public Resize()
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
        }

        public Resize(DrawObject o) : this()
        {
            // Clamped because setting a NumericUpDown Value outside Minimum..Maximum throws, so an
            // oversized shape opens at Maximum.
            numericWidth.Value = Math.Max(numericWidth.Minimum, Math.Min(numericWidth.Maximum, (decimal)o.Width));
            numericHeight.Value = Math.Max(numericHeight.Minimum, Math.Min(numericHeight.Maximum, (decimal)o.Height));
        }

        public float GetWidth => (float)numericWidth.Value;

        public float GetHeight => (float)numericHeight.Value;
    }
}
