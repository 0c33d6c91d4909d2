/*
 * Draws an image inside a resizable rectangle on a DrawArea. It also supplies rectangle geometry,
 * eight-handle resizing, hit testing and rounded-button drawing, which subclasses such as
 * DrawSpeakCtrl reuse. The picture starts as ImagePath.dynamicImage or a passed bitmap. It is
 * replaced either by the owner model's ChangeImage event when its infoid equals micid, or by
 * reloading TB_PERSON_IMG after the SetInfoID dialog closes with OK. All geometry reads and writes
 * go straight to the inherited Rectangle field, so Draw, HitTest, MoveHandleTo and SaveToDataBase
 * always see the same values. Saving queues one TB_UNIT_DYIMAGE row, and LoadFromDataBase does
 * nothing here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Code;
using System.Drawing.Drawing2D;
using Code.Sqlite;
using System.Globalization;
using System.Diagnostics;
using System.IO;
using System.Data;
using Code.DataInfo;
using DataInfo = Code.DataInfo;

namespace DrawTools
{
    public class DrawRectangleBase : DrawObject
    {
        /// <summary>
        /// Returned by Type as this object's kind name.
        /// </summary>
        private const string entryRectangle = "RectB";
        /// <summary>
        /// Shown by OpenContextMenu. InitContextMenu adds nothing here, so any entries must come
        /// through the ContextMenu setter or an override.
        /// </summary>
        public ContextMenuStrip contextMenu = new ContextMenuStrip();
        /// <summary>
        /// The bitmap Draw paints. Draw passes it to Graphics.DrawImage without a null check, so it
        /// must be set before the first paint.
        /// </summary>
        public Bitmap photo = null;
        /// <summary>
        /// Image record key: compared with MyEventArgs.infoid in ChangeImage, used as the ID in the
        /// TB_PERSON_IMG query, and saved as MICID.
        /// </summary>
        public int micid = 0;

        /// <summary>
        /// Leaves ParentControl, photo and Rectangle unset and subscribes to no event. Clone uses
        /// it and copies those fields afterwards.
        /// </summary>
        public DrawRectangleBase() { }

        /// <summary>
        /// Uses the given size, and the passed image when it is not null, otherwise the shared
        /// default image. ParentControl must be non-null with a loaded Owner.Model_mynode, because
        /// the event subscription dereferences that chain.
        /// </summary>
        public DrawRectangleBase(float x, float y, float width, float height, DrawArea mcontrol, Bitmap image)
        {
            ParentControl = mcontrol;
            photo = ImagePath.dynamicImage;
            if (image != null)
            {
                photo = image;
            }
            Rectangle = new RectangleF(x, y, width, height);
            // The event source holds a reference to this handler, so the object stays reachable
            // from the model for as long as it is subscribed.
            ParentControl.Owner.Model_mynode.m_MyEvent.ChangeImage += new DataInfo.MyEventHandler(ChangeImage);
        }

        /// <summary>
        /// Reacts only when the event carries an image and its infoid equals micid; for example,
        /// micid 7 ignores an event with infoid 3. Refreshing the parent repaints it, so Draw shows
        /// the new photo.
        /// </summary>
        public void ChangeImage(object sender, DataInfo.MyEventArgs e)
        {
            if (e.image != null && micid == e.infoid)
            {
                photo = e.image;
                ParentControl.Refresh();
            }
        }
        /// <summary>
        /// Sizes the rectangle to the default image's pixel size; for example, a 64×48 image gives
        /// a 64×48 rectangle at (x, y).
        /// </summary>
        public DrawRectangleBase(float x, float y, DrawArea mcontrol)
        {
            ParentControl = mcontrol;
            photo = ImagePath.dynamicImage;
            Rectangle = new RectangleF(x, y, photo.Width, photo.Height);
            ParentControl.Owner.Model_mynode.m_MyEvent.ChangeImage += new DataInfo.MyEventHandler(ChangeImage);
        }

        public override void InitContextMenu()
        {

        }

        /// <summary>
        /// InitContextMenu runs before every show so that overrides can rebuild their items. A
        /// permission value of 2 suppresses the menu entirely.
        /// </summary>
        public override void OpenContextMenu(bool isSignal, int permission, Point pos)
        {
            InitContextMenu();
            if (permission == 2) return;
            contextMenu.Show(pos);
        }

    

   
        /// <summary>
        /// On OK, resets photo to the default image, then tries to load the picture bytes stored
        /// for micid. A missing row or an empty blob leaves the default image in place.
        /// </summary>
        public override void OnDoubleClick()
        {
            SetInfoID from = new SetInfoID(this);
            // X and Y are DrawArea client coordinates, and PointToScreen converts them so the
            // dialog opens over the object. With no parent, the raw values are used as screen
            // coordinates.
            Point p1 = new Point((int)Math.Round(X), (int)Math.Round(Y));
            if (ParentControl != null)
            {
                p1 = ParentControl.PointToScreen(p1);
            }
            from.DesktopLocation = p1;
            from.StartPosition = FormStartPosition.Manual;
            from.ShowDialog();
            if (from.DialogResult == DialogResult.OK)
            {
                // micid is read after the dialog has returned, so any value the dialog gave it is
                // the one queried.
                DataTable dt = ParentControl.Owner.Model_mynode.Sqlite.GetDataTable("select picture from TB_PERSON_IMG WHERE ID=" + micid);
                photo = ImagePath.dynamicImage;
                if (dt.Rows.Count > 0)
                {
                    MemoryStream Image = null;
                    try
                    {
                        // Column 0 is cast to byte[]. A failure in the cast or in decoding the
                        // Bitmap is caught and leaves photo at the default image.
                        byte[] buffer = (byte[])dt.Rows[0][0];
                        if (buffer.Length != 0)
                        {
                            // A Bitmap built from a stream needs that stream to stay open for the
                            // bitmap's lifetime, so the MemoryStream is not disposed here.
                            Image = new MemoryStream(buffer);
                            photo = new Bitmap(Image);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }



        

        /// <summary>
        /// Copies geometry, photo, micid and prejectivepot, then lets FillDrawObjectFields copy the
        /// base fields. The clone shares the same Bitmap instance and, because it is built by the
        /// parameterless constructor, is not subscribed to ChangeImage.
        /// </summary>
        public override DrawObject Clone()
        {
            DrawRectangleBase clone = new DrawRectangleBase();
            clone.Rectangle = Rectangle;
            clone.photo = photo;
            clone.micid = micid;
            clone.prejectivepot = prejectivepot;
            FillDrawObjectFields(clone);

            return clone;
        }

        /// <summary>
        /// Normalizing first lets an inverted rectangle still draw; for example, X 50 with W −20
        /// paints at X 30 with W 20. The coordinates are then rounded to whole pixels.
        /// </summary>
        public override void Draw(Graphics g)
        {
            g.DrawImage(photo, System.Drawing.Rectangle.Round(GetNormalizedRectangle(this.Rectangle)));
        }

        /// <summary>
        /// Writes Rectangle's members in place. This compiles only because Rectangle is a field of
        /// struct type, not a property that returns a copy.
        /// </summary>
        protected void SetRectangle(float x, float y, float width, float height)
        {
            this.Rectangle.X = x;
            this.Rectangle.Y = y;
            this.Rectangle.Width = width;
            this.Rectangle.Height = height;
        }

        /// <summary>
        /// Position and size accessors map directly onto Rectangle, so a Width or Height set here
        /// can stay negative until Normalize runs.
        /// </summary>
        public override float X
        {
            get { return Rectangle.X; }
            set { Rectangle.X = value; }
        }

        public override float Y
        {
            get { return Rectangle.Y; }
            set { Rectangle.Y = value; }
        }

        public override float Width
        {
            get { return Rectangle.Width; }
            set { Rectangle.Width = value; }
        }

        public override float Height
        {
            get { return Rectangle.Height; }
            set { Rectangle.Height = value; }
        }

        public override ContextMenuStrip ContextMenu
        {
            get
            {
                return contextMenu;
            }
            set
            {
                contextMenu = value;
            }
        }


        public override string Type
        {
            get { return entryRectangle; }
        }

        /// <summary>
        /// Top-left corner of Rectangle. The setter moves the object without changing its size.
        /// </summary>
        public override PointF GetPoint
        {
            get
            {
                PointF p = PointF.Empty;
                p.X = this.Rectangle.X;
                p.Y = this.Rectangle.Y;
                return p;
            }
            set
            {
                PointF p = (PointF)value;
                this.Rectangle.X = p.X;
                this.Rectangle.Y = p.Y;
            }
        }
        /// <summary>
        /// Size of Rectangle. The setter keeps the top-left corner fixed.
        /// </summary>
        public override SizeF GetSize
        {
            get
            {
                SizeF s = SizeF.Empty;
                s.Width = this.Rectangle.Width;
                s.Height = this.Rectangle.Height;
                return s;
            }
            set
            {
                SizeF s = (SizeF)value;
                this.Rectangle.Width = s.Width;
                this.Rectangle.Height = s.Height;
            }
        }
        // adjacent handles
        public override int HandleCount
        {
            // Handles 1–8 run clockwise from the top-left corner, following GetHandle's layout.
            get
            {
                return 8;
            }
        }

        // return the point of the specified handle
        public override PointF GetHandle(int handleNumber)
        {
            // Handle numbers: 1 top-left, 2 top-middle, 3 top-right, 4 right-middle, 5
            // bottom-right, 6 bottom-middle, 7 bottom-left, 8 left-middle. For example, for
            // (0,0,100,40), handle 4 is (100,20). Any other number falls back to the top-left
            // corner.
            float x, y;
            float xCenter = this.Rectangle.X + this.Rectangle.Width / 2;
            float yCenter = this.Rectangle.Y + this.Rectangle.Height / 2;
            x = this.Rectangle.X;
            y = this.Rectangle.Y;

            switch (handleNumber)
            {
                case 1:
                    x = this.Rectangle.X;
                    y = this.Rectangle.Y;
                    break;
                case 2:
                    x = xCenter;
                    y = this.Rectangle.Y;
                    break;
                case 3:
                    x = this.Rectangle.Right;
                    y = this.Rectangle.Y;
                    break;
                case 4:
                    x = this.Rectangle.Right;
                    y = yCenter;
                    break;
                case 5:
                    x = this.Rectangle.Right;
                    y = this.Rectangle.Bottom;
                    break;
                case 6:
                    x = xCenter;
                    y = this.Rectangle.Bottom;
                    break;
                case 7:
                    x = this.Rectangle.X;
                    y = this.Rectangle.Bottom;
                    break;
                case 8:
                    x = this.Rectangle.X;
                    y = yCenter;
                    break;
            }

            return new PointF(x, y);
        }

        // hit test.
        // return value: 
        // - -1 : no hit
        // -  0 : hit in the handle of the object
        // -  else : hit object. the value means index of adjacent handle
        public override int HitTest(PointF point)
        {
            // Handles are tested only while the object is selected, and before the body. A click
            // on an edge handle therefore returns that handle's number 1–8 rather than 0. The
            // value 0 means inside the rectangle, and −1 means a miss.
            if (this.Selected)
            {
                for (int i = 1; i <= this.HandleCount; ++i)
                {
                    if (GetHandleRectangle(i).Contains(point))
                        return i;
                }
            }

            if (PointInObject(point))
                return 0;

            return -1;
        }

        // point in the object?

        protected override bool PointInObject(PointF point)
        {
            // RectangleF.Contains includes the left and top edges but excludes the right and
            // bottom edges.
            return this.Rectangle.Contains(point);
        }

        /// <summary>
        /// Corners get diagonal cursors and edge midpoints get straight ones, matching GetHandle's
        /// numbering; for example, handle 3 (top-right) gets SizeNESW.
        /// </summary>
        public override Cursor GetHandleCursor(int handleNumber)
        {
            switch (handleNumber)
            {
                case 1:
                    return Cursors.SizeNWSE;
                case 2:
                    return Cursors.SizeNS;

                case 3:
                    return Cursors.SizeNESW;
                case 4:
                    return Cursors.SizeWE;

                case 5:
                    return Cursors.SizeNWSE;
                case 6:
                    return Cursors.SizeNS;

                case 7:
                    return Cursors.SizeNESW;
                case 8:
                    return Cursors.SizeWE;

                default:
                    return Cursors.Default;
            }
        }

        /// <summary>
        /// Moves one handle to point and rebuilds left, top, right and bottom from it. Unless Ctrl
        /// is held, the original width-to-height ratio is kept. Edge handles resize the other
        /// dimension around the centre line, and corner handles keep the opposite corner fixed. The
        /// method returns without change when a drag would cross the opposite edge or leave a side
        /// of 1 unit or less.
        /// </summary>
        public override void MoveHandleTo(PointF point, int handleNumber)
        {
            bool aspectLock = false; // bShift
            // Holding Ctrl turns proportional off, which gives a free resize of only the dragged
            // edges.
            bool proportional = !((Control.ModifierKeys & Keys.Control) == Keys.Control);

            // Captured before any edge moves, so the ratio is that of the shape at the start of
            // this call.
            float ratio = this.Rectangle.Width / this.Rectangle.Height;//长宽比
            float left = this.Rectangle.Left;
            float top = this.Rectangle.Top;
            float right = this.Rectangle.Right;
            float bottom = this.Rectangle.Bottom;

            switch (handleNumber)
            {
                case 1:
                    if (aspectLock)
                    {
                        float dx = point.X - left;
                        float dy = point.Y - top;
                        right -= dx;
                        bottom -= dy;
                    }
                    left = point.X;
                    top = point.Y;
                    // For a wide shape (ratio > 1), the new width decides the height; for a tall
                    // one, the new height decides the width. For example, 200×100 (ratio 2)
                    // dragged to spans of 300×250 becomes 300×150, with the bottom-right corner
                    // fixed for handle 1.
                    if (proportional)
                    {
                        if (left >= right) return;
                        if (top >= bottom) return;
                        float xDiff = right - left;
                        float yDiff = bottom - top;
                        if (xDiff <= 1 || yDiff <= 1) return;
                        if (ratio > 1)
                        {
                            yDiff = xDiff / ratio;
                        }
                        else if (ratio < 1)
                        {
                            xDiff = yDiff * ratio;
                        }
                        else
                        {
                            // Square shapes take the larger of the two drag spans for both sides;
                            // for example, spans of 120 and 90 give 120×120.
                            if (xDiff > yDiff)
                            {
                                yDiff = xDiff;
                            }
                            else
                            {
                                xDiff = yDiff;
                            }
                        }
                        left = right - xDiff;
                        top = bottom - yDiff;
                    }

                    break;
                case 2:
                    if (aspectLock)
                    {
                        float dy = point.Y - top;
                        bottom -= dy;
                    }
                    top = point.Y;
                    // Top-edge drag: the height follows the pointer, and the width becomes height
                    // × ratio, centred on the old horizontal centre. For example, 200×100 with its
                    // top moved up 50 becomes 300×150, with left and right each moving out by 50.
                    if (proportional)
                    {
                        if (top >= bottom) return;
                        float xCenter = (float)(right + left) / 2;
                        float newWidth = 0;
                        float newHeight = bottom - top;
                        if (newHeight <= 1) return;
                        newWidth = newHeight * ratio;
                        left = xCenter - newWidth / 2;
                        right = xCenter + newWidth / 2;
                    }
                    break;
                case 3:
                    if (aspectLock)
                    {
                        float dx = point.X - right;
                        float dy = point.Y - top;
                        left -= dx;
                        bottom -= dy;
                    }
                    right = point.X;
                    top = point.Y;
                    if (proportional)
                    {
                        if (left >= right) return;
                        if (top >= bottom) return;
                        float xDiff = right - left;
                        float yDiff = bottom - top;
                        if (xDiff <= 1 || yDiff <= 1) return;
                        if (ratio > 1)
                        {
                            yDiff = xDiff / ratio;
                        }
                        else if (ratio < 1)
                        {
                            xDiff = yDiff * ratio;
                        }
                        else
                        {
                            if (xDiff > yDiff)
                            {
                                yDiff = xDiff;
                            }
                            else
                            {
                                xDiff = yDiff;
                            }
                        }
                        // Handle 3 keeps the bottom-left corner fixed, so the right and top edges
                        // absorb the adjusted spans.
                        right = left + xDiff;
                        top = bottom - yDiff;
                    }
                    break;
                case 4:
                    if (aspectLock)
                    {
                        float dx = point.X - right;
                        left -= dx;
                    }
                    right = point.X;
                    // Right-edge drag: height = width ÷ ratio, centred on the old vertical centre.
                    // For example, 200×100 at top 0 widened to 300 becomes 150 tall, with top −25
                    // and bottom 125.
                    if (proportional)
                    {
                        if (left >= right) return;
                        float yCenter = (float)(bottom + top) / 2;
                        float newWidth = right - left;
                        float newHeight = 0;
                        if (newWidth <= 1) return;
                        newHeight = newWidth / ratio;
                        top = yCenter - newHeight / 2;
                        bottom = yCenter + newHeight / 2;
                    }
                    break;
                case 5:
                    if (aspectLock)
                    {
                        float dx = point.X - right;
                        float dy = point.Y - bottom;
                        left -= dx;
                        top -= dy;
                    }
                    right = point.X;
                    bottom = point.Y;
                    if (proportional)
                    {
                        if (left >= right) return;
                        if (top >= bottom) return;
                        float xDiff = right - left;
                        float yDiff = bottom - top;
                        if (xDiff <= 1 || yDiff <= 1) return;
                        if (ratio > 1)
                        {
                            yDiff = xDiff / ratio;
                        }
                        else if (ratio < 1)
                        {
                            xDiff = yDiff * ratio;
                        }
                        else
                        {
                            if (xDiff > yDiff)
                            {
                                yDiff = xDiff;
                            }
                            else
                            {
                                xDiff = yDiff;
                            }
                        }
                        // Handle 5 keeps the top-left corner fixed.
                        right = left + xDiff;
                        bottom = top + yDiff;
                    }
                    break;
                case 6:
                    if (aspectLock)
                    {
                        float dy = point.Y - bottom;
                        top -= dy;
                    }
                    bottom = point.Y;
                    if (proportional)
                    {
                        if (top >= bottom) return;
                        float xCenter = (float)(right + left) / 2;
                        float newWidth = 0;
                        float newHeight = bottom - top;
                        if (newHeight <= 1) return;
                        newWidth = newHeight * ratio;
                        left = xCenter - newWidth / 2;
                        right = xCenter + newWidth / 2;
                    }
                    break;
                case 7:
                    if (aspectLock)
                    {
                        float dx = point.X - left;
                        float dy = point.Y - bottom;
                        right -= dx;
                        top -= dy;
                    }
                    left = point.X;
                    bottom = point.Y;
                    if (proportional)
                    {
                        if (left >= right) return;
                        if (top >= bottom) return;
                        float xDiff = right - left;
                        float yDiff = bottom - top;
                        if (xDiff <= 1 || yDiff <= 1) return;
                        if (ratio > 1)
                        {
                            yDiff = xDiff / ratio;
                        }
                        else if (ratio < 1)
                        {
                            xDiff = yDiff * ratio;
                        }
                        else
                        {
                            if (xDiff > yDiff)
                            {
                                yDiff = xDiff;
                            }
                            else
                            {
                                xDiff = yDiff;
                            }
                        }
                        // Handle 7 keeps the top-right corner fixed.
                        left = right - xDiff;
                        bottom = top + yDiff;
                    }
                    break;
                case 8:
                    if (aspectLock)
                    {
                        float dx = point.X - left;
                        right -= dx;
                    }
                    left = point.X;
                    // Left-edge counterpart of handle 4, with the right edge as the fixed side.
                    if (proportional)
                    {
                        if (left >= right) return;
                        float yCenter = (float)(bottom + top) / 2;
                        float newWidth = right - left;
                        float newHeight = 0;
                        if (newWidth <= 1) return;
                        newHeight = newWidth / ratio;
                        top = yCenter - newHeight / 2;
                        bottom = yCenter + newHeight / 2;
                    }
                    break;
            }

            // Final check on every path, including free resizes: a drag past the opposite edge, or
            // to a span under 1 unit, leaves the rectangle unchanged instead of flipping it.
            if (right - left < 1 || bottom - top < 1)
                return;
            SetRectangle(left, top, right - left, bottom - top);

        }

        // point object intersect?

        public override bool IntersectsWith(RectangleF rectangle)
        {
            // Overlap test on the stored rectangle as it is, without normalizing it first.
            return this.Rectangle.IntersectsWith(rectangle);
        }

        // move object

        public override void Move(float deltaX, float deltaY)
        {
            // Shifts the position only; width and height stay the same.
            this.Rectangle.X += deltaX;
            this.Rectangle.Y += deltaY;
        }

        public override void Dump()
        {
            // Invariant culture keeps the decimal separator as a dot in the trace, whatever the UI
            // culture.
            base.Dump();
            Trace.WriteLine("rectangle.X = " + Rectangle.X.ToString(CultureInfo.InvariantCulture));
            Trace.WriteLine("rectangle.Y = " + Rectangle.Y.ToString(CultureInfo.InvariantCulture));
            Trace.WriteLine("rectangle.Width = " + Rectangle.Width.ToString(CultureInfo.InvariantCulture));
            Trace.WriteLine("rectangle.Height = " + Rectangle.Height.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Draws a rounded button that fills Rectangle: an outline in borderPen, a fill inset by a
        /// 2×ScaleVal border, and text centred in a serif font of size fontSize×ScaleVal. For
        /// example, at ScaleVal 1, a 300×45 rectangle gets a 296×41 fill area at (X+2, Y+2).
        /// </summary>
        public void CreateButton(Graphics g, float fontSize,
                                         System.Drawing.Brush textBrush,
                                         System.Drawing.Pen borderPen,
                                         System.Drawing.Brush fillBrush,
                                         string text)
        {
            // Create a font.

            float newFontSize = fontSize * ScaleVal;
            System.Drawing.Font font = new System.Drawing.Font(
                System.Drawing.FontFamily.GenericSerif,
                newFontSize,
                System.Drawing.FontStyle.Regular);

            // Measure the text.

            SizeF textSize = g.MeasureString(text, font).ToSize();
            // The fill is inset by this amount on every side so that the outline stays visible
            // around it.
            float borderWidth = 2 * ScaleVal;
            System.Drawing.RectangleF rect = new RectangleF(this.Rectangle.X, this.Rectangle.Y, this.Rectangle.Width, this.Rectangle.Height);

            // The outline is drawn first and the fill goes on top of the inset area. The radius of
            // 15 is multiplied by ScaleVal during path creation.
            DrawRoundRectangle(g, borderPen, rect, 15);
            FillRoundRectangle(g, fillBrush, new RectangleF((float)rect.X + borderWidth, (float)rect.Y + borderWidth,
                   (float)rect.Width - borderWidth * 2, (float)rect.Height - borderWidth * 2), 15);


            // Centres the text using the measured size truncated to whole units, then shifts it
            // 8×ScaleVal lower. For example, a label 60 wide in a 300-wide button starts at X+120.
            float x = (float)rect.X + (float)(rect.Width - textSize.Width) / 2;
            float y = (float)rect.Y + (float)(rect.Height - textSize.Height) / 2 + 8 * ScaleVal;
            g.DrawString(text, font, textBrush, x, y);
        }
        /// <summary>
        /// Builds a new path for this single fill and disposes it afterwards.
        /// </summary>
        public void FillRoundRectangle(Graphics g, Brush brush, RectangleF rect, float cornerRadius)
        {
            using (GraphicsPath roundRect = CreateRoundedRectanglePath(rect, cornerRadius))
            {
                g.FillPath(brush, roundRect);
            }
        }

        /// <summary>
        /// Builds a new path for this single stroke and disposes it afterwards.
        /// </summary>
        public void DrawRoundRectangle(Graphics g, Pen pen, RectangleF rect, float cornerRadius)
        {
            using (GraphicsPath roundRect = CreateRoundedRectanglePath(rect, cornerRadius))
            {
                g.DrawPath(pen, roundRect);
            }
        }

        /// <summary>
        /// Builds one closed figure of four quarter-circle corners joined by straight sides.
        /// cornerRadius is scaled by ScaleVal here, so callers pass unscaled radii; at scale 1, a
        /// radius of 15 gives each corner arc a 30×30 bounding box. The caller owns the returned
        /// path and must dispose it.
        /// </summary>
        internal GraphicsPath CreateRoundedRectanglePath(RectangleF rect, float cornerRadius)
        {
            cornerRadius *= ScaleVal;
            GraphicsPath roundedRect = new GraphicsPath();
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);
            roundedRect.CloseFigure();
            return roundedRect;
        }
        public override void Normalize()
        {
            // Stores the normalized copy so that later edge-based code sees a non-negative width
            // and height.
            this.Rectangle = GetNormalizedRectangle(this.Rectangle);
        }

        public override void LoadFromDataBase(int id, string index)
        {

        }


        /// <summary>
        /// Queues one TB_UNIT_DYIMAGE row through msqlite. The int casts truncate toward zero, so X
        /// 10.7 is saved as 10 and −3.9 as −3.
        /// </summary>
        public override void SaveToDataBase(DigSqlite msqlite)
        {
            GSQLiteCommand mcmd = new GSQLiteCommand();
            mcmd.GCommandText = @"INSERT INTO TB_UNIT_DYIMAGE(PAGE_ID,X,Y,WIDTH,HEIGHT,TAB_INDEX,MICID) 
                                VALUES (@PAGE_ID, @x, @y, @width, @height, @tabindex,@micid);";

            mcmd.ParametersAddWithValue("@PAGE_ID", pageid);
            mcmd.ParametersAddWithValue("@x", (int)Rectangle.X);
            mcmd.ParametersAddWithValue("@y", (int)Rectangle.Y);
            mcmd.ParametersAddWithValue("@width", (int)Rectangle.Width);
            mcmd.ParametersAddWithValue("@height", (int)Rectangle.Height);
            mcmd.ParametersAddWithValue("@tabindex", this.TabIndex);
            mcmd.ParametersAddWithValue("@micid", micid);

            msqlite.InsertIntoSQLiteCmdList(mcmd);

        }

        // return a normalized rectangle

        public static RectangleF GetNormalizedRectangle(
            float x1, float y1, float x2, float y2)
        {
            // Swapping makes the first value the smaller on each axis; for example, (10,20)-(4,5)
            // gives X 4, Y 5, W 6, H 15.
            if (x2 < x1)
            {
                float tmp = x2; x2 = x1; x1 = tmp;
            }
            if (y2 < y1)
            {
                float tmp = y2; y2 = y1; y1 = tmp;
            }
            return new RectangleF(x1, y1, x2 - x1, y2 - y1);
        }

        public static RectangleF GetNormalizedRectangle(PointF p1, PointF p2)
        {
            return GetNormalizedRectangle(p1.X, p1.Y, p2.X, p2.Y);
        }

        /// <summary>
        /// Converts to opposite corners first, so X 10 with Width −6 normalizes to X 4 with Width
        /// 6.
        /// </summary>
        public static RectangleF GetNormalizedRectangle(RectangleF r)
        {
            return GetNormalizedRectangle(r.X, r.Y,
                r.X + r.Width, r.Y + r.Height);
        }

    }

}
