/*
 * Places a DrawBeepBtn at the click point when isOutSide returns true. It then ends the tool by
 * resetting the cursor and switching back to the pointer tool.
 */
using System.Windows.Forms;

namespace DrawTools
{
	class ToolBeepBtn : ToolObject
	{
		public ToolBeepBtn()
		{
			//初始化当前鼠标样式为文本输入样式
			this.Cursor = Cursors.IBeam;
		}

		public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
		{
			if (!this.isOutSide(drawArea,e.Location))
			{
				return;
			}
			{
				AddNewObject(drawArea, new DrawBeepBtn(e.X, e.Y,drawArea));
				this.OnMouseUp(drawArea, e);
			}

			//设置鼠标样式为默认样式
			drawArea.Cursor = Cursors.Default;
			//设置当前工具条为选择工具
			drawArea.ActiveTool = DrawArea.DrawToolType.Pointer;
		}

	}
}
