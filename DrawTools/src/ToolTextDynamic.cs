/*
 * Adds a DrawTextDynamic at the click point without asking the user anything. The text is the
 * placeholder "[Text]" at size 34, and the font name, color, style and orientation come from a
 * NewTextDialog. The pointer tool is restored afterwards.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrawTools
{
	//[新建文本]类
	class ToolTextDynamic : ToolText
	{
		public ToolTextDynamic()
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
			// The dialog is never shown here; it is only created so that its initial values can be
			// read.
			NewTextDialog textdlg = new NewTextDialog();
				//区域文字相关信息
				string text = "[Text]";
				string fontname = textdlg.TheFont.Name;
				float fontsize = 34;
				Color color = textdlg.TheColor;
				int FontSyle = textdlg.FontSyle;
				bool b_showvertical = textdlg.ShowVertical;

				AddNewObject(drawArea, new DrawTextDynamic(e.X, e.Y, text, fontname, fontsize, color, FontSyle, b_showvertical, drawArea));
				this.OnMouseUp(drawArea, e);

			//设置鼠标样式为默认样式
			drawArea.Cursor = Cursors.Default;     
			//设置当前工具条为选择工具
			drawArea.ActiveTool = DrawArea.DrawToolType.Pointer;      
		}

	}
}
