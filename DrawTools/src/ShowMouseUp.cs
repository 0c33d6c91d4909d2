using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DrawTools;
using Code;
using Code.DataInfo;

namespace DrawTools
{
    /// <summary>
    /// 绘制区域
    /// </summary>
    public class ShowMouseUp : System.Windows.Forms.Form
    {
        public DrawAreaDoc drawAreaDoc;
        private int count = 0;

        /// <summary>
        /// 区域大小信息
        /// </summary>
        Rectangle rectangle;   // current object rectangle behind handles

        ///<summary>
        /// Modes/state of the draw area
        ///</summary>
        public enum SelectionMode
        {
            None, Move, Size
        };

        ///<summary>
        /// Flag for whether mouse button has been pressed down
        ///</summary>
        public bool isMouseDown = false;
        bool isSelected;    // object selected or not
        bool isMove = false;//是否移动
        SelectionMode selectMode;       // current form mode
        Point FormLocation, mouseoffset;       // to move current object around
        private PageDrawFrom pageDrawF;//实例父类
        /// <summary>
        /// The starting value is only visible through ScaleVal before the first handle query,
        /// because every GetHandle call replaces it.
        /// </summary>
        private float scaleVal = 0.4f;
        private System.ComponentModel.IContainer components = null;

        ///<summary>
        ///Initializes a new instance of the ShowMouseUp class
        ///</summary>
        public ShowMouseUp(PageDrawFrom pageDrawF)
        {
            InitializeComponent();
            this.pageDrawF = pageDrawF;
        }

        /// <summary>
        /// Property that gets and sets whether the event is selected
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        public bool IsMouseDown
        {
          get { return isMouseDown; }
          set { isMouseDown = value; }
        }


        /// <summary>
        /// 是否移动
        /// </summary>
        public bool IsMove
        {
          get { return isMove; }
          set { isMove = value; }
        }


        /// <summary>
        /// The form is the page's PicRec grown by 6 pixels on every side so the corner handles sit
        /// outside the region. For example, PicRec (100,50,200,150) gives a form at (94,44) sized
        /// 212x162.
        /// </summary>
        private void ShowMouseUp_Load(object sender, System.EventArgs e)
        {
            //处理与左边 顶部  右边 底部相关的描述
            Location = new Point(pageDrawF.PicRec.X - 6, pageDrawF.PicRec.Y - 6);
            Size s = new Size(pageDrawF.PicRec.Width + 12, pageDrawF.PicRec.Height + 12);
            this.Size = s;
            RefreshPictrue();
        }


        /////////////演示区域移动效果///////////////////
        private void ShowMouseUp_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            try {
                // Screen coordinates are used because the form moves under the cursor, so e.X/e.Y
                // would drift during a drag.
                Point pPicCurrentLocation = Control.MousePosition;
                Point ptPicMouseDown = new Point(e.X, e.Y);

                // set cursors if this is current object and it is resizable
                int hitTest = this.HitTest(ptPicMouseDown);
                // With no button held, this only picks the cursor. MouseDown later reads that
                // cursor to choose between Move and Size.
                if (e.Button == MouseButtons.None)
                {
                    Cursor cursor = null;
                    if (hitTest > -1)
                    {
                        cursor = this.GetHandleCursor(hitTest);
                    }
                    if (cursor == null)
                    {
                        cursor = Cursors.SizeAll;
                    }

                    this.Cursor = cursor;

                    return;
                }

                //// resize object if button is down
                if (this.isMouseDown)
                {
                    int xPicMove = 0;
                    int yPicMove = 0;
                    int xPicNew = 0;
                    int yPicNew = 0;
                    // These are start minus current, so subtracting them from FormLocation adds
                    // the mouse delta. Dragging 30 right from a form at 94 gives 124.
                    xPicMove = mouseoffset.X - pPicCurrentLocation.X;
                    yPicMove = mouseoffset.Y - pPicCurrentLocation.Y;

                    // dragging - tell us to refresh & where mouse is
                    if (selectMode == SelectionMode.Move)
                    {
                        this.isMove = true;
                        this.Location = new Point(xPicNew = FormLocation.X - xPicMove,
                            yPicNew = FormLocation.Y - yPicMove);

                        rectangle = new Rectangle(xPicNew, yPicNew, this.Width, this.Height);
                        // This is the inverse of the Load inflation: shrink by 6 on each side to
                        // get back the page region.
                        pageDrawF.PicRec = new Rectangle(xPicNew + 6, yPicNew + 6, this.Width - 12, this.Height - 12);
                        (pageDrawF.NodeParent as MeetNode).m_MyEvent.OnReFresh(true);//实现刷新数据大小
                    }
                    
                    // stretching - work out where the mouse has dragged us to
                    //  based on which resize handle has been selected
                    else if (selectMode == SelectionMode.Size)
                    {
                        // The point is in screen coordinates. That matches Location because the
                        // form is top-level.
                        MoveHandleTo(pPicCurrentLocation, count);//重新设置
                        this.Refresh();
                    }
                }
            } catch (Exception) {
                throw;
            }
        }


