// Stand-in for the KaiwaProjects image viewer (KP_DrawObject, KP_DrawEngine), a third-party
// library that is not served. Only the members that DrawTools calls are here, written from their
// callers: the page's background image is shown in BoundingBox, in control coordinates, and
// zoom, scroll and drag move or resize that box. The shapes on the page follow the box (see
// DrawAreaDoc.OnPaint).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KaiwaProjects
{
    public class KP_DrawObject
    {
        private const double ZoomStep = 1.25;
        private const double MaxZoom = 10;
        private const double MinZoom = 0.05;

        private readonly Control control;
        private Bitmap image;
        private Rectangle box = Rectangle.Empty;
        private double zoom = 1;
        private Point dragStart;
        private Point dragBoxStart;
        private bool dragging;

        public KP_DrawObject(Control control)
        {
            this.control = control;
        }

        /// <summary>
        /// Where the background is drawn, in control coordinates. X and Y go negative when the
        /// image is scrolled right or down.
        /// </summary>
        public Rectangle BoundingBox
        {
            get { return box; }
        }

        /// <summary>
        /// A new image keeps the zoom and the position; its box takes the new size at that zoom.
        /// </summary>
        public Bitmap Image
        {
            get { return image; }
            set
            {
                image = value;
                box.Size = ZoomedSize(zoom);
                AvoidOutOfScreen();
            }
        }

        /// <summary>
        /// Loads the background from a file. The bitmap is copied so the file is not kept open.
        /// </summary>
        public string ImagePath
        {
            set
            {
                using (Bitmap file = new Bitmap(value))
                {
                    Image = new Bitmap(file);
                }
            }
        }

        /// <summary>
        /// Displayed size over original size: 1 is 100%.
        /// </summary>
        public double Zoom
        {
            get { return zoom; }
        }

        public Size OriginalSize
        {
            get { return image == null ? Size.Empty : image.Size; }
        }

        public Size CurrentSize
        {
            get { return box.Size; }
        }

        public bool IsDragging
        {
            get { return dragging; }
        }

        /// <summary>
        /// Zooms about the centre of the control, so the part of the image in the middle stays
        /// there.
        /// </summary>
        public void SetZoom(double newZoom)
        {
            ZoomAt(newZoom, new Point(control.ClientSize.Width / 2, control.ClientSize.Height / 2));
        }

        public void ZoomIn()
        {
            SetZoom(Math.Min(zoom * ZoomStep, MaxZoom));
        }

        public void ZoomOut()
        {
            SetZoom(Math.Max(zoom / ZoomStep, MinZoom));
        }

        /// <summary>
        /// The mouse wheel zooms one step in or out about the pointer.
        /// </summary>
        public void Scroll(object sender, MouseEventArgs e)
        {
            double newZoom = e.Delta > 0 ? Math.Min(zoom * ZoomStep, MaxZoom) : Math.Max(zoom / ZoomStep, MinZoom);
            ZoomAt(newZoom, e.Location);
        }

        /// <summary>
        /// selection is a screen rectangle and screenOffset the control's screen position. The
        /// part of the image inside the selection is zoomed to fill the control and centred.
        /// </summary>
        public void ZoomToSelection(Rectangle selection, Point screenOffset)
        {
            if (image == null || selection.Width <= 0 || selection.Height <= 0)
                return;
            selection.Offset(-screenOffset.X, -screenOffset.Y);
            // The image point at the selection's centre, in original pixels.
            double imageX = (selection.X + selection.Width / 2.0 - box.X) / zoom;
            double imageY = (selection.Y + selection.Height / 2.0 - box.Y) / zoom;
            double factor = Math.Min((double)control.ClientSize.Width / selection.Width, (double)control.ClientSize.Height / selection.Height);
            zoom = Math.Min(zoom * factor, MaxZoom);
            box.Size = ZoomedSize(zoom);
            box.X = (int)Math.Round(control.ClientSize.Width / 2.0 - imageX * zoom);
            box.Y = (int)Math.Round(control.ClientSize.Height / 2.0 - imageY * zoom);
            AvoidOutOfScreen();
        }

        public void BeginDrag(Point point)
        {
            dragging = true;
            dragStart = point;
            dragBoxStart = box.Location;
        }

        /// <summary>
        /// Moves the image with the pointer while a drag is on; does nothing otherwise.
        /// </summary>
        public void Drag(Point point)
        {
            if (!dragging)
                return;
            box.X = dragBoxStart.X + point.X - dragStart.X;
            box.Y = dragBoxStart.Y + point.Y - dragStart.Y;
            AvoidOutOfScreen();
        }

        public void EndDrag()
        {
            dragging = false;
        }

        /// <summary>
        /// x is the scrolled distance in pixels from the left edge of the image.
        /// </summary>
        public void SetPositionX(int x)
        {
            box.X = -x;
        }

        public void SetPositionY(int y)
        {
            box.Y = -y;
        }

        /// <summary>
        /// An image smaller than the control stays wholly inside it; a larger one leaves no empty
        /// band at an edge.
        /// </summary>
        public void AvoidOutOfScreen()
        {
            box.X = Keep(box.X, box.Width, control.ClientSize.Width);
            box.Y = Keep(box.Y, box.Height, control.ClientSize.Height);
        }

        /// <summary>
        /// Draws the background image in the box, or fills the box with backColor when drawImage
        /// is false.
        /// </summary>
        public void Draw(Graphics g, bool drawImage, Color backColor)
        {
            Draw(g, drawImage, backColor, box);
        }

        /// <summary>
        /// The same at original size from (0,0), for the projection window's bitmap.
        /// </summary>
        public void Draw_Projection(Graphics g, bool drawImage, Color backColor, Size size)
        {
            Draw(g, drawImage, backColor, new Rectangle(Point.Empty, size));
        }

        private void Draw(Graphics g, bool drawImage, Color backColor, Rectangle target)
        {
            if (image == null)
                return;
            if (drawImage)
            {
                g.DrawImage(image, target);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(backColor))
                {
                    g.FillRectangle(brush, target);
                }
            }
        }

        private void ZoomAt(double newZoom, Point anchor)
        {
            if (newZoom <= 0)
                return;
            // The image point under the anchor stays under it.
            double imageX = (anchor.X - box.X) / zoom;
            double imageY = (anchor.Y - box.Y) / zoom;
            zoom = newZoom;
            box.Size = ZoomedSize(zoom);
            box.X = (int)Math.Round(anchor.X - imageX * zoom);
            box.Y = (int)Math.Round(anchor.Y - imageY * zoom);
            AvoidOutOfScreen();
        }

        private Size ZoomedSize(double z)
        {
            if (image == null)
                return Size.Empty;
            return new Size((int)Math.Round(image.Width * z), (int)Math.Round(image.Height * z));
        }

        private static int Keep(int position, int length, int view)
        {
            if (length <= view)
                return Math.Min(Math.Max(position, 0), view - length);
            return Math.Min(Math.Max(position, view - length), 0);
        }
    }
}

namespace KaiwaProjects.Evdator.MonoVer3.PaintClass
{
    /// <summary>
    /// The viewer's off-screen surface, kept at the control's size. The page itself paints
    /// through its form's BufferedGraphics.
    /// </summary>
    public class KP_DrawEngine
    {
        private Bitmap buffer;

        public KP_DrawEngine(Control control)
        {
        }

        public void CreateDoubleBuffer(int width, int height)
        {
            buffer?.Dispose();
            buffer = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
        }
    }
}
