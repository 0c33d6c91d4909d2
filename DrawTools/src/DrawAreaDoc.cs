/*
 * Holds the state behind one DrawArea control: a background image kept by `drawing`, with its zoom
 * and scroll position, and a GraphicsList of placed objects. Zoom and scroll changes end in
 * UpdatePanels, which reports the zoom percentage to the owner form, sizes and positions the
 * scrollbars, and repaints. OnPaint draws the background, then rescales each object from the
 * previous background rectangle (picOldPoint, picOldSize) to the current one, so objects stay
 * fixed to the image. Editing actions take a snapshot, run a GraphicsList operation and push an
 * undo command onto the DrawArea history. LoadUIFromSqlite rebuilds a page's objects from database
 * tables and sets isLoad, so the next paint records offsets without rescaling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Excel;
using System.Runtime.InteropServices;
using KaiwaProjects;
using KaiwaProjects.Evdator.MonoVer3.PaintClass;
using Code.DataInfo;
using Code.Sqlite;
using Code;
namespace DrawTools
{
    /// <summary>
    /// 绘图区域
    /// </summary>
    public class DrawAreaDoc
    {
        /// <summary>
        /// The control this document paints into. Its size, scrollbars, context menu and Owner form
        /// are read throughout, so it must be set before any other member is used.
        /// </summary>
        public DrawArea drawArea = null;
        /// <summary>
        /// Replaced with a new instance on each Excel import.
        /// </summary>
        OfficeFileManage officeManager;
        /// <summary>
        /// Holds the background image. Its BoundingBox is the displayed image rectangle in control
        /// coordinates, and it is the origin for every object's position and scale.
        /// </summary>
        public KP_DrawObject drawing;
        /// <summary>
        /// Its double buffer is created at the control's current size in InitControl and is
        /// recreated on each resize.
        /// </summary>
        public KP_DrawEngine drawEngine;
        private string imageName;
        private bool isScrolling = false;
        private bool scrollbars = true;
        /// <summary>
        /// Passed to SetScrollbarValues from UpdatePanels.
        /// </summary>
        public Point curMousePos = Point.Empty; 
        public GraphicsList graphicsList;
        private String title = String.Empty;
        /// <summary>
        /// Reused for each unit row during loading to hold the position of that unit's name label,
        /// which sits directly under the unit.
        /// </summary>
        public Rectangle RectUserInfo;
        /// <summary>
        /// Static, so every DrawAreaDoc instance shares it. Objects copied on one page can
        /// therefore be pasted on any other. Both OnCopyObject overloads set it, and the paste
        /// methods and the context menu read it.
        /// </summary>
        private static List<DrawObject> cloneList = null;
        /// <summary>
        /// Static like cloneList. The context menu enables its paste item only when this is true
        /// and cloneList is not null.
        /// </summary>
        private static bool isCopy = false; //标记是否复制过
        /// <summary>
        /// Process-wide root node. Export reads the current meeting's database through it.
        /// </summary>
        private Code.RootNodeSingle m_RootNodeSingle = Code.RootNodeSingle.GetInstance();
        /// <summary>
        /// Set after a load or a paste and cleared by the next OnPaint. While it is true, that
        /// paint records each object's offset from the background instead of rescaling the object.
        /// </summary>
        public bool isLoad = false; //是否已经加载
        /// <summary>
        /// (9999,9999) means no paint has happened yet. OnPaint then measures object offsets from
        /// the current bounding box. After each paint it holds that paint's bounding-box location.
        /// </summary>
        private PointF picOldPoint = new PointF(9999,9999); 
        /// <summary>
        /// Background size at the previous paint. OnPaint divides by it when it rescales objects,
        /// and it starts at 1x1.
        /// </summary>
        public SizeF picOldSize = new SizeF(1,1);
        public bool isbackimg = false; //是否画了背景图
        /// <summary>
        /// Mouse position recorded when objects are copied.
        /// </summary>
        private Point ptStartCopy = Point.Empty;
        public DrawAreaDoc(DrawArea drawArea)
        {
            this.drawArea = drawArea;
            graphicsList = new GraphicsList();
            // Wraps OverZoom in a delegate so code holding Common.InitImageSizeZoomList can set
            // this document's zoom from a percentage string.
            Common.InitImageSizeZoom pZoom = new Common.InitImageSizeZoom(OverZoom);
            Common.InitImageSizeZoomList.Add(pZoom);
            drawEngine = new KP_DrawEngine(drawArea);
            drawing = new KP_DrawObject(drawArea);
            // Initial offscreen bitmap at the control's size. PaintMemoryBitmap disposes and
            // replaces it on each projection paint.
            memoryBitmap = new System.Drawing.Bitmap(PanelWidth, PanelHeight);
            // The event source is shared, so every instance's handler runs for every raised event.
            // CopyMeetPage filters by meeting name and page name.
            Code.DataInfo.Showinfo._showinf.CopyMeetPage += new Code.DataInfo.MyEventHandler(CopyMeetPage); //订阅该事件
        }
       
        public void ChangeAll()
        {
           
            if (graphicsList != null)
            {
                 
            }
        } 

        /// <summary>
        /// Carries a zoom as a whole percentage together with its direction for AfterZoom
        /// subscribers.
        /// </summary>
        public class ImageViewerZoomEventArgs : EventArgs
        {
            int zoom;
            KpZoom inOut;

            public int Zoom
            {
                get { return this.zoom; }
            }

            public KpZoom InOut
            {
                get { return this.inOut; }
            }

            public ImageViewerZoomEventArgs(double zoom, KpZoom inOut)
            {
                // Zoom factor to whole percent. 1.234 gives Math.Round(123.4) = 123. Math.Round
                // rounds halves to even by default, so 0.125 gives 12, not 13.
                this.zoom = Convert.ToInt32(Math.Round(zoom * 100, 0));
                this.inOut = inOut;
            }
        }
        /// <summary>
        /// Signature for AfterZoom handlers.
        /// </summary>
        public delegate void ImageViewerZoomEventHandler(object sender, ImageViewerZoomEventArgs e);

        /// <summary>
        /// 放大缩小方向
        /// </summary>
        public enum KpZoom
        {
            /// <summary>
            /// 图片放大
            /// </summary>
            ZoomIn = 0,
            /// <summary>
            /// 图片缩小
            /// </summary>
            ZoomOut = 1,
        }

        /// <summary>
        /// After Zoom In/Out event
        /// </summary>
        [Category("Action")]
        [Description("Fires after zoom-in or zoom-out")]
        public event ImageViewerZoomEventHandler AfterZoom = null;

        /// <summary>
        /// Raise the AfterZoom event
        /// </summary>
        /// <param name="e"></param>
        public virtual void OnZoom(ImageViewerZoomEventArgs e)
        {
            // Raises AfterZoom only when at least one handler is attached. Otherwise the call does
            // nothing.
            if (this.AfterZoom != null)
            {
                this.AfterZoom(this, e);
            }
        } 

        /// <summary>
        /// 图片名称的记录
        /// </summary>
        public string ImageName
        {
            get
            {
                return imageName;
            }
            set
            {
                imageName = value;
            }
        }

        /// <summary>
        /// 得到绘制面板的宽度
        /// </summary>
        public int PanelWidth
        {
            // Width of the hosting control in pixels. The constructor uses it to size the first
            // memoryBitmap.
            get
            {
                if (this != null)
                {
                    return drawArea.Width;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 得到绘制面板的高度
        /// </summary>
        public int PanelHeight
        {
            // Height of the hosting control in pixels, used together with PanelWidth.
            get
            {
                if (this != null)
                {
                    return drawArea.Height;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Force a redraw of the semi-transparent panns
        /// </summary>
        public void InvalidatePanel()
        {
            // Only queues a repaint. The Refresh calls used elsewhere in this class invalidate and
            // then paint at once.
            drawArea.Invalidate();
        }

        /// <summary>
        /// Get the original size of the current image
        /// </summary>
        public Size OriginalSize
        {
            get
            {
                // Size of the image as loaded, before any zoom. It is the denominator of the zoom
                // percentage shown to the user.
                return drawing.OriginalSize;
            }
        }

        /// <summary>
        /// 得到当前显示区域的显示图片的大小（加载时的大小不一样）
        /// </summary>
        public Size CurrentSize
        {
            get
            {
                // Displayed size after zoom. The scrollbar code divides it into 101 steps.
                return drawing.CurrentSize;
            }
        }

        /// <summary>
        /// View an image located at a given path
        /// </summary>
        /// <remarks>This isn't required for serialised objects</remarks>
        public string ImagePath
        {
            set
            {
                // Loads the image from the path, then updates panels and scrollbars. The two
                // explicit scrollbar calls still run when UpdatePanels skips its body because the
                // image has no width.
                drawing.ImagePath = value;

                UpdatePanels(true);
                DisplayScrollbars();
                SetScrollbarValues(Point.Empty);
            }
        }

        /// <summary>
        /// View a background image
        /// </summary>
        public Bitmap Image
        {
            get
            {
                // Getter and setter both lock Common.PAIN_LOCKER, so swapping the image does not
                // overlap other code that holds the same lock. The setter reads Image again
                // through DisplayScrollbars and the status-bar line. That works because C# lock is
                // re-entrant on the same thread.
                lock (Common.PAIN_LOCKER)
                {
                    return drawing.Image;
                }
            }
            set
            {
                lock (Common.PAIN_LOCKER)
                {
                    // Assigning null is ignored and keeps the current image.
                    if (value != null)
                    {
                        drawing.Image = value;
                        if (drawing.CurrentSize.Width > 0 && drawing.OriginalSize.Width > 0)
                        {
                            // Displayed width over original width, rounded to two places. For
                            // example, 600 / 800 = 0.75, which becomes "75%" in the owner's zoom
                            // box.
                            double newZoomVal = Math.Round(((double)drawing.BoundingBox.Width / (double)drawing.OriginalSize.Width), 2);
                            string newZoomstring = ((int)(newZoomVal * 100)).ToString() + "%";
                             /// 窗体缩放比例
 
                            
                            if(drawArea.Owner != null)drawArea.Owner.OnExecutedMainFrmSacaleCombox(new SacaleComboxEventArgrs(
                                        newZoomstring)); 
                        }
                        // DisplayScrollbars reads the Image getter and so re-enters the lock
                        // already held here.
                        DisplayScrollbars();
                        SetScrollbarValues(Point.Empty);
                        //状态栏显示画面大小
                        Code.DataInfo.Showinfo._showinf.OnSetMainStatusBarLabel("Size", Image.Size.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 设置缩放的比例
        /// </summary>
        public float Zoom
        {
            // Returns drawing.Zoom as a rounded percentage. A factor of 1.5 reads as 150.
            get
            {
                return (float)Math.Round(drawing.Zoom * 100, 0);
            }
            set
            {
                // Zero or negative values are ignored. A value of 150 becomes factor 1.5. It is
                // stored in the global Code.Common.G_Zoom as well as applied to the drawing.
                if (value > 0)
                {
                    double newvalue = (double)value / 100;
                    Code.Common.G_Zoom = newvalue;
                    drawing.SetZoom(newvalue);
                    UpdatePanels(true);
                }
            }
        }

        /// <summary>
        /// 初始化双缓冲图片的大小
        /// </summary>
        public void InitControl()
        {
            // Sizes the double buffer to the control. OnReSize calls this method, so the buffer
            // follows every resize. When scrollbars are disabled, all three scroll parts are
            // hidden.
            drawEngine.CreateDoubleBuffer(drawArea.Size.Width, drawArea.Size.Height);
            if (!scrollbars)
            {
                drawArea.sbHoriz.Visible = false;
                drawArea.sbVert.Visible = false;
                drawArea.sbPanel.Visible = false;
            }
        }

        private void FocusOnMe()
        {
            drawArea.Focus();
        }

        /// <summary>
        /// Shows a bar only when the image exceeds the control by more than a 1% tolerance.
        /// changePoint is computed with integer division: a width of 1010 gives 10, so the
        /// horizontal bar appears only if 1000 is greater than the control width. The same
        /// width-based tolerance is used in the height test.
        /// </summary>
        private void DisplayScrollbars()
        {
            if (scrollbars)
            {
                if (Image != null)
                {
                    int changePoint = CurrentSize.Width / (100);
                    if (CurrentSize.Width - changePoint > drawArea.Width)
                    {
                        drawArea.sbHoriz.Visible = true;
                    }
                    else
                    {
                        drawArea.sbHoriz.Visible = false;
                    }

                    if (CurrentSize.Height - changePoint > drawArea.Height)
                    {
                        drawArea.sbVert.Visible = true;
                    }
                    else
                    {
                        drawArea.sbVert.Visible = false;
                    }

                    // With both bars shown, the corner panel fills the gap and each bar is
                    // shortened by 18 pixels. With only one bar shown, it takes the full length.
                    if (drawArea.sbVert.Visible && drawArea.sbHoriz.Visible)
                    {
                        drawArea.sbPanel.Visible = true;
                        drawArea.sbVert.Height = drawArea.Height - 18;
                        drawArea.sbHoriz.Width = drawArea.Width - 18;
                    }
                    else
                    {
                        drawArea.sbPanel.Visible = false;
                        if (drawArea.sbVert.Visible)
                        {
                            drawArea.sbVert.Height = drawArea.Height;
                        }
                        else
                        {
                            drawArea.sbHoriz.Width = drawArea.Width;
                        }
                    }
                }
                else
                {
                    // No image means nothing to scroll, so all scroll parts are hidden.
                    drawArea.sbHoriz.Visible = false;
                    drawArea.sbVert.Visible = false;
                    drawArea.sbPanel.Visible = false;
                }
            }
            else
            {
                drawArea.sbHoriz.Visible = false;
                drawArea.sbVert.Visible = false;
                drawArea.sbPanel.Visible = false;
            }
        }

        /// <summary>
        /// Places the bars as 15-pixel strips along the right and bottom edges, then maps the image
        /// offset onto a 0–100 range.
        /// </summary>
        private void SetScrollbarValues(Point mousePos)
        {
            drawArea.sbVert.SetBounds(drawArea.Width - 15, 0, 15, drawArea.Height - 15);
            drawArea.sbHoriz.SetBounds(0, drawArea.Height - 15, drawArea.Width - 15, 15);
            drawArea.sbPanel.SetBounds(drawArea.Width - 15, drawArea.Height - 15, 15, 15);

            if (scrollbars)
            {
                // Set Horizontal Scroll box
                if (drawArea.sbHoriz.Visible)
                {
                    // While this is true, the scroll handlers in this class do nothing. Values
                    // written here are therefore not fed back into the image position.
                    isScrolling = true;
                    // Content is split into 101 steps. With a width of 2020, changePoint is 20. A
                    // control 800 wide then gives showPercent 40, which becomes LargeChange 40.
                    double changePoint = CurrentSize.Width / (100.0 + 1);
                    double showPercent = drawArea.Width / changePoint;

                    drawArea.sbHoriz.Minimum = 0;
                    drawArea.sbHoriz.Maximum = 100;
                    drawArea.sbHoriz.LargeChange = Convert.ToInt32(Math.Round(showPercent, 0));

                    double newValue;
                    // BoundingBox.X is negative when the image is scrolled left. X = -400 with
                    // changePoint 20 gives Value 20.
                    newValue = -drawing.BoundingBox.X / changePoint;

                    if (newValue > drawArea.sbHoriz.Maximum)
                    {
                        // Past the end, the value is clamped to Maximum − LargeChange + 1, the
                        // furthest position a user can drag a WinForms scrollbar to. With
                        // LargeChange 40 that is 61.
                        drawArea.sbHoriz.Value = drawArea.sbHoriz.Maximum - drawArea.sbHoriz.LargeChange + (drawArea.sbHoriz.LargeChange > 0 ? 1 : 0);
                    }
                    else if (newValue < 0)
                    {
                        // A positive BoundingBox.X, meaning the image sits right of the origin,
                        // maps to the start of the bar.
                        drawArea.sbHoriz.Value = 0;
                    }
                    else
                    {
                        drawArea.sbHoriz.Value = Convert.ToInt32(Math.Round(newValue, 0));
                    }

                    isScrolling = false;
                }

                // Set Vertical Scroll box
                if (drawArea.sbVert.Visible)
                {
                    isScrolling = true;
                    // Same 101-step mapping as the horizontal bar, applied to height and
                    // BoundingBox.Y.
                    double changePoint = CurrentSize.Height / (100.0 + 1);
                    double showPercent = drawArea.Height / changePoint;

                    drawArea.sbVert.Minimum = 0;
                    drawArea.sbVert.Maximum = 100;
                    drawArea.sbVert.LargeChange = Convert.ToInt32(Math.Round(showPercent, 0));

                    double newValue;
                    newValue = -drawing.BoundingBox.Y / changePoint;

                    if (newValue > drawArea.sbVert.Maximum)
                    {
                        // Same end clamp as the horizontal bar: Maximum − LargeChange + 1.
                        drawArea.sbVert.Value = drawArea.sbVert.Maximum - drawArea.sbVert.LargeChange + (drawArea.sbVert.LargeChange > 0 ? 1 : 0);
                    }
                    else if (newValue < 0)
                    {
                        drawArea.sbVert.Value = 0;
                    }
                    else
                    {
                        drawArea.sbVert.Value = Convert.ToInt32(Math.Round(newValue, 0));
                    }

                    isScrolling = false;
                }
            }
            else
            {
                // Scrollbars disabled: both bars are hidden without changing their values.
                drawArea.sbHoriz.Visible = false;
                drawArea.sbVert.Visible = false;
            }
        }

        public void DrawReversibleRectangle(Rectangle rect)
        {
            // Repainting first removes the previous frame. ControlPaint.DrawReversibleFrame draws
            // in screen coordinates, so rect should come from CalculateReversibleRectangle.
            drawArea.Refresh();
            ControlPaint.DrawReversibleFrame(rect, Color.LightGray, FrameStyle.Thick);
        }

        /// <summary>
        /// Turns two client points into a screen rectangle with non-negative size, whatever the
        /// drag direction. Start (50,80) and end (20,30) give X 20, width 30, Y 30, height 50,
        /// offset by the control's screen position.
        /// </summary>
        public Rectangle CalculateReversibleRectangle(Point ptSelectStart, Point ptSelectEnd)
        {
            Rectangle rect = new Rectangle();
            ptSelectStart = drawArea.PointToScreen(ptSelectStart);
            ptSelectEnd = drawArea.PointToScreen(ptSelectEnd);
            if (ptSelectStart.X < ptSelectEnd.X)
            {
                rect.X = ptSelectStart.X;
                rect.Width = ptSelectEnd.X - ptSelectStart.X;
            }
            else
            {
                rect.X = ptSelectEnd.X;
                rect.Width = ptSelectStart.X - ptSelectEnd.X;
            }

            if (ptSelectStart.Y < ptSelectEnd.Y)
            {
                rect.Y = ptSelectStart.Y;
                rect.Height = ptSelectEnd.Y - ptSelectStart.Y;
            }
            else
            {
                rect.Y = ptSelectEnd.Y;
                rect.Height = ptSelectStart.Y - ptSelectEnd.Y;
            }
            return rect;
        }

        public void OncbZoomSelectedIndexChanged(ToolStripComboBox cbZoom,object sender, EventArgs e)
        {
            // Passes the combo box itself, so OverZoom reads the percentage from its text.
            OverZoom(cbZoom, "");
            
        }

        /// <summary>
        /// Sets zoom from a percentage, taken from the combo text with "%" removed or from iZoom
        /// when no combo is given. "150%" gives factor 1.5.
        /// </summary>
        public void OverZoom(ToolStripComboBox cbZoom,string iZoom)
        {
            string sZoom = "";
            if (cbZoom != null)
            {
                sZoom = cbZoom.Text.Replace("%", "");
            }
            else
            {
                sZoom = iZoom;
            }
            // double.Parse uses the current culture and throws on empty or non-numeric text.
            double newZoomVal = double.Parse(sZoom) / 100;
            // Factors above 10 (over 1000%) are ignored without any message.
            if (newZoomVal > 10)
                return;

            double oldZoomVal = drawing.Zoom;

            // Nothing happens when the zoom is unchanged. Otherwise the AfterZoom direction comes
            // from comparing against the old factor, and it is raised only while an image is
            // loaded.
            if (drawing.Zoom != newZoomVal)
            {
                drawing.SetZoom(newZoomVal);
                if (drawing.Image != null)
                {
                    if (newZoomVal > oldZoomVal)
                    {
                        OnZoom(new ImageViewerZoomEventArgs(drawing.Zoom, KpZoom.ZoomIn));
                    }
                    else
                    {
                        OnZoom(new ImageViewerZoomEventArgs(drawing.Zoom, KpZoom.ZoomOut));
                    }
                }

                UpdatePanels(true);                
            }
        }

        /// <summary>
        /// Digits, '.' and Backspace (8) pass through to the box. Every other key is swallowed.
        /// Enter (13) also applies the typed zoom.
        /// </summary>
        public void OncbZoomKeyPress(ToolStripComboBox cbZoom,object sender, KeyPressEventArgs e)
        {
            try
            {
                //only allow 0-9, ".", and [BackSpace]
                if (Char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == (char)8)
                {
                }
                else
                {
                    if (e.KeyChar == (char)13)
                    {
                        int val = 0;
                        // int.TryParse rejects decimals, so "150.5" leaves val at 0 and nothing
                        // changes. This path raises no AfterZoom and has no 1000% cap, unlike
                        // OverZoom.
                        int.TryParse(cbZoom.Text.Replace("%", ""),out val);
                        if (val > 0)
                        {
                            double newZoomVal = (double)val / 100;
                            drawing.SetZoom(newZoomVal);

                            UpdatePanels(true);
                        }
                    }
                    e.Handled = true;
                }
            }
            catch (Exception m)
            {
                // Any exception while handling the key is shown to the user in a message box.
                MessageBox.Show("1-ImageViewer error: " + m.ToString());
            }
        }

        public void OnZoomIn(object sender, EventArgs e)
        {
            // The drawing changes its own zoom. AfterZoom is raised only with an image loaded, but
            // panels always update.
            drawing.ZoomIn();
            if (drawing.Image != null)
            {
                OnZoom(new ImageViewerZoomEventArgs(drawing.Zoom, KpZoom.ZoomIn));
            }
            UpdatePanels(true);
        }


        public void OnZoomOut(object sender, EventArgs e)
        {
            // Mirror of OnZoomIn for zooming out.
            drawing.ZoomOut();
            if (drawing.Image != null)
            {
                OnZoom(new ImageViewerZoomEventArgs(drawing.Zoom, KpZoom.ZoomOut));
            }
            UpdatePanels(true);
        }

        /// <summary>
        /// Runs only when both the current and original widths are positive. It reports the zoom
        /// text to the owner, updates scrollbars, then repaints synchronously.
        /// </summary>
        public void UpdatePanels(bool updatePreview)
        {
            if (drawing.CurrentSize.Width > 0 && drawing.OriginalSize.Width > 0)
            {
                // Same percentage as the Image setter: a 1200-wide box over a 800-wide original
                // gives 1.5, shown as "150%".
                double newZoomVal = Math.Round(((double)drawing.BoundingBox.Width / (double)drawing.OriginalSize.Width), 2);
                string newZoomstring = ((int)(newZoomVal * 100)).ToString() + "%";
                ///窗体缩放比例

                if (drawArea.Owner != null) drawArea.Owner.OnExecutedMainFrmSacaleCombox(new SacaleComboxEventArgrs(newZoomstring)); 
                
                DisplayScrollbars();
                SetScrollbarValues(curMousePos);
                drawArea.Refresh();
            }
        }

        /// <summary>
        /// Only sends "100%" to the owner's zoom box. The drawing's zoom is not changed here.
        /// </summary>
        public void OnFitToScreen()
        {
            ///窗体缩放比例
            if (drawArea.Owner != null) drawArea.Owner.OnExecutedMainFrmSacaleCombox(new SacaleComboxEventArgrs("100%")); 
        }


        public void OnMouseWheel(object sender, MouseEventArgs e)
        {
            // The drawing handles the wheel itself. A negative Delta, wheel toward the user, is
            // reported as ZoomOut and any other value as ZoomIn.
            drawing.Scroll(this,e);
            if (drawing.Image != null)
            {
                if (e.Delta < 0)
                {
                    OnZoom(new ImageViewerZoomEventArgs(drawing.Zoom, KpZoom.ZoomOut));
                }
                else
                {
                    OnZoom(new ImageViewerZoomEventArgs(drawing.Zoom, KpZoom.ZoomIn));
                }
            }

            UpdatePanels(true);
        }

        /// <summary>
        /// Gets or sets the title of the drawing
        /// </summary>
        public String Title
        {
            get { return title; }
            set { title = value; }
        }

        public GraphicsList GraphicsList
        {
            get { return graphicsList; }
            set { graphicsList = value; }
        }
        public void UpdataNum()
        {
            
        }
        /// <summary>
        /// 背景图片修改后，重置组件的绝对位置
        /// </summary>
        /// <param name="Fwidth"></param>
        /// <param name="FHeight"></param>
        public void ReSetAfterBackground(int Fwidth, int FHeight)
        {

            SizeF size = new SizeF();

            DrawObject d = null;
            PointF holdP = PointF.Empty;
            PointF newP = PointF.Empty;
            SizeF ImgSize = (SizeF)drawing.BoundingBox.Size;


            for (int i = graphicsList.Count - 1; i >= 0; i--)
            {
                d = this.GraphicsList[i];
                // Each object is handled on its own, so the reverse loop order does not affect the
                // result.
                size = new SizeF((d.Width * Fwidth / ImgSize.Width), d.Height * FHeight / ImgSize.Height);
                holdP = new PointF((d.X * Fwidth) / (ImgSize.Width), d.Y * FHeight / ImgSize.Height);
                d.GetPoint = holdP ;
                d.GetSize = size;
            }
        }

        /// <summary>
        /// Paints the background, then keeps objects fixed to it. Each object's offset from the
        /// previous box origin is scaled by current size over previous size and added to the
        /// current origin. Previous box (10,20) 400x300 and current (0,0) 800x600 move an object at
        /// (110,70) to (200,100) and double its size.
        /// </summary>
        public void OnPaint(BufferedGraphics e, Size WindowSize)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighSpeed;
            drawing.Draw(e.Graphics, drawArea.isLoadBackgroudImage, drawArea.backGroudColor); //绘制背景图
            SizeF ImgSize = (SizeF)drawing.BoundingBox.Size;
            PointF ImgPoint = (PointF)drawing.BoundingBox.Location;
            //如果不是打开时的画面
            if (this.GraphicsList != null && this.GraphicsList.Count > 0 && !isLoad)
            {
                int gL = graphicsList.Count;
                SizeF gSize = new SizeF(1, 1);
                DrawObject g = null;
                PointF GPoint = PointF.Empty;
                PointF holdP = PointF.Empty;
                for (int i = gL - 1; i >= 0; i--)
                {
                    g = this.GraphicsList[i];
                    gSize = g.GetSize; //获得当前图形在前一个图形上的大小
                    GPoint = g.GetPoint; //获得当前图形的位置
                    // Before any paint has been recorded, offsets are measured from the current
                    // box, so the first paint adds no shift.
                    if (picOldPoint == new PointF(9999,9999))
                        holdP = new PointF(GPoint.X - drawing.BoundingBox.X, GPoint.Y - drawing.BoundingBox.Y);
                    else
                        holdP = new PointF(GPoint.X - picOldPoint.X, GPoint.Y - picOldPoint.Y);
                    holdP = new PointF((holdP.X * ImgSize.Width) / picOldSize.Width, (holdP.Y * ImgSize.Height) / picOldSize.Height);
                    GPoint = new PointF(holdP.X + ImgPoint.X, holdP.Y + ImgPoint.Y); //计算当前图形显示在背景图的位置（即窗体上的实际显示位置）

                    // Size is scaled by the same width and height ratios as the offset, so 40x30
                    // becomes 80x60 in the example above.
                    gSize = new SizeF((gSize.Width * ImgSize.Width) / picOldSize.Width, (gSize.Height * ImgSize.Height) / picOldSize.Height);//根据约定的缩放比计算出当前组件应该显示在窗体上的实际大小。
                    g.GetSize = gSize;
                    // Current zoom factor, e.g. 1.5 at 150%, passed to each object.
                    g.ScaleVal = (float)Zoom / 100;
                    g.GetPoint = GPoint; //使组件实际显示在窗体上
                    // Stores the scaled offset from the background origin, which the projection
                    // paint uses.
                    g.prejectivepot = holdP;
                }
                // Draws after all positions are updated, so every object is drawn at its new
                // place.
                this.GraphicsList.Draw(e.Graphics, drawArea.drawAreaDoc.GraphicsList, WindowSize, false);
            }
            else if (isLoad)
            {
                // A null list returns here, before the box is recorded and before the projection
                // paint.
                if (this.GraphicsList == null) return;
                // The projector places objects by prejectivepot, their offset from the background
                // origin, which the rescale loop above sets: the first paint sets it too.
                for (int i = 0; i < this.GraphicsList.Count; i++)
                    this.GraphicsList[i].prejectivepot = new PointF(this.GraphicsList[i].GetPoint.X - ImgPoint.X, this.GraphicsList[i].GetPoint.Y - ImgPoint.Y);
                this.GraphicsList.Draw(e.Graphics, drawArea.drawAreaDoc.GraphicsList, WindowSize, false);
                // Cleared so later paints rescale again.
                isLoad = false;
            }
            // Recorded after the rescale so the next paint scales relative to this frame. Moving
            // these lines above the loop would leave every scale ratio at 1.
            picOldPoint = ImgPoint;
            picOldSize = ImgSize;
            // Renders the offscreen projection copy only when projection refresh is requested.
            if (IsProjective) PaintMemoryBitmap(WindowSize);
        }
        /// !!! 这里的方法只是投影区域画背景所用
        public void Project_BackImage(Graphics g,Size t_Size)
        {
            // Draws the background scaled to t_Size for the projection area rather than to this
            // control.
            drawing.Draw_Projection(g, drawArea.isLoadBackgroudImage, drawArea.backGroudColor, t_Size);
        }

        private Bitmap memoryBitmap = null;
        /// <summary>
        /// Checked at the end of each OnPaint to decide whether to rebuild the offscreen projection
        /// bitmap.
        /// </summary>
        public bool IsProjective = false; //设定是否需要刷新投影区域
        /// <summary>
        /// 将绘制的背景和控件绘制到投影区域上
        /// </summary>
        public void PaintMemoryBitmap(Size WindowSize)
        {
            if (memoryBitmap != null)
            {
                memoryBitmap.Dispose();
                memoryBitmap = null;
            }
            // A zero-size control leaves memoryBitmap null and skips the refresh notification.
            // GetMemoryBitmap needs a bitmap to exist.
            if (drawArea.Width == 0 || drawArea.Height == 0)
            {
                return;
            }
            memoryBitmap = new System.Drawing.Bitmap(drawArea.Width, drawArea.Height);
            Graphics g = Graphics.FromImage(memoryBitmap);
            g.SmoothingMode = SmoothingMode.HighQuality;
            drawing.Draw(g, drawArea.isLoadBackgroudImage, drawArea.backGroudColor);
            //绘制控件

            graphicsList.Draw(g, drawArea.drawAreaDoc.GraphicsList, WindowSize, false);
            g.Dispose();
            
            // Notifies the owner's model that a new projection image is ready.
            drawArea.Owner.Model_mynode.m_MyEvent.OnReFresh(true);
        }
        public Bitmap GetMemoryBitmap()
        {
            // Returns a copy that the caller owns, so it stays valid after PaintMemoryBitmap
            // disposes and replaces the field.
            return (Bitmap)memoryBitmap.Clone(); 
        } 

        /// <summary>
        /// Picks the first object in list order whose HitTest returns 0. If that object was not
        /// already selected, the rest of the selection is cleared first, so double-clicking a
        /// member of a group keeps the group.
        /// </summary>
        public void OnDoubleClick(object sender, MouseEventArgs e)
        {
            Point pt = e.Location;
            int nLength = this.GraphicsList.Count;
            DrawObject draw = null;
            for (int i = 0; i < nLength; i++)
            {
                if (this.GraphicsList[i].HitTest(pt) == 0)
                {
                    draw = this.GraphicsList[i];
                    break;
                }
            }
            if (draw != null)
            {
                if (!draw.Selected)
                    this.GraphicsList.UnselectAll();
                draw.Selected = true;

                draw.OnDoubleClick();
            }
        }
        
        /// <summary>
        /// Order: new buffer for the new size, reposition the image, then recompute scrollbars and
        /// repaint.
        /// </summary>
        public void OnReSize(object sender, EventArgs e)
        {

            this.InitControl();
            this.drawing.AvoidOutOfScreen();
            this.UpdatePanels(true);

        }
 
         /// <summary>
         /// Compares each selected object's Type with the first one. An empty or single selection
         /// returns true. String != compares values in C#.
         /// </summary>
         public bool isSameElement()
        {
            string first =null;
            string second = null;
            foreach (DrawObject d in this.GraphicsList.Selection)
            {                
                 if (first == null)
                first = d.Type;
                second = d.Type;
                if (first != second)
                {
                    return false;
                }
            }
            return true;
 
        }
         public void OnSetGraphics(DrawArea drawarea, String lstname)
         {
             // Passes straight through to the graphics list.
             graphicsList.SetGraphics(drawarea, lstname); 
         }

        /// <summary>
        /// Hit-tests like OnDoubleClick, then chooses a menu. A clicked object with a uniform
        /// selection opens its own menu, with the multi flag set for two or more selected.
        /// Otherwise the general menu opens, unless the login type is COMMAND_USER_LOGIN, in which
        /// case no menu opens.
        /// </summary>
        public void OnContextMenu(MouseEventArgs e)
        {
            Point pt = e.Location;
            int nLength = this.GraphicsList.Count;
            DrawObject draw = null;
      
            for (int i = 0; i < nLength; i++)
            {
                if (this.GraphicsList[i].HitTest(pt) == 0)
                {
                    draw = this.GraphicsList[i];
                    break;
                }
            }
            if (draw != null)
            {
                if (!draw.Selected)
                    this.GraphicsList.UnselectAll();
                draw.Selected = true; 
            }
            // Item 2 of the general menu is enabled only when a copy exists in the shared
            // cloneList.
            if (isCopy&&cloneList != null)
                drawArea.contextMenu.Items[2].Enabled = true;
            else
                drawArea.contextMenu.Items[2].Enabled = false;
            bool m = false;
            if (this.GraphicsList.Selection.Count() > 1)
            {
                m = true;
            }
            // Rebuilt from scratch, so the global ID list always matches the selection at the
            // moment of the right-click.
            Code.Common.SelectTheMicrophoneID.Clear();
            foreach (DrawObject item in this.GraphicsList.Selection)
            {
                Code.Common.SelectTheMicrophoneID.Add(item.MicID);
            }
            if (draw != null &&isSameElement())
                draw.OpenContextMenu(m,(int)drawArea.Owner .LoginType ,drawArea.PointToScreen(pt));

            else if (drawArea.Owner.LoginType != Code.ELoginType.COMMAND_USER_LOGIN)
            drawArea.contextMenu.Show(drawArea.PointToScreen(pt));

        }
        #region 滚动条移动事件

        /// <summary>
        /// Inverse of SetScrollbarValues. A height of 2020 gives changePoint 20, so bar value 20
        /// sets Y to 400. This is skipped while SetScrollbarValues is writing values.
        /// </summary>
        public void OnVertScrool(object sender, ScrollEventArgs e)
        {
            if (!isScrolling)
            {
                double changePoint = CurrentSize.Height / (100.0 + 1);
                double newValue = e.NewValue * changePoint;
                drawing.SetPositionY(Convert.ToInt32(Math.Round(newValue, 0)));
                drawing.AvoidOutOfScreen();
                UpdatePanels(true);
            }
        }

        /// <summary>
        /// Same mapping for a bar value supplied by code instead of a scroll event.
        /// </summary>
        public void OnVertScrool(int Vvalue)
        {
            if (!isScrolling)
            {
                double changePoint = CurrentSize.Height / (100.0 + 1);
                double newValue = Vvalue * changePoint;
                drawing.SetPositionY(Convert.ToInt32(Math.Round(newValue, 0)));
                drawing.AvoidOutOfScreen();
                UpdatePanels(true);
            }
        }
        /// <summary>
        /// Horizontal counterpart: value × width / 101 becomes the X position.
        /// </summary>
        public void OnHorizScroll(object sender, ScrollEventArgs e)
        {
            if (!isScrolling)
            {
                double changePoint = CurrentSize.Width / (100.0 + 1);
                double newValue = e.NewValue * changePoint;
                drawing.SetPositionX(Convert.ToInt32(Math.Round(newValue, 0)));

                drawing.AvoidOutOfScreen();
                UpdatePanels(true);
            }
        }
        /// <summary>
        /// Horizontal mapping for a value supplied by code.
        /// </summary>
        public void OnHorizScroll(int Hvalue)
        {
            if (!isScrolling)
            {
                double changePoint = CurrentSize.Width / (100.0 + 1);
                double newValue = Hvalue * changePoint;
                drawing.SetPositionX(Convert.ToInt32(Math.Round(newValue, 0))); 
                drawing.AvoidOutOfScreen();
                UpdatePanels(true);
            }
        }

        #endregion

        #region 操作（文字查找、导入Excel、导出Excel、删除、复制、粘贴、上一步、下一步、移到上层、移到下层、对齐、弧形对齐、自动调整、快速设置）
        /// <summary>
        /// 搜索
        /// </summary>
        public void OnSearch(string word, int match)
        {
            // The document is passed to the search. The area repaints only when something is
            // found; otherwise a localized prompt appears.
            if (this.GraphicsList.SearchUnit(word, match, this))
                drawArea.Refresh();
            else
                MessageBox.Show(Code.LanguageHelper.get("draw_area_doc_not_search_target"), "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 从Excel导入正图形
        /// </summary>
        public void OnImportExcel()
        {
            // Order: the setup dialog must return OK before the file dialog opens. Filter 1 (.xls)
            // selects Excel8 and any other filter selects Excel12. A failed import shows nothing.
            officeManager = new OfficeFileManage();
            OpenFileDialog file = new OpenFileDialog();
            string test = "";
            file.Filter = "Excel 97/2000/2003 File(*.xls)|*.xls|Excel 2007/2010 File(*.xlsx)|*.xlsx";
            ExcelSetup excelSetup = new ExcelSetup();
            if (excelSetup.ShowDialog() == DialogResult.OK)
            {
                if (file.ShowDialog() == DialogResult.OK)
                {
       
                    if (file.FilterIndex == 1)
                        test = ExcelVersion.Excel8;
                    else
                      test = ExcelVersion.Excel12;
                    if (officeManager.importExcelFile(file.FileName, test, graphicsList))
                    {
                        drawArea.Refresh();
                        MessageBox.Show(Code.LanguageHelper.get("draw_area_doc_import_complete"), "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        
        /// <summary>
        /// 导出为Excel文件
        /// </summary>
        public void OnExportExcel()
        {
             // Exports the current meeting's unit table. A null table stops with a message before
             // the save dialog opens.
             DataTable dtUnits=m_RootNodeSingle.CurMeet.Sqlite.GetTableTB_UNIT_DIG();
            if(dtUnits==null)
            {
                MessageBox.Show(Code.LanguageHelper.get("draw_area_doc_not_found_datasource"));
                return;
            }
            DataTable dtExcelSet = m_RootNodeSingle.CurMeet.Sqlite.GetTableEXCEL_SETUP();
            string test = "";
            string path="";
            SaveFileDialog file = new SaveFileDialog();
            file.Filter = "Excel 97/2000/2003 File(*.xls)|*.xls|Excel 2007/2010 File(*.xlsx)|*.xlsx";
            if (file.ShowDialog() == DialogResult.OK)
            {

                if (file.FilterIndex == 1)
                    test = ExcelVersion.Excel8;
                else
                    test = ExcelVersion.Excel12;
                path = file.FileName;
                // Emptiness is checked only after the user has picked a path. An empty unit table
                // or an empty setup table stops without writing a file.
                if(dtUnits.Rows.Count<=0)
                {
                    MessageBox.Show(Code.LanguageHelper.get("draw_area_doc_not_datasource_export"));
                    return;
                }
                else if(dtExcelSet.Rows.Count<=0)
                {
                   MessageBox.Show(Code.LanguageHelper.get("draw_area_doc_not_datasource_struct"));
                   return;
                }
                // The column names of the setup table, not its row values, become the header names
                // passed to the exporter.
                string[] Names=new string[dtExcelSet.Columns.Count];
                for (int i = 0; i < Names.Length; i++)
                {
                    Names[i] = dtExcelSet.Columns[i].ColumnName;
                }
                NPOIExcelFile.export(dtUnits, Names, path);
                MessageBox.Show(Code.LanguageHelper.get("draw_area_doc_import_success"));
            }
        }

        /// <summary>
        /// 删除编辑对象
        /// </summary>
        public void OnDeleteObject()
        {
            // The command is built before the delete so it captures the prior state with the
            // background rectangle. It is pushed to history only when something was actually
            // deleted.
            CommandDelete command = new CommandDelete(this.GraphicsList, drawing.BoundingBox.Location, drawing.BoundingBox.Size);
            if (this.GraphicsList.DeleteSelection())
            {
                drawArea.Refresh();
                drawArea.AddCommandToHistory(command);
            }
        }
        /// <summary>
        /// 从其它页面处复制图形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopyMeetPage(object sender, MyEventArgs e)
        {
            string meetname = e.meetname;
            string pagename=e.pagename ;
            if(((BaseNode)drawArea.Owner.Model_mynode).TitleName != meetname)
            {
                return ;
            }
            if (drawArea.Owner.TitleName != pagename)
            {
                return;
            }
            PageDrawFrom.bmp_copy = this.Image;
            PageDrawFrom.toolStripCbZoom_copy = drawArea.Owner.toolStripCbZoom;//缩放大小

            this.GraphicsList.SelectAll();
            OnCopyObject(true);
            // After this, the context-menu paste item stays disabled, but OnPasteObject still
            // works because it checks only cloneList.
            isCopy = false; //强制复制－－让粘贴时能用到复制集合
        }
        /// <summary>
        /// 复制（专为请勿打扰设计）
        /// </summary>
        public void OnCopyObject(bool copypage)
        {
            // Builds the copy with the extra true argument and keeps its clone list in the shared
            // static field.
            CommandCopy command = new CommandCopy(this.GraphicsList, this,true);
            cloneList = command.cloneList;
            Point Point_a = new Point(Control.MousePosition.X, Control.MousePosition.Y);
            ptStartCopy = this.drawArea.PointToClient(Point_a);
            // ptStartCopy ends up holding the mouse position in screen coordinates.
            ptStartCopy = Point_a;
            isCopy = true;
        }
        /// <summary>
        /// 复制
        /// </summary>
        public void OnCopyObject()
        {
            // Copies the current selection into the shared clone list that any page can paste
            // from.
            CommandCopy command = new CommandCopy(this.GraphicsList, this); 
            cloneList = command.cloneList;
            Point Point_a = new Point(Control.MousePosition.X, Control.MousePosition.Y);
            ptStartCopy = this.drawArea.PointToClient(Point_a);
            ptStartCopy = Point_a;
            isCopy = true;
        }

        /// <summary>
        /// 粘贴（专为请勿打扰设计）
        /// </summary>
        public void OnPasteObject(bool refesh)
        {
            this.GraphicsList.UnselectAll();
            Point point;
            point = new Point();
            point.X = 0;
            point.Y = 0;
            if (cloneList != null)
            {
                if (this.GraphicsList.PasteSelection(point, cloneList, drawArea, false))
                {
                    if (refesh)
                    {
                        drawArea.Refresh();
                    }
                }
                // Set whenever a clone list exists, even if the paste reported failure, so the
                // next paint records offsets instead of rescaling the pasted objects.
                isLoad = true;
            }
        }
        /// <summary>
        /// 粘贴
        /// </summary>
        public void OnPasteObject(PointF PastePoint)
        {
             
            this.GraphicsList.UnselectAll();
            Point point;
            point = new Point();
            if (cloneList != null)
            {
                point.X = (int)PastePoint.X;
                point.Y = (int)PastePoint.Y;
                if (this.GraphicsList.PasteSelection(point, cloneList, drawArea))
                {
                    drawArea.Refresh();

                }
                // Pushed whenever a clone list exists, whether or not PasteSelection reported a
                // change.
                CommandPaste command = new CommandPaste(this.GraphicsList, drawing.BoundingBox.Location, drawing.BoundingBox.Size);
                drawArea.AddCommandToHistory(command);
            }
        }

        /// <summary>
        /// Clones only the selected objects into a new list, each given its source's ID. The
        /// editing tools use it as the before-state for undo.
        /// </summary>
        public GraphicsList CloneGraphicsList()
        {
            GraphicsList m_cloneList = new GraphicsList();
            DrawObject d = null;
            foreach (DrawObject item in this.graphicsList.Selection)
            {

                d = item.Clone();
                m_cloneList.Add(d);
                d.ID = item.ID;
            }
            return m_cloneList;
        }

        /// <summary>
        /// 对齐工具
        /// </summary>
        public void OnAlignTool()
        {
            // Before-state snapshot of the selection. If alignment changes anything, the area
            // repaints, the after-state is recorded with the background rectangle, and the command
            // goes onto the history.
            CommandChangeState command = new CommandChangeState(CloneGraphicsList(), drawing.BoundingBox.Location, drawing.BoundingBox.Size);
            if (this.GraphicsList.AlignSelection())
            {
                drawArea.Refresh();
                command.NewState(this.GraphicsList, drawing.BoundingBox.Location, drawing.BoundingBox.Size);
                drawArea.AddCommandToHistory(command);
            }
        }
        /// <summary>
        /// 垂直对齐工具
        /// </summary>
        public void OnValignTool()
        {
            // Same snapshot, apply and record pattern as OnAlignTool, using ValignSelection.
            CommandChangeState command = new CommandChangeState(CloneGraphicsList(), drawing.BoundingBox.Location, drawing.BoundingBox.Size);
            if (this.GraphicsList.ValignSelection())
            {
                drawArea.Refresh();
                command.NewState(this.GraphicsList, drawing.BoundingBox.Location, drawing.BoundingBox.Size);
                drawArea.AddCommandToHistory(command);
            }
        }

        /// <summary>
        /// 水平间距增大工具
        /// </summary>
        public void OnAddHSpaceTool()
        {
            // Snapshot, apply and record pattern. Nothing is recorded when AddHSpaceSelection
            // reports no change.
            CommandChangeState command = new CommandChangeState(CloneGraphicsList(), drawing.BoundingBox.Location, drawing.BoundingBox.Size);
            if (this.GraphicsList.AddHSpaceSelection())
            {
                drawArea.Refresh();
                command.NewState(this.GraphicsList, drawing.BoundingBox.Location, drawing.BoundingBox.Size);
                drawArea.AddCommandToHistory(command);
            }
        }
        /// <summary>
        /// 水平间距减小工具
        /// </summary>
        public void OnReduceHSpaceTool()
        {
            // Snapshot, apply and record pattern for ReduceHSpaceSelection.
            CommandChangeState command = new CommandChangeState(CloneGraphicsList(), drawing.BoundingBox.Location, drawing.BoundingBox.Size);
            if (this.GraphicsList.ReduceHSpaceSelection())
            {
                drawArea.Refresh();
                command.NewState(this.GraphicsList, drawing.BoundingBox.Location, drawing.BoundingBox.Size);
                drawArea.AddCommandToHistory(command);
            }
        }
        /// <summary>
        /// 水平间距相等
        /// </summary>
        public void OnEqualHSpaceTool()
        {
            CommandChangeState command = new CommandChangeState(CloneGraphicsList(), drawing.BoundingBox.Location, drawing.BoundingBox.Size);
            // Called with (true, true). OnArcTool calls the same method with (true, false).
            if (this.GraphicsList.EqualHSpaceSelection(true, true))
            {
                drawArea.Refresh();
                command.NewState(this.GraphicsList, drawing.BoundingBox.Location, drawing.BoundingBox.Size);
                drawArea.AddCommandToHistory(command);
            }
        }
        /// <summary>
        /// 垂直间距相等
        /// </summary>
        public void OnEqualVSpaceTool()
        {
            CommandChangeState command = new CommandChangeState(CloneGraphicsList(), drawing.BoundingBox.Location, drawing.BoundingBox.Size);
            // Snapshot, apply and record pattern with EqualVSpaceSelection(true, false).
            if (this.GraphicsList.EqualVSpaceSelection(true, false))
            {
                drawArea.Refresh();
                command.NewState(this.GraphicsList, drawing.BoundingBox.Location, drawing.BoundingBox.Size);
                drawArea.AddCommandToHistory(command);
            }
        }
        /// <summary>
        /// 垂直间距增大
        /// </summary>
        public void OnAddVSpaceTool()
        {
            // Snapshot, apply and record pattern for AddVSpaceSelection.
            CommandChangeState command = new CommandChangeState(CloneGraphicsList(), drawing.BoundingBox.Location, drawing.BoundingBox.Size);
            if (this.GraphicsList.AddVSpaceSelection())
            {
                drawArea.Refresh();
                command.NewState(this.GraphicsList, drawing.BoundingBox.Location, drawing.BoundingBox.Size);
                drawArea.AddCommandToHistory(command);
            }
        }
        /// <summary>
        /// 垂直间距减小
        /// </summary>
        public void OnReduceVSpaceTool()
        {
            // Snapshot, apply and record pattern for ReduceVSpaceSelection.
            CommandChangeState command = new CommandChangeState(CloneGraphicsList(), drawing.BoundingBox.Location, drawing.BoundingBox.Size);
            if (this.GraphicsList.ReduceVSpaceSelection())
            {
                drawArea.Refresh();
                command.NewState(this.GraphicsList, drawing.BoundingBox.Location, drawing.BoundingBox.Size);
                drawArea.AddCommandToHistory(command);
            }
        }
        
        /// <summary>
        /// 自动排列
        /// </summary>
        public void OnSmartCopy()
        {
            // No before-snapshot is taken. The history command is built after success from the
            // resulting list.
            if (this.GraphicsList.SmartCopySelection(drawArea))
            {
                drawArea.Refresh(); 
                drawArea.AddCommandToHistory(new CommandSmartCopy(this.GraphicsList, drawing.BoundingBox.Location, drawing.BoundingBox.Size));
            }
        }
        /// <summary>
        /// 全选
        /// </summary>
        public void OnSelectAllObject()
        {
            // Repaints so the new selection handles appear. No history command is recorded.
            this.GraphicsList.SelectAll();
            drawArea.Refresh();
        }
        /// <summary>
        /// 移动到顶部
        /// </summary>
        public void OnMoveToTop()
        {
            // Changes drawing order only, with no undo entry.
            this.GraphicsList.MoveSelectionToFront();
            drawArea.Refresh();
        }
        /// <summary>
        /// 移动底部
        /// </summary>
        public void OnMoveToBack()
        {
            // Changes drawing order only, with no undo entry.
            this.GraphicsList.MoveSelectionToBack();
            drawArea.Refresh();
        }
        /// <summary>
        /// 弧型排列
        /// </summary>
        /// <param name="flag">1-向上弧型;2-向下弧型;</param>
        public void OnArcTool(int flag)
        {
            CommandChangeState command = new CommandChangeState(CloneGraphicsList(), drawing.BoundingBox.Location, drawing.BoundingBox.Size);
            if (flag == 1 || flag == 3)
            {
                arcFactor = 1.0F;
            }
            else if (flag == 2 || flag == 4)
            {
                arcFactor = -1.0F;
            }
            if (flag == 1 || flag == 2)
            {
                this.GraphicsList.AlignSelection();
                this.GraphicsList.EqualHSpaceSelection(true, false);
            }
            else if (flag == 3 || flag == 4)
            {
                this.GraphicsList.EqualVSpaceSelection(true, false);
                this.GraphicsList.ValignSelection();
            }

            // lastFlag is saved only when Arc reports success, so OnArcAddTool and OnArcReduceTool
            // repeat the last arc that worked.
            if (this.GraphicsList.Arc(flag, arcFactor))
            {
                // The pre-layout calls above are not undone separately. The snapshot taken before
                // them covers the whole change.
                lastFlag = flag;
                drawArea.Refresh();
                command.NewState(this.GraphicsList, drawing.BoundingBox.Location, drawing.BoundingBox.Size);
                drawArea.AddCommandToHistory(command);
            }
        }
        /// <summary>
        /// 弧型加大
        /// </summary>
        public void OnArcAddTool()
        {
            // Each call adds 0.1 to the shared factor and reapplies the last flag: 1.0 becomes
            // 1.1, and −1.0 becomes −0.9. The factor changes even when Arc reports failure.
            CommandChangeState command = new CommandChangeState(CloneGraphicsList(), drawing.BoundingBox.Location, drawing.BoundingBox.Size);
            arcFactor += 0.1f;
            if (this.GraphicsList.Arc(lastFlag, arcFactor))
            {
                drawArea.Refresh();
                command.NewState(this.GraphicsList, drawing.BoundingBox.Location, drawing.BoundingBox.Size);
                drawArea.AddCommandToHistory(command);
            }
        }
        /// <summary>
        /// 弧型减小
        /// </summary>
        public void OnArcReduceTool()
        {
            // Each call subtracts 0.1: 1.0 becomes 0.9, and −1.0 becomes −1.1. As with adding, the
            // factor keeps its new value when Arc fails.
            CommandChangeState command = new CommandChangeState(CloneGraphicsList(), drawing.BoundingBox.Location, drawing.BoundingBox.Size);
            arcFactor -= 0.1f;
            if (this.GraphicsList.Arc(lastFlag, arcFactor))
            {
                drawArea.Refresh();
                command.NewState(this.GraphicsList, drawing.BoundingBox.Location, drawing.BoundingBox.Size);
                drawArea.AddCommandToHistory(command);
            }
        }

        /// <summary>
        /// 自动调整
        /// </summary>
        public void OnResizeObject(object sender, EventArgs e)
        {
            // Uses CommandMove with NewPoint instead of CommandChangeState. It is recorded only
            // when ReSize reports a change.
            CommandMove command = new CommandMove(CloneGraphicsList(), drawing.BoundingBox.Location, drawing.BoundingBox.Size);
            if (this.GraphicsList.ReSize())
            {
                drawArea.Refresh();
                command.NewPoint(this.GraphicsList, drawing.BoundingBox.Location, drawing.BoundingBox.Size);
                drawArea.AddCommandToHistory(command);
            }
        }
        #endregion

        #region 菜单动作

        /// <summary>
        /// 重排序麦克风ID
        /// </summary>
        public void OnModifyID()
        {
            // Opens a modeless window bound to this document, so this method returns at once.
            SortIDWin iDWin = new SortIDWin(this);
            iDWin.Show();

        }
        /// <summary>
        /// 创建单元排列
        /// </summary>
        public void CreateUnitEclipse()
        {
            // The dialog receives the background rectangle and zoom percentage. On OK, units are
            // placed around EclipsePoint with the radius truncated to int.
            CreateUnitEclipse createUnitCompose = new CreateUnitEclipse(drawing.BoundingBox, Zoom);
            if (createUnitCompose.ShowDialog() == DialogResult.OK)
            {
                this.GraphicsList.CreateUinitEclipse(createUnitCompose.EclipsePoint, (int)createUnitCompose.R, createUnitCompose.UnitCount, drawArea);
                drawArea.Refresh();
            }
        }
        /// <summary>
        /// 创建单元矩阵
        /// </summary>
        public void CreateUnitMatrix()
        {
            CreateUnitMatrixDlg createUnitMatrix = new CreateUnitMatrixDlg();
            if (createUnitMatrix.ShowDialog() == DialogResult.OK)
            {
                // Spacing entered in the dialog is scaled by zoom: 20 at 150% becomes 30.
                int hSpace = Convert.ToInt32(createUnitMatrix.HSpace * this.Zoom / 100);
                int vSpace = Convert.ToInt32(createUnitMatrix.VSpace * this.Zoom / 100);
                // The matrix starts at the box's left edge, 65 pixels below its top scaled by
                // zoom. At 150% with box Y 10, that gives 107.5, and Convert.ToInt32 rounds it to
                // even: 108.
                Point p = new Point(this.drawing.BoundingBox.X, Convert.ToInt32(this.drawing.BoundingBox.Y + 65 * (Zoom / 100)));
                this.GraphicsList.CreateUnitMatrix(p, createUnitMatrix.Row, createUnitMatrix.Column, vSpace, hSpace, drawArea);
                drawArea.Refresh();
            }
        }
        /// <summary>
        /// 按【UP】向上移动
        /// </summary>
        public void OnUpKeyDown()
        {
            // Moves each selected object up one pixel and repaints. Arrow-key moves record no undo
            // command.
            foreach (DrawObject item in this.GraphicsList.Selection)
            {
                item.Y -= 1;
                if (!this.GraphicsList.isOutSide(item, drawArea))
                {

                }
            }
            drawArea.Refresh();
        }
        /// <summary>
        /// 按【Down】键向下移动
        /// </summary>
        public void OnDownKeyDown()
        {
            // Moves each selected object down one pixel.
            foreach (DrawObject item in this.GraphicsList.Selection)
            {
                item.Y += 1;
                if (!this.GraphicsList.isOutSide(item, drawArea))
                {
                }
            }
            drawArea.Refresh();
        }
        /// <summary>
        /// 按【Left】键向左移动
        /// </summary>
        public void OnLeftKeyDown()
        {
            // Moves each selected object left one pixel.
            foreach (DrawObject item in this.GraphicsList.Selection)
            {
                item.X -= 1;

                if (!this.GraphicsList.isOutSide(item, drawArea))
                {
                }

            }
            drawArea.Refresh();
        }
        /// <summary>
        /// 按【Rigth】键向右移动
        /// </summary>
        public void OnRightKeyDown()
        {
            // Moves each selected object right one pixel.
            foreach (DrawObject item in this.GraphicsList.Selection)
            {
                item.X += 1;
                if (!this.GraphicsList.isOutSide(item, drawArea))
                {
                }
            }
            drawArea.Refresh();
        } 
       
        #endregion

        #region 将绘制内容保存到数据库中
        /// <summary>
        /// 将绘图对象保存入数据库
        /// </summary>
        /// <param name="msqlite"></param>
        public void SaveToSqlite(DigSqlite msqlite)
        {
            // Saves all objects first, then queues a parameterized insert of the Excel column
            // names. The command is only added to msqlite's list here, not run.
            GraphicsList.SaveAllToSqlite(msqlite);
            GSQLiteCommand m_SQLiteCmd = new GSQLiteCommand();
            m_SQLiteCmd.GCommandText = @"INSERT INTO EXCEL_SETUP(ID, NAME,POS,ABOUT, ONE, TWO, THREE, FOUR, FIVE) 
            VALUES(@id, @name, @pos, @about, @one, @two, @three, @four, @five )";
            // Indices 0 through 8 are read, so OfficeFileManage.excelColumnNames must hold at
            // least nine entries.
            m_SQLiteCmd.ParametersAddWithValue("@id", OfficeFileManage.excelColumnNames[0]);
            m_SQLiteCmd.ParametersAddWithValue("@name", OfficeFileManage.excelColumnNames[1]);
            m_SQLiteCmd.ParametersAddWithValue("@pos", OfficeFileManage.excelColumnNames[2]);
            m_SQLiteCmd.ParametersAddWithValue("@about", OfficeFileManage.excelColumnNames[3]);
            m_SQLiteCmd.ParametersAddWithValue("@one", OfficeFileManage.excelColumnNames[4]);
            m_SQLiteCmd.ParametersAddWithValue("@two", OfficeFileManage.excelColumnNames[5]);
            m_SQLiteCmd.ParametersAddWithValue("@three", OfficeFileManage.excelColumnNames[6]);
            m_SQLiteCmd.ParametersAddWithValue("@four", OfficeFileManage.excelColumnNames[7]);
            m_SQLiteCmd.ParametersAddWithValue("@five", OfficeFileManage.excelColumnNames[8]);
            msqlite.InsertIntoSQLiteCmdList(m_SQLiteCmd);
        }
        #endregion

        #region 加载UI控件
        /// <summary>
        /// 加载数据库中绘图控件
        /// </summary>
        /// <param name="meet">当前所属会议</param>
        /// <param name="pageid">页面ID</param>
        /// <param name="pagetitle">页面标题</param>
        public void LoadUIFromSqlite(Code.DataInfo.MeetNode meet, int pageid,string pagetitle)
        {
            List<string> list = meet.Sqlite.QUERY_NAME_List();
             
            // A null name list loads nothing and leaves isLoad unchanged.
            if (list == null) return;
            // Runs before reading so the unit text table has the expected column type.
            meet.Sqlite.ALTER_TB_UNIT_TEXT_TYPE();
            DataTable dt = null;//查询数据库  
            dt = meet.Sqlite.GetTableTB_UNIT_DIG(pageid);
            DrawRectangle rect = null;
            foreach (DataRow row in dt.Rows)
            {
                // Values pass through Convert.ToInt32 before float, so a stored 10.6 loads as 11.
                float x = Convert.ToInt32(row["X"]);
                float y = Convert.ToInt32(row["Y"]);
                float width = Convert.ToInt32(row["WIDTH"]);
                float height = Convert.ToInt32(row["HEIGHT"]);
                rect = new DrawRectangle(x, y, width, height, drawArea);
                rect.MicID = Convert.ToInt32(row["ID"]);
                rect.Width = width;
                rect.Height = height;
                rect.ScaleVal = float.Parse(row["ScaleVal"].ToString());
                rect.personName = row["name"].ToString();
                rect.position = row["job"].ToString();
                // The name label sits directly under the unit: X unchanged, Y plus the unit
                // height.
                RectUserInfo.X = (int)rect.X ;
                RectUserInfo.Y = (int)(rect.Y + rect.Height  );

                string user = row["name"].ToString() + "\r\n" + row["job"].ToString();

                // Checks the list against name and job joined without a separator: name "A" with
                // job "B" is looked up as "AB". A label is added only when it is absent, and it is
                // added before the unit itself.
                if (!list.Contains(user.Replace("\r\n", "")))
                {
                    DrawText rectuser = new DrawText(RectUserInfo.X, RectUserInfo.Y, user, "Arial", 12f, Color.Black, 0, false, rect.ParentControl.drawAreaDoc.drawArea, 1);
                    rectuser.pageid = pageid;
                    rect.ParentControl.drawAreaDoc.GraphicsList.Add(rectuser);
                }

                rect.SeatID = row["NATIONALITY"].ToString();
                rect.nation = row["NATION"].ToString();
                rect.birthPlace = row["BIRTH_PLACE"].ToString();
                rect.birthDay = row["BIRTH_DAY"].ToString();
                rect.graduateCollege = row["GRADUATE_COLLEGE"].ToString();
                
                rect.about = row["introduction"].ToString();
                
                rect.meetname = row["MeetName"].ToString();
                // Only the text "1" turns these flags on. Any other value leaves them at their
                // defaults.
                if (row["SHOWID"] != null && row["SHOWID"].ToString() == "1")
                {
                    rect.showPosition = true;
                }
                if (row["SHOWNAME"] != null && row["SHOWNAME"].ToString() == "1")
                {
                    rect.showName = true;
                }

                // 单元属性显示的权限：工程读入的该单元权限（UnitStatusTable）
                PersonnelPermissionInformation right = Common.ListUnitPermissions.Find(item => item.Unit_ID == rect.MicID);
                if (right != null)
                {
                    rect.canTalk = right.Unit_DisableSpeak == "0";
                    rect.canVote = right.Unit_DisableVote == "0";
                    rect.canCheck = right.Unit_DisableSignIn == "0";
                    rect.canLaunchCheck = right.Unit_DisableInitiateSign == "0";
                    rect.canLaunchVote = right.Unit_DisableInitiateVoting == "0";
                }
                rect.pageid = Convert.ToInt32(row["PAGE_ID"]);
                rect.pagename = pagetitle;
                this.GraphicsList.Add(rect);
            }

            DrawHost host = null;
            //设备
            dt = meet.Sqlite.GetTableTB_UNIT_HOST(pageid);
            // The break after the first row means at most one host is loaded per page.
            foreach (DataRow row in dt.Rows)
            {
                float x = Convert.ToInt32(row["X"]);
                float y = Convert.ToInt32(row["Y"]);
                float width = Convert.ToInt32(row["WIDTH"]);
                float height = Convert.ToInt32(row["HEIGHT"]);
                host = new DrawHost(x, y, width, height, drawArea);
                host.Width = width;
                host.Height = height;
                host.pageid = Convert.ToInt32(row["PAGE_ID"]);
                host.pagename = pagetitle;
                host.ip = row["ADDR"].ToString() ;
                host.Port = Convert.ToInt32(row["PORT"]);
                host.ipBak = row["BAK_ADDR"].ToString() ;
                host.PortBak = Convert.ToInt32(row["BAK_PORT"]);
                // These direct (bool) casts throw InvalidCastException if a column holds another
                // type.
                host.isenglish = (bool)row["ENGLISH"];
                host.ischinese = (bool)row["CHINESE"];
                host.isagc = (bool)row["AGC"];
                host.isanc = (bool)row["ANC"];
                host.isafc = (bool)row["AFC"];
                host.inputvalue = Convert.ToInt32(row["INPUT_VOICE"]);
                host.outputvalue = Convert.ToInt32(row["OUTPUT_VOICE"]);
                host.hightvoice = Convert.ToInt32(row["HIGHT_VOICE"]);
                host.lowvoice = Convert.ToInt32(row["LOWER_VOICE"]);
                host.infra = Convert.ToInt32(row["INFRIA"]);
                host.speaker = (bool)row["SPEAKER"];
                host.isiccard = (bool)row["NEED_ICCARD"];
                host.isvote = (bool)row["FORBID_VOTE"];
                host.issign = (bool)row["FORBID_SIGN"];
                host.icupdown = (bool)row["OPEN_IC_SERVER"];
                host.openrepresent = (bool)row["SHOW_VERSION"];
                host.iswater = (bool)row["WATERSERVER"];
                host.enablespeech = (bool)row["ENABLE_SPEECH"];
                host.forbidspeech = (bool)row["FORBID_SPEECH"];
                host.mustsign = (bool)row["MUST_SIGN"];
                // The host's sign-in and first-valid settings are also copied into process-wide
                // globals.
                Code.Common.is_SignBeforeForm = host.mustsign;
                host.firstenable = (bool)row["FIRST_VALID"];
                Code.Common.ForTheFirstTime = host.firstenable;
                host.vote = (bool)row["VOTE"];
                host.election = (bool)row["ELECTION"];
                host.rating = (bool)row["RATING"];
                host.signnum = (string)row["SIGN_NUMBER"];
                host.showname = (bool)row["SHOW_NAME"];
                host.showoffice = (bool)row["SHOW_OFFICE"];
                host.showboth = (bool)row["SHOW_BOTH"];
                host.setbeginid = Convert.ToInt32(row["SET_BEGIN_ID"]);
                host.agentsign = Convert.ToInt32(row["AGENT_SIGN"]);
                host.maxtall = Convert.ToInt32(row["MAX_TALL"]);
                host.mickmode = Convert.ToInt32(row["MIKE_MODE"]);
                this.GraphicsList.Add(host);
                break;
            }
            //声音和警报（权限控制）
            if (Role.SelfRole.HasRole(Role.MenuRole.会议音效))
            {
                DrawVolume volume = null;
                try
                {
                    dt = meet.Sqlite.GetTableTB_UNIT_VOLUME(pageid);
                }
                catch (Exception ex) { dt = null; Console.WriteLine(ex.ToString()); LogHelper.WriteLog(ex); }
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        int x = Convert.ToInt32(row["X"]);
                        int y = Convert.ToInt32(row["Y"]);
                        string context = row["CONTEXT"].ToString();
                        string fontname = row["FONT_NAME"].ToString();
                        float fontsize = Convert.ToInt32(row["FONT_SIZE"]);
                        Color fontcolor = Color.FromArgb(Convert.ToInt32(row["FONT_COLOR"]));
                        int fontstyle = Convert.ToInt32(row["FONT_STYLE"]);
                        object verObj = row["ISVER"];
                        bool isver = Convert.ToBoolean(Convert.ToInt32(row["ISVER"]));
                        bool ismaster = Convert.ToBoolean(Convert.ToInt32(row["ISMASTER"]));
                        string txtip = row["IP"].ToString();
                        volume = new DrawVolume(x, y, context, fontname, fontsize, fontcolor, fontstyle, isver, txtip, drawArea, ismaster);
                        volume.pageid = Convert.ToInt32(row["PAGE_ID"]);
                        volume.pagename = pagetitle;
                        GraphicsList.Add(volume);
                    }
                }
                DrawBeepBtn beepbtn = null;
                try
                {
                    dt = meet.Sqlite.GetTableTB_UNIT_BEEP(pageid);
                }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); LogHelper.WriteLog(ex); }
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        int x = Convert.ToInt32(row["X"]);
                        int y = Convert.ToInt32(row["Y"]);
                        // Each beep row overwrites the global OpenBeep flag, so the last row wins.
                        BackSendInfo.getInstance().OpenBeep = Convert.ToBoolean(Convert.ToInt32(row["OPEN"]));
                        beepbtn = new DrawBeepBtn(x, y, drawArea);
                        beepbtn.pageid = Convert.ToInt32(row["PAGE_ID"]);
                        beepbtn.pagename = pagetitle;
                        GraphicsList.Add(beepbtn);
                    }
                }
            }
            DrawText text = null;
            dt = meet.Sqlite.GetTableTB_UNIT_TEXT(pageid);
            foreach (DataRow row in dt.Rows)
            {
                int x = Convert.ToInt32(row["X"]);
                int y = Convert.ToInt32(row["Y"]);
                string context = row["CONTEXT"].ToString();
                string fontname = row["FONT_NAME"].ToString();
                float fontsize = Convert.ToInt32(row["FONT_SIZE"]);
                Color fontcolor =
                    Color.FromArgb(Convert.ToInt32(row["FONT_COLOR"]));
                int fontstyle = Convert.ToInt32(row["FONT_STYLE"]);
                object verObj = row["ISVER"];
                bool isver =
                    Convert.ToBoolean(Convert.ToInt32(row["ISVER"]));
                int dytype = 0;
                try
                {
                    // A missing or non-numeric DY_TYPE1 leaves the type at 0.
                    dytype = Convert.ToInt32(row["DY_TYPE1"]);
                }
                catch { }
                text = new DrawText(x, y, context, fontname, fontsize, fontcolor, fontstyle, isver, drawArea,dytype);
                text.pageid = Convert.ToInt32(row["PAGE_ID"]);
                text.pagename = pagetitle;
                GraphicsList.Add(text);
            }
            //讲话、图表、静态图像、动态图像（权限控制）
            if (Role.SelfRole.HasRole(Role.MenuRole.表决统计))
            {
                DrawSpeakCtrl speakctrl = null;
                try
                {
                    dt = meet.Sqlite.GetTableTB_UNIT_SPEAK_CTRL(pageid);
                }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); LogHelper.WriteLog(ex); }
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        int x = Convert.ToInt32(row["X"]);
                        int y = Convert.ToInt32(row["Y"]);
                        bool open = Convert.ToBoolean(Convert.ToInt32(row["OPEN"]));
                        // TS must match hh:mm:ss exactly, e.g. "00:05:30". ParseExact throws on
                        // anything else. Only rows with OPEN set update the global speaking timer.
                        TimeSpan countdownTS = TimeSpan.ParseExact(row["TS"].ToString(), "hh':'mm':'ss", null);
                        if (open)
                        {
                            BackSendInfo.getInstance().OpenSpeakCtrl = open;
                            BackSendInfo.getInstance().SpeakCloseTime = countdownTS;
                        }
                        speakctrl = new DrawSpeakCtrl(x, y, drawArea);
                        speakctrl.countdownTS = countdownTS;
                        speakctrl.pageid = Convert.ToInt32(row["PAGE_ID"]);
                        speakctrl.pagename = pagetitle;
                        GraphicsList.Add(speakctrl);
                    }
                }
                DrawApplyList applylist = null;
                try
                {
                    dt = meet.Sqlite.GetTableTB_UNIT_APPLY(pageid);
                }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); LogHelper.WriteLog(ex); }
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        int x = Convert.ToInt32(row["X"]);
                        int y = Convert.ToInt32(row["Y"]);
                        int width = Convert.ToInt32(row["WIDTH"]);
                        int height = Convert.ToInt32(row["HEIGHT"]);
                        applylist = new DrawApplyList(x, y, drawArea, width, height);
                        applylist.pageid = Convert.ToInt32(row["PAGE_ID"]);
                        applylist.pagename = pagetitle;
                        GraphicsList.Add(applylist);
                    }
                }
                DrawTextDynamic dytext = null;
                dt = meet.Sqlite.GetTableTB_UNIT_DYTEXT(pageid);
                foreach (DataRow row in dt.Rows)
                {
                    int x = Convert.ToInt32(row["X"]);
                    int y = Convert.ToInt32(row["Y"]);
                    string context = row["CONTEXT"].ToString();
                    string fontname = row["FONT_NAME"].ToString();
                    float fontsize = Convert.ToInt32(row["FONT_SIZE"]);
                    Color fontcolor =
                        Color.FromArgb(Convert.ToInt32(row["FONT_COLOR"]));
                    int fontstyle = Convert.ToInt32(row["FONT_STYLE"]);
                    object verObj = row["ISVER"];
                    bool isver =
                        Convert.ToBoolean(Convert.ToInt32(row["ISVER"]));
                    dytext = new DrawTextDynamic(x, y, context, fontname, fontsize, fontcolor, fontstyle, isver, drawArea);
                    dytext.pageid = Convert.ToInt32(row["PAGE_ID"]);
                    dytext.pagename = pagetitle;
                    dytext.mainType = row["MAIN_TYPE"].ToString();
                    dytext.subType = row["SUB_TYPE"].ToString();
                    dytext.totalPeople = Convert.ToInt32(row["TOTAL_PEOPLE"]);
                    // int.Parse throws if MICID is empty or not a number.
                    dytext.infoid = int.Parse(row["MICID"].ToString());
                    GraphicsList.Add(dytext);
                }
                DrawTitle title = null;
                dt = meet.Sqlite.GetTableTB_UNIT_TITLE(pageid);
                foreach (DataRow row in dt.Rows)
                {
                    int x = Convert.ToInt32(row["X"]);
                    int y = Convert.ToInt32(row["Y"]);
                    float width = Convert.ToInt32(row["WIDTH"]);
                    float height = Convert.ToInt32(row["HEIGHT"]);
                    // WIDTH/HEIGHT give the box size, and TEXT_WIDTH/TEXT_HEIGHT give the text
                    // area size.
                    SizeF size = new SizeF(width, height);
                    width = Convert.ToInt32(row["TEXT_WIDTH"]);
                    height = Convert.ToInt32(row["TEXT_HEIGHT"]);
                    SizeF tsize = new SizeF(width, height);
                    string context = row["CONTEXT"].ToString();
                    int num = Convert.ToInt32(row["BOXNUM"]);
                    int composition = Convert.ToInt32(row["COMPOSITION"]);
                    string ip = row["IP"].ToString();
                    Font font = null;
                    int tab_index = int.Parse(row["TAB_INDEX"].ToString());
                    DrawStringParam strParam;
                    // Font rows are keyed by the title's TAB_INDEX. Each row builds one Font and
                    // its measured size.
                    DataTable dts = meet.Sqlite.GetTableTITLE_FONT_INFO(tab_index);
                    int count = dts.Rows.Count;
                    List<DrawStringParam> param = new List<DrawStringParam>();
                    for (int i = 0; i < count; i++)
                    {
                        int style = (int)dts.Rows[i]["FONT_STYLE"];
                        font = new Font(dts.Rows[i]["FONT_NAME"].ToString(), Convert.ToInt32(dts.Rows[i]["FONT_SIZE"]), (FontStyle)style);
                        strParam = new DrawStringParam(dts.Rows[i]["TEXT"].ToString(), font, Convert.ToInt32(dts.Rows[i]["FONT_WIDTH"]), Convert.ToInt32(dts.Rows[i]["FONT_HEIGHT"]));
                        param.Add(strParam);
                    }

                    title = new DrawTitle(x, y, context, num, tsize, size, ip, param, drawArea, composition);
                    title.pageid = Convert.ToInt32(row["PAGE_ID"]);
                    title.pagename = pagetitle;
                    GraphicsList.Add(title);
                }
                DrawHistogram histogram = null;
                dt = meet.Sqlite.GetTableTB_UNIT_HISTOGRAM(pageid);
                foreach (DataRow row in dt.Rows)
                {
                    int x = Convert.ToInt32(row["X"]);
                    int y = Convert.ToInt32(row["Y"]);
                    int width = Convert.ToInt32(row["WIDTH"]);
                    int height = Convert.ToInt32(row["HEIGHT"]);
                    int tab_index = int.Parse(row["TAB_INDEX"].ToString());
                    // This default applies when reading the subtype column throws.
                    string subType = "投票,100,50";
                    try { subType = row["subtype"].ToString(); }
                    catch (Exception)
                    {

                    }
                    DataTable dts = meet.Sqlite.GetTableHISTOGARM_PILLAR_INFO(tab_index);
                    int count = dts.Rows.Count;
                    List<HistogramParam> param = new List<HistogramParam>();
                    for (int i = 0; i < count; i++)
                    {
                        // Each bar's colour comes from the R, G, B columns, which must hold ints
                        // for these casts.
                        param.Add(new HistogramParam(Color.FromArgb((int)dts.Rows[i]["R"],
                            (int)dts.Rows[i]["G"], (int)dts.Rows[i]["B"]), dts.Rows[i]["TEXT"].ToString(), bool.Parse(dts.Rows[i]["SHOW"].ToString())));
                    }
                    histogram = new DrawHistogram(x, y, width, height, drawArea, subType);
                    histogram.one = Convert.ToInt32(row["ONE"]);
                    histogram.two = Convert.ToInt32(row["TWO"]);
                    histogram.three = Convert.ToInt32(row["THREE"]);
                    histogram.four = Convert.ToInt32(row["FOUR"]);
                    histogram.five = Convert.ToInt32(row["FIVE"]);
                    histogram.pageid = Convert.ToInt32(row["PAGE_ID"]);
                    histogram.pagename = pagetitle;
                    histogram.list = param;
                    GraphicsList.Add(histogram);
                }
                DrawPie pie = null;
                dt = meet.Sqlite.GetTableTB_UNIT_PIE(pageid);
                foreach (DataRow row in dt.Rows)
                {
                    int x = Convert.ToInt32(row["X"]);
                    int y = Convert.ToInt32(row["Y"]);
                    int width = Convert.ToInt32(row["WIDTH"]);
                    int height = Convert.ToInt32(row["HEIGHT"]);
                    int tab_index = int.Parse(row["TAB_INDEX"].ToString());
                    // Pie charts read their slices from the same table and with the same key
                    // scheme as histograms.
                    DataTable dts = meet.Sqlite.GetTableHISTOGARM_PILLAR_INFO(tab_index);
                    int count = dts.Rows.Count;
                    List<HistogramParam> param = new List<HistogramParam>();
                    for (int i = 0; i < count; i++)
                    {
                        param.Add(new HistogramParam(Color.FromArgb((int)dts.Rows[i]["R"],
                            (int)dts.Rows[i]["G"], (int)dts.Rows[i]["B"]), dts.Rows[i]["TEXT"].ToString(), bool.Parse(dts.Rows[i]["SHOW"].ToString())));
                    }

                    // Same default subtype as histograms when the column cannot be read.
                    string subType = "投票,100,50";
                    try { subType = row["subtype"].ToString(); }
                    catch (Exception)
                    {

                    }
                    pie = new DrawPie(x, y, width, height, drawArea, subType);
                    pie.one = Convert.ToInt32(row["ONE"]);
                    pie.two = Convert.ToInt32(row["TWO"]);
                    pie.three = Convert.ToInt32(row["THREE"]);
                    pie.four = Convert.ToInt32(row["FOUR"]);
                    pie.five = Convert.ToInt32(row["FIVE"]);
                    pie.pageid = Convert.ToInt32(row["PAGE_ID"]);
                    pie.pagename = pagetitle;
                    pie.list = param;
                    GraphicsList.Add(pie);
                }
                DrawButton bt = null;
                dt = meet.Sqlite.GetTableTB_UNIT_BUTTON(pageid);
                foreach (DataRow row in dt.Rows)
                {
                    int x = Convert.ToInt32(row["X"]);
                    int y = Convert.ToInt32(row["Y"]);
                    int width = Convert.ToInt32(row["WIDTH"]);
                    int height = Convert.ToInt32(row["HEIGHT"]);
                    int tab_index = int.Parse(row["TAB_INDEX"].ToString());
                    bt = new DrawButton(x, y, drawArea, width, height);
                    bt.pageid = Convert.ToInt32(row["PAGE_ID"]);
                    bt.pagename = pagetitle;
                    bt.Width = width; bt.Height = height;
                    bt.code1 = row["PUSH_CODE"].ToString();
                    bt.code2 = row["RELEASE_CODE"].ToString();

                    // PicPath holds comma-separated parts: show text, discussion name and an
                    // optional countdown. With more than three parts, the middle parts are joined
                    // without commas: "A,B,C,00:01:00" becomes "A,BC,00:01:00".
                    string txt = row["PicPath"].ToString();
                    if (txt.IndexOf(',') >= 0)
                    {
                       string[] txtlist= txt.Split(new char[] { ',' });
                        if (txtlist.Length>3)
                        {
                            for (int j = 0; j < txtlist.Length; j++)
                            {
                                if (j==0)
                                {
                                    txt = txtlist [j]+",";
                                }
                                else if (j==txtlist.Length-1)
                                {
                                    txt+=","+txtlist[j];
                                }
                                else
                                {
                                    txt += txtlist[j] ;
                                }
                            }
                            txtlist = txt.Split(new char[] { ',' });
                        }
                        bt.showText =txtlist[0];
                        bt.discussionName =txtlist[1] ;
                        // Exactly two parts means no countdown is set.
                        if (txtlist.Length>2)
                        {
                            bt.countdownTS = TimeSpan.ParseExact(txtlist[2], "hh':'mm':'ss", null);
                        }
                    }
                    else
                    {
                        bt.showText = txt;
                    }
                    bt.Bdefault = (bool)row["B_DEFAULT"];
                    bt.Bdefine =(bool )row["B_DEFINE"];
                    bt.SignNum = row["SIGN_NUM"].ToString(); 
                    // Compared with a fixed literal: a match stores SignNum as the sign-in count,
                    // and anything else stores it as the total people count. int.Parse throws on a
                    // non-numeric SignNum.
                    if(bt.code1=="签到")
                    {
                    Common.mNumToSign = int.Parse(bt.SignNum);
                     
                    }
                    else
                    {
                        Common.TotalPeople = int.Parse(bt.SignNum);
                    }
                    bt.interval = Convert.ToInt32(row["INTERVAL"]);
                    bt.TextName = row["BUTTON_NAME"].ToString();
                    bt.ProjectPage = row["PROJECT_TITLE"].ToString();
                    bt.ProjectID = int.Parse(row["PROJECT_PAGEID"].ToString());
                    bt.startProject = row["START_PROJECT_NAME"].ToString();
                    bt.drawProjectName = row["START_PROJECT_NAME"].ToString();
                    bt.endProject = row["END_PROJECT_NAME"].ToString();
                    // Called directly with null arguments right after the button's project fields
                    // are set.
                    bt.m_MyEvent_GetEvent(null, null);
                    // Back colour and colour share one value built from the stored RGB parts, and
                    // the brush is made from it.
                    bt.BackColor = bt.Color = Color.FromArgb((int)row["COLOR_R"], (int)row["COLOR_G"], (int)row["COLOR_B"]);
                    bt.BackBrush = new SolidBrush(bt.BackColor);
                    GraphicsList.Add(bt);
                }
                // Counterpart of SaveToSqlite. The first setup row fills the static column-name
                // array, so that row must exist with at least as many columns as the array has
                // entries.
                DataTable dtname = meet.Sqlite.GetTableEXCEL_SETUP();
                for (int i = 0; i < OfficeFileManage.excelColumnNames.Count(); i++)
                {
                    OfficeFileManage.excelColumnNames[i] = dtname.Rows[0][i].ToString();
                }
                DrawRectangleBase rectbase = null;
                dt = meet.Sqlite.GetTableTB_UNIT_DYIMAGE(pageid);
                // A null table returns here, before the static images load and before isLoad is
                // set.
                if (dt == null)
                {
                   return;
                }
                DataTable dttemp = new DataTable();

                // With several rows, all person images are fetched in one query. With exactly one,
                // only its ID is fetched, and an unparsable MICID queries ID 0. With none, the
                // table stays empty.
                if (dt.Rows.Count>1)
                {
                     dttemp = meet.Sqlite.GetDataTable("select id,picture from TB_PERSON_IMG order by id");
                }
                else if (dt.Rows.Count==1)
                {
                    int imageId;
                    int.TryParse(dt.Rows[0]["MICID"]?.ToString(), out imageId);
                    dttemp = meet.Sqlite.GetDataTable("select id,picture from TB_PERSON_IMG where id =" + imageId.ToString());
                    }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    
                    int x = Convert.ToInt32(dt.Rows[i]["X"]);
                    int y = Convert.ToInt32(dt.Rows[i]["Y"]);
                    int width = Convert.ToInt32(dt.Rows[i]["WIDTH"]);
                    int height = Convert.ToInt32(dt.Rows[i]["HEIGHT"]);
                    Bitmap image = null;
                    int id = int.Parse(dt.Rows[i]["MICID"].ToString());
                    byte[] pic = null;
                    // Filters in memory. DataTable column lookup ignores case, so "ID" matches the
                    // selected "id".
                    DataRow[] rows = dttemp.Select("ID=" + id);

                    if (rows != null && rows.Length > 0)
                    {
                        // A DBNull picture leaves pic null, and the object is created without an
                        // image.
                        if (rows[0]["picture"] != DBNull.Value) pic = (byte[])rows[0]["picture"];
                    }
                    if (pic != null && pic.Length > 0)  
                    {
                        // The stream stays open while the bitmap lives, as GDI+ reads from it.
                        image = new Bitmap(new MemoryStream(pic));
                    }

                    rectbase = new DrawRectangleBase(x, y, width, height, drawArea,image);
                    rectbase.pageid = Convert.ToInt32(dt.Rows[i]["PAGE_ID"]);
                    rectbase .micid =id ;

                    GraphicsList.Add(rectbase);
                }
                DrawImage image1 = null;
                dt = meet.Sqlite.GetTableTB_UNIT_IMAGE(pageid);
                foreach (DataRow row in dt.Rows)
                {
                    int x = Convert.ToInt32(row["X"]);
                    int y = Convert.ToInt32(row["Y"]);
                    int width = Convert.ToInt32(row["WIDTH"]);
                    int height = Convert.ToInt32(row["HEIGHT"]);
                    int tab_index = int.Parse(row["TAB_INDEX"].ToString());
                    // The IMAGE column must hold a byte array, or this cast throws.
                    Bitmap image = new Bitmap(new MemoryStream((byte[])(row["IMAGE"])));
                    image1 = new DrawImage(x, y, width, height,  image, drawArea);
                    image1.pageid = Convert.ToInt32(row["PAGE_ID"]);
                    GraphicsList.Add(image1);
                }
            }
            // Makes the next OnPaint record offsets from the background instead of rescaling the
            // loaded objects.
            isLoad = true;
        }
        #endregion

        #region MyRegion
        /// <summary>
        /// Static, so the arc strength is shared by every DrawAreaDoc. OnArcTool resets it to ±1,
        /// and the add and reduce tools move it in steps of 0.1.
        /// </summary>
        static float arcFactor = 1.0F;
        /// <summary>
        /// Stays 0 until the first successful Arc, and is shared by every instance.
        /// </summary>
        static int lastFlag = 0;

        #endregion

         
       
    }
}
