/*
 * Draws a bitmap on the canvas as a resizable rectangle object. It keeps two images: a
 * full-resolution source, and a working copy sized to the current rectangle. The constructors take
 * the source either from the shared ImagePath.staticImage or from a passed bitmap. Dragging a
 * handle goes through MoveHandleTo, which works out new edges, commits them with SetRectangle and
 * then rebuilds the working copy from the source with ResizeImage. A context-menu item lets the
 * user load a replacement image from disk, and SaveToDataBase queues an insert of the source as
 * PNG with the rectangle truncated to whole numbers.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;

using System.Windows.Forms;
using Code;
using Code.Sqlite;
using System.Drawing.Drawing2D;




namespace DrawTools
{
    class DrawImage : DrawRectangleBase
    {
        const string entryRectangle = "Image";
        /// <summary>
        /// Full-resolution source image. Every resize resamples from this rather than from photo,
        /// so repeated drags do not pile up scaling loss.
        /// </summary>
        System.Drawing.Bitmap _originalImage;
        /// <summary>
        /// Each instance owns its own menu. OpenContextMenu builds it on first use, and
        /// RefreshLanguage rebuilds it.
        /// </summary>
        ContextMenuStrip contextMenu = new ContextMenuStrip();

        public DrawImage()
        {
           
        }

        /// <summary>
        /// Uses the shared static image as the source and sizes the rectangle to its pixel
        /// dimensions, so the object starts at 1:1 scale.
        /// </summary>
        public DrawImage(float x, float y, DrawArea mcontrol)
        {
            ParentControl = mcontrol;
            _originalImage = ImagePath.staticImage;
            // photo is a separate clone, so later resizes can replace it without touching the
            // source.
            photo = (System.Drawing.Bitmap)_originalImage.Clone();
            Rectangle = new RectangleF(x, y, photo.Width, photo.Height);
        }

        /// <summary>
        /// Copies the passed bitmap into a new Bitmap, so the caller keeps its own image. The
        /// rectangle takes the given size, but photo stays at the source's pixel size until the
        /// first ResizeImage call.
        /// </summary>
        public DrawImage(float x, float y, float width, float height, System.Drawing.Bitmap image, DrawArea mcontrol)
        {
            ParentControl = mcontrol;
            _originalImage = new Bitmap(image);
            photo = new Bitmap((Bitmap)_originalImage.Clone());
            Rectangle = new RectangleF(x, y, width, height); ;
        }

        public override void InitContextMenu()
        {
            // Clearing first means repeated calls, such as from RefreshLanguage, rebuild the item
            // with the current language's text instead of stacking duplicates.
            contextMenu.Items.Clear();
            ToolStripMenuItem item = new ToolStripMenuItem(Code.LanguageHelper.get("draw_image_right_menu_image_setting"));
            contextMenu.Items.Add(item);

            // Removing the handler before adding it keeps exactly one Click handler attached to
            // this item.
            item.Click -= new EventHandler(itemImage_Click);
            item.Click += new EventHandler(itemImage_Click);
        }
        public override void RefreshLanguage()
        {
           
            // Only the menu item's label depends on language here, so rebuilding the menu is the
            // whole refresh.
            InitContextMenu();
        }
        /// <summary>
        /// On OK, replaces the source with the chosen file and resets photo to an unscaled clone.
        /// The rectangle keeps its current size until the next handle drag resamples the image.
        /// </summary>
        void itemImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "All Picture|*.jpg; *.png; *.bmp|PNG Picture|*.jpg *.png|JPG Picture|*.jpg|BMP Picture|*.bmp";
            if (openFileDialog.ShowDialog()== System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // A file that cannot be decoded leaves the previous image in place and returns
                    // before the refresh.
                    _originalImage= new Bitmap(openFileDialog.FileName);
                }catch
                {
                    MessageBox.Show("Image Error");
                    return;
                }
                photo = (Bitmap)_originalImage.Clone();
            }
            // Reached after a successful load and after a cancelled dialog, but not after a load
            // error.
            ParentControl.Refresh();
        }
        public override void OpenContextMenu(bool isSignal, int permission, Point pos)
        {
            // The menu is built before the permission check, so even a call that shows nothing
            // leaves it populated.
            if (contextMenu.Items.Count == 0)
            {
                InitContextMenu();
            }
            // Permission value 2 suppresses the menu.
            if (permission == 2)
                return;
            contextMenu.Show(pos);
        }

        /// <summary>
        /// The clone refers to the same Bitmap instances for source and working copy rather than
        /// duplicating pixels, so disposing a bitmap through one object affects the other.
        /// FillDrawObjectFields copies only ParentControl. The clone's ID comes from the base
        /// constructor's GetHashCode, and its selection state is not copied.
        /// </summary>
        public override DrawObject Clone()
        {
            DrawImage clone = new DrawImage();
            clone._originalImage = this._originalImage;
            clone.Rectangle = this.Rectangle;
            clone.photo = this.photo;
            clone.prejectivepot = this.prejectivepot;
            FillDrawObjectFields(clone);

            return clone;
        }

        public override void OnDoubleClick()
        {

        }

      
        
        /// <summary>
        /// Handle numbers run clockwise from the top-left corner: 1 top-left, 2 top edge, 3
        /// top-right, 4 right edge, 5 bottom-right, 6 bottom edge, 7 bottom-left, 8 left edge.
        /// Corner handles move two edges and edge handles move one.
        /// </summary>
        public override void MoveHandleTo(PointF point, int handleNumber)
        {
           
            bool isAlt = false;
            // isCtrl is true while the Control key is not held. Proportional resizing therefore
            // applies by default, and holding Control allows free resizing.
            bool isCtrl = (Control.ModifierKeys & Keys.Control) != Keys.Control;
            // The ratio is read from the current rectangle on every call. Locked moves preserve
            // it, so it stays constant across a locked drag.
            float ratio = Rectangle.Width / Rectangle.Height;

            float left = Rectangle.Left;
            float top = Rectangle.Top;
            float right = Rectangle.Right;
            float bottom = Rectangle.Bottom;
            switch (handleNumber)
            {
                case 1:
                    #region
                    if (isAlt)
                    {
                        float dx = point.X - left;
                        float dy = point.Y - top;
                        right -= dx;
                        bottom -= dy;
                    }
                    left = point.X;
                    top = point.Y;

                    // In locked mode, a corner drag that would cross the opposite edges, or shrink
                    // a side to 1 or less, is ignored and the rectangle stays unchanged.
                    if (isCtrl)
                    {
                        if (left >= right)
                            return;
                        if (top >= bottom)
                            return;
                        float newWidth = right - left;
                        float newHeight = bottom - top;
                        if (newWidth <= 1 || newHeight <= 1)
                            return;

                        // The original's longer side drives the result. A wide image keeps the
                        // dragged width and derives the height, a tall image does the reverse, and
                        // a square takes the larger of the two.
                        if (ratio > 1)
                            newHeight = newWidth / ratio;
                        else if (ratio < 1)
                            newWidth = newHeight * ratio;
                        else
                        {
                            if (newWidth > newHeight)
                                newHeight = newWidth;
                            else
                                newWidth = newHeight;
                        }

                        // The opposite corner (right, bottom) stays fixed, and the dragged corner
                        // is placed from the adjusted size.
                        left = right - newWidth;
                        top = bottom - newHeight;
                    }
                    #endregion
                    break;
                case 2:
                    #region
                    if (isAlt)
                    {
                        float dy = point.Y - top;
                        bottom -= dy;
                    }
                    top = point.Y;

                    // Dragging a horizontal edge sets the height and derives the width around the
                    // current horizontal center. Example: a 200x100 rectangle at (0,0) has ratio
                    // 2; dragging the top to -50 gives height 150 and width 300 around center 100,
                    // so left is -50 and right is 250.
                    if (isCtrl)
                    {
                        if (top >= bottom)
                            return;
                        float center = (right + left) / 2;
                        float newWidth = 0;
                        float newHeight = bottom - top;
                        if (newHeight <= 1) return;

                        newWidth = newHeight * ratio;
                        left = center - newWidth / 2;
                        right = center + newWidth / 2;
                    }
                    #endregion
                    break;
                case 3:
                    #region
                    if (isAlt)
                    {
                        float dx = point.X - right;
                        float dy = point.Y - top;
                        left -= dx;
                        bottom -= dy;
                    }
                    right = point.X;
                    top = point.Y;

                    // Same rule as handle 1, but the bottom-left corner stays fixed.
                    if (isCtrl)
                    {
                        if (left >= right)
                            return;
                        if (top >= bottom)
                            return;
                        float newWidth = right - left;
                        float newHeight = bottom - top;
                        if (newWidth <= 1 || newHeight <= 1)
                            return;

                        if (ratio > 1)
                            newHeight = newWidth / ratio;
                        else if (ratio < 1)
                            newWidth = newHeight * ratio;
                        else
                        {
                            if (newWidth > newHeight)
                                newHeight = newWidth;
                            else
                                newWidth = newHeight;
                        }

                        right = left + newWidth;
                        top = bottom - newHeight;
                    }
                    #endregion
                    break;
                case 4:
                    #region
                    if (isAlt)
                    {
                        float dx = point.X - right;
                        left -= dx;
                    }
                    right = point.X;

                    // Dragging the right edge makes width the driver. Height is width / ratio,
                    // centered on the current vertical middle.
                    if (isCtrl)
                    {
                        if (left >= right)
                            return;
                        float center = (bottom + top) / 2;
                        float newWidth = right - left;
                        float newHeight = 0;
                        if (newWidth <= 1) return;

                        newHeight = newWidth / ratio;
                        top = center - newHeight / 2;
                        bottom = center + newHeight / 2;
                    }
                    #endregion
                    break;
                case 5:
                    #region
                    if (isAlt)
                    {
                        float dx = point.X - right;
                        float dy = point.Y - bottom;
                        left -= dx;
                        top -= dy;  
                    }
                    right = point.X;
                    bottom = point.Y;

                    if (isCtrl)
                    {
                        if (left >= right)
                            return;
                        if (top >= bottom)
                            return;
                        float newWidth = right - left;
                        float newHeight = bottom - top;
                        if (newWidth <= 1 || newHeight <= 1)
                            return;

                        // Example: rectangle (0,0,200,100) with ratio 2, handle 5 dragged to
                        // (300,120). Width is 300 and height 120; since ratio > 1, height becomes
                        // 300 / 2 = 150. The result has right 300 and bottom 150, with the
                        // top-left corner fixed.
                        if (ratio > 1)
                            newHeight = newWidth / ratio;
                        else if (ratio < 1)
                            newWidth = newHeight * ratio;
                        else
                        {
                            if (newWidth > newHeight)
                                newHeight = newWidth;
                            else
                                newWidth = newHeight;
                        }

                        right = left + newWidth;
                        bottom = top + newHeight;
                    }
                    #endregion
                    break;
                case 6:
                    #region
                    if (isAlt)
                    {
                        float dy = point.Y - bottom;
                        top -= dy;
                    }
                    bottom = point.Y;

                    if (isCtrl)
                    {
                        if (top >= bottom)
                            return;
                        float center = (right + left) / 2;
                        float newWidth = 0;
                        float newHeight = bottom - top;
                        if (newHeight <= 1) return;

                        newWidth = newHeight * ratio;
                        left = center - newWidth / 2;
                        right = center + newWidth / 2;
                    }
                    #endregion
                    break;
                case 7:
                    #region
                    if (isAlt)
                    {
                        float dx = point.X - left;
                        float dy = point.Y - bottom;
                        right -= dx;
                        top -= dy;
                    }
                    left = point.X;
                    bottom = point.Y;

                    // Same rule as handle 1, but the top-right corner stays fixed.
                    if (isCtrl)
                    {
                        if (left >= right)
                            return;
                        if (top >= bottom)
                            return;
                        float newWidth = right - left;
                        float newHeight = bottom - top;
                        if (newWidth <= 1 || newHeight <= 1)
                            return;

                        if (ratio > 1)
                            newHeight = newWidth / ratio;
                        else if (ratio < 1)
                            newWidth = newHeight * ratio;
                        else
                        {
                            if (newWidth > newHeight)
                                newHeight = newWidth;
                            else
                                newWidth = newHeight;
                        }

                        left = right - newWidth;
                        bottom = top + newHeight;
                    }
                    #endregion
                    break;
                case 8:
                    #region
                    if (isAlt)
                    {
                        float dx = point.X - left;
                        right -= dx;
                    }
                    left = point.X;

                    // Mirror of handle 4: the right edge stays fixed and the height is recentered
                    // vertically.
                    if (isCtrl)
                    {
                        if (left >= right)
                            return;
                        float center = (bottom + top) / 2;
                        float newWidth = right - left;
                        float newHeight = 0;
                        if (newWidth <= 1) return;

                        newHeight = newWidth / ratio;
                        top = center - newHeight / 2;
                        bottom = center + newHeight / 2;
                    }
                    #endregion
                    break;
            }

            // This check applies in both modes. A move that would invert the rectangle, or make a
            // side smaller than 1, is dropped, so even free-mode handles cannot cross each other.
            if (right - left < 1 || bottom - top < 1)
                return;

           
            SetRectangle(left, top, right - left, bottom - top);
            // Uses the committed Rectangle, so the bitmap size matches whatever SetRectangle
            // stored.
            ResizeImage(Rectangle.Width, Rectangle.Height);
        }

        /// <summary>
        /// Resamples the full-resolution source to the given size, truncated to whole pixels. photo
        /// is replaced by a clone and the intermediate bitmap is disposed. With no source loaded,
        /// photo is left as it was.
        /// </summary>
        protected void ResizeImage(float width, float height)
        {
            if (_originalImage != null)
            {
                System.Drawing.Image image = new Bitmap(_originalImage, (int)width, (int)height);
                if (image == null) return;
                photo = (Bitmap)image.Clone();
                image.Dispose();
            }
        }

        /// <summary>
        /// Fits the image inside a box of destHeight by destWidth (height comes first in the
        /// parameters), keeping its aspect ratio and centering it on a transparent canvas exactly
        /// the box's size. Images already within the box keep their size; larger ones shrink. On
        /// success the input image is disposed, so the caller must not use it afterwards. If
        /// anything throws, the input is returned instead.
        /// </summary>
        public static Image ZoomImage(Image bitmap, int destHeight, int destWidth)
        {
            try
            {
                System.Drawing.Image sourImage = bitmap;
                int width = 0, height = 0;
                //按比例缩放       
                int sourWidth = sourImage.Width;
                int sourHeight = sourImage.Height;
                if (sourHeight > destHeight || sourWidth > destWidth)
                {
                    // Compares ratios by cross-multiplying, with no division. Example: fitting
                    // 400x200 into 100x100 gives 40000 > 20000, so width is 100, height is
                    // 100*200/400 = 50, and the image is drawn at y offset 25. The integer
                    // division truncates.
                    if ((sourWidth * destHeight) > (sourHeight * destWidth))
                    {
                        width = destWidth;
                        height = (destWidth * sourHeight) / sourWidth;
                    }
                    else
                    {
                        height = destHeight;
                        width = (sourWidth * destHeight) / sourHeight;
                    }
                }
                else
                {
                    width = sourWidth;
                    height = sourHeight;
                }

                Bitmap outBmp = new Bitmap(destWidth, destHeight);
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(outBmp);
                g.Clear(System.Drawing.Color.Transparent);
                //设置画布的描绘质量         
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                // Draws the whole source into the centered target rectangle. The margins stay
                // transparent from the Clear above.
                g.DrawImage(sourImage, new System.Drawing.Rectangle((destWidth - width) / 2, (destHeight - height) / 2, width, height), 0, 0, sourImage.Width, sourImage.Height, System.Drawing.GraphicsUnit.Pixel);
                g.Dispose();

                //以下代码为保存图片时，设置压缩质量     
                System.Drawing.Imaging.EncoderParameters encoderParams = new System.Drawing.Imaging.EncoderParameters();
                long[] quality = new long[1];
                quality[0] = 100;

                System.Drawing.Imaging.EncoderParameter encoderParam = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                encoderParams.Param[0] = encoderParam;
                sourImage.Dispose();
               
                return outBmp;
            }
            catch
            {
                return bitmap;
            }
        }

        /// <summary>
        /// Stores the full-resolution source as PNG bytes, not the resized photo, together with the
        /// rectangle truncated to ints and the object's TabIndex. The finished command is handed to
        /// InsertIntoSQLiteCmdList.
        /// </summary>
        public override void SaveToDataBase(DigSqlite msqlite)
        {
            MemoryStream mimage = new MemoryStream();

            _originalImage.Save(mimage, System.Drawing.Imaging.ImageFormat.Png);
            GSQLiteCommand cmd = new GSQLiteCommand();
            cmd.GCommandText = @"INSERT INTO TB_UNIT_IMAGE(PAGE_ID,X,Y,WIDTH,HEIGHT,TAB_INDEX, IMAGE) 
                                VALUES (@PAGE_ID, @x, @y, @width, @height, @tabindex, @photo);";
            cmd.ParametersAddWithValue("@PAGE_ID", pageid);
            cmd.ParametersAddWithValue("@x", (int)Rectangle.X);
            cmd.ParametersAddWithValue("@y", (int)Rectangle.Y);
            cmd.ParametersAddWithValue("@width", (int)Rectangle.Width);
            cmd.ParametersAddWithValue("@height", (int)Rectangle.Height);
            cmd.ParametersAddWithValue("@tabindex", TabIndex);
            cmd.ParametersAddWithValue("@photo", mimage.ToArray());
           
            msqlite.InsertIntoSQLiteCmdList(cmd);
    }

       

    }
}
