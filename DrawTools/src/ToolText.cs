/*
 * On a click that passes isOutSide, asks TextDialog for the text, font, color, style and
 * orientation. On OK it adds a DrawText with those values at the click point. After either dialog
 * result, the cursor is reset and the pointer tool becomes active.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrawTools
{
	//工具条文本
	class ToolText : ToolObject
	{
		public ToolText()
		{
			//初始化当前鼠标样式为文本输入样式
			this.Cursor = Cursors.IBeam;     
		}

		public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
		{
			if (!this.isOutSide(drawArea, e.Location))
			{
				return;
			}
			TextDialog textdlg = new TextDialog();
			if (textdlg.ShowDialog() == DialogResult.OK)
			{
				//区域文字相关信息
				string text = textdlg.TheText;
				string fontname = textdlg.TheFont.Name;
				float fontsize = textdlg.TheFont.Size;
				Color color = textdlg.TheColor;
				int FontSyle = textdlg.FontSyle;
				bool b_showvertical = textdlg.ShowVertical;    
				AddNewObject(drawArea, new DrawText(e.X, e.Y, text, fontname, fontsize, color, FontSyle, b_showvertical, drawArea));
				// Runs this tool's mouse-up handling at once, so the whole placement finishes
				// within the single mouse-down.
				this.OnMouseUp(drawArea, e);
			}
			
			//设置鼠标样式为默认样式
			drawArea.Cursor = Cursors.Default;     
			//设置当前工具条为选择工具
			drawArea.ActiveTool = DrawArea.DrawToolType.Pointer;      
		}

	}
}
