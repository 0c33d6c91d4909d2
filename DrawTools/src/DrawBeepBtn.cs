/*
 * Draws a fixed-size on-screen toggle that switches a shared beep-enabled flag and starts or stops
 * the shared beep when a breakdown state is present. OnMouseDown flips the flag on BackSendInfo
 * and then sets BeepInfo to match HasBreakdown. HasBreakdown applies the same rule when it
 * changes. Draw reads the flag each time, showing gray when off, red when on with a breakdown, and
 * green when on without one. SaveToDataBase queues an insert of the position, size, tab index and
 * current flag.
 */
using Code.DataInfo;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrawTools
{
    public class DrawBeepBtn : DrawRectangleBase
    {
        /// <summary>
        /// 物件的類型
        /// </summary>
        private const string entryText = "BeepSwitchBtn";

        /// <summary>
        /// 物件的類型
        /// </summary>
        public override string Type
        {
            get { return entryText; }
        }

        /// <summary>
        /// 菜單
        /// </summary>
        private ContextMenuStrip contextMenu = new ContextMenuStrip();

        /// <summary>
        /// 菜單
        /// </summary>
        public override ContextMenuStrip ContextMenu
        {
            get { return contextMenu; }
            set { contextMenu = value; }
        }

        /// <summary>
        /// Breakdown state that drives the beep; the setter acts only when the value actually
        /// changes.
        /// </summary>
        public bool HasBreakdown
        {
            get
            {
                return hasBreakdown;
            }
            set
            {
                if (hasBreakdown != value) {
                    hasBreakdown = value;
                    // Going true while the flag is on starts the beep; going false, or going true
                    // while the flag is off, calls stop.
                    if (hasBreakdown && BackSendInfo.getInstance().OpenBeep)
                    {
                        BeepInfo.getInstance().start();
                    }
                    else {
                        BeepInfo.getInstance().stop();
                    }
                }
            }
        }

        private bool hasBreakdown = false;


        public DrawBeepBtn()
        {
        }

        /// <summary>
        /// The click point is multiplied by ScaleVal. The 1x1 size is only a starting value,
        /// because Draw replaces it.
        /// </summary>
        public DrawBeepBtn(int x, int y, DrawArea drawArea)
        {
            ParentControl = drawArea;
            Rectangle = new RectangleF(x * ScaleVal, y * ScaleVal, 1, 1);
        }

        /// <summary>
        /// 初始化菜單
        /// </summary>
        public override void InitContextMenu()
        {
            contextMenu.Items.Clear();
        }

       /// <summary>
       /// 重新刷新語言顯示
       /// </summary>
        public override void RefreshLanguage()
        {
            InitContextMenu();
        }

        /// <summary>
        /// 雙擊事件
        /// </summary>
        public override void OnDoubleClick()
        {
        }

        /// <summary>
        /// 菜單單擊
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public void Refresh()
        {
            ParentControl.Refresh();
        }

        /// <summary>
        /// 打開菜單
        /// </summary>
        public override void OpenContextMenu(bool isMultiSelect, int permission, Point pos)
        {
        }

        /// <summary>
        /// Clone一個物件
        /// </summary>
        public override DrawObject Clone()
        {   
            // Rectangle and prejectivepot are copied here. FillDrawObjectFields then fills in the
            // remaining shared DrawObject fields of the copy.
            DrawBeepBtn drawZong = new DrawBeepBtn();
            drawZong.Rectangle = Rectangle;
            drawZong.prejectivepot = this.prejectivepot;
            FillDrawObjectFields(drawZong);
            return drawZong;
        }

        /// <summary>
        /// 繪製物件
        /// </summary>
        public override void Draw(Graphics g)
        {
            // Size is forced on every draw, so any earlier resize is lost; with ScaleVal 1.5 it
            // becomes 330 by 67.5.
            Rectangle.Size = new SizeF(220 * ScaleVal, 45 * ScaleVal);
            bool b = BackSendInfo.getInstance().OpenBeep;
            Brush br = Brushes.Gray;
            if (b)
            {
                if(HasBreakdown)
                {
                    br = Brushes.Red;
                }
                else
                {
                    br = Brushes.Green;
                }
            }
            else {
                br = Brushes.Gray;
            }
            // The border pen width scales with ScaleVal, so a ScaleVal of 2 gives a 4-pixel
            // outline.
            CreateButton(g, 18, Brushes.White, new Pen(Color.Black, 2 * ScaleVal), br, getText(b));
        }

        /// <summary>
        /// When the flag is on, the label comes from the "draw_beep_btn_no" key; when it is off, it
        /// comes from "draw_beep_btn_yes".
        /// </summary>
        private string getText(bool b) {
            if (b)
            {
                return Code.LanguageHelper.get("draw_beep_btn_no");
            }
            else {
                return Code.LanguageHelper.get("draw_beep_btn_yes");
            }
        }

        public void OnMouseDown(){
            // The flag is flipped before the check below, so that check sees the new value.
            // Turning it on starts the beep only if a breakdown is already set.
            BackSendInfo.getInstance().OpenBeep = !BackSendInfo.getInstance().OpenBeep;
            if (!BackSendInfo.getInstance().OpenBeep)
            {
                BeepInfo.getInstance().stop();
            }
            else {
                if(HasBreakdown)
                {
                    BeepInfo.getInstance().start();
                }
            }
            // Redraws the parent area so the new color and label appear at once.
            Refresh();
        }

        /// <summary>
        /// 獲取控制點的游標
        /// </summary>
        /// <returns></returns>
        public override Cursor GetHandleCursor(int handleNumber)
        {
            // Every handle shows the no-entry cursor, because the size cannot be changed.
            return Cursors.No;
        }

        /// <summary>
        /// 移動控制點（大小固定不變）
        /// </summary>
        public override void MoveHandleTo(PointF point, int handleNumber)
        {
            // The target point and handle number are ignored; the rectangle is rebuilt from its
            // own edges, so it stays unchanged.
            float left = Rectangle.Left;
            float top = Rectangle.Top;
            float right = Rectangle.Right;
            float bottom = Rectangle.Bottom;
            SetRectangle(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// 保存元件類型讓下次使用
        /// </summary>
        public override void SaveToDataBase(Code.Sqlite.DigSqlite msqlite)
        {
            Code.Sqlite.GSQLiteCommand gSQLiteCommand = new Code.Sqlite.GSQLiteCommand();
            gSQLiteCommand.GCommandText = @"INSERT INTO TB_UNIT_BEEP(PAGE_ID,X,Y,WIDTH,HEIGHT,TAB_INDEX,OPEN) 
                   VALUES (@PAGE_ID, @x, @y, @width, @height, @tabindex,@open);";
            gSQLiteCommand.ParametersAddWithValue("@PAGE_ID", pageid);
            // Coordinates and size are truncated to whole numbers, so an X of 12.7 is stored as
            // 12.
            gSQLiteCommand.ParametersAddWithValue("@x", (int)Rectangle.X);
            gSQLiteCommand.ParametersAddWithValue("@y", (int)Rectangle.Y);
            gSQLiteCommand.ParametersAddWithValue("@width", (int)Rectangle.Width);
            gSQLiteCommand.ParametersAddWithValue("@height", (int)Rectangle.Height);
            gSQLiteCommand.ParametersAddWithValue("@tabindex", TabIndex);
            // OPEN stores the shared flag as 1 or 0, not any state of this instance.
            gSQLiteCommand.ParametersAddWithValue("@open", BackSendInfo.getInstance().OpenBeep ? 1 : 0);
            // The command is only added to the connection's pending list here; it is not run at
            // this point.
            msqlite.InsertIntoSQLiteCmdList(gSQLiteCommand);
        }
        /// <summary>
        /// 根據ID從資料庫裡面查詢出資料
        /// </summary>
        /// <param name="index"></param>
        public override void LoadFromDataBase(int id, string index)
        {

        }


    }
}
