/*
 * Hosts one page of a meeting scene: a DrawArea that fills the form, plus two tool strips whose
 * handlers pass straight to the drawing area or its document. At run time the meeting node drives
 * the page through BDigForm overrides, most of which forward unchanged to drawArea. Saving queues
 * one TB_PAGE row and then the page's shapes. Loading restores background, zoom and scroll
 * position before the shapes, because shapes are stored relative to that state. Two static fields
 * carry a copied page's background and zoom over to PasteFromCopy on another page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Code;
using Code.DataInfo;
using Code.DigFrm;
using Code.Sqlite;
using NetCommunicate;

namespace DrawTools
{
    /// <summary>
    /// 场景页面：承载绘图区DrawArea及其工具栏、缩放框
    /// </summary>
    public partial class PageDrawFrom : BDigForm
    {
        /// <summary>
        /// 复制页面时的背景图及缩放，粘贴为新页面时使用
        /// </summary>
        public static Bitmap bmp_copy = null;
        /// <summary>
        /// Being static, this is shared by all pages. PasteFromCopy reads only its Text.
        /// </summary>
        public static ToolStripComboBox toolStripCbZoom_copy = null;

        /// <summary>
        /// 照片显示区域（ShowMouseUp调整）
        /// </summary>
        public Rectangle PicRec = new Rectangle(100, 100, 240, 320);

        /// <summary>
        /// InitializeComponent must run first, because it creates drawArea before Initialize is
        /// called on it. SetToolBar(false) then starts the page with the four alignment buttons
        /// disabled.
        /// </summary>
        public PageDrawFrom(BMainFrm parentWin) : base(parentWin)
        {
            InitializeComponent();
            // Mono lays a ToolStripTextBox out at its control's preferred width (0), whatever its Size
            toolStripSearchText.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            drawArea.Initialize(this);
            SetToolBar(false);
        }

        /// <summary>
        /// 所属会议
        /// </summary>
        public MeetNode Model_mynode
        {
            // The as cast yields null when NodeParent is absent or is not a MeetNode. Members
            // below dereference the result directly.
            get { return NodeParent as MeetNode; }
        }

        /// <summary>
        /// 选中两个及以上图形时才可用对齐等工具
        /// </summary>
        public void SetToolBar(bool enable)
        {
            toolAlign.Enabled = enable;
            toolValign.Enabled = enable;
            toolEqualHSpace.Enabled = enable;
            toolEqualVSpace.Enabled = enable;
        }

        /// <summary>
        /// 登录方式改变：只有工程模式可以放置图形，其他方式收起绘图工具
        /// </summary>
        protected override void SetToolBar()
        {
            // Only the drawing toolStrip is hidden. toolStripEdit, with undo, zoom, layout and
            // search, stays visible for every login type. Resetting ActiveTool means no drawing
            // tool stays active while its strip is hidden.
            toolStrip.Visible = LoginType == ELoginType.PROJECT_USER_LOGIN;
            drawArea.ActiveTool = DrawArea.DrawToolType.Pointer;
        }

        public void OnExecutedMainFrmSacaleCombox(SacaleComboxEventArgrs e)
        {
            // Copies the text the main window's scale box reports into this page's own zoom box.
            toolStripCbZoom.Text = e.ComboxValue;
        }

        /// <summary>
        /// 按表决、选举、评议、签到的阶段切换投影页面（投影打开且该阶段设置了页面时）
        /// </summary>
        public void m_MyEvent_switchProjectWindow(string mode)
        {
            // The lookup runs even when projection is off. Only a positive ID together with an
            // open projection starts projecting. An ID of 0 leaves the current projection as it
            // is.
            int pageId = Model_mynode.ProjectWindowPage.GetPageID(mode);
            if (Common.ProjectionState && pageId > 0)
            {
                // 同“投影”按钮：投影页可以不是当前议题页面，跳过DrawArea.Refresh的当前页判断
                Common.SkipLevelSaving = true;
                Model_mynode.StartProject(pageId);
            }
        }

        /// <summary>
        /// 会议模式改变（表决结束等）后重画页面
        /// </summary>
        public void m_MyEvent_EndVodeEvent(string mode)
        {
            // BeginInvoke would throw before the window handle exists, so a mode change that
            // arrives earlier is dropped rather than queued.
            if (IsHandleCreated)
            {
                // BeginInvoke queues the redraw on the thread that owns the form and returns at
                // once, so the raiser of the event does not wait for painting.
                BeginInvoke(new Action(() => drawArea.Refresh()));
            }
        }

        /// <summary>
        /// 设置页面背景：PageSetFrm给出的图片或纯色画布
        /// </summary>
        public void SetBackground(PageSetFrm frm)
        {
            // Only the show-image flag follows the dialog's cancel choice. The color and bitmap
            // are copied in every case, and isbackimg is set true in every case. Refresh runs
            // once, after all four fields are set.
            drawArea.isLoadBackgroudImage = !frm.IsCancelImage;
            drawArea.backGroudColor = frm.ColorM;
            drawArea.drawAreaDoc.Image = frm.MBitmap;
            drawArea.drawAreaDoc.isbackimg = true;
            drawArea.Refresh();
        }

        /// <summary>
        /// 粘贴页面：取复制时的背景及缩放，并粘贴复制的全部图形
        /// </summary>
        public void PasteFromCopy()
        {
            // Each part is checked separately. Without a prior copy the page keeps its own
            // background or zoom, but the copied shapes are still pasted.
            if (bmp_copy != null)
            {
                drawArea.drawAreaDoc.Image = bmp_copy;
            }
            if (toolStripCbZoom_copy != null)
            {
                // "150%" becomes "150". The zoom is applied before pasting, the same order
                // LoadDataFromSqlite uses before loading shapes.
                drawArea.drawAreaDoc.OverZoom(null, toolStripCbZoom_copy.Text.Replace("%", ""));
            }
            drawArea.drawAreaDoc.OnPasteObject(true);
        }

        #region 保存与加载
        /// <summary>
        /// Nothing is written to the database here. The page row is handed to msqlite first, then
        /// the document adds its shapes' rows to the same msqlite.
        /// </summary>
        public override void AddInsertCommand(DigSqlite msqlite)
        {
            GSQLiteCommand cmd = new GSQLiteCommand();
            cmd.GCommandText = "INSERT INTO TB_PAGE(PAGE_ID,title,TYPE,BOX_X,BOX_Y,BOX_WIDTH,BOX_HEIGHT,ZOOM,BACK_COLOR,BACK_IMAGE,IS_IMAGE) "
                + "VALUES(@pageid,@title,@type,@x,@y,@width,@height,@zoom,@backcolor,@backimage,@isimage)";
            // BOX_X and BOX_Y come from the drawing's bounding box. When loading, the negated page
            // rectangle position is fed back into SetPositionX and SetPositionY.
            Rectangle box = drawArea.drawAreaDoc.drawing.BoundingBox;
            cmd.ParametersAddWithValue("@pageid", PageId);
            cmd.ParametersAddWithValue("@title", TitleName);
            cmd.ParametersAddWithValue("@type", (int)PageType);
            cmd.ParametersAddWithValue("@x", box.X);
            cmd.ParametersAddWithValue("@y", box.Y);
            cmd.ParametersAddWithValue("@width", box.Width);
            cmd.ParametersAddWithValue("@height", box.Height);
            // The zoom is stored as display text including the percent sign, for example "100%".
            // Loading strips the sign again.
            cmd.ParametersAddWithValue("@zoom", toolStripCbZoom.Text);
            // Stored as a 32-bit ARGB integer. LoadDataFromSqlite rebuilds it with Color.FromArgb.
            cmd.ParametersAddWithValue("@backcolor", drawArea.backGroudColor.ToArgb());
            // Stays null when the page has no background. LoadDataFromSqlite then finds no byte
            // array and leaves the image unset.
            byte[] image = null;
            if (drawArea.drawAreaDoc.Image != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // PNG encoding keeps the stored background lossless, whatever format it was
                    // loaded from.
                    drawArea.drawAreaDoc.Image.Save(ms, ImageFormat.Png);
                    image = ms.ToArray();
                }
            }
            cmd.ParametersAddWithValue("@backimage", image);
            cmd.ParametersAddWithValue("@isimage", drawArea.isLoadBackgroudImage ? 1 : 0);
            msqlite.InsertIntoSQLiteCmdList(cmd);
            drawArea.drawAreaDoc.SaveToSqlite(msqlite);
        }

        public override void LoadDataFromSqlite(MeetNode meet, DataRow dRow)
        {
            PageId = Convert.ToInt32(dRow["PAGE_ID"]);
            TitleName = dRow["title"].ToString();
            // Any value other than 1 in IS_IMAGE turns background display off.
            drawArea.isLoadBackgroudImage = Convert.ToInt32(dRow["IS_IMAGE"]) == 1;
            drawArea.backGroudColor = Color.FromArgb(Convert.ToInt32(dRow["BACK_COLOR"]));
            // The pattern match also skips DBNull, so a page saved without a background loads with
            // none.
            if (dRow["BACK_IMAGE"] is byte[] image)
            {
                // The MemoryStream is not disposed, because GDI+ needs the source stream to stay
                // open for as long as the Bitmap is in use.
                drawArea.drawAreaDoc.Image = new Bitmap(new MemoryStream(image));
                drawArea.drawAreaDoc.isbackimg = true;
            }
            // 先恢复背景的缩放和位置（BOX_X、BOX_Y 是背景框的左上角，滚动时为负），再加载图形：
            // 图形存的是在这个背景框下的位置
            if (!string.IsNullOrEmpty(PageZoom))
            {
                // Example: a stored "200%" is passed as "200". An empty zoom leaves the document's
                // current zoom unchanged.
                drawArea.drawAreaDoc.OverZoom(null, PageZoom.Replace("%", ""));
            }
            // The sign flips the stored corner back into a position. A saved X of -300 (scrolled
            // right) becomes SetPositionX(300).
            drawArea.drawAreaDoc.drawing.SetPositionX(-PageRect.X);
            drawArea.drawAreaDoc.drawing.SetPositionY(-PageRect.Y);
            // Must stay last, because shapes are placed against the zoom and position set just
            // above.
            drawArea.drawAreaDoc.LoadUIFromSqlite(meet, PageId, TitleName);
        }
        #endregion

        #region 会议运行时的页面响应（由会议节点转给绘图区）
        /// <summary>
        /// Most overrides below pass their arguments unchanged to drawArea. The few that add steps
        /// carry their own notes.
        /// </summary>
        public override void OnDataRecv(string hex) { drawArea.OnDataRecv(hex); }
        public override void OnMicAction(string hex) { drawArea.OnMicAction(hex); }
        public override void OnMicSignAction(int micId) { drawArea.OnMicSignAction(micId); }
        public override void OnMicUnSignAction(int micId) { drawArea.OnMicUnSignAction(micId); }
        public override void OnChangetype(string model) { drawArea.OnChangetype(model); }
        public override void OnRefresh() { drawArea.Refresh(); }
        public override void OnMiconline(bool flag, string hex) { drawArea.OnMiconline(flag, hex); }
        public override void OnMiconline(bool flag, int micId, bool online) { drawArea.OnMiconline(flag, micId, online); }
        public override int Pagegetmicnum() { return drawArea.Drawgetmicnum(); }
        public override void InitTicket() { drawArea.InitTick(); }
        public override void EnterSign() { drawArea.OnEnterSign(); }
        public override void OnEndVoteChangeImage() { drawArea.EndOfVoteChangeImage(); }
        public override void CheckVoteResult() { drawArea.VoteResult(); }
        public override DataTable OnEndVote(string msg) { return drawArea.EndOfVote(msg); }
        public override DataTable OnEndSign() { return drawArea.EndOfSign(); }
        public override void SingChangeMicId(int newId, int oldId, string cuinfo) { drawArea.SingChangeMicId(newId, oldId, cuinfo); }
        public override void SingleChangeImage(int oldId, int Id) { drawArea.SingleChangeImage(oldId, Id); }
        public override void SendPicture(Bitmap image) { drawArea.OnSendPicture(image); }
        public override void OnUpdeStatis(int one, int two, int three, int four, int five, bool is_CurrentRe = false) { drawArea.OnUpdeStatis(one, two, three, four, five, is_CurrentRe); }
        public override void OnUpdateRectangle(int id, string name, string position, string sex, string oldinfo) { drawArea.OnUpdateRectangle(id, name, position, sex, oldinfo); }
        public override int OnUpDestCard(ref int updatacount) { return drawArea.OnUpdateDestCard(ref updatacount); }
        public override string OngetIDs(ref string idlst) { return drawArea.Ongetids(ref idlst); }
        public override void OnUpdeDynamicText(int one, int two, int three, int four, int five, int people, bool flag = true)
        {
            // True passes the people count to OnUpdeDynamicText. False calls OnUpdeDynamicText2,
            // which takes only the five counters.
            if (flag)
            {
                drawArea.OnUpdeDynamicText(one, two, three, four, five, people);
            }
            else
            {
                drawArea.OnUpdeDynamicText2(one, two, three, four, five);
            }
        }
        public override int OnHostIsonly() { return drawArea.OnHostIsonly(); }
        public override int OnApplyListIsonly() { return drawArea.OnApplyListIsonly(); }
        public override void OnVoteStatis(string msg, bool 显示投票结果 = false) { drawArea.OnVoteStatis(msg); }
        public override void OnMickFunction(string msg, int n) { drawArea.OnMickFunc(msg, n); }
        public override string MatchUnit(bool Arg, string id_name) { return drawArea.MatchUnit(Arg, id_name); }
        public override void ChangeWaterImage(string id) { drawArea.WaterImage(id); }
        public override List<ShowData> GetMikeInfo(List<ShowData> listinfo) { return drawArea.MikeInfo(listinfo); }
        public override void MikeTotal() { drawArea.MikeTotal(); }
        public override int GetUnitTotal() { return drawArea.GetUnitTotal(); }
        /// <summary>
        /// Adds the CheckCount of the BackSendInfo singleton as a third argument, read at the
        /// moment of the call.
        /// </summary>
        public override void MikeBreakdown(bool flag, Dictionary<int, BackSendObj> breakDownMicDict) { drawArea.OnBreakdown(flag, breakDownMicDict, BackSendInfo.getInstance().CheckCount); }
        public override void ICSign(bool flag, bool isSign, int micID) { drawArea.ICSign(flag, isSign, micID); }
        public override List<string> GetStaticTextList() { return drawArea.GetStaticTextList(); }
        public override void RefreshLanauge() { drawArea.refreshLangaue(); }
        public override void AutoConnect(string ip) { drawArea.AutoConnect(ip); }
        public override void OnAudioVolume(string ip, string[] volumes) { drawArea.OnAudioVolume(ip, volumes); }
        public override void OnAudioVolume(string ip, string volume) { drawArea.OnAudioVolume(ip, volume); }
        public override void OnSignalBatch(List<string> singalBatchList) { drawArea.OnSignalBatch(singalBatchList); }
        public override void UpdateApplyList() { drawArea.UpdateApplyList(); }
        public override void OnIcCardHandle(int id) { drawArea.IcCardHandle(id); }
        public override void FirstMikeState(string msg) { drawArea.FirstMike(msg); }
        public override void FirstHostMode(string msg) { drawArea.FirstMode(msg); }
        public override void FirstHostArgs(string msg) { drawArea.FirstHostArgs(msg); }
        public override void OnRefreshArea() { drawArea.RefreshArea(); }
        public override bool DrawButtonState() { return drawArea.ButtonState(); }
        public override bool DrawHostState(string votemode) { return drawArea.Hoststate(votemode); }
        public override void OpenProjectChangButtonState(int id) { drawArea.OpenProjectButton(id); }
        public override void CloseProjectChangeButtonState(int id) { drawArea.CloseProjectButton(id); }
        /// <summary>
        /// Clears the shape list directly, without a redraw. The next Refresh shows the empty page.
        /// </summary>
        public override void ClearGraphicsList() { drawArea.drawAreaDoc.GraphicsList.Clear(); }
        public override void OnUpdatDynamicMeetingInfo(int idx, string text) { drawArea.OnUpdatDynamicMeetingInfo(idx, text); }
        /// <summary>
        /// Unlike most forwarders, this one redraws right after the text update.
        /// </summary>
        public override void OnUpdatDynamicVoteCountdown(string discussion, string text) { drawArea.OnUpdatDynamicVoteCountdown(discussion, text); drawArea.Refresh(); }
        public override void ShowNameOrPosition(bool showName, bool showPos) { drawArea.ShowNameOrPosition(showName, showPos); }
        public override void SetMicNameToDynamicText(bool open, int micId, string name, string sex, bool isMaster) { drawArea.SetMicNameToDynamicText(open, micId, name, sex, isMaster); }
        public override void SetButtonPageName(string oldName, string newName) { drawArea.SetButtonPageName(oldName, newName); }
        public override void ProjectRefresh() { drawArea.Refresh(); }

        /// <summary>
        /// 资源管理器显示页面后重画：刚加载的页面第一次只按存下的位置画，这一次图形才按当前缩放定大小
        /// </summary>
        public override void OnPaint() { drawArea.Refresh(); }

        /// <summary>
        /// 页面属性：设置页面背景
        /// </summary>
        public override void OnPageOption(object sender, EventArgs e)
        {
            // The dialog receives the current show-image flag, so it opens matching the page's
            // present setting.
            PageSetFrm frm = new PageSetFrm(ParentWin, drawArea.isLoadBackgroudImage);
            // 对话框显示当前背景的大小和颜色，尚无背景时为绘图区的大小
            Size size = drawArea.drawAreaDoc.Image != null ? drawArea.drawAreaDoc.Image.Size : drawArea.Size;
            frm.OldImgWidth = size.Width;
            frm.OldImgHeight = size.Height;
            frm.OldImgColor = drawArea.backGroudColor;
            // Changes apply and IsSave is cleared only on OK. Cancelling leaves both the page and
            // the unsaved-changes state as they were.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                SetBackground(frm);
                ParentWin.IsSave = false;
            }
        }
        #endregion

        #region 工具栏
        private void SelectTool(object sender, EventArgs e)
        {
            // Works like a radio group: the clicked button is checked and every other button on
            // toolStrip is cleared. OfType skips any non-button items.
            foreach (ToolStripButton button in toolStrip.Items.OfType<ToolStripButton>())
            {
                button.Checked = button == sender;
            }
            // Relies on every button wired to this handler having a DrawArea.DrawToolType in Tag.
            // Without one the cast throws.
            drawArea.ActiveTool = (DrawArea.DrawToolType)((ToolStripItem)sender).Tag;
        }

        private void toolUndo_Click(object sender, EventArgs e)
        {
            drawArea.Undo();
        }

        private void toolRedo_Click(object sender, EventArgs e)
        {
            drawArea.Redo();
        }

        private void toolZoomIn_Click(object sender, EventArgs e)
        {
            drawArea.drawAreaDoc.OnZoomIn(sender, e);
        }

        private void toolZoomOut_Click(object sender, EventArgs e)
        {
            drawArea.drawAreaDoc.OnZoomOut(sender, e);
        }

        private void toolStripCbZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box itself is passed along, so drawArea reads the chosen zoom from its
            // text.
            drawArea.OnCbZoomSelectedIndexChanged(toolStripCbZoom, sender, e);
        }

        private void toolStripCbZoom_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key presses go to the document along with the box, so typed zoom values are handled
            // there rather than here.
            drawArea.drawAreaDoc.OncbZoomKeyPress(toolStripCbZoom, sender, e);
        }

        private void toolAlign_Click(object sender, EventArgs e)
        {
            drawArea.drawAreaDoc.OnAlignTool();
        }

        private void toolValign_Click(object sender, EventArgs e)
        {
            drawArea.drawAreaDoc.OnValignTool();
        }

        private void toolEqualHSpace_Click(object sender, EventArgs e)
        {
            drawArea.drawAreaDoc.OnEqualHSpaceTool();
        }

        private void toolEqualVSpace_Click(object sender, EventArgs e)
        {
            drawArea.drawAreaDoc.OnEqualVSpaceTool();
        }

        private void toolUnitMatrix_Click(object sender, EventArgs e)
        {
            drawArea.drawAreaDoc.CreateUnitMatrix();
        }

        private void toolUnitEclipse_Click(object sender, EventArgs e)
        {
            drawArea.drawAreaDoc.CreateUnitEclipse();
        }

        private void toolModifyID_Click(object sender, EventArgs e)
        {
            drawArea.drawAreaDoc.OnModifyID();
        }

        private void toolImportExcel_Click(object sender, EventArgs e)
        {
            drawArea.drawAreaDoc.OnImportExcel();
        }

        private void toolStripSearch_Click(object sender, EventArgs e)
        {
            // SelectedIndex gives the search mode: 0 for ID, 1 for name, 2 for the third column,
            // matching the item order in the drop-down list.
            drawArea.drawAreaDoc.OnSearch(toolStripSearchText.Text, toolStripSearchMatch.SelectedIndex);
        }

        /// <summary>
        /// 导入照片：文件名为人员的ID或姓名，存为该人员的照片，页面上的照片图块随之更新
        /// </summary>
        private void toolStripImportImage_Click(object sender, EventArgs e)
        {
            importImageSet set = new importImageSet();
            OpenFileDialog ofd = new OpenFileDialog { Multiselect = true, Filter = "Image Files|*.jpg;*.jpeg;*.bmp;*.png" };
            // The import options dialog comes first and the file dialog second. Cancelling either
            // one ends the import before anything is read.
            if (set.ShowDialog(this) != DialogResult.OK || ofd.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The personnel table is loaded once, before the loop, even when files are matched by
            // ID.
            DataTable persons = Model_mynode.Sqlite.DatabasePopulation_Personnel();
            foreach (string file in ofd.FileNames)
            {
                string key = Path.GetFileNameWithoutExtension(file);
                int id;
                // In name mode, the first row whose name equals the file name wins, so duplicate
                // names all map to that row. A file with no matching name is skipped.
                if (set.isName)
                {
                    DataRow person = persons.Rows.Cast<DataRow>().FirstOrDefault(r => r["name"].ToString() == key);
                    if (person == null)
                    {
                        continue;
                    }
                    id = Convert.ToInt32(person["ID"]);
                }
                else if (!int.TryParse(key, out id))
                {
                    continue;
                }
                // Each file is read twice: once for the stored bytes and once for the Bitmap sent
                // with OnChangePic.
                Model_mynode.Sqlite.SaveLst_bmp(File.ReadAllBytes(file), id, true);
                Model_mynode.m_MyEvent.OnChangePic(new Bitmap(new MemoryStream(File.ReadAllBytes(file))), id);
            }
        }

        private void toolExportExcel_Click(object sender, EventArgs e)
        {
            drawArea.drawAreaDoc.OnExportExcel();
        }

        private void toolVotingResult_Click(object sender, EventArgs e)
        {
            drawArea.showVotingResult();
        }
        #endregion
    }
}