        /// ///////////演示区域鼠标点击区域移动///////////////////////
        private void ShowMouseUp_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            try {
                selectMode = SelectionMode.None;

                // Any other button leaves selectMode at None, so MouseMove neither moves nor
                // resizes.
                if (e.Button == MouseButtons.Left)//鼠标左键
                {
                    this.isSelected = true;//选中
                    Point ptPicMouseDown = new Point(e.X, e.Y);
                    isMouseDown = true;
                    FormLocation = Location;//左上点坐标位置
                    mouseoffset = Control.MousePosition;//鼠标在桌面的位置

                    // see if we've hit a resize handle
                    if (this.Cursor == Cursors.SizeAll)
                    {
                        this.selectMode = SelectionMode.Move;
                    }
                    else
                    {
                        this.selectMode = SelectionMode.Size;
                        // This can be -1 if the mouse left the handle since the last move.
                        // MoveHandleTo then reapplies the current bounds unchanged.
                        count = this.HitTest(ptPicMouseDown);
                    }

                }
            } catch (Exception) {
                throw;
            }
        }


        private void ShowMouseUp_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try {
                if (this.selectMode != SelectionMode.None)
                {
                    // reset previous rectangle
                    count = 0;
                }
                isMouseDown = false;
                pageDrawF.drawArea.Focus();
            } catch (Exception) {
                throw;
            }
        }

        /////////////////////////////
        private void ShowMouseUp_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try {
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;

                DrawFirstSelectedTracker(e.Graphics);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Move a resize handle to where the mouse pointer is
        /// </summary>
        /// <param name="point">The mouse pointer's current position</param>
        /// <param name="handleNumber">The number of the handle being moved</param>
        public void MoveHandleTo(Point point, int handleNumber)
        {
            int x = this.Location.X;
            int y = this.Location.Y;
            int width = this.Width;
            int height = this.Height;

            // set new rectangle based upon which handle is being subjected to mouse drag
            switch (handleNumber)
            {
                // Cases that move the left or top edge also recompute the size from Right/Bottom,
                // so the opposite edge stays put. For example, Right 300 and point.X 120 give x
                // 120 and width 180.
                case 1:
                    x = point.X;
                    y = point.Y;
                    width = this.Right - point.X;
                    height = this.Bottom - point.Y;
                    break;
                case 2:
                    y = point.Y;
                    height = this.Bottom - y;
                    break;
                case 3:
                    y = point.Y;
                    width = point.X - x;
                    height = this.Bottom - point.Y;
                    break;
                case 4:
                    width = point.X - x;
                    break;
                case 5:
                    width = point.X - x;
                    height = point.Y - y;
                    break;
                case 6:
                    height = point.Y - y;
                    break;
                case 7:
                    x = point.X;
                    width = this.Right - point.X;
                    height = point.Y - this.Top;
                    break;
                case 8:
                    x = point.X;
                    width = this.Right - x;
                    break;
            }

            this.SetRectangle(x, y, width, height);
        }

        ///<summary>
        ///Set the rectangle in the form
        ///</summary>
        protected void SetRectangle(int x, int y, int width, int height)
        {
            rectangle.X = x;
            rectangle.Y = y;
            // Location is set before Size. Width and Height are then read back from the form when
            // deriving PicRec.
            this.Location = new Point(x, y);
            rectangle.Width = this.Width = width;
            rectangle.Height = this.Height = height;
            Rectangle recRen = new Rectangle(x, y, width, height);
            rectangle = recRen;

            // This keeps PicRec 6 pixels inside the form on each side, the same as in Load and
            // Move.
            pageDrawF.PicRec = new Rectangle(x + 6, y + 6, this.Width - 12, this.Height - 12);

        }

        /// <summary>
        /// Get a resize handle.  Used when drawing selection handles and
        /// when the mouse is used to resize the object.
        /// </summary>
        /// <param name="handleNumber"></param> 
        /// <returns>A Point object containing the location of the resize handle</returns>
        public Point GetHandle(int handleNumber)
        {
            // Besides returning the point, this overwrites scaleVal: 1 for corners (odd numbers)
            // and 0 for edge midpoints (even numbers). GetHandleRectangle depends on that side
            // effect.
            int x, y, xCenter, yCenter;

            // Handles are in client coordinates: 0..Width by 0..Height, with midpoints at integer
            // halves.
            xCenter = this.Width / 2;
            yCenter = this.Height / 2;
            x = 0;
            y = 0;

            switch (handleNumber)
            {
                case 1:
                    scaleVal = 1.0f;
                    x = 0;
                    y = 0;
                    break;
                case 2:
                    scaleVal = 0.0f;
                    x = xCenter;
                    y = 0;
                    break;
                case 3:
                    scaleVal = 1.0f;
                    x = this.Width;
                    y = 0;
                    break;
                case 4:
                    scaleVal = 0.0f;
                    x = this.Width;
                    y = yCenter;
                    break;
                case 5:
                    scaleVal = 1.0f;
                    x = this.Width;
                    y = this.Height;
                    break;
                case 6:
                    scaleVal = 0.0f;
                    x = xCenter;
                    y = this.Height;
                    break;
                case 7:
                    scaleVal = 1.0f;
                    x = 0;
                    y = this.Height;
                    break;
                case 8:
                    scaleVal = 0.0f;
                    x = 0;
                    y = yCenter;
                    break;
            }

            return new Point(x, y);
        }

        /// <summary>
        /// Get the cursor for a resize handle
        /// </summary>
        /// <param name="handleNumber">The number of the resize handle</param>
        /// <returns>The Cursor for that resize handle</returns>
        public Cursor GetHandleCursor(int handleNumber)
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
        /// Hit test.
        /// Return value: -1 - no hit
        ///                1..8 - on a resize handle
        public int HitTest(Point point)
        {
            // The loop starts at 1 because 1..8 are the only handle numbers GetHandle and
            // GetHandleCursor recognise.
            for (int i = 1; i <= 8; i++)
            {
                if (GetHandleRectangle(i).Contains(point)) return i;
            }

            return -1;
        }

        public float ScaleVal
        {
            get { return scaleVal; }
            set { scaleVal = value; }
        }

        ///<summary>
        ///Return the rectangle for the resize handle
        ///</summary> 
        /// <param name="handleNumber"></param>
        ///<returns>A rectangle for the resize handle</returns>
        public RectangleF GetHandleRectangle(int handleNumber)
        {
            // This call must come first: it sets the scaleVal used below. A corner gives a 12x12
            // square centred on the corner; for handle 1 that is (-6,-6,12,12), of which only the
            // 6x6 quarter inside the form can be clicked.
            Point pointNumber = GetHandle(handleNumber);

            return new RectangleF(pointNumber.X - (6.0f * scaleVal), pointNumber.Y - (6.0f * scaleVal), 12.0f * scaleVal, 12.0f * scaleVal);
        }

        /// <summary>
        /// Draw the selection handles.  The resize handles are used to resize the object.
        /// </summary>  
        /// <param name="g">The graphics area to draw on</param>
        public void DrawFirstSelectedTracker(Graphics g)
        {
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            using (Graphics graph = this.CreateGraphics()) {//控件的图形
                using (Pen itspen = new Pen(Color.Black)) {
                    // The outline is drawn at the 6-pixel inset, which is where the page region's
                    // edge lies.
                    graph.DrawRectangle(itspen, 6, 6, this.Width - 11, this.Height - 11);//除去黑色范围，只有白色范围，画矩形的相关部分}
                    graph.Dispose();//释放对象
                }
            }

            // Edge-midpoint handles come back zero-sized, so only the four corner squares show.
            for (int i = 1; i <= 8; ++i)
            {
                g.FillRectangle(blackBrush, this.GetHandleRectangle(i));
            }
            blackBrush.Dispose();
        }

        private void RefreshPictrue() {
            System.Windows.Forms.Application.Idle += (o, a) => {
            };

        }

        /// <summary>
        /// 重新设置数据区域大小
        /// </summary> 
        public void AllPanelShow(Rectangle rec) {
            //处理与左边 顶部  右边 底部相关的描述
            Location = new Point(rec.X - 6, rec.Y - 6);
            Size s = new Size(rec.Width + 12, rec.Height + 12);
            this.Size = s;
            pageDrawF.PicRec = rec;
            this.Refresh();//刷新数据区域
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TopLevel makes Location screen-based, which the drag and resize arithmetic relies on.
        /// The 0.5 opacity lets the region beneath show through.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ShowMouseUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ShowMouseUp";
            this.Opacity = 0.5D;
            this.ShowInTaskbar = false;
            this.Text = "ShowMouseUp";
            this.TopMost = false;
            this.TopLevel = true;
            this.Load += new System.EventHandler(this.ShowMouseUp_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ShowMouseUp_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ShowMouseUp_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ShowMouseUp_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowMouseUp_MouseUp);
            this.ResumeLayout(false);

        }
    }
}
