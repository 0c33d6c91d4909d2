using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using Code;
using Code.Sqlite;

namespace DrawTools
{
    public class DrawVolume : DrawRectangleBase
    {
        #region 变量

        /// <summary>
        ///     合适的输入目录的Entry的文本
        /// </summary>
        private const string entryText = "Volume";
        /// <summary>
        /// 声级计字体
        /// </summary>
        public Font fon;
        /// <summary>
        ///添加字体格式
        /// </summary>
        public int nStyle;
        public bool isVertical;
        /// <summary>
        ///添加声级计字体大小，颜色
        /// </summary>
        public float fonSize;
        public string fonName;

        /// <summary>
        /// 菜单
        /// </summary>
        private ContextMenuStrip contextMenu = new ContextMenuStrip();

        /// <summary>
        /// 声级计的值
        /// </summary>
        private string text = string.Empty;
        public string Text
        {
            get { return text; }
            set 
            { 
                text = value;
                // The value must hold exactly 16 slash-separated levels, or every channel is reset
                // to "0". Even then, text keeps the string as given. A null value throws in Split.
                textArr = text.Split('/');
                if (textArr.Length != 16)
                {
                    textArr = new string[16];
                    for (int i = 0; i < 16; i++)
                    {
                        textArr[i] = "0";
                    }
                }
            }
        }
        private string[] textArr = null;

        public string ip;

        public bool isMaster = true;

        /// <summary>
        /// 添加声级计数据
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="dbVal"></param>
        public bool AddDB(int idx, string dbVal)
        {
           
            // Requires Text to have been set first and idx to be from 0 to 15, otherwise this
            // throws. The string is rebuilt with the same '/' join the Text setter splits on, so
            // saving and reloading keeps all 16 channels.
            textArr[idx] = dbVal;
            StringBuilder sbStr = new StringBuilder();
            foreach(string t in textArr)
            {
                sbStr.Append(t+"/");
            }
            if (sbStr.Length > 0)
                sbStr.Remove(sbStr.Length - 1, 1);
            text = sbStr.ToString();
            return true;
        }

        #endregion

        #region 构造函数

        public DrawVolume()
        {
        }

        public DrawVolume(int x, int y, string textToDraw, string name, float size, Color textColor, int n, bool isVertical, string ip, DrawArea drawArea,bool isMaster)
        {
            ParentControl = drawArea;
            // Starts as 1x1, and Draw sets the real size on the first paint.
            Rectangle = new RectangleF((float)x, (float)y, 1, 1);
            Text = textToDraw;
            this.fonName = name;
            this.fonSize = size;
            this.Color = textColor;
            this.nStyle = n;
            this.ip = ip;
            this.isVertical = isVertical;
            this.isMaster = isMaster;
        }

        #endregion

        #region 继承方法
        public override void InitContextMenu()
        {
            // The menu is rebuilt from scratch so RefreshLanguage picks up the current language
            // text.
            contextMenu.Items.Clear();
            ToolStripItem tsiPoint = contextMenu.Items.Add(LanguageHelper.get("draw_volume_right_point"));
            tsiPoint.Click -= new EventHandler(item_Click);
            tsiPoint.Click += new EventHandler(item_Click);
        }

        public override void RefreshLanguage()
        {
            InitContextMenu();
        }

        public override void OnDoubleClick()
        {
        }

        private void item_Click(object sender, EventArgs e)
        {
            PointHostDialog phDialog = new PointHostDialog(ParentControl.GetHostList(), ip, isMaster);
            if (phDialog.ShowDialog() == DialogResult.OK)
            {
                ip = phDialog.IP;
                isMaster = phDialog.IsMaster;
                // Redraws the whole parent area so the change shows at once.
                Refresh();
            }
        }
        public void Refresh()
        {
            ParentControl.Refresh();
        }
        /// <summary>
        /// 打开右键菜单
        /// </summary>
        /// <param name="isMultiSelect"></param>
        /// <returns></returns>
        public override void OpenContextMenu(bool isMultiSelect, int permission, Point pos)
        {
            if (contextMenu.Items.Count == 0)
            {
                InitContextMenu();
            }
            // Permission 2 gets no menu, though the menu is still built first.
            if (permission == 2)
                return;
            contextMenu.Show(pos);
        }

