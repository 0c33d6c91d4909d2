/*
 * Draws a panel that lists the entries of the shared BackSendInfo ApplyInfoMap, one row per entry
 * with a "√" button, a "×" button and an ID/name label, flowing into new columns after every 40
 * rows. Draw records each row's button rectangles on the ApplyInfo itself as YesRect and NoRect.
 * OnMouseDown and OnMousUp hit-test those stored rectangles, so clicks act on the layout from the
 * most recent Draw. Mouse down only changes the button's look; mouse up sends the network command
 * for the entry's current state and resets the look. The rest handles resizing by drag handles,
 * the PROJECT-mode context menu and saving the panel's geometry to the TB_UNIT_APPLY table.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static Code.Common;
using Code;
using Code.DataInfo;

namespace DrawTools
{
    /// <summary>
    /// 列表控件。
    /// </summary>
    public class DrawApplyList : DrawRectangleBase
    {
        /// <summary>
        /// When false, Draw renders label-only rows and skips the buttons, so it records no YesRect
        /// or NoRect. Clone sets it to false on every copy.
        /// </summary>
        public bool isShowButton = true;//true是底图显示

        /// <summary>
        /// Counts the rows drawn in the current Draw pass. Draw resets it to 0 after the row loop.
        /// </summary>
        private int mcount = 0;
        public DrawApplyList() { }

        /// <summary>
        /// Sets applyListWid only while it still equals 0. ScaleVal is truncated to an int before
        /// the multiply, so t_width 300 with ScaleVal 1.5 gives 300 * 1 = 300, not 450.
        /// </summary>
        public DrawApplyList(int x, int y, DrawArea drawArea, int t_width, int t_height)
        {
            ParentControl = drawArea;
            if (applyListWid.Equals(0))
            {
                applyListWid = t_width * (int)ScaleVal;
            }
            this.Rectangle = new RectangleF(x, y, t_width, t_height);
        }
        /// <summary>
        /// Paints the background, then the rows, then the title last. Rows run top to bottom from
        /// just below the title height and advance by (40 + 10) scaled pixels. The column index is
        /// rowIndex / 40. Row widths can enlarge Rectangle.Width, so drawing also changes the
        /// shape's size.
        /// </summary>
        public override void Draw(Graphics g)
        {
            float rectWid = 1;
            int rectHei = 30;
            int rectHei2 = 40;
            // The title font size follows the panel width. For example, width 390 with ScaleVal 1
            // gives 390 / 13 = 30.
            int textHei = (int)(Rectangle.Width / (13 * ScaleVal));
            int curheiOff = 0;
            bool line = false;
            string drawtitle = LanguageHelper.get("draw_apply_list_title");
            Font font1 = new Font("Arial", rectHei * ScaleVal, FontStyle.Bold);
            Font font3 = new Font("Microsoft Yahei,Arial", rectHei * ScaleVal, FontStyle.Bold);
            Font font4 = new Font("Microsoft Yahei,Arial", textHei * ScaleVal, FontStyle.Bold);
            Pen p1 = new Pen(Brushes.Black, 1.5f * ScaleVal);

            //计算文字宽带
            SizeF theTitlehomeSize = g.MeasureString(drawtitle, font4);
            // Despite the name, this is the vertical offset of the current row below Rectangle.Y.
            // It starts at the title's measured height so that the first row sits under the title.
            int curX = (int)theTitlehomeSize.Height;
            int curXOffset = 0;
            // Running widest right edge, relative to Rectangle.X, seen in any column so far. It
            // starts at the truncated panel width because rectWid is 1.
            int xMax = (int)Rectangle.Width * (int)rectWid;
            int rowIndex = 1;
            // Maps a column index to the widest right edge recorded in that column. An entry is
            // written only when a row beats the running xMax.
            Dictionary<int, int> dictX = new Dictionary<int, int>();

            ConcurrentDictionary<int, ApplyInfo> CCList = BackSendInfo.getInstance().ApplyInfoMap;
            // Copies the concurrent map's values into a plain list, so the sort and the loop below
            // work on a fixed set even if the map changes meanwhile.
            List<ApplyInfo> CCListTemp = CCList.Values.ToList();

            Rectangle rectBack = new Rectangle((int)Rectangle.X, (int)Rectangle.Y, (int)(Rectangle.Width * rectWid), (int)Rectangle.Height);
            // The light grey rounded background is filled before any row, so the buttons, labels
            // and title paint over it.
            g.FillPath(new SolidBrush(Color.FromArgb(245, 245, 245)), ColorPaint.GetRoundRectangle(rectBack, 3 * rectWid));

            if (CCListTemp.Count > 0)
            {
                // The row order, and so the position of each entry's buttons, comes from
                // ApplyInfo's own comparison.
                CCListTemp.Sort();
                for (int i = 0; i < CCListTemp.Count; i++)
                {
                    ApplyInfo tempText = CCListTemp[i];
                    // Example: rowIndex 41 gives colIndex 1 and 41 % 40 == 1. The new column then
                    // starts at dictX[0] (or xMax) plus 10 scaled pixels.
                    int colIndex = rowIndex / rectHei2;
                    if (colIndex > 0)
                    {
                        if (rowIndex % rectHei2 == 1)
                        {
                            // A new column starts 10 scaled pixels right of the widest row
                            // recorded for the column before it. dictX only gets an entry when a
                            // row in that column was wider than xMax, so without one xMax is used.
                            int prevX;
                            curXOffset = (dictX.TryGetValue(colIndex - 1, out prevX) ? prevX : xMax) + (int)(10 * ScaleVal);
                        }
                    }
                    float x1 = Rectangle.X + (int)(10 * ScaleVal) + curXOffset;
                    //显示名字点位显示
                    string drawmsg = "";
                    // With both settings off, drawmsg stays empty. The buttons are still drawn,
                    // but the label has no width.
                    if (SpeakingListSettingsData.IsShowID && SpeakingListSettingsData.IsShowName)
                    {
                        drawmsg = string.Format("ID{0}/ {1}", tempText.ApplyId,
                                tempText.ApplyName);
                    }
                    else if (SpeakingListSettingsData.IsShowID)
                    {
                        drawmsg = string.Format("ID{0}", tempText.ApplyId);
                    }
                    else if (SpeakingListSettingsData.IsShowName)
                    {
                        drawmsg = string.Format("{0}", tempText.ApplyName);
                    }
                    SizeF theWordSize = g.MeasureString(drawmsg, font1);
                    if (mcount != 0 & line) { curheiOff += curX; }
                    int x4 = (int)x1;
                    // The "√" button is a square of 40 scaled pixels on each side. The "×" button
                    // sits 10 scaled pixels to its right, and the label starts a further 10
                    // unscaled pixels after that.
                    Rectangle localsrc1 = new Rectangle(x4, (int)Rectangle.Y + curX + curheiOff, (int)(rectHei2 * ScaleVal), (int)(rectHei2 * ScaleVal));

                    int x5 = x4 + localsrc1.Width + (int)(10 * ScaleVal);
                    Rectangle localsrc2 = new Rectangle(x5, (int)Rectangle.Y + curX + curheiOff, (int)(rectHei2 * ScaleVal), (int)(rectHei2 * ScaleVal));
                    g.DrawString(drawmsg, font1, Brushes.Black, x5 + localsrc2.Width + 10, (int)Rectangle.Y + curX + curheiOff);
                    mcount++;
                    SizeF diyiSize = new SizeF();
                    diyiSize.Width = 0;
                    bool flag = false;
                    if (isShowButton)
                    {
                        // Widens the panel to fit two buttons, the label and 40 scaled pixels of
                        // padding, and never narrows it. Example with ScaleVal 1 and a label 120
                        // wide: 40 + 40 + 120 + 0 + 30 + 10 = 240, so a panel 200 wide becomes
                        // 240.
                        Rectangle.Width = Rectangle.Width < (localsrc2.Width + localsrc1.Width + theWordSize.Width + diyiSize.Width + 30 * ScaleVal + 10 * ScaleVal) ? (int)(localsrc2.Width + localsrc1.Width + theWordSize.Width + diyiSize.Width + 30 * ScaleVal + 10 * ScaleVal) : Rectangle.Width;
                        bool flagYes = false;
                        bool flagNo = false;

                        string textYes = "√";
                        string textNo = "×";
                        Color colorYes = Color.Black;
                        Color colorNo = Color.Black;
                        // Speaking and not waiting shows a red "√". Waiting and not speaking shows
                        // both buttons green. Neither flag shows both black. When both flags are
                        // true, no button is drawn and the entry's YesRect and NoRect keep
                        // whatever they held before.
                        if (tempText.IsSpeaking && !tempText.IsWait)
                        {
                            colorYes = Color.Red;
                            colorNo = Color.Black;
                            flagYes = flagNo = true;
                        }
                        else if (!tempText.IsSpeaking && tempText.IsWait)
                        {
                            colorYes = Color.Green;
                            colorNo = Color.Green;
                            flagYes = flagNo = true;
                        }
                        else if (!tempText.IsSpeaking && !tempText.IsWait)
                        {
                            colorYes = Color.Black;
                            colorNo = Color.Black;
                            flagYes = flagNo = true;
                        }
                        if (flagYes)
                        {
                            // Storing the rectangle here is what lets OnMouseDown and OnMousUp
                            // find this entry from a click position.
                            tempText.YesRect = localsrc1;
                            var roundPath = ColorPaint.GetRoundRectangle(localsrc1, ScaleVal);
                            RenderButtonExBackground(tempText.YesButtonMode, g, localsrc1, roundPath, localsrc1, colorYes);
                            RenderButtonExBorder(g, roundPath, colorYes);
                            RenderButtonExText(tempText.YesButtonMode, g, textYes, font3, localsrc1);
                        }

                        if (flagNo)
                        {
                            tempText.NoRect = localsrc2;
                            var roundPath = ColorPaint.GetRoundRectangle(localsrc2, ScaleVal);
                            RenderButtonExBackground(tempText.NoButtonMode, g, localsrc2, roundPath, localsrc2, colorNo);
                            RenderButtonExBorder(g, roundPath, colorNo);
                            RenderButtonExText(tempText.NoButtonMode, g, textNo, font3, localsrc2);
                        }
                    }
                    else
                    {
                        // Without buttons, the panel only needs to fit the label plus 40 pixels of
                        // padding.
                        Rectangle.Width = Rectangle.Width < (theWordSize.Width + diyiSize.Width + 30 * ScaleVal + 10 * ScaleVal) ? (int)(theWordSize.Width + diyiSize.Width + 40 * rectWid) : Rectangle.Width;
                    }


                    // Measures the right edge of the "×" button relative to Rectangle.X; the label
                    // is not included. Example: X 100, "×" at X 160 and 40 wide gives 100.
                    float localstrcWid = (localsrc2.X - Rectangle.X) + localsrc2.Width;
                    if (localstrcWid > xMax)
                    {
                        xMax = (int)localstrcWid;
                        // xMax is never reset per column, so a later column gets a dictX entry
                        // only if one of its rows is wider than every earlier row.
                        if (dictX.ContainsKey(colIndex))
                        {
                            if (xMax > dictX[colIndex])
                            {
                                dictX[colIndex] = xMax;
                            }
                        }
                        else
                        {
                            dictX[colIndex] = xMax;
                        }
                    }
                    // After every 40th row, the vertical position returns to just below the title,
                    // so the next row starts at the top of the next column.
                    if (rowIndex % rectHei2 == 0)
                    {
                        curX = (int)theTitlehomeSize.Height;
                    }
                    else
                    {
                        curX += (int)(rectHei2 * ScaleVal) + (int)(10 * ScaleVal);

                    }


                    rowIndex++;
                }
                // Resets the per-pass counters so that the next Draw lays rows out from the top
                // again.
                mcount = 0;
                curheiOff = 0;
                line = false;
            }

            // The title is centred with the width as it stands after the rows, so any widening
            // done above is taken into account.
            g.DrawString(drawtitle, font4, Brushes.Black, Rectangle.X + (Rectangle.Width * rectWid - theTitlehomeSize.Width) / 2, Rectangle.Y + 0);
            int corn = 22 * (int)theTitlehomeSize.Height;
        }

        /// <summary>
        /// Fills the rounded path with the colour lightened at 0.7, then paints a vertical gradient
        /// over a rounded rectangle built from rect. Normal runs from the 0.6 tint down to the 0.2
        /// tint. Hover raises the top to 0.7. Pressed swaps the ends so the gradient runs from 0.2
        /// to 0.6.
        /// </summary>
        private void RenderButtonExBackground(ApplyButtonMode mode, Graphics g, Rectangle bounds, GraphicsPath path, Rectangle rect, Color color)
        {
            Color colorBegin = ColorPaint.GetLightColor(color, 0.6f);
            Color colorEnd = ColorPaint.GetLightColor(color, 0.2f);



            switch (mode)
            {
                case ApplyButtonMode.Hover:
                    colorBegin = ColorPaint.GetLightColor(color, 0.7f);
                    break;
                case ApplyButtonMode.Pressed:
                    colorBegin = ColorPaint.GetLightColor(color, 0.2f);
                    colorEnd = ColorPaint.GetLightColor(color, 0.6f);
                    break;
            }

            using (Brush bb = new LinearGradientBrush(bounds, colorBegin, colorEnd, LinearGradientMode.Vertical))
            {
                g.FillPath(new SolidBrush(ColorPaint.GetLightColor(color, 0.7f)), path);
                var rp = ColorPaint.GetRoundRectangle(System.Drawing.Rectangle.Round(rect), ScaleVal);
                g.FillPath(bb, rp);
            }
        }
        /// <summary>
        /// Outlines the button with a pen in the state colour, so the border matches the colour
        /// chosen in Draw.
        /// </summary>
        private void RenderButtonExBorder(Graphics g, GraphicsPath path, Color color)
        {
            using (Pen p = new Pen(color))
            {
                g.DrawPath(p, path);
            }
        }
        /// <summary>
        /// Centres the text in rect from its measured size. In Pressed mode the text shifts one
        /// pixel right and down so the button looks pushed in.
        /// </summary>
        private void RenderButtonExText(ApplyButtonMode mode, Graphics g, string text, Font fon, Rectangle rect)
        {
            // Draw text
            SizeF sizef = g.MeasureString(text, fon);
            var brush = new SolidBrush(Color.Black);
            PointF point = new PointF(
                rect.X + rect.Width / 2 - sizef.Width / 2,
                rect.Y + rect.Height / 2 - sizef.Height / 2);
            if (mode == ApplyButtonMode.Pressed)
                point = new PointF(point.X + 1, point.Y + 1);
            g.DrawString(text, fon, brush, point);
        }

        /// <summary>
        /// Reads the picture column for micId. If it holds a non-empty byte array, the bytes are
        /// decoded and scaled to 80 by 108 scaled pixels. If there is no row, the value is not a
        /// byte array or is empty, or decoding throws, it returns ImagePath.staticImage scaled to
        /// 80 by 105 instead.
        /// </summary>
        private Image getHeadImage(int micId)
        {
            System.Data.DataTable dt = ParentControl.Owner.Model_mynode.Sqlite.GetDataTable("select picture from TB_PERSON_IMG WHERE ID=" + micId);
            if (dt.Rows.Count > 0)
            {
                MemoryStream ms = null;
                try
                {
                    if (dt.Rows[0][0] is byte[])
                    {
                        byte[] pp = (byte[])dt.Rows[0][0];
                        if (pp.Length != 0)
                        {
                            ms = new MemoryStream(pp);
                            using (Bitmap s1 = new Bitmap(ms))
                            {
                                return new Bitmap(s1, new Size((int)(80 * ScaleVal), (int)(108 * ScaleVal)));
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
            return new Bitmap(ImagePath.staticImage, new Size((int)(80 * ScaleVal), (int)(105 * ScaleVal)));
        }



        private void getTitle()
        {

        }

        /// <summary>
        /// Handles are numbered clockwise from the top-left corner: 1 top-left, 2 top, 3 top-right,
        /// 4 right, 5 bottom-right, 6 bottom, 7 bottom-left and 8 left. Each axis changes only if
        /// the result is at least 200 by 100 scaled pixels; otherwise that axis stays as it was.
        /// Example: X 100 and width 300, with handle 8 dragged to X 250, would give 150, so nothing
        /// changes.
        /// </summary>
        public override void MoveHandleTo(PointF point, int handleNumber)
        {
            double minW = 200 * ScaleVal;
            double minH = 100 * ScaleVal;

            switch (handleNumber)
            {
                case 1:
                    if ((Rectangle.Width - (point.X - Rectangle.X) >= minW))
                    {
                        Rectangle.Width = Rectangle.Width - (point.X - Rectangle.X);
                        Rectangle.X = point.X;
                    }
                    if ((Rectangle.Height - (point.Y - Rectangle.Y)) >= minH)
                    {
                        Rectangle.Height = Rectangle.Height - (point.Y - Rectangle.Y);
                        Rectangle.Y = point.Y;

                    }
                    break;
                case 2:
                    if ((Rectangle.Height - (point.Y - Rectangle.Y)) >= minH)
                    {
                        Rectangle.Height = Rectangle.Height - (point.Y - Rectangle.Y);
                        Rectangle.Y = point.Y;

                    }
                    break;
                case 3:
                    // This sum reduces to point.X - Rectangle.X, so the right edge follows the
                    // pointer.
                    if (Rectangle.Width + (point.X - Rectangle.X - Rectangle.Width) >= minW)
                    {
                        Rectangle.Width = Rectangle.Width + (point.X - Rectangle.X - Rectangle.Width);
                    }
                    if ((Rectangle.Height - (point.Y - Rectangle.Y)) >= minH)
                    {
                        Rectangle.Height = Rectangle.Height - (point.Y - Rectangle.Y);
                        Rectangle.Y = point.Y;
                    }
                    break;
                case 4:
                    if ((point.X - Rectangle.X) >= minW)
                    {
                        Rectangle.Width = (point.X - Rectangle.X);

                    }
                    break;
                case 5:
                    if ((point.X - Rectangle.X) >= minW)
                    {
                        Rectangle.Width = (point.X - Rectangle.X);

                    }
                    if ((point.Y - Rectangle.Y) >= minH)
                    {
                        Rectangle.Height = (point.Y - Rectangle.Y);

                    }
                    break;
                case 6:
                    if ((point.Y - Rectangle.Y) >= minH)
                    {
                        Rectangle.Height = (point.Y - Rectangle.Y);

                    }
                    break;
                case 7:
                    if (Rectangle.Width - (point.X - Rectangle.X) >= minW)
                    {
                        Rectangle.Width = Rectangle.Width - (point.X - Rectangle.X);
                        Rectangle.X = point.X;
                    }
                    if ((point.Y - Rectangle.Y) >= minH)
                    {
                        Rectangle.Height = (point.Y - Rectangle.Y);
                    }
                    break;
                case 8:
                    if (Rectangle.Width - (point.X - Rectangle.X) >= minW)
                    {
                        Rectangle.Width = Rectangle.Width - (point.X - Rectangle.X);
                        Rectangle.X = point.X;
                    }

                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// Takes the first entry whose YesRect or NoRect contains the point, checking "√" before
        /// "×" for each entry. "√" on a waiting entry sends TurnID(id, true), and on an idle entry
        /// sends WaitUnitOpenMic(id, true). Any other state sends both. "×" mirrors this with
        /// false, keyed on speaking, then waiting, then anything else. If CurMeet is null nothing
        /// is sent, but the button mode is still reset and the parent is still refreshed.
        /// </summary>
        public void OnMousUp(int x, int y)
        {
            ConcurrentDictionary<int, ApplyInfo> CCList2 = BackSendInfo.getInstance().ApplyInfoMap;
            List<ApplyInfo> CCListTemp2 = CCList2.Values.ToList();
            ApplyInfo ccTemp = null;

            bool leftOrRight = false;
            if (CCListTemp2.Count > 0)
            {
                foreach (var item in CCListTemp2)
                {
                    if (inSlide(x, y, item.YesRect))
                    {
                        ccTemp = item;
                        leftOrRight = true;
                        break;
                    }
                    else if (inSlide(x, y, item.NoRect))
                    {
                        ccTemp = item;
                        leftOrRight = false;
                        break;
                    }
                }
                if (ccTemp != null)
                {
                    if (leftOrRight)
                    {
                        if (!ccTemp.IsSpeaking && ccTemp.IsWait)
                        {
                            RootNodeSingle.GetInstance().CurMeet?.SendAll(NetCommunicate.ProtocolAssembly.TurnID(ccTemp.ApplyId, true));
                        }
                        else if (!ccTemp.IsSpeaking && !ccTemp.IsWait)
                        {
                            RootNodeSingle.GetInstance().CurMeet?.SendAll(NetCommunicate.ProtocolAssembly.WaitUnitOpenMic(ccTemp.ApplyId, true));
                        }
                        else
                        {
                            RootNodeSingle.GetInstance().CurMeet?.SendAll(NetCommunicate.ProtocolAssembly.WaitUnitOpenMic(ccTemp.ApplyId, true));
                            RootNodeSingle.GetInstance().CurMeet?.SendAll(NetCommunicate.ProtocolAssembly.TurnID(ccTemp.ApplyId, true));
                        }
                        ccTemp.YesButtonMode = ApplyButtonMode.Normal;
                        this.ParentControl.Refresh();
                    }
                    else
                    {

                        if (ccTemp.IsSpeaking && !ccTemp.IsWait)
                        {
                            RootNodeSingle.GetInstance().CurMeet?.SendAll(NetCommunicate.ProtocolAssembly.TurnID(ccTemp.ApplyId, false));
                        }
                        else if (!ccTemp.IsSpeaking && ccTemp.IsWait)
                        {
                            RootNodeSingle.GetInstance().CurMeet?.SendAll(NetCommunicate.ProtocolAssembly.WaitUnitOpenMic(ccTemp.ApplyId, false));
                        }
                        else
                        {
                            RootNodeSingle.GetInstance().CurMeet?.SendAll(NetCommunicate.ProtocolAssembly.WaitUnitOpenMic(ccTemp.ApplyId, false));
                            RootNodeSingle.GetInstance().CurMeet?.SendAll(NetCommunicate.ProtocolAssembly.TurnID(ccTemp.ApplyId, false));
                        }
                        ccTemp.NoButtonMode = ApplyButtonMode.Normal;
                        this.ParentControl.Refresh();
                    }
                }

            }
        }

        /// <summary>
        /// Uses the same hit test as OnMousUp, but only switches the hit button to Pressed and
        /// refreshes the parent. Draw then renders the sunken look until OnMousUp sets the mode
        /// back to Normal.
        /// </summary>
        public void OnMouseDown(int x, int y)
        {
            ConcurrentDictionary<int, ApplyInfo> CCList2 = BackSendInfo.getInstance().ApplyInfoMap;
            List<ApplyInfo> CCListTemp2 = CCList2.Values.ToList();
            ApplyInfo ccTemp = null;

            bool leftOrRight = false;
            if (CCListTemp2.Count > 0)
            {
                foreach (var item in CCListTemp2)
                {
                    if (inSlide(x, y, item.YesRect))
                    {
                        ccTemp = item;
                        leftOrRight = true;
                        break;
                    }
                    else if (inSlide(x, y, item.NoRect))
                    {
                        ccTemp = item;
                        leftOrRight = false;
                        break;
                    }
                }
                if (ccTemp != null)
                {
                    if (leftOrRight)
                    {
                        ccTemp.YesButtonMode = ApplyButtonMode.Pressed;
                        this.ParentControl.Refresh();
                    }
                    else
                    {
                        ccTemp.NoButtonMode = ApplyButtonMode.Pressed;
                        this.ParentControl.Refresh();
                    }
                }

            }
        }
        //int x,int y 坐标点；rect矩形坐标
        private bool inSlide(int x, int y, Rectangle rect)
        {
            int left = rect.X;
            int top = rect.Y;
            int right = rect.X + rect.Width;
            int bottom = rect.Y + rect.Height;
            return x >= left && x <= right && y >= top && y <= bottom;
        }
        public override void OnDoubleClick()
        {
        }

        /// <summary>
        /// RectangleF is a struct, so the clone gets its own copy of the bounds. Turning off
        /// isShowButton makes the clone draw label-only rows and record no click rectangles.
        /// </summary>
        public override DrawObject Clone()
        {
            DrawApplyList clone = new DrawApplyList();
            clone.Rectangle = Rectangle;
            FillDrawObjectFields(clone);
            //底图不显示
            clone.isShowButton = false;
            return clone;
        }

        /// <summary>
        /// 底图右键菜单
        /// </summary>
        public override void InitContextMenu()
        {
            this.contextMenu.Items.Clear();
            if (Common.CurrentOperationMode == "PROJECT")
            {
                var itemShowSet = new ToolStripMenuItem(LanguageSwitching.ObtainTranslation("显示设置"));
                contextMenu.Items.Add(itemShowSet);
                itemShowSet.Click -= itemShowSet_Click;
                itemShowSet.Click += itemShowSet_Click;
            }

        }
        /// <summary>
        /// Opens the display settings dialog modally; the call blocks until the dialog closes.
        /// </summary>
        private void itemShowSet_Click(object sender, EventArgs e)
        {
            DisplaySetting settings = new DisplaySetting();
            settings.ShowDialog();
        }


        /// <summary>
        /// Makes sure the table exists, then passes msqlite a parameterised insert with the bounds
        /// truncated to int. The schema check and creation use RootNodeSingle's current meeting
        /// database, not msqlite.
        /// </summary>
        public override void SaveToDataBase(Code.Sqlite.DigSqlite msqlite)
        {
            CreateDBTable();
            Code.Sqlite.GSQLiteCommand msc = new Code.Sqlite.GSQLiteCommand();
            msc.GCommandText = @"INSERT INTO TB_UNIT_APPLY(PAGE_ID,X,Y,WIDTH,HEIGHT,TAB_INDEX) 
                   VALUES (@PAGE_ID, @x, @y, @width, @height, @tabindex);";
            msc.ParametersAddWithValue("@PAGE_ID", pageid);
            msc.ParametersAddWithValue("@x", (int)Rectangle.X);
            msc.ParametersAddWithValue("@y", (int)Rectangle.Y);
            msc.ParametersAddWithValue("@width", (int)Rectangle.Width);
            msc.ParametersAddWithValue("@height", (int)Rectangle.Height);
            msc.ParametersAddWithValue("@tabindex", TabIndex);
            msqlite.InsertIntoSQLiteCmdList(msc);
        }

        /// <summary>
        /// Comparing with == false means that a null node, meeting or database gives null, not
        /// false, so in that case no table is created. The table is created only when SchemaExist
        /// actually returns false.
        /// </summary>
        public void CreateDBTable()
        {
            var mynode = RootNodeSingle.GetInstance();
            if (mynode?.CurMeet?.Sqlite?.SchemaExist("TB_UNIT_APPLY") == false)
            {
                string sql = "CREATE TABLE TB_UNIT_APPLY " +
                    "(  PAGE_ID INT        NOT NULL," +
                    "X         INT NOT NULL," +
                    "Y INT        NOT NULL," +
                    "WIDTH     INT NOT NULL," +
                    "HEIGHT INT        NOT NULL," +
                    "TAB_INDEX CHAR(1)  NOT NULL);";
                RootNodeSingle.GetInstance().CurMeet.Sqlite.CreateSchema(sql);
            }
        }

    }
    

    
}
