/*
 * A DrawText whose content is filled in at run time according to mainType. For the speaker type,
 * Draw rebuilds the text on every paint from a static map of SpeakerStore objects keyed by
 * microphone id. startTimer and stopTimer add and remove entries in that map under a lock. For the
 * sign-count type, Draw shows Common.mNumToSign. For the introduction type, a double-click picks a
 * person record and loads its introduction from TB_PERSON_INFO. The ChangeInfo event replaces the
 * text when its infoid matches, and rows are saved to TB_UNIT_DYTEXT.
 */
using System;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Data;
using System.Drawing;
using Code;
using Code.Sqlite;

namespace DrawTools
{
    class DrawTextDynamic : DrawText
    {
        /// <summary>
        /// Distinct from the base "Text" so callers can tell dynamic items apart.
        /// </summary>
        private const string entryText = "DynamicText";

        public override string Type
        {
            get
            {
                return entryText;
            }
        }

        // Fields
        private ContextMenuStrip contextMenu = new ContextMenuStrip();

        /// <summary>
        /// Chooses the behaviour in Draw and OnDoubleClick; values not compared there leave text as
        /// it was set elsewhere.
        /// </summary>
        public string mainType = "";
        public string subType = "";
        public string showType = "";
        /// <summary>
        /// Defaults to 100; it is copied and saved but not read in this class.
        /// </summary>
        public int totalPeople = 100;

        //发言人名称
        public string str_name = "";
        //人员信息ID
        public int infoid = 0;

        /// <summary>
        /// Static, so one map serves every DrawTextDynamic, and every speaker-type item shows the
        /// same list. Draw can enumerate a ConcurrentDictionary while the timer methods change it;
        /// the writers also lock on the map so the check-remove-add steps stay together.
        /// </summary>
        private static readonly ConcurrentDictionary<int, SpeakerStore> micId2TimerMap = new ConcurrentDictionary<int, SpeakerStore>();
        public void startTimer(int micId, string name, string sex, bool isMaster)
        {
            lock (micId2TimerMap)
            {
                SpeakerStore storeOld = null, storeNew = null;
                // Restarting a mic that is already in the map stops and removes its old store
                // first, so it gets a fresh timer rather than two running at once.
                if (micId2TimerMap.ContainsKey(micId))
                {
                    micId2TimerMap.TryRemove(micId, out storeOld);
                    storeOld.Stop();
                }
                // The new store is given this object's ParentControl along with the speaker's
                // details.
                micId2TimerMap.TryAdd(micId, storeNew = new SpeakerStore(this.ParentControl, micId, name, sex, isMaster));
                storeNew?.Start();
            }
        }
        public void stopTimer(int micId)
        {
            lock (micId2TimerMap)
            {
                SpeakerStore storeTmp = null;
                // Unknown mic ids are ignored; the store is stopped before it is removed.
                if (micId2TimerMap.ContainsKey(micId))
                {
                    micId2TimerMap[micId].Stop();
                    micId2TimerMap.TryRemove(micId, out storeTmp);
                }
            }
        }

