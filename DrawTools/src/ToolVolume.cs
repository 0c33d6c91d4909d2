/*
 * On a click that passes isOutSide, lets the user pick a host from the draw area's host list in
 * PointHostDialog. On OK it adds a DrawVolume at the click point, bound to the chosen IP and
 * master flag.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrawTools
{
	//音量
	class ToolVolume : ToolObject
	{
		public ToolVolume()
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
			PointHostDialog hostdlg = new PointHostDialog(drawArea.GetHostList(), "", true);
			if (hostdlg.ShowDialog() == DialogResult.OK)
			{	
				//区域文字相关信息
				string text = "0";
				string fontname = "Arial";
				float fontsize = 8;
				Color color = Color.Black;
				int FontSyle = 0;
				bool b_showvertical = false;
				string ip = hostdlg.IP;

				AddNewObject(drawArea, new DrawVolume(e.X, e.Y, text, fontname, fontsize, color, FontSyle, b_showvertical, ip,drawArea,hostdlg.IsMaster));
				this.OnMouseUp(drawArea, e);
			}

			//设置鼠标样式为默认样式
			drawArea.Cursor = Cursors.Default;
			//设置当前工具条为选择工具
			drawArea.ActiveTool = DrawArea.DrawToolType.Pointer;
		}

	}
}
