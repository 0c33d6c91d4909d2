/*
 * Draws a clickable button that sets or toggles a speaking-time limit shared through BackSendInfo.
 * Its countdownTS is the limit it stands for, and it paints green only while the shared limit
 * equals that value and the shared switch is on. OnMouseDown makes this control's value the shared
 * limit and switches the limit on or off. The right-click menu opens SetSpeakCloseTimeForm to edit
 * countdownTS. Several controls can exist, but only the one matching the shared limit can show as
 * active. Saving creates TB_UNIT_SPEAK_CTRL when it is absent and queues one row.
 */
using System;
using Code;
using Code.DataInfo;
using Code.Sqlite;
using System.Drawing;
using System.Windows.Forms;

namespace DrawTools
{
    public class DrawSpeakCtrl : DrawRectangleBase
    {
        private const string entryText = "SpeakCtrl";
        public TimeSpan countdownTS { get; set; }
        /// <summary>
        /// This field hides the base class's contextMenu; the ContextMenu override and
        /// OpenContextMenu here both use this one.
        /// </summary>
        ContextMenuStrip contextMenu = new ContextMenuStrip();
        public DrawSpeakCtrl()
        {
        }
        public DrawSpeakCtrl(int x, int y,DrawArea drawArea)
        {
            this.ParentControl = drawArea;
            // The 1×1 size is only a seed; Draw resets it to 300×45 scaled on every paint.
            this.Rectangle = new RectangleF(x * ScaleVal, y * ScaleVal,1,1);
        }
        public override void InitContextMenu()
        {
            // Clearing first keeps the menu at a single item when this is called again, for
            // example after a language change.
            contextMenu.Items.Clear();
            var item = contextMenu.Items.Add(LanguageHelper.get("draw_speak_ctrl_right_menu"));
            item.Click -= item_Click;
            item.Click += item_Click;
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
            SetSpeakCloseTimeForm form = new SetSpeakCloseTimeForm(this);
            form.ShowDialog();
            this.ParentControl.Refresh();
        }
        public void Refresh()
        {
            this.ParentControl.Refresh();
        }
        /// <summary>
        /// Builds the items only the first time; later opens reuse them until RefreshLanguage
        /// rebuilds them.
        /// </summary>
        public override void OpenContextMenu(bool isMultiSelect,int permission, Point pos)
        {
            if (contextMenu.Items.Count == 0)
            {
                InitContextMenu();
            }
            contextMenu.Show(pos);
        }
        public override DrawObject Clone()
        {
            DrawSpeakCtrl dsc = new DrawSpeakCtrl();
            dsc.Rectangle = this.Rectangle;
            dsc.prejectivepot = prejectivepot;
            dsc.countdownTS = this.countdownTS;
            FillDrawObjectFields(dsc);
            return dsc;
        }
        public override void Draw(Graphics g)
        {
            // The size is forced here, so any resize is undone on the next paint.
            Rectangle.Size = new SizeF(300*ScaleVal, 45*ScaleVal);
            var bkBrush = Brushes.Gray;
            var openBool = false;
            // The shared switch is read only when countdownTS equals the shared limit, so a
            // non-matching control always paints gray. The assignment that follows stores the
            // value it already has.
            var send = countdownTS == BackSendInfo.getInstance().SpeakCloseTime;
            if (send)
            {
                BackSendInfo.getInstance().SpeakCloseTime = countdownTS;
                openBool = BackSendInfo.getInstance().OpenSpeakCtrl;
            }
            if (!openBool)
            {
                bkBrush = Brushes.Gray;
            }
            else
            {
                bkBrush = Brushes.Green;
            }
            
            CreateButton(g, 12, Brushes.White, new Pen(Color.Black, 2*ScaleVal), bkBrush,getText(openBool));
        }

        /// <summary>
        /// Picks the draw_speak_ctrl_yes text when inactive and draw_speak_ctrl_no when active,
        /// inserting countdownTS as hh:mm:ss. The hh specifier covers only 0–23 hours, so any days
        /// part is not shown.
        /// </summary>
        private string getText(bool b)
        {
            if (!b)
            {
                return string.Format(LanguageHelper.get("draw_speak_ctrl_yes"), countdownTS.ToString("hh':'mm':'ss"));
            }
            else
            {
                return string.Format(LanguageHelper.get("draw_speak_ctrl_no"), countdownTS.ToString("hh':'mm':'ss"));
            }
        }