        /// <summary>
        ///克隆声级计
        /// </summary>
        /// <returns></returns>
        public override DrawObject Clone()
        {
            DrawVolume drawVolume = new DrawVolume();
            drawVolume.Rectangle = Rectangle;
            drawVolume.fon = fon;
            drawVolume.fonName = this.fonName;
            // Assigned through the property so the clone gets its own channel array.
            drawVolume.Text = Text;
            drawVolume.fonSize = this.fonSize;
            drawVolume.Color = this.Color;
            drawVolume.nStyle = this.nStyle;
            drawVolume.isVertical = this.isVertical;
            drawVolume.ip = this.ip;
            drawVolume.isMaster = this.isMaster;
            drawVolume.prejectivepot = this.prejectivepot;
            //克隆继承基类OBject中的成员
            this.FillDrawObjectFields(drawVolume);
            return drawVolume;
        }

        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            float curfonsize = fonSize * ScaleVal;

            // A fixed sample label sizes every column, so the meter keeps the same size whatever
            // levels the channels hold.
            string newstr = "-42db";

            // Vertical mode puts a newline after each character, so "-42db" becomes five
            // one-character lines. This makes the columns narrow and tall.
            if (isVertical)
            {
                int Length = newstr.Length;
                int i = 1;
                for (int j = 0; j < Length; j++)
                {
                    newstr = newstr.Insert(i, "\n");
                    i = i + 2;
                }
            }

            SolidBrush sb = new SolidBrush(Color);
            fon = new Font(fonName, curfonsize, (FontStyle)nStyle);
            // ToSize truncates the measurement to whole pixels, so the (int) casts on size.Height
            // below keep the rows exact.
            SizeF sf = (SizeF)g.MeasureString(newstr, fon).ToSize();//计算文本大小
            sf.Width += 5 * ScaleVal;
            // The width covers 16 columns plus 16 gaps of 5*ScaleVal. With ScaleVal 1 and a
            // measured width of 30, each column is 35 wide and the total is 16*35+16*5=640.
            RectangleF tmpr = new RectangleF(Rectangle.Location, new SizeF(sf.Width * 16 + 5 * ScaleVal * 16, sf.Height * 16));
            // The bounds are recomputed on every paint, and these are what SaveToDataBase stores
            // as width and height.
            Rectangle = tmpr;
            for (int i = 0; i < 16; i++)
            {
                // Column i starts after i columns and i+1 gaps. In the example above, column 0
                // sits at X+5 and column 15 ends at X+640, exactly the right edge.
                RectangleF luBackRect = new RectangleF(new PointF(Rectangle.Location.X + i * sf.Width + (i + 1) * (5 * ScaleVal), Rectangle.Location.Y), new SizeF(sf.Width, sf.Height * 16));
                DrawVolumeStatus(luBackRect, i, sf, sb, fon, g);
            }
        }
        /// <summary>
        ///绘制单个通道的声级计值：绘制显示框架，显示数值和柱状图
        /// </summary>
        /// <param name="luBackRect">16通道的矩形</param>
        /// <param name="idx">通道编号</param>
        /// <param name="size">通道显示框大小</param>
        /// <param name="sb"></param>
        /// <param name="fon"></param>
        /// <param name="g"></param>
        private void DrawVolumeStatus(RectangleF luBackRect, int idx, SizeF size, SolidBrush sb, Font fon, Graphics g)
        {
            g.DrawRectangles(new Pen(new SolidBrush(Color.Black), 0.5f * ScaleVal), new RectangleF[] { GetNormalizedRectangle(luBackRect) });
            float luBackRectX = luBackRect.X;
            float luBackRectY = luBackRect.Y;
            // The bottom row of each column shows the numeric level, and the bars grow upward from
            // the row above it.
            RectangleF luShowValueRect = new RectangleF(new PointF(luBackRectX, luBackRectY + (15) * size.Height), new SizeF(luBackRect.Width, size.Height));
            luBackRectY += size.Height * 16;//移动到最低端1
            int n = conver(idx);
            g.FillRectangles(new SolidBrush(Color.Gray), new RectangleF[] { luShowValueRect });
            sb.Color = Color.White;
            // Maps the filled-block count n (0 to 15) to a level using integer division. n=0 gives
            // -64db. n=7 gives -448/15=-29, then 64-29=35, shown as -35db. n=15 gives 0db.
            string status = (0 - (n * -64 / 15 + 64)).ToString() + "db";
            g.DrawString(status, fon, sb, GetNormalizedRectangle(luShowValueRect));//绘制数值
            // Bars start at row 14. An n from 0 to 15 fills rows 14 up to 0, and each block is
            // inset by 2*ScaleVal on every side.
            luBackRectY -= (int)size.Height * 2;//-2  移动到数据显示块之上
            Brush FromColor = new SolidBrush(Color.FromArgb(22, 78, 32));
            Brush blackBrush = new SolidBrush(Color.Black);
            float left = 2 * ScaleVal;
            for (int i = 0; i < n; i++)//绘制前n个状态块
            {
                g.FillRectangles(FromColor, new RectangleF[] { new RectangleF(new PointF(luBackRectX + left, luBackRectY + left), new SizeF(luBackRect.Width - left * 2, size.Height - left * 2)) });
                luBackRectY -= (int)size.Height;
            }
            // Outlines all 16 rows after the bars are filled, so the grid lines stay on top.
            for (int i = 0; i < 16; i++)
            {
                g.DrawRectangles(new Pen(blackBrush, 0.3f * ScaleVal), new RectangleF[] { new RectangleF(new PointF(luBackRectX, luBackRect.Y), new SizeF(luBackRect.Width, size.Height)) });
                luBackRect.Y += (int)size.Height;
            }//绘制16个背景状态块
        }
        /// <summary>
        /// 将传进的索引转换为相应的值
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        private int conver(int idx)
        {
            if (textArr == null || textArr.Length < idx)
                return 0;
            string str = textArr[idx];
            if (string.IsNullOrEmpty(str))
                return 0;
            // Throws on a level that is not an integer. Null or empty counts as 0.
            int n = int.Parse(str);
            return n;
        }