        public override void OnDoubleClick()
        {
            // Only the introduction type reacts to a double-click.
            if (mainType == "简介")
            {
                SetInfoID setinfoID = new SetInfoID(this);
                setinfoID.ShowDialog();
                if (setinfoID.DialogResult == DialogResult.OK)
                {
                    // The localized default stays when no row matches or the stored introduction
                    // is empty.
                    this.text = LanguageHelper.get("draw_text_dynamic_introduction");
                    DataTable dt = ParentControl.Owner.Model_mynode.Sqlite.GetDataTable("select introduction from TB_PERSON_INFO WHERE ID=" + infoid.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        if (dt.Rows[0][0].ToString() != "")
                            this.text = dt.Rows[0][0].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Private, so within this class only Clone uses it.
        /// </summary>
        private DrawTextDynamic()
        { }

        /// <summary>
        /// Text constructor
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="textToDraw"></param>
        /// <param name="name"></param>
        /// <param name="textColor"></param>
        public DrawTextDynamic(int x, int y, string textToDraw, string name, float size, Color textColor, int n, bool isVertical, DrawArea drawArea)
        {
            this.ParentControl = drawArea;
            this.Rectangle = new RectangleF(x, y, 1, 1);
            this.text = textToDraw == null ? null : textToDraw.Trim();
            this.fonName = name;
            this.fonSize = size;
            this.Color = textColor;
            this.nStyle = n;
            // Unlike the base constructor, this one leaves DY_TYPE1 at 0 and does not subscribe to
            // ChangeUserInf; it listens to ChangeInfo instead.
            ParentControl.Owner.Model_mynode.m_MyEvent.ChangeInfo += new Code.DataInfo.MyEventHandler(m_MyEvent_ChangeInfo);
            this.isVertical = isVertical;

        }

        public void m_MyEvent_ChangeInfo(object send, Code.DataInfo.MyEventArgs e)
        {
            // Events for another infoid return without a repaint. A matching event with a null str
            // keeps the old text but still refreshes.
            if (infoid == e.infoid)
            {
                if (e.str != null)
                    text = e.str;
            }
            else
            {
                return;
            }
            ParentControl.Refresh();
        }

        public override void Draw(Graphics g)
        {
            // Each entry adds a space, then a sex prefix when LanguageHelper.LANG is fr-FR, then
            // the name, then ShowDateTime in brackets, then CRLF. Entries A and B give
            // "【label】\r\n A(t1)\r\n B(t2)\r\n". The order follows dictionary enumeration, not
            // start time.
            if (mainType == "发言人")
            {
                string tsname = "";
                foreach (var item in micId2TimerMap)
                {
                    string tsname1 = item.Value.Name;
                    if (!string.IsNullOrEmpty(item.Value.Sex) && LanguageHelper.LANG == "fr-FR")
                    {
                        tsname1 = item.Value.Sex + " " + item.Value.Name;
                    }
                    tsname += " " + tsname1;
                    if (!item.Value.IsMaster)
                    {
                        tsname += "(" + item.Value.ShowDateTime + ")\r\n";
                    }
                    else
                    {
                        tsname += "(" + item.Value.ShowDateTime + ")\r\n";
                    }
                }
                text = "【" + LanguageHelper.get("draw_dynamic_speaker") + "】\r\n" + tsname;
            }
            else if (mainType == "应签人数")
            {
                //提示应签人员有几个
                text = Common.mNumToSign.ToString();
            }
            // The base Draw trims, measures and resizes the rectangle, so the box grows and
            // shrinks as the speaker list changes.
            base.Draw(g);
        }
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override DrawObject Clone()
        {
            // The copy is made without the public constructor, so it is not subscribed to
            // ChangeInfo.
            DrawTextDynamic cltext = new DrawTextDynamic();
            cltext.Rectangle = this.Rectangle;
            cltext.fon = this.fon;
            cltext.fonName = this.fonName;
            cltext.Color = this.Color;
            cltext.text = this.text;
            cltext.fonSize = this.fonSize;
            cltext.mainType = this.mainType;
            cltext.subType = this.subType;
            cltext.showType = this.showType;
            cltext.nStyle = this.nStyle;
            cltext.isVertical = this.isVertical;
            cltext.totalPeople = this.totalPeople;
            cltext.infoid = this.infoid;
            cltext.prejectivepot = this.prejectivepot;
            this.FillDrawObjectFields(cltext);
            return cltext;
        }

        #region 菜单
        public override ContextMenuStrip ContextMenu
        {
            get { return contextMenu; }
            set { contextMenu = value; }
        }

        /// <summary>
        /// Two items: font settings through TextDialog in dynamic mode, and type selection through
        /// NewTextDialog.
        /// </summary>
        public override void InitContextMenu()
        {
            contextMenu.Items.Clear();
            //设置字体和样式
            ToolStripItem itemText = contextMenu.Items.Add(LanguageHelper.get("draw_text_dynamic_font_digsner"));
            itemText.Click -= item_Click;
            itemText.Click += item_Click;
            ToolStripItem itemType = contextMenu.Items.Add(LanguageHelper.get("draw_text_dynamic_font_type"));
            itemType.Click -= NewitemType_Click;
            itemType.Click += NewitemType_Click;
        }
        public override void RefreshLanguage()
        {
            InitContextMenu();
        }

        public void NewitemType_Click(object sender, EventArgs e)
        {
            NewTextDialog textDialog = new NewTextDialog(this);
            if (textDialog.ShowDialog() == DialogResult.OK)
            {
                ParentControl.Refresh();
            }
        }

        private void item_Click(object sender, EventArgs e)
        {
            TextDialog textDialog = new TextDialog(this);
            // Switches the dialog to its dynamic layout before it is shown.
            textDialog.SetDynamicUI();
            if (textDialog.ShowDialog() == DialogResult.OK)
            {
                ParentControl.Refresh();
            }
        }

        /// <summary>
        /// The menu is built on first use, and a permission of 2 shows nothing.
        /// </summary>
        public override void OpenContextMenu(bool isSignal, int permission, Point pos)
        {
            if (contextMenu.Items.Count == 0)
            {
                InitContextMenu();
            }
            if (permission == 2)
                return;
            contextMenu.Show(pos);
        }
        #endregion

        /// <summary>
        /// 存储DB
        /// </summary>
        /// <param name="msqlite"></param>
        public override void SaveToDataBase(DigSqlite msqlite)
        {
            GSQLiteCommand aCmd = new GSQLiteCommand();
            // Same layout as the base row plus the type fields; infoid is written to the MICID
            // column through @micid.
            aCmd.GCommandText = "INSERT INTO TB_UNIT_DYTEXT(PAGE_ID,X,Y,WIDTH,HEIGHT,TAB_INDEX,CONTEXT,FONT_NAME,FONT_SIZE,FONT_STYLE,FONT_COLOR,ISVER,MAIN_TYPE,SUB_TYPE,TOTAL_PEOPLE,MICID) \r\n                   VALUES (@PAGE_ID, @x, @y, @width, @height, @tabindex, @context,@fontName, @fontSize, @fontStype, @fontColor,@isver, @mainType, @subType, @people,@micid);";
            aCmd.ParametersAddWithValue("@PAGE_ID", pageid);
            aCmd.ParametersAddWithValue("@x", (int)Rectangle.X);
            aCmd.ParametersAddWithValue("@y", (int)Rectangle.Y);
            aCmd.ParametersAddWithValue("@width", (int)Rectangle.Width);
            aCmd.ParametersAddWithValue("@height", (int)Rectangle.Height);
            aCmd.ParametersAddWithValue("@tabindex", TabIndex);
            aCmd.ParametersAddWithValue("@context", text);
            aCmd.ParametersAddWithValue("@fontName", fonName);
            aCmd.ParametersAddWithValue("@fontSize", fonSize);
            aCmd.ParametersAddWithValue("@fontStype", nStyle);
            aCmd.ParametersAddWithValue("@fontColor", Color.ToArgb());
            aCmd.ParametersAddWithValue("@isver", isVertical ? 1 : 0);
            aCmd.ParametersAddWithValue("@mainType", mainType);
            aCmd.ParametersAddWithValue("@subType", subType);
            aCmd.ParametersAddWithValue("@people", totalPeople);
            aCmd.ParametersAddWithValue("@micid", infoid);
            msqlite.InsertIntoSQLiteCmdList(aCmd);
        }
    }
}