        /// <summary>
        /// On the matching control, a click flips the shared switch. On another control, it takes
        /// over the shared limit and turns the switch on only if it was off, so an active limit
        /// moves to this value without being switched off. For example, with a 5-minute limit on,
        /// clicking a 10-minute control leaves the limit on at 10 minutes and turns the 5-minute
        /// control gray.
        /// </summary>
        public void OnMouseDown()
        {
            var send = countdownTS == BackSendInfo.getInstance().SpeakCloseTime;
            if (send)
            {
                BackSendInfo.getInstance().SpeakCloseTime = countdownTS;
                BackSendInfo.getInstance().OpenSpeakCtrl = !BackSendInfo.getInstance().OpenSpeakCtrl;
            }
            else
            {
                if (BackSendInfo.getInstance().OpenSpeakCtrl)
                {
                    BackSendInfo.getInstance().SpeakCloseTime = countdownTS;
                }
                else
                {
                    BackSendInfo.getInstance().SpeakCloseTime = countdownTS;
                    BackSendInfo.getInstance().OpenSpeakCtrl = !BackSendInfo.getInstance().OpenSpeakCtrl;
                }
            }
            // Whenever the limit ends up on, setMicSpeakCountdown runs on the graphics list.
            if (BackSendInfo.getInstance().OpenSpeakCtrl)
            {
                ParentControl.drawAreaDoc.GraphicsList.setMicSpeakCountdown();
            }
            this.Refresh();
        }

        public override string Type
        {
            get { return entryText; }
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
        public override Cursor GetHandleCursor(int handleNumber)
        {
            return Cursors.No;
        }
        /// <summary>
        /// Rebuilds the rectangle from its own edges, so handle drags leave the size unchanged.
        /// </summary>
        public override void MoveHandleTo(PointF point, int handleNumber)
        {
           
            {
                float left = this.Rectangle.Left;
                float top = this.Rectangle.Top;
                float right = this.Rectangle.Right; 
                float bottom = this.Rectangle.Bottom;
                SetRectangle(left, top, right - left, bottom - top);
            }

        }


        public override void SaveToDataBase(DigSqlite msqlite)
        {
            CreateDBTable();
            GSQLiteCommand mcmd = new GSQLiteCommand();
            mcmd.GCommandText = @"INSERT INTO TB_UNIT_SPEAK_CTRL(PAGE_ID,X,Y,WIDTH,HEIGHT,TAB_INDEX,OPEN,TS) 
                   VALUES (@PAGE_ID, @x, @y, @width, @height, @tabindex,@open,@ts);";

            mcmd.ParametersAddWithValue("@PAGE_ID", pageid);
            mcmd.ParametersAddWithValue("@x", (int)Rectangle.X);
            mcmd.ParametersAddWithValue("@y", (int)Rectangle.Y);
            mcmd.ParametersAddWithValue("@width", (int)Rectangle.Width);
            mcmd.ParametersAddWithValue("@height", (int)Rectangle.Height);
            mcmd.ParametersAddWithValue("@tabindex", this.TabIndex);
            // Saves 1 only when the shared switch is on and this control holds the shared limit,
            // matching what Draw shows as green.
            mcmd.ParametersAddWithValue("@open", (BackSendInfo.getInstance().OpenSpeakCtrl&&this.countdownTS== BackSendInfo.getInstance().SpeakCloseTime)?1:0);
            mcmd.ParametersAddWithValue("@ts",this.countdownTS.ToString("hh':'mm':'ss"));
            msqlite.InsertIntoSQLiteCmdList(mcmd);

        }
        public void CreateDBTable()
        {
            RootNodeSingle single = RootNodeSingle.GetInstance();
            // If the singleton, the meeting or its database is null, the lifted comparison is
            // false and nothing is created. CreateSchema runs only when SchemaExist reports the
            // table absent.
            if(single?.CurMeet?.Sqlite?.SchemaExist("TB_UNIT_SPEAK_CTRL") == false)
            {
                string sql = @"CREATE TABLE TB_UNIT_SPEAK_CTRL (  PAGE_ID INT        NOT NULL,X         INT NOT NULL,Y INT        NOT NULL,WIDTH     INT NOT NULL,HEIGHT INT        NOT NULL,TAB_INDEX CHAR(1)  NOT NULL,OPEN      CHAR(1)  NOT NULL,TS CHAR(20) NOT NULL);";
                RootNodeSingle.GetInstance().CurMeet.Sqlite.CreateSchema(sql);
            }
        }
        public override void LoadFromDataBase(int id, string index)
        {
        }
    }
}
