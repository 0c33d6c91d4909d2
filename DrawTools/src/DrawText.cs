/*
 * Draws one text item on a DrawArea page. On every paint it measures the string and resizes its
 * own rectangle to fit, while the handle methods hold the rectangle where it is. Items with
 * DY_TYPE1 equal to 1 are name plates. They listen to the owner's ChangeUserInf event and trade
 * positions in pairs, with the static TEMP1 holding the first match until a second one arrives.
 * The context menu opens a TextDialog for the font. Clone copies the drawing fields, and
 * SaveToDataBase queues one INSERT into TB_UNIT_TEXT on the given DigSqlite command list.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Code;
using Code.Sqlite;
using NetCommunicate;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using Timer = System.Timers.Timer;
using System.Collections.Concurrent;

namespace DrawTools
{
    /// <summary>
    /// Text drawing object.
    /// </summary>
    class DrawText : DrawRectangleBase
    {
        /// <summary>
        /// Returned by Type to tell this kind of drawing object apart from the others.
        /// </summary>
        private const string entryText = "Text";

        /// <summary>
        /// Draw rebuilds this from fonName, the scaled fonSize and nStyle on every paint, so a Font
        /// assigned here is replaced before it is used.
        /// </summary>
        public Font fon = null;
        /// <summary>
        /// Draw casts this to FontStyle, so its bits follow that enum; it is saved as FONT_STYLE.
        /// </summary>
        public int nStyle = 0;
        /// <summary>
        /// When true, Draw puts a newline after each character so the text stacks in a single
        /// column.
        /// </summary>
        public bool isVertical = false;

        /// <summary>
        /// A value of 1 turns on name swapping in M_MyEvent_ChangeUserInf and the ShowName/ShowPos
        /// line choice in Draw; any other value draws the whole text.
        /// </summary>
        private int DY_TYPE1 = 0;
        public int DY_TYPE11
        {
            set
            {
                DY_TYPE1 = value;
            }
            get
            {
                return DY_TYPE1;
            }
        }

        /// <summary>
        /// These flags only affect drawing when DY_TYPE1 is 1; Draw describes the four
        /// combinations.
        /// </summary>
        private bool showName;
        private bool showPos;

        public bool ShowName
        {
            get
            {
                return showName;
            }
            set
            {
                showName = value;
            }
        }

        public bool ShowPos
        {
            get
            {
                return showPos;
            }
            set
            {
                showPos = value;
            }
        }

        public string text = string.Empty;
        /// <summary>
        /// Unscaled point size; Draw multiplies it by ScaleVal.
        /// </summary>
        public float fonSize;
        public string fonName;
        /// <summary>
        /// Size measured on the last Draw, including the 5-pixel width pad.
        /// </summary>
        public SizeF tSize;
        // Fields
        private ContextMenuStrip contextMenu = new ContextMenuStrip();

        public DrawText()
        {
        }

        /// <summary>
        /// Text constructor
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="textToDraw"></param>
        /// <param name="name"></param>
        /// <param name="textColor"></param>
        public DrawText(int x, int y, string textToDraw, string name, float size, Color textColor, int n, bool isVertical, DrawArea drawArea, int dy_type1)
        {
            // Must be set before the subscription at the end of the constructor, which reads
            // ParentControl.Owner.
            this.ParentControl = drawArea;
            // Placeholder 1x1 size; the first Draw replaces it with the measured text size.
            this.Rectangle = new RectangleF(x, y, 1, 1);
            // Surrounding whitespace is trimmed; a null argument stays null.
            this.text = textToDraw == null ? null : textToDraw.Trim();
            this.fonName = name;
            this.fonSize = size;
            this.Color = textColor;
            this.nStyle = n;
            DY_TYPE1 = dy_type1;
            this.isVertical = isVertical;
            ParentControl.Owner.Model_mynode.m_MyEvent.ChangeUserInf += new Code.DataInfo.MyEventHandler(M_MyEvent_ChangeUserInf);
        }

        /// <summary>
        /// Shared by all DrawText instances: holds the first plate that matched a ChangeUserInf
        /// event until a second match swaps with it and clears it.
        /// </summary>
        public static DrawText TEMP1 = null;
        /// <summary>
        /// 人员大屏名字交换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void M_MyEvent_ChangeUserInf(object sender, Code.DataInfo.MyEventArgs e)
        {
            // A null names1 cancels any half-finished swap.
            if (e.names1 == null)
            {
                TEMP1 = null;
                return;
            }
            // Only name plates with DY_TYPE1 equal to 1 that are still on their page take part (a
            // deleted plate stays subscribed); line breaks are ignored when comparing, so
            // "Li\r\nChair" matches "LiChair".
            if (DY_TYPE1 == 1 && ParentControl.drawAreaDoc.GraphicsList.AllObject.Contains(this))
                if (text.Replace("\r\n", "").Equals(e.names1[0].Replace("\r\n", "")) || text.Replace("\r\n", "").Equals(e.names1[1].Replace("\r\n", "")))
                {
                    // Example: an event carries names1 {"A","B"}. Plate "A" handles it first and
                    // is stored in TEMP1. Plate "B" then trades rectangles with it and clears
                    // TEMP1, so the two plates exchange positions.
                    if (TEMP1 == null)
                    {
                        TEMP1 = this;
                    }
                    else
                    {
                        RectangleF rf = TEMP1.Rectangle;
                        TEMP1.Rectangle = this.Rectangle;
                        this.Rectangle = rf;
                        TEMP1 = null;
                    }
                }
        }


        /// <summary>
        /// TEXT draw 文字
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="textToDraw"></param>
        /// <param name="name"></param>
        /// <param name="size"></param>
        /// <param name="textColor"></param>
        /// <param name="n"></param>
        /// <param name="isVertical"></param>
        /// <param name="drawArea"></param>
        public DrawText(int x, int y, string textToDraw, string name, float size, Color textColor, int n, bool isVertical,DrawArea drawArea)
            : this(x, y, textToDraw, name, size, textColor, n, isVertical, drawArea, 0)
        {
        }

        /// <summary>
        /// Clears and rebuilds the menu with a LanguageHelper label, so RefreshLanguage can call it
        /// again after a language change.
        /// </summary>
        public override void InitContextMenu()
        {
            contextMenu.Items.Clear();
            ToolStripItem itemText = contextMenu.Items.Add(LanguageHelper.get("draw_text_right_menu_update_font"));
            itemText.Click -= item_Click;
            itemText.Click += item_Click;
        }

        public override void RefreshLanguage()
        {
            InitContextMenu();
        }

        public override void OnDoubleClick()
        {

        }

        /// <summary>
        /// Opens TextDialog modally on this object; the parent repaints only when the dialog
        /// returns OK.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            TextDialog textDialog = new TextDialog(this);
            if (textDialog.ShowDialog() == DialogResult.OK)
            {
                ParentControl.Refresh();
            }
        }

        /// <summary>
        /// The menu is built lazily on first use. A permission of 2 shows no menu at all.
        /// </summary>
        public override void OpenContextMenu(bool isMultiSelect, int permission, Point pos)
        {
            if (contextMenu.Items.Count == 0)
            {
                InitContextMenu();
            }
            if (permission == 2)
                return;
            contextMenu.Show(pos);
        }

        /// <summary>
        /// The copy comes from the parameterless constructor, so it is not subscribed to
        /// ChangeUserInf; FillDrawObjectFields copies the base fields.
        /// </summary>
        public override DrawObject Clone()
        {
            DrawText cltext = new DrawText();
            cltext.Rectangle = this.Rectangle;
            cltext.fon = this.fon;
            cltext.fonName = this.fonName;
            cltext.text = this.text;
            cltext.fonSize = this.fonSize;
            cltext.Color = this.Color;
            cltext.nStyle = this.nStyle;
            cltext.isVertical = this.isVertical;
            cltext.DY_TYPE1 = this.DY_TYPE1;
            cltext.showName = this.showName;
            cltext.showPos = this.showPos;
            cltext.prejectivepot = this.prejectivepot;
            this.FillDrawObjectFields(cltext);
            return cltext;
        }

        public override void Draw(Graphics g)
        {
            // The font scales with zoom: fonSize 12 at ScaleVal 1.5 draws at 18.
            float tscale = fonSize * ScaleVal;
            string drawText = this.text.Trim();
            if (isVertical)
            {
                int textlength = drawText.Length;
                // k steps over the original characters plus the newlines already inserted. For
                // "AB": k=1 gives "A\nB", then k=3 gives "A\nB\n".
                int k = 1;
                for (int i = 0; i < textlength; i++)
                {
                    drawText=drawText.Insert(k, "\n");
                    k += 2;
                }
            }
            SolidBrush Solid = new SolidBrush(this.Color);
            fon = new Font(fonName, tscale, (FontStyle)nStyle);
            SizeF drawstringsize = new SizeF();
            // The measured size is converted to whole pixels, and 5 is added to the width.
            drawstringsize = (SizeF)g.MeasureString(drawText, fon).ToSize();
            drawstringsize.Width += 5;
            // Keeps the location but replaces the size on every paint, so any size set elsewhere
            // lasts only until the next Draw. The size always comes from the full text, even when
            // only one line is drawn.
            RectangleF rect = new RectangleF(Rectangle.Location, drawstringsize);
            Rectangle = rect;
            tSize = drawstringsize;
            string tsText = drawText;
            // A plate's text is name, newline, position. ShowName alone draws the part before the
            // first '\n', and ShowPos alone the part after it. If that part is missing, the
            // exception is swallowed and the full text is drawn. Both off draws nothing; both on
            // draws everything.
            if (showName && !showPos) if (DY_TYPE11 == 1) try { tsText = drawText.Split('\n')[0]; } catch { };
            if (!showName && showPos) if (DY_TYPE11 == 1) try { tsText = drawText.Split('\n')[1]; } catch { };
            if (!showName && !showPos) if (DY_TYPE11 == 1) tsText = "";
            g.DrawString(tsText, fon, Solid, DrawRectangleBase.GetNormalizedRectangle(rect));
        }

        public override string Type
        {
            get
            {
                return entryText;
            }
        }

        public override ContextMenuStrip ContextMenu
        {
            get { return contextMenu; }
            set { contextMenu = value; }
        }


        /// <summary>
        /// Every handle shows the No cursor, since resizing is not offered.
        /// </summary>
        public override Cursor GetHandleCursor(int handleNumber)
        {
            return Cursors.No;
        }

        /**不支持手动移动*/
        public override void MoveHandleTo(PointF point, int handleNumber)
        {
            float left = this.Rectangle.Left;
            float top = this.Rectangle.Top;
            float right = this.Rectangle.Right;
            float bottom = this.Rectangle.Bottom;
            // Reapplies the current bounds and ignores the point, so dragging a handle changes
            // nothing.
            this.SetRectangle(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// 存储DB
        /// </summary>
        /// <param name="msqlite"></param>
        public override void SaveToDataBase(DigSqlite msqlite)
        {
            // The command is only queued on msqlite, not run here. Coordinates are cut to int, the
            // colour is stored as ARGB, and isVertical is stored as 0 or 1.
            GSQLiteCommand aCmd = new GSQLiteCommand();
            aCmd.GCommandText = "INSERT INTO TB_UNIT_TEXT(PAGE_ID,X,Y,WIDTH,HEIGHT,TAB_INDEX,CONTEXT,FONT_NAME,FONT_SIZE,FONT_STYLE,FONT_COLOR,ISVER,DY_TYPE1) \r\n                   VALUES (@PAGE_ID, @x, @y, @width, @height, @tabindex, @context,@fontName, @fontSize, @fontStype, @fontColor,@isver,@dtype1);";
            aCmd.ParametersAddWithValue("@PAGE_ID", pageid);
            aCmd.ParametersAddWithValue("@x", (int)Rectangle.X);
            aCmd.ParametersAddWithValue("@y", (int)Rectangle.Y);
            aCmd.ParametersAddWithValue("@width", (int)Rectangle.Width);
            aCmd.ParametersAddWithValue("@height", (int)Rectangle.Height);
            aCmd.ParametersAddWithValue("@tabindex", TabIndex);
            aCmd.ParametersAddWithValue("@context", this.text);
            aCmd.ParametersAddWithValue("@fontName", this.fonName);
            aCmd.ParametersAddWithValue("@fontSize", this.fonSize);
            aCmd.ParametersAddWithValue("@fontStype", this.nStyle);
            aCmd.ParametersAddWithValue("@fontColor", this.Color.ToArgb());
            aCmd.ParametersAddWithValue("@isver", isVertical ? 1 : 0);
            aCmd.ParametersAddWithValue("@dtype1", this.DY_TYPE1);
            msqlite.InsertIntoSQLiteCmdList(aCmd);
        }

        public override void LoadFromDataBase(int id, string index)
        {
        }
    }
}
