/*
 * Paints a red title board and draws each stored text fragment on it in white at its own offset,
 * scaled by ScaleVal. It can also send fixed open and close commands over UDP to the address in
 * ip. The handle methods keep the board's size fixed. The context menu offers open, close and a
 * TitleDialog setup. SaveToDataBase queues one TB_UNIT_TITLE row plus one TITLE_FONT_INFO row per
 * fragment, all tied together by this object's ID.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using Code;
using Code.Sqlite;
using NetCommunicate;
using System.Collections.Generic;

namespace DrawTools
{
	/// <summary>
	/// Title board drawing object.
	/// </summary>
	class DrawTitle : DrawRectangleBase
	{
        /// <summary>
        /// Recreated for each fragment in Draw; afterwards it holds the last fragment's font.
        /// </summary>
        public Font fon = null;
		private System.Windows.Forms.ContextMenuStrip contextMenu = new ContextMenuStrip();
        private const string entryTitle = "Title";
        /// <summary>
        /// Alignment read by GetPositionX: 0 left, 1 centre, 2 right. Saved as COMPOSITION.
        /// </summary>
        public int composition = 1;
        public string text = "CREATOR";
        public int boxNum = 0;
        /// <summary>
        /// Destination host for SendData; it stays null unless the constructor supplies one.
        /// </summary>
        public string ip = null;

        /// <summary>
        /// Saved as TEXT_WIDTH and TEXT_HEIGHT.
        /// </summary>
        public SizeF drawStringSize;
        /// <summary>
        /// In Draw, each fragment's Width and Height act as X and Y offsets from the board's
        /// top-left corner, given at scale 1.
        /// </summary>
        public List<DrawStringParam> drawStringList = new List<DrawStringParam>();

		public DrawTitle()
		{
		}

		public DrawTitle(int x, int y, string textToDraw, int mboxNum, SizeF textSize, SizeF boxsize, string ip, List<DrawStringParam> drawStringList, DrawArea mcontrol,int _composition)
		{
			this.ParentControl = mcontrol;
			this.Rectangle = new RectangleF(x, y, boxsize.Width, boxsize.Height);
			// The stored Width and Height are multiplied by ScaleVal after the rectangle is set
			// from boxsize.
			this.Width =Width* ScaleVal;
			this.Height = Height* ScaleVal;
            this.text = textToDraw;
            this.boxNum = mboxNum;
            this.ip = ip;
            this.drawStringSize = textSize;
            // Keeps the caller's list by reference, so later changes to that list show on this
            // board.
            this.drawStringList = drawStringList;
            composition=_composition;
		}

		/// <summary>
		/// The three items are added in a fixed order, and OpenContextMenu hides the setup item by
		/// its index 2, so the order must stay.
		/// </summary>
		public override void InitContextMenu()
		{
            contextMenu.Items.Clear();
            ToolStripMenuItem open = new ToolStripMenuItem(LanguageHelper.get("draw_title_right_menu_open"));
            contextMenu.Items.Add(open);
            open.Click -= itemOpen_Click;
            open.Click += itemOpen_Click;
            ToolStripMenuItem close = new ToolStripMenuItem(LanguageHelper.get("draw_title_right_menu_close"));
            contextMenu.Items.Add(close);
            close.Click -= itemClose_Click;
            close.Click += itemClose_Click;
            ToolStripMenuItem setup = new ToolStripMenuItem(LanguageHelper.get("draw_title_right_menu_set"));
            contextMenu.Items.Add(setup);
            setup.Click -= itemSetup_Click;
            setup.Click += itemSetup_Click;
		}

		public override void RefreshLanguage()
		{
			InitContextMenu();
		}

		public override void OnDoubleClick()
		{
		}

        /// <summary>
        /// Exceptions from sending are shown in a message box instead of escaping the menu event.
        /// </summary>
        private void itemOpen_Click(object sender, EventArgs e)
        {
            try
            {
                this.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private void itemClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private void itemSetup_Click(object sender, EventArgs e)
        {
            TitleDialog titleDialog = new TitleDialog(this);
            if (titleDialog.ShowDialog() == DialogResult.OK)
            {
                ParentControl.Refresh();
            }
        }

        public override void OpenContextMenu(bool isMultiSelect, int permission, Point pos)
        {
            if (contextMenu.Items.Count == 0)
            {
                InitContextMenu();
            }
            // Setup is hidden when permission is 2 or several objects are selected; open and close
            // stay visible.
            contextMenu.Items[2].Visible = !(permission == 2 | isMultiSelect);
            contextMenu.Show(pos);
        }

        public override DrawObject Clone()
        {
            DrawTitle title = new DrawTitle();
            title.Rectangle = this.Rectangle;
            title.text = this.text;
            title.ip = ip;
            title.drawStringSize = this.drawStringSize;
            // ConvertAll with new DrawStringParam objects gives the clone its own list, so editing
            // one board's list does not touch the other's.
            title.drawStringList = this.drawStringList.ConvertAll(d => new DrawStringParam(d.text, d.font, d.Width, d.Height));
            title.boxNum = this.boxNum;
            title.composition = this.composition;
            title.prejectivepot = prejectivepot;
            this.FillDrawObjectFields(title);
            return title;
        }

		public override void Draw(Graphics g)
		{
            SolidBrush backgroundSolidBrush = new SolidBrush(Color.Red);
            g.FillRectangle(backgroundSolidBrush, Rectangle);
            SolidBrush Solid = new SolidBrush(Color.White);
            DrawStringParam textparam = null;
            // Example: a fragment with Width 10 and Height 5 at ScaleVal 2, on a board at
            // (100,50), is drawn at (120,60).
            for (int i = 0; i < drawStringList.Count; i++)
            {
                textparam = drawStringList[i];
                fon = new Font(textparam.font.Name, textparam.font.Size * ScaleVal, textparam.font.Style);
                g.DrawString(textparam.text, fon, Solid, textparam.Width * ScaleVal + Rectangle.X, textparam.Height * ScaleVal + Rectangle.Y);
            }
            Solid.Dispose();
            backgroundSolidBrush.Dispose();
		}

		/// <summary>
		/// Returns the X at which text of the given width starts. With RF.X 100 and RF.Width 200, a
		/// text 80 wide gives 98 for 0, 160 for 1 and 215 for 2; any other value gives 0.
		/// </summary>
		private float GetPositionX(RectangleF RF, float Width,int _composition)
		{
			float rstPoint = 0;
            switch (_composition)
			{
				case 0:
                    rstPoint = RF.X - 2;
					break;
				case 1:
                    rstPoint = RF.X + (RF.Width - Width) / 2;
					break;
				case 2:
                    rstPoint = RF.X + RF.Width - Width -5;
					break;
			}
			return rstPoint;
		}

		public override System.Windows.Forms.ContextMenuStrip ContextMenu
		{
			get {return contextMenu;}
			set {contextMenu = value;}
		}


        public override string Type
        {
            get
            {
                return entryTitle;
            }
        }

		public override Cursor GetHandleCursor(int handleNumber)
		{
			// Every handle shows the No cursor, since resizing is not offered.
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
        #region 后台发送的UDP命令
        private void Open()
        {
            // Open and Close differ only in the fixed hex command they pass to SendData.
            string command = "FEAC00000000FC"; 
            SendData(command);
        }
        private void Close()
        {
            string command = "FEAD00000000FC";
            SendData(command);
        }
        public void SendData(string strHex)
        {
            MemoryStream stream = new MemoryStream();
            // Two hex characters make one byte, so the 14-character commands become 7 bytes.
            stream.Write(ConverHex.StrToHexByte(strHex), 0, strHex.Length / 2);
            byte[] packet = stream.ToArray();

            // Sends one datagram to ip on port 8889.
            UdpClient udpSend = new UdpClient(ip, 8889);
            udpSend.Client.Send(packet);
        }
        #endregion
        /// <summary>
        /// 存储DB
        /// </summary>
        /// <param name="msqlite"></param>
        public override void SaveToDataBase(DigSqlite msqlite)
        {
            GSQLiteCommand aCmd = new GSQLiteCommand();
            aCmd.GCommandText = "INSERT INTO TB_UNIT_TITLE(PAGE_ID,X,Y,WIDTH,HEIGHT,TEXT_WIDTH, TEXT_HEIGHT, TAB_INDEX,BOXNUM,CONTEXT,IP,COMPOSITION) \r\n                   VALUES (@PAGE_ID, @x, @y, @width, @height, @txtwidth, @txtheight, @tabindex, @boxnum,@context, @ip,@COMPOSITION);";
            aCmd.ParametersAddWithValue("@PAGE_ID", pageid);
            aCmd.ParametersAddWithValue("@x", (int)Rectangle.X);
            aCmd.ParametersAddWithValue("@y", (int)Rectangle.Y);
            aCmd.ParametersAddWithValue("@width", (int)Rectangle.Width);
            aCmd.ParametersAddWithValue("@height", (int)Rectangle.Height);
            aCmd.ParametersAddWithValue("@txtwidth", (int)drawStringSize.Width);
            aCmd.ParametersAddWithValue("@txtheight", (int)drawStringSize.Height);
            // TAB_INDEX is filled with this.ID, the same value each TITLE_FONT_INFO row carries,
            // which links the fragments to their board.
            aCmd.ParametersAddWithValue("@tabindex", this.ID);
            aCmd.ParametersAddWithValue("@boxnum", boxNum);
            aCmd.ParametersAddWithValue("@context", text);
            aCmd.ParametersAddWithValue("@ip", this.ip);
            aCmd.ParametersAddWithValue("@COMPOSITION", composition);
            msqlite.InsertIntoSQLiteCmdList(aCmd);

            DrawStringParam textparam = null;
            for (int i = 0; i < drawStringList.Count; i++)
            {
                GSQLiteCommand command = new GSQLiteCommand();
                command.GCommandText = "INSERT INTO TITLE_FONT_INFO(TEXT,FONT_STYLE, FONT_NAME, FONT_SIZE,FONT_WIDTH, FONT_HEIGHT, TAB_INDEX, ID) \r\n                     VALUES (@fontText, @fontStype, @fontName, @fontSize, @fontWidth, @fontHeight, @tabIndex, @id);";
                textparam = drawStringList[i];
                command.ParametersAddWithValue("@fontText", textparam.text);
                command.ParametersAddWithValue("@fontStype", (int)textparam.font.Style);
                command.ParametersAddWithValue("@fontName", textparam.font.Name);
                command.ParametersAddWithValue("@fontSize", textparam.font.Size);
                command.ParametersAddWithValue("@fontWidth", textparam.Width);
                command.ParametersAddWithValue("@fontHeight", textparam.Height);
                command.ParametersAddWithValue("@tabIndex", this.ID);
                // The loop index is stored as the fragment id, which keeps the fragments in list
                // order.
                command.ParametersAddWithValue("@id", i);
                msqlite.InsertIntoSQLiteCmdList(command);
            }
        }

	}
}
