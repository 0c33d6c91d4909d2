/*
 * Holds an imported document as PDF bytes, renders its pages to bitmaps and shows them one at a
 * time, mirroring the current page to the projection window. A new document from LoadDocument and
 * a saved row from LoadDataFromSqlite both go through SetPdf, which stores the bytes, rebuilds
 * Pages and shows page 0. ShowPage is the only place that changes m_index, and it ends with
 * OnRefresh, so every page change is projected again. AddInsertCommand saves the same PDF bytes
 * that SetPdf stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Code;
using Code.DataInfo;
using Code.Sqlite;
using DocumentRenderer;

namespace DrawTools
{
    /// <summary>
    /// Word/PDF页面：导入的文档（Word、Excel、PowerPoint、PDF）转为PDF随工程保存，逐页显示；投影时投当前页
    /// </summary>
    public partial class PdfPageFrom : BDigForm
    {
        /// <summary>
        /// 页面图片的分辨率
        /// </summary>
        private const int DPI = 96;

        /// <summary>
        /// 文档转成的PDF，保存在TB_PAGE的BACK_IMAGE列
        /// </summary>
        private byte[] m_pdf = null;
        /// <summary>
        /// Zero-based index of the page on screen. It is set only by ShowPage after a range check,
        /// so it is always a valid index into Pages whenever Pages has any pages.
        /// </summary>
        private int m_index = 0;

        /// <summary>
        /// 文档各页的图片
        /// </summary>
        public List<Bitmap> Pages { get; private set; } = new List<Bitmap>();

        public PdfPageFrom(BMainFrm parentWin) : base(parentWin)
        {
            InitializeComponent();
        }

        private void toolPrevPage_Click(object sender, EventArgs e)
        {
            ShowPage(m_index - 1);
        }

        private void toolNextPage_Click(object sender, EventArgs e)
        {
            ShowPage(m_index + 1);
        }

        /// <summary>
        /// 导入文档：转为PDF并生成各页图片；失败时提示原因并返回false
        /// </summary>
        public bool LoadDocument(string file)
        {
            // Any failure, whether in conversion or in page rendering, is logged and shown to the
            // user, and the caller gets false instead of an exception.
            try
            {
                SetPdf(Renderer.ToPdf(file));
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        private void SetPdf(byte[] pdf)
        {
            // The bytes are kept so the page can be saved later. Pages is replaced with a new
            // list, and the first page is shown. If the PDF has no pages, ShowPage(0) is rejected
            // and the picture box is left unchanged.
            m_pdf = pdf;
            Pages = Renderer.ToImages(pdf, DPI);
            ShowPage(0);
        }

        /// <summary>
        /// 显示第index页（从0起），投影中则投影该页
        /// </summary>
        public void ShowPage(int index)
        {
            // Out-of-range requests are ignored, so "previous" on the first page and "next" on the
            // last do nothing.
            if (index < 0 || index >= Pages.Count)
            {
                return;
            }
            m_index = index;
            pictureBox.Image = Pages[index];
            // Shows a one-based counter; for example, index 2 of 5 pages shows "3/5".
            toolStripPage.Text = (index + 1) + "/" + Pages.Count;
            OnRefresh();
        }

        /// <summary>
        /// 投影：有第二个屏幕时在其上全屏显示当前页，只有一个屏幕时隐藏投影窗口
        /// </summary>
        public override void OnRefresh()
        {
            FrmProjection projection = m_RootNode.FrmProjection as FrmProjection;
            // Nothing is projected unless projection is on and a document has been loaded.
            if (!ProjectionState || Pages.Count == 0)
            {
                return;
            }
            Screen[] screens = Screen.AllScreens;
            if (screens.Length > 1)
            {
                ParentWin.ProjectControlButton(false, true);
                projection.SetPDFInfo(Pages[m_index], new RectangleF(PointF.Empty, Pages[m_index].Size));
                projection.Show();
                // The projection window goes on whichever screen is not primary. If screens[0] is
                // primary it uses screens[1]; otherwise it uses screens[0].
                projection.Bounds = (screens[0].Primary ? screens[1] : screens[0]).Bounds;
                Common.ProjectionState = true;
            }
            else
            {
                // With a single screen, projection is switched off and the shared state is
                // cleared.
                projection.Hide();
                Common.ProjectionState = false;
            }
        }

        #region 保存与加载
        public override void AddInsertCommand(DigSqlite msqlite)
        {
            GSQLiteCommand cmd = new GSQLiteCommand();
            // The box coordinates are written as zero, and the PDF goes into BACK_IMAGE. The
            // command is handed to msqlite instead of being run here.
            cmd.GCommandText = "INSERT INTO TB_PAGE(PAGE_ID,title,TYPE,BOX_X,BOX_Y,BOX_WIDTH,BOX_HEIGHT,BACK_IMAGE) VALUES(@pageid,@title,@type,0,0,0,0,@pdf)";
            cmd.ParametersAddWithValue("@pageid", PageId);
            cmd.ParametersAddWithValue("@title", TitleName);
            cmd.ParametersAddWithValue("@type", (int)PageType);
            cmd.ParametersAddWithValue("@pdf", m_pdf);
            msqlite.InsertIntoSQLiteCmdList(cmd);
        }

        public override void LoadDataFromSqlite(MeetNode meet, DataRow dRow)
        {
            PageId = Convert.ToInt32(dRow["PAGE_ID"]);
            TitleName = dRow["title"].ToString();
            // The TYPE column is not read back. The stored bytes go through SetPdf, so the pages
            // are rendered again from the PDF on every load.
            SetPdf((byte[])dRow["BACK_IMAGE"]);
        }
        #endregion
    }
}
