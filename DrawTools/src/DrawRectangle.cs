/*
 * Models one seat unit on a DrawArea canvas. It holds the delegate's details, the unit's
 * attributes and permissions, and live meeting state set by other code, and paints that state as a
 * rounded box. Draw picks the fill through StateColor, stacks optional text rows under the icon,
 * and then clears enforce. Clicks and context-menu items send commands to the current meeting
 * through RootNodeSingle. SaveToDataBase only queues an insert on the given DigSqlite.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Code;
using Code.Sqlite;
using NetCommunicate;

namespace DrawTools
{
    /// <summary>
    /// 主席/代表单元（席位）。MicID 是单元的话筒号；画成圆角矩形，显示号码、话筒图标和
    /// 可选的姓名、职务，底色随单元状态变化。存于 TB_UNIT_DIG。
    /// </summary>
    public class DrawRectangle : DrawRectangleBase
    {
        /// <summary>
        /// Type returns this constant, so every unit reports the same type string.
        /// </summary>
        private const string entryUnit = "Rect";

        //代表信息（人员表、Excel 导入）
        public string personName = "";
        public string position = "";
        public string sex = "";
        public string SeatID = "";
        public string nation = "";
        public string birthPlace = "";
        public string birthDay = "";
        public string graduateCollege = "";
        public string about = "";
        public string meetname = "";
        public bool showName = false;
        public bool showPosition = false;

        //矩阵、圆形排列时的行号和列号
        public int row = 0;
        /// <summary>
        /// Row and number are edited through SetRowOrNumber from the context menu, and neither is
        /// written by SaveToDataBase.
        /// </summary>
        public int number = 0;

        //单元属性（主机上报）
        public bool Ischairman = false;
        public bool Isrepresent = false;
        public bool IsMick = false;
        public bool IsVote = false;
        public bool Isdesktop = false;

        //单元权限
        public bool forbidden = false;
        public bool canTalk = true;
        public bool canVote = true;
        public bool canCheck = true;
        public bool canLaunchCheck = true;
        public bool canLaunchVote = true;

        //会议中的状态
        public bool OpenMic = false;
        public bool IsWatiOpenMic = false;
        public bool IsSign = false;
        /// <summary>
        /// 表决结果："no" 未表决，"1"~"5" 所按的键（签到时 "1" 为已签到）
        /// </summary>
        public string ticket = "no";
        /// <summary>
        /// When set, this draws a blue dot in the top-right corner without changing the fill
        /// colour.
        /// </summary>
        public bool callwater = false;
        /// <summary>
        /// This is the lowest coloured state in StateColor: an online unit with no other state is
        /// filled PaleGreen.
        /// </summary>
        public bool isonline = false;
        /// <summary>
        /// 故障检测结果，null 为不在检测中
        /// </summary>
        public bool? isbreakdown = null;
        /// <summary>
        /// 检测结果（故障或恢复）是否已经画出
        /// </summary>
        public bool isDrawbreakdownimage = false;
        /// <summary>
        /// IC 卡签到结果，null 为不在 IC 签到中
        /// </summary>
        public bool? isicsign = null;
        /// <summary>
        /// The icon is drawn centred in the unit, and null skips it. Clone shares this Bitmap with
        /// the copy rather than duplicating it.
        /// </summary>
        public Bitmap image = ImagePath.micImagePath;

        //信号强度：xinhao 0 最强 ~ 4 断讯，5 无法判断；batchPrecent 为重发率
        private int signal = -1;
        public bool isSetXinhaoFrist = true;
        /// <summary>
        /// Adds the signal and resend-rate row as the third text row in Draw.
        /// </summary>
        public bool isShowNetStatus = false;
        public int batchPrecent = 0;

        /// <summary>
        /// 要求重画，Draw 画完后清除
        /// </summary>
        public bool enforce = false;

        /// <summary>
        /// The area is kept as ParentControl, which the short-message menu item passes to MsgDlg.
        /// The rectangle is stored as given.
        /// </summary>
        public DrawRectangle(float x, float y, float width, float height, DrawArea area)
        {
            ParentControl = area;
            Rectangle = new RectangleF(x, y, width, height);
        }

        /// <summary>
        /// 100% 缩放时 100x100 的单元，矩阵和圆形排列用
        /// </summary>
        public DrawRectangle(float x, float y, DrawArea area)
            : this(x, y, 100, 100, area)
        {
        }

        /// <summary>
        /// 首次收到的信号值设定后，以后的信号按带间隔的阈值判断
        /// </summary>
        public int xinhao
        {
            get { return signal; }
            set
            {
                // Every assignment, including -1, clears the first-value flag, and the getter
                // never touches it.
                signal = value;
                isSetXinhaoFrist = false;
            }
        }

        public override string Type
        {
            get { return entryUnit; }
        }

        public override void OnDoubleClick()
        {
        }

        /// <summary>
        /// 右键菜单：单元权限、给选中的单元发短消息、设置排号
        /// </summary>
        public override void InitContextMenu()
        {
            contextMenu.Items.Clear();
            // Items are rebuilt from scratch on each call so entries are not duplicated. The
            // captions come from LanguageHelper in the current language.
            contextMenu.Items.Add(LanguageHelper.get("draw_rectangle_right_menu_property"), null, (s, e) => new ObjectProperty(this, RootNodeSingle.GetInstance()).ShowDialog());
            contextMenu.Items.Add(LanguageHelper.get("draw_rectangle_right_menu_short_msg"), null, (s, e) => new MsgDlg(ParentControl).ShowDialog());
            contextMenu.Items.Add(LanguageHelper.get("draw_rectangle_right_menu_set_row"), null, (s, e) => SetRowOrNumber("Row"));
            contextMenu.Items.Add(LanguageHelper.get("draw_rectangle_right_menu_set_number"), null, (s, e) => SetRowOrNumber("Number"));
        }

        private void SetRowOrNumber(string type)
        {
            // The dialog opens pre-filled with the current row or number. The same type string
            // later decides which field is written back.
            SetSeat dlg = new SetSeat(type, type == "Row" ? row : number);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Any other result, such as Cancel, leaves both fields unchanged.
                if (type == "Row") row = dlg.Row; else number = dlg.Number;
            }
        }

        /// <summary>
        /// 发言管理时点击单元：打开或关闭它的话筒，状态由主机的回报更新
        /// </summary>
        public void OnMouseDown(int x, int y)
        {
            // Requests the opposite of the current OpenMic without changing it here. With no
            // current meeting, the null-conditional call sends nothing.
            RootNodeSingle.GetInstance().CurMeet?.SendAll(ProtocolAssembly.TurnID(MicID, !OpenMic));
        }

        /// <summary>
        /// 回复主机：该单元的 IC 卡信息已更新
        /// </summary>
        public void ReplayIcUpdate()
        {
            // Sends nothing when no meeting is current.
            RootNodeSingle.GetInstance().CurMeet?.SendAll(ProtocolAssembly.ApplyICUpdate(ConverHex.ConverToHex(3, MicID)));
        }

        /// <summary>
        /// 复制全部字段，包括会议中的状态：投影窗口画的是各图形的克隆。ID 与新建对象一样取哈希值，
        /// 所以排列单元时逐个克隆出的单元 ID 各不相同。
        /// </summary>
        public override DrawObject Clone()
        {
            // This is a shallow copy. Value fields are duplicated, while reference fields such as
            // image point to the same objects as the source.
            DrawRectangle unit = (DrawRectangle)MemberwiseClone();
            unit.ID = unit.GetHashCode();
            return unit;
        }

        /// <summary>
        /// 底色：故障 > 发言 > 排队 > 表决结果 > 签到 > 在线 > 默认。主席单元金色粗边，禁用单元红边，
        /// 申请茶水时右上角显示蓝点。
        /// </summary>
        public override void Draw(Graphics g)
        {
            RectangleF rect = GetNormalizedRectangle(Rectangle);
            float h = rect.Height;
            // The corner radius is an eighth of the shorter side, so a 100x80 unit gets 10. Font
            // sizes scale with height, h/7 for the number and h/9 for text, and Math.Max keeps
            // them at least 1 px because Font rejects non-positive sizes.
            using (GraphicsPath path = ColorPaint.GetRoundRectangle(System.Drawing.Rectangle.Round(rect), Math.Min(rect.Width, h) / 8))
            using (SolidBrush fill = new SolidBrush(StateColor()))
            using (Pen border = new Pen(Ischairman ? Color.Goldenrod : forbidden ? Color.Red : Color.DimGray, Ischairman ? 3 : 1))
            using (Font numberFont = new Font(FontFamily.GenericSansSerif, Math.Max(h / 7, 1), FontStyle.Bold, GraphicsUnit.Pixel))
            using (Font textFont = new Font(FontFamily.GenericSansSerif, Math.Max(h / 9, 1), GraphicsUnit.Pixel))
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
            {
                g.FillPath(fill, path);
                g.DrawPath(border, path);
                // The unit number is inset h/16 from the top-left corner, which is 6.25 px for a
                // 100 px unit.
                g.DrawString(MicID.ToString(), numberFont, Brushes.Black, rect.X + h / 16, rect.Y + h / 16);
                if (callwater)
                {
                    // The dot is h/7 wide and starts h/5 from the right edge. At h = 100 it runs
                    // from about Right-20 to Right-6.
                    g.FillEllipse(Brushes.DeepSkyBlue, rect.Right - h / 5, rect.Y + h / 16, h / 7, h / 7);
                }
                if (image != null)
                {
                    // The icon side is 36% of the height, centred horizontally and starting 22%
                    // down. At h = 100 that is a 36 px square from y+22 to y+58, just above the
                    // first text row at 60%.
                    float side = h * 0.36f;
                    g.DrawImage(image, rect.X + (rect.Width - side) / 2, rect.Y + h * 0.22f, side, side);
                }
                // 图标下面依次是姓名、职务、信号
                float lineY = rect.Y + h * 0.6f;
                float lineHeight = textFont.GetHeight(g);
                // For the signal row, xinhao 1 with batchPrecent 7 shows 3/4 followed by 7%. An
                // xinhao of 5 clamps to 0/4, and -1 drops the signal part.
                foreach (string line in new string[] {
                    showName ? personName : null,
                    showPosition ? position : null,
                    isShowNetStatus ? (xinhao >= 0 ? "信号" + Math.Max(0, 4 - xinhao) + "/4 " : "") + batchPrecent + "%" : null })
                {
                    // Hidden or empty rows are skipped without advancing lineY, so the remaining
                    // rows close up with no gaps.
                    if (string.IsNullOrEmpty(line)) continue;
                    // Each row is clipped to the unit width and ends in an ellipsis instead of
                    // wrapping.
                    g.DrawString(line, textFont, Brushes.Black, new RectangleF(rect.X, lineY, rect.Width, lineHeight), center);
                    lineY += lineHeight;
                }
            }
            // Any non-null detection result, fault or recovered, is marked as drawn.
            isDrawbreakdownimage = isbreakdown != null;
            enforce = false;
        }

        private Color StateColor()
        {
            // The checks run in priority order and the first match wins, so a faulty unit stays
            // gray even while its mic is open.
            if (isbreakdown == true) return Color.DarkGray;
            if (OpenMic) return Color.Tomato;
            if (IsWatiOpenMic) return Color.Orange;
            // 与柱状图各项的颜色一致
            switch (ticket)
            {
                // The default "no", and any value outside 1 to 5, falls through to the sign-in and
                // online checks.
                case "1": return Color.LightGreen;
                case "2": return Color.LightBlue;
                case "3": return Color.OrangeRed;
                case "4": return Color.Plum;
                case "5": return Color.Pink;
            }
            // Sign-in by either path gives the same colour.
            if (IsSign || isicsign == true) return Color.MediumSeaGreen;
            if (isonline) return Color.PaleGreen;
            return Color.WhiteSmoke;
        }

        /// <summary>
        /// 加入命令队列，保存时统一写入。位置和大小取整。
        /// </summary>
        public override void SaveToDataBase(DigSqlite msqlite)
        {
            GSQLiteCommand mcmd = new GSQLiteCommand();
            mcmd.GCommandText = @"INSERT INTO TB_UNIT_DIG(PAGE_ID,X,Y,WIDTH,HEIGHT,TAB_INDEX,ID,ScaleVal,name,job,NATIONALITY,NATION,BIRTH_PLACE,BIRTH_DAY,GRADUATE_COLLEGE,introduction,MeetName,SHOWID,SHOWNAME) 
                                VALUES (@PAGE_ID, @x, @y, @width, @height, @tabindex, @id, @scale, @name, @job, @seat, @nation, @birthplace, @birthday, @college, @about, @meetname, @showid, @showname);";
            mcmd.ParametersAddWithValue("@PAGE_ID", pageid);
            // Position and size are truncated toward zero, so X 12.7 is stored as 12.
            mcmd.ParametersAddWithValue("@x", (int)Rectangle.X);
            mcmd.ParametersAddWithValue("@y", (int)Rectangle.Y);
            mcmd.ParametersAddWithValue("@width", (int)Rectangle.Width);
            mcmd.ParametersAddWithValue("@height", (int)Rectangle.Height);
            mcmd.ParametersAddWithValue("@tabindex", TabIndex);
            // The ID column receives MicID, not the object's hash-based ID.
            mcmd.ParametersAddWithValue("@id", MicID);
            mcmd.ParametersAddWithValue("@scale", ScaleVal);
            mcmd.ParametersAddWithValue("@name", personName);
            mcmd.ParametersAddWithValue("@job", position);
            // 座位号存在 NATIONALITY 列，加载时从这一列读回 SeatID
            mcmd.ParametersAddWithValue("@seat", SeatID);
            mcmd.ParametersAddWithValue("@nation", nation);
            mcmd.ParametersAddWithValue("@birthplace", birthPlace);
            mcmd.ParametersAddWithValue("@birthday", birthDay);
            mcmd.ParametersAddWithValue("@college", graduateCollege);
            mcmd.ParametersAddWithValue("@about", about);
            mcmd.ParametersAddWithValue("@meetname", meetname);
            mcmd.ParametersAddWithValue("@showid", showPosition ? 1 : 0);
            mcmd.ParametersAddWithValue("@showname", showName ? 1 : 0);
            // The command is only appended to msqlite's list here and is not executed by this
            // method.
            msqlite.InsertIntoSQLiteCmdList(mcmd);
        }
    }
}
