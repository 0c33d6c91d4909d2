namespace DrawTools
{
    partial class PageDrawFrom
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.drawArea = new DrawTools.DrawArea();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolPointer = new System.Windows.Forms.ToolStripButton();
            this.toolRectangle = new System.Windows.Forms.ToolStripButton();
            this.toolText = new System.Windows.Forms.ToolStripButton();
            this.toolTextDynamic = new System.Windows.Forms.ToolStripButton();
            this.toolHost = new System.Windows.Forms.ToolStripButton();
            this.toolTitle = new System.Windows.Forms.ToolStripButton();
            this.toolHistogram = new System.Windows.Forms.ToolStripButton();
            this.toolPie = new System.Windows.Forms.ToolStripButton();
            this.toolButton = new System.Windows.Forms.ToolStripButton();
            this.toolImage = new System.Windows.Forms.ToolStripButton();
            this.toolImageDynamic = new System.Windows.Forms.ToolStripButton();
            this.toolVolume = new System.Windows.Forms.ToolStripButton();
            this.toolBeepBtn = new System.Windows.Forms.ToolStripButton();
            this.toolSpeakCtrl = new System.Windows.Forms.ToolStripButton();
            this.toolApplyList = new System.Windows.Forms.ToolStripButton();
            this.toolDrag = new System.Windows.Forms.ToolStripButton();
            this.toolZoomSelection = new System.Windows.Forms.ToolStripButton();
            this.toolStripEdit = new System.Windows.Forms.ToolStrip();
            this.toolUndo = new System.Windows.Forms.ToolStripButton();
            this.toolRedo = new System.Windows.Forms.ToolStripButton();
            this.toolZoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripCbZoom = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAlign = new System.Windows.Forms.ToolStripButton();
            this.toolValign = new System.Windows.Forms.ToolStripButton();
            this.toolEqualHSpace = new System.Windows.Forms.ToolStripButton();
            this.toolEqualVSpace = new System.Windows.Forms.ToolStripButton();
            this.toolLayout = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolUnitMatrix = new System.Windows.Forms.ToolStripMenuItem();
            this.toolUnitEclipse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolModifyID = new System.Windows.Forms.ToolStripMenuItem();
            this.toolImportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolImportImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolVotingResult = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSearchText = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSearchMatch = new System.Windows.Forms.ToolStripComboBox();
            this.toolSearch = new System.Windows.Forms.ToolStripButton();
            this.toolPage = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStrip.SuspendLayout();
            this.toolStripEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // drawArea
            // 
            this.drawArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawArea.Name = "drawArea";
            // 
            // toolStrip：绘图工具
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPointer,
            this.toolRectangle,
            this.toolText,
            this.toolTextDynamic,
            this.toolHost,
            this.toolTitle,
            this.toolHistogram,
            this.toolPie,
            this.toolButton,
            this.toolImage,
            this.toolImageDynamic,
            this.toolVolume,
            this.toolBeepBtn,
            this.toolSpeakCtrl,
            this.toolApplyList,
            this.toolDrag,
            this.toolZoomSelection});
            this.toolStrip.Name = "toolStrip";
            // 
            // toolPointer
            // 
            this.toolPointer.Checked = true;
            this.toolPointer.Name = "toolPointer";
            this.toolPointer.Tag = DrawTools.DrawArea.DrawToolType.Pointer;
            this.toolPointer.Text = "选择";
            this.toolPointer.Click += new System.EventHandler(this.SelectTool);
            // 
            // toolRectangle
            // 
            this.toolRectangle.Name = "toolRectangle";
            this.toolRectangle.Tag = DrawTools.DrawArea.DrawToolType.Rectangle;
            this.toolRectangle.Text = "单元";
            this.toolRectangle.Click += new System.EventHandler(this.SelectTool);
            // 
            // toolText
            // 
            this.toolText.Name = "toolText";
            this.toolText.Tag = DrawTools.DrawArea.DrawToolType.Text;
            this.toolText.Text = "文本";
            this.toolText.Click += new System.EventHandler(this.SelectTool);
            // 
            // toolTextDynamic
            // 
            this.toolTextDynamic.Name = "toolTextDynamic";
            this.toolTextDynamic.Tag = DrawTools.DrawArea.DrawToolType.TextDynamic;
            this.toolTextDynamic.Text = "动态文本";
            this.toolTextDynamic.Click += new System.EventHandler(this.SelectTool);
            // 
            // toolHost
            // 
            this.toolHost.Name = "toolHost";
            this.toolHost.Tag = DrawTools.DrawArea.DrawToolType.Host;
            this.toolHost.Text = "主机";
            this.toolHost.Click += new System.EventHandler(this.SelectTool);
            // 
            // toolTitle
            // 
            this.toolTitle.Name = "toolTitle";
            this.toolTitle.Tag = DrawTools.DrawArea.DrawToolType.Title;
            this.toolTitle.Text = "LED标题";
            this.toolTitle.Click += new System.EventHandler(this.SelectTool);
            // 
            // toolHistogram
            // 
            this.toolHistogram.Name = "toolHistogram";
            this.toolHistogram.Tag = DrawTools.DrawArea.DrawToolType.Histogram;
            this.toolHistogram.Text = "柱状图";
            this.toolHistogram.Click += new System.EventHandler(this.SelectTool);
            // 
            // toolPie
            // 
            this.toolPie.Name = "toolPie";
            this.toolPie.Tag = DrawTools.DrawArea.DrawToolType.Pie;
            this.toolPie.Text = "饼图";
            this.toolPie.Click += new System.EventHandler(this.SelectTool);
            // 
            // toolButton
            // 
            this.toolButton.Name = "toolButton";
            this.toolButton.Tag = DrawTools.DrawArea.DrawToolType.Button;
            this.toolButton.Text = "按钮";
            this.toolButton.Click += new System.EventHandler(this.SelectTool);
            // 
            // toolImage
            // 
            this.toolImage.Name = "toolImage";
            this.toolImage.Tag = DrawTools.DrawArea.DrawToolType.Image;
            this.toolImage.Text = "图片";
            this.toolImage.Click += new System.EventHandler(this.SelectTool);
            // 
            // toolImageDynamic
            // 
            this.toolImageDynamic.Name = "toolImageDynamic";
            this.toolImageDynamic.Tag = DrawTools.DrawArea.DrawToolType.ImageDynamic;
            this.toolImageDynamic.Text = "照片";
            this.toolImageDynamic.Click += new System.EventHandler(this.SelectTool);
            // 
            // toolVolume
            // 
            this.toolVolume.Name = "toolVolume";
            this.toolVolume.Tag = DrawTools.DrawArea.DrawToolType.Volume;
            this.toolVolume.Text = "音量";
            this.toolVolume.Click += new System.EventHandler(this.SelectTool);
            // 
            // toolBeepBtn
            // 
            this.toolBeepBtn.Name = "toolBeepBtn";
            this.toolBeepBtn.Tag = DrawTools.DrawArea.DrawToolType.BeepBtn;
            this.toolBeepBtn.Text = "蜂鸣";
            this.toolBeepBtn.Click += new System.EventHandler(this.SelectTool);
            // 
            // toolSpeakCtrl
            // 
            this.toolSpeakCtrl.Name = "toolSpeakCtrl";
            this.toolSpeakCtrl.Tag = DrawTools.DrawArea.DrawToolType.SpeakCtrl;
            this.toolSpeakCtrl.Text = "发言控制";
            this.toolSpeakCtrl.Click += new System.EventHandler(this.SelectTool);
            // 
            // toolApplyList
            // 
            this.toolApplyList.Name = "toolApplyList";
            this.toolApplyList.Tag = DrawTools.DrawArea.DrawToolType.ApplyList;
            this.toolApplyList.Text = "申请列表";
            this.toolApplyList.Click += new System.EventHandler(this.SelectTool);
            // 
            // toolDrag
            // 
            this.toolDrag.Name = "toolDrag";
            this.toolDrag.Tag = DrawTools.DrawArea.DrawToolType.Drag;
            this.toolDrag.Text = "平移";
            this.toolDrag.Click += new System.EventHandler(this.SelectTool);
            // 
            // toolZoomSelection
            // 
            this.toolZoomSelection.Name = "toolZoomSelection";
            this.toolZoomSelection.Tag = DrawTools.DrawArea.DrawToolType.ZoomSelection;
            this.toolZoomSelection.Text = "区域缩放";
            this.toolZoomSelection.Click += new System.EventHandler(this.SelectTool);
            // 
            // toolStripEdit：编辑、缩放、排列、查找
            // 
            this.toolStripEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolUndo,
            this.toolRedo,
            this.toolZoomIn,
            this.toolZoomOut,
            this.toolStripCbZoom,
            this.toolStripSeparator1,
            this.toolAlign,
            this.toolValign,
            this.toolEqualHSpace,
            this.toolEqualVSpace,
            this.toolLayout,
            this.toolStripSearchText,
            this.toolStripSearchMatch,
            this.toolSearch,
            this.toolPage});
            this.toolStripEdit.Name = "toolStripEdit";
            // 
            // toolUndo
            // 
            this.toolUndo.Name = "toolUndo";
            this.toolUndo.Text = "撤销";
            this.toolUndo.Click += new System.EventHandler(this.toolUndo_Click);
            // 
            // toolRedo
            // 
            this.toolRedo.Name = "toolRedo";
            this.toolRedo.Text = "重做";
            this.toolRedo.Click += new System.EventHandler(this.toolRedo_Click);
            // 
            // toolZoomIn
            // 
            this.toolZoomIn.Name = "toolZoomIn";
            this.toolZoomIn.Text = "放大";
            this.toolZoomIn.Click += new System.EventHandler(this.toolZoomIn_Click);
            // 
            // toolZoomOut
            // 
            this.toolZoomOut.Name = "toolZoomOut";
            this.toolZoomOut.Text = "缩小";
            this.toolZoomOut.Click += new System.EventHandler(this.toolZoomOut_Click);
            // 
            // toolStripCbZoom
            // 
            this.toolStripCbZoom.Items.AddRange(new object[] {
            "25%",
            "50%",
            "75%",
            "100%",
            "150%",
            "200%",
            "300%",
            "400%"});
            this.toolStripCbZoom.Name = "toolStripCbZoom";
            this.toolStripCbZoom.Size = new System.Drawing.Size(75, 25);
            this.toolStripCbZoom.Text = "100%";
            this.toolStripCbZoom.SelectedIndexChanged += new System.EventHandler(this.toolStripCbZoom_SelectedIndexChanged);
            this.toolStripCbZoom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripCbZoom_KeyPress);
            // 
            // toolAlign
            // 
            this.toolAlign.Name = "toolAlign";
            this.toolAlign.Text = "水平对齐";
            this.toolAlign.Click += new System.EventHandler(this.toolAlign_Click);
            // 
            // toolValign
            // 
            this.toolValign.Name = "toolValign";
            this.toolValign.Text = "垂直对齐";
            this.toolValign.Click += new System.EventHandler(this.toolValign_Click);
            // 
            // toolEqualHSpace
            // 
            this.toolEqualHSpace.Name = "toolEqualHSpace";
            this.toolEqualHSpace.Text = "水平等距";
            this.toolEqualHSpace.Click += new System.EventHandler(this.toolEqualHSpace_Click);
            // 
            // toolEqualVSpace
            // 
            this.toolEqualVSpace.Name = "toolEqualVSpace";
            this.toolEqualVSpace.Text = "垂直等距";
            this.toolEqualVSpace.Click += new System.EventHandler(this.toolEqualVSpace_Click);
            // 
            // toolLayout
            // 
            this.toolLayout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolUnitMatrix,
            this.toolUnitEclipse,
            this.toolModifyID,
            this.toolImportExcel,
            this.toolImportImage,
            this.toolExportExcel,
            this.toolVotingResult});
            this.toolLayout.Name = "toolLayout";
            this.toolLayout.Text = "布局";
            // 
            // toolUnitMatrix
            // 
            this.toolUnitMatrix.Name = "toolUnitMatrix";
            this.toolUnitMatrix.Text = "矩阵排列单元";
            this.toolUnitMatrix.Click += new System.EventHandler(this.toolUnitMatrix_Click);
            // 
            // toolUnitEclipse
            // 
            this.toolUnitEclipse.Name = "toolUnitEclipse";
            this.toolUnitEclipse.Text = "椭圆排列单元";
            this.toolUnitEclipse.Click += new System.EventHandler(this.toolUnitEclipse_Click);
            // 
            // toolModifyID
            // 
            this.toolModifyID.Name = "toolModifyID";
            this.toolModifyID.Text = "单元重新编号";
            this.toolModifyID.Click += new System.EventHandler(this.toolModifyID_Click);
            // 
            // toolImportExcel
            // 
            this.toolImportExcel.Name = "toolImportExcel";
            this.toolImportExcel.Text = "导入人员(Excel)";
            this.toolImportExcel.Click += new System.EventHandler(this.toolImportExcel_Click);
            // 
            // toolImportImage
            // 
            this.toolImportImage.Name = "toolImportImage";
            this.toolImportImage.Text = "导入照片";
            this.toolImportImage.Click += new System.EventHandler(this.toolStripImportImage_Click);
            // 
            // toolExportExcel
            // 
            this.toolExportExcel.Name = "toolExportExcel";
            this.toolExportExcel.Text = "导出单元(Excel)";
            this.toolExportExcel.Click += new System.EventHandler(this.toolExportExcel_Click);
            // 
            // toolVotingResult
            // 
            this.toolVotingResult.Name = "toolVotingResult";
            this.toolVotingResult.Text = "表决结果";
            this.toolVotingResult.Click += new System.EventHandler(this.toolVotingResult_Click);
            // 
            // toolStripSearchText
            // 
            this.toolStripSearchText.Name = "toolStripSearchText";
            this.toolStripSearchText.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripSearchMatch
            // 
            this.toolStripSearchMatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripSearchMatch.Items.AddRange(new object[] {
            "ID",
            "姓名",
            "排|号"});
            this.toolStripSearchMatch.Name = "toolStripSearchMatch";
            this.toolStripSearchMatch.SelectedIndex = 0;
            // 
            // toolSearch
            // 
            this.toolSearch.Name = "toolSearch";
            this.toolSearch.Text = "查找";
            this.toolSearch.Click += new System.EventHandler(this.toolStripSearch_Click);
            // 
            // toolPage
            // 
            this.toolPage.DropDown = this.TabPageContextMenuStrip;
            this.toolPage.Name = "toolPage";
            this.toolPage.Text = "页面";
            // 
            // PageDrawFrom
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.drawArea);
            this.Controls.Add(this.toolStripEdit);
            this.Controls.Add(this.toolStrip);
            this.Name = "PageDrawFrom";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.toolStripEdit.ResumeLayout(false);
            this.toolStripEdit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DrawTools.DrawArea drawArea;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolPointer;
        private System.Windows.Forms.ToolStripButton toolRectangle;
        private System.Windows.Forms.ToolStripButton toolText;
        private System.Windows.Forms.ToolStripButton toolTextDynamic;
        private System.Windows.Forms.ToolStripButton toolHost;
        private System.Windows.Forms.ToolStripButton toolTitle;
        private System.Windows.Forms.ToolStripButton toolHistogram;
        private System.Windows.Forms.ToolStripButton toolPie;
        private System.Windows.Forms.ToolStripButton toolButton;
        private System.Windows.Forms.ToolStripButton toolImage;
        private System.Windows.Forms.ToolStripButton toolImageDynamic;
        private System.Windows.Forms.ToolStripButton toolVolume;
        private System.Windows.Forms.ToolStripButton toolBeepBtn;
        private System.Windows.Forms.ToolStripButton toolSpeakCtrl;
        private System.Windows.Forms.ToolStripButton toolApplyList;
        private System.Windows.Forms.ToolStripButton toolDrag;
        private System.Windows.Forms.ToolStripButton toolZoomSelection;
        private System.Windows.Forms.ToolStrip toolStripEdit;
        private System.Windows.Forms.ToolStripButton toolUndo;
        private System.Windows.Forms.ToolStripButton toolRedo;
        private System.Windows.Forms.ToolStripButton toolZoomIn;
        private System.Windows.Forms.ToolStripButton toolZoomOut;
        public System.Windows.Forms.ToolStripComboBox toolStripCbZoom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolAlign;
        private System.Windows.Forms.ToolStripButton toolValign;
        private System.Windows.Forms.ToolStripButton toolEqualHSpace;
        private System.Windows.Forms.ToolStripButton toolEqualVSpace;
        private System.Windows.Forms.ToolStripDropDownButton toolLayout;
        private System.Windows.Forms.ToolStripMenuItem toolUnitMatrix;
        private System.Windows.Forms.ToolStripMenuItem toolUnitEclipse;
        private System.Windows.Forms.ToolStripMenuItem toolModifyID;
        private System.Windows.Forms.ToolStripMenuItem toolImportExcel;
        private System.Windows.Forms.ToolStripMenuItem toolImportImage;
        private System.Windows.Forms.ToolStripMenuItem toolExportExcel;
        private System.Windows.Forms.ToolStripMenuItem toolVotingResult;
        private System.Windows.Forms.ToolStripTextBox toolStripSearchText;
        private System.Windows.Forms.ToolStripComboBox toolStripSearchMatch;
        private System.Windows.Forms.ToolStripButton toolSearch;
        private System.Windows.Forms.ToolStripDropDownButton toolPage;
    }
}