        #endregion

        #region 继承属性

        /// <summary>
        /// 声级计对象类型名
        /// </summary>
        public override string Type
        {
            get
            {
                return entryText;
            }
        }



        /// <summary>
        /// 声级计右键菜单
        /// </summary>
        public override System.Windows.Forms.ContextMenuStrip ContextMenu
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

        #endregion

        #region 继承方法

        /// <summary>
        ///获取声级计的鼠标光标
        /// </summary> 
        /// <param name="handleNumber"></param>
        /// <returns></returns>
        public override Cursor GetHandleCursor(int handleNumber)
        {

            // Resizing is disabled because Draw derives the size from the font and the 16
            // channels.
            return Cursors.No;
        }

        /// <summary>
        ///声级计改变位置
        /// </summary>
        /// <param name="point"></param>
        /// <param name="handleNumber"></param>

        public override void MoveHandleTo(PointF point, int handleNumber)
        {
            // Reapplies the current bounds unchanged, so dragging a handle never changes the size.
            float left = Rectangle.Left;
            float top = Rectangle.Top;
            float right = Rectangle.Right;
            float buttom = Rectangle.Bottom;
            this.SetRectangle(left, top, right - left, buttom - top);
        }
        /// <summary>
        ///将声级计信息保存到数据库
        /// </summary>
        /// <param name="msqlite"></param>
        public override void SaveToDataBase(DigSqlite msqlite)
        {
            GSQLiteCommand CmdSQL = new GSQLiteCommand();
            CmdSQL.GCommandText = "INSERT INTO TB_UNIT_VOLUME(PAGE_ID,X,Y,WIDTH,HEIGHT,TAB_INDEX,CONTEXT,FONT_NAME,FONT_SIZE,FONT_STYLE,FONT_COLOR,ISVER,IP,ISMASTER) \r\n                   VALUES (@PAGE_ID, @x, @y, @width, @height, @tabindex, @context,@fontName, @fontSize, @fontStype, @fontColor,@isver,@ip,@isMaster);";
            CmdSQL.ParametersAddWithValue("@PAGE_ID", pageid);
            // Coordinates are truncated to int. Booleans are stored as 1 or 0, and the color as
            // its ARGB integer.
            CmdSQL.ParametersAddWithValue("@x", (int)Rectangle.X);
            CmdSQL.ParametersAddWithValue("@y", (int)Rectangle.Y);
            CmdSQL.ParametersAddWithValue("@width", (int)Rectangle.Width);
            CmdSQL.ParametersAddWithValue("@height", (int)Rectangle.Height);
            CmdSQL.ParametersAddWithValue("@tabindex", TabIndex);
            CmdSQL.ParametersAddWithValue("@context", Text);
            CmdSQL.ParametersAddWithValue("@fontName", fonName);
            CmdSQL.ParametersAddWithValue("@fontSize", this.fonSize);
            CmdSQL.ParametersAddWithValue("@fontStype", this.nStyle);
            CmdSQL.ParametersAddWithValue("@fontColor", Color.ToArgb());
            CmdSQL.ParametersAddWithValue("@isver", isVertical ? 1 : 0);
            CmdSQL.ParametersAddWithValue("@ip", ip);
            CmdSQL.ParametersAddWithValue("@isMaster", isMaster ? 1 : 0);
            msqlite.InsertIntoSQLiteCmdList(CmdSQL);
        }
        public override void LoadFromDataBase(int id, string index)
        {

        }
        #endregion
    }
}
