using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrawTools
{
    partial class PageDrawFrom
    {
        public DrawArea drawArea;
        private ToolStrip toolStrip;
        private ToolStrip toolStripEdit;
        public ToolStripComboBox toolStripCbZoom;
        private ToolStripTextBox toolStripSearchText;
        private ToolStripComboBox toolStripSearchMatch;
        private List<ToolStripButton> toolButtons = new List<ToolStripButton>();
        private List<ToolStripItem> alignItems = new List<ToolStripItem>();

        private void InitializeComponent()
        {
            this.drawArea = new DrawArea();
            this.toolStrip = new ToolStrip();
            this.toolStripEdit = new ToolStrip();
            this.toolStripCbZoom = new ToolStripComboBox();
            this.toolStripSearchText = new ToolStripTextBox();
            this.toolStripSearchMatch = new ToolStripComboBox();
            this.toolStrip.SuspendLayout();
            this.toolStripEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip：绘图工具
            // 
            this.toolStrip.Name = "toolStrip";
            AddTool("toolPointer", "选择", DrawArea.DrawToolType.Pointer);
            AddTool("toolRectangle", "单元", DrawArea.DrawToolType.Rectangle);
            AddTool("toolText", "文本", DrawArea.DrawToolType.Text);
            AddTool("toolTextDynamic", "动态文本", DrawArea.DrawToolType.TextDynamic);
            AddTool("toolHost", "主机", DrawArea.DrawToolType.Host);
            AddTool("toolTitle", "LED标题", DrawArea.DrawToolType.Title);
            AddTool("toolHistogram", "柱状图", DrawArea.DrawToolType.Histogram);
            AddTool("toolPie", "饼图", DrawArea.DrawToolType.Pie);
            AddTool("toolButton", "按钮", DrawArea.DrawToolType.Button);
            AddTool("toolImage", "图片", DrawArea.DrawToolType.Image);
            AddTool("toolImageDynamic", "照片", DrawArea.DrawToolType.ImageDynamic);
            AddTool("toolVolume", "音量", DrawArea.DrawToolType.Volume);
            AddTool("toolBeepBtn", "蜂鸣", DrawArea.DrawToolType.BeepBtn);
            AddTool("toolSpeakCtrl", "发言控制", DrawArea.DrawToolType.SpeakCtrl);
            AddTool("toolApplyList", "申请列表", DrawArea.DrawToolType.ApplyList);
            AddTool("toolDrag", "平移", DrawArea.DrawToolType.Drag);
            AddTool("toolZoomSelection", "区域缩放", DrawArea.DrawToolType.ZoomSelection);
            // 
            // toolStripEdit：编辑、缩放、排列、查找
            // 
            this.toolStripEdit.Name = "toolStripEdit";
            AddCommand("toolUndo", "撤销", (s, e) => drawArea.Undo());
            AddCommand("toolRedo", "重做", (s, e) => drawArea.Redo());
            AddCommand("toolZoomIn", "放大", (s, e) => drawArea.drawAreaDoc.OnZoomIn(s, e));
            AddCommand("toolZoomOut", "缩小", (s, e) => drawArea.drawAreaDoc.OnZoomOut(s, e));
            this.toolStripCbZoom.Name = "toolStripCbZoom";
            this.toolStripCbZoom.Size = new System.Drawing.Size(75, 25);
            this.toolStripCbZoom.Items.AddRange(new object[] { "25%", "50%", "75%", "100%", "150%", "200%", "300%", "400%" });
            this.toolStripCbZoom.Text = "100%";
            this.toolStripCbZoom.SelectedIndexChanged += new EventHandler(this.toolStripCbZoom_SelectedIndexChanged);
            this.toolStripCbZoom.KeyPress += new KeyPressEventHandler(this.toolStripCbZoom_KeyPress);
            this.toolStripEdit.Items.Add(this.toolStripCbZoom);
            this.toolStripEdit.Items.Add(new ToolStripSeparator());
            alignItems.Add(AddCommand("toolAlign", "水平对齐", (s, e) => drawArea.drawAreaDoc.OnAlignTool()));
            alignItems.Add(AddCommand("toolValign", "垂直对齐", (s, e) => drawArea.drawAreaDoc.OnValignTool()));
            alignItems.Add(AddCommand("toolEqualHSpace", "水平等距", (s, e) => drawArea.drawAreaDoc.OnEqualHSpaceTool()));
            alignItems.Add(AddCommand("toolEqualVSpace", "垂直等距", (s, e) => drawArea.drawAreaDoc.OnEqualVSpaceTool()));
            ToolStripDropDownButton layout = new ToolStripDropDownButton("布局") { Name = "toolLayout" };
            layout.DropDownItems.Add("矩阵排列单元", null, (s, e) => drawArea.drawAreaDoc.CreateUnitMatrix()).Name = "toolUnitMatrix";
            layout.DropDownItems.Add("椭圆排列单元", null, (s, e) => drawArea.drawAreaDoc.CreateUnitEclipse()).Name = "toolUnitEclipse";
            layout.DropDownItems.Add("单元重新编号", null, (s, e) => drawArea.drawAreaDoc.OnModifyID()).Name = "toolModifyID";
            layout.DropDownItems.Add("导入人员(Excel)", null, (s, e) => drawArea.drawAreaDoc.OnImportExcel()).Name = "toolImportExcel";
            layout.DropDownItems.Add("导入照片", null, this.toolStripImportImage_Click).Name = "toolImportImage";
            layout.DropDownItems.Add("导出单元(Excel)", null, (s, e) => drawArea.drawAreaDoc.OnExportExcel()).Name = "toolExportExcel";
            layout.DropDownItems.Add("表决结果", null, (s, e) => drawArea.showVotingResult()).Name = "toolVotingResult";
            this.toolStripEdit.Items.Add(layout);
            this.toolStripSearchText.Name = "toolStripSearchText";
            this.toolStripSearchText.Size = new System.Drawing.Size(100, 25);
            this.toolStripSearchMatch.Name = "toolStripSearchMatch";
            this.toolStripSearchMatch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.toolStripSearchMatch.Items.AddRange(new object[] { "ID", "姓名", "排|号" });
            this.toolStripSearchMatch.SelectedIndex = 0;
            this.toolStripEdit.Items.Add(this.toolStripSearchText);
            this.toolStripEdit.Items.Add(this.toolStripSearchMatch);
            AddCommand("toolSearch", "查找", this.toolStripSearch_Click);
            this.toolStripEdit.Items.Add(new ToolStripDropDownButton("页面") { Name = "toolPage", DropDown = this.TabPageContextMenuStrip });
            // 
            // drawArea
            // 
            this.drawArea.Dock = DockStyle.Fill;
            this.drawArea.Name = "drawArea";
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

        private void AddTool(string name, string text, DrawArea.DrawToolType type)
        {
            ToolStripButton button = new ToolStripButton(text) { Name = name, Tag = type, Checked = type == DrawArea.DrawToolType.Pointer };
            button.Click += new EventHandler(this.SelectTool);
            toolButtons.Add(button);
            this.toolStrip.Items.Add(button);
        }

        private ToolStripItem AddCommand(string name, string text, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text) { Name = name };
            button.Click += click;
            this.toolStripEdit.Items.Add(button);
            return button;
        }
    }
}
