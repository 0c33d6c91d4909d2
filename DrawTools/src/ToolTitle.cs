/*
 * A title tool whose cursor is loaded from a .cur file in the application startup folder. A click
 * that passes isOutSide opens TitleDialog. On OK with non-blank text, a DrawTitle is built from
 * the dialog's text, box count, box and string sizes, composition value, ip and string parameter
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
	class ToolTitle : ToolObject
	{
		public ToolTitle()
		{
			Cursor = new Cursor(Application.StartupPath + "\\CloneStampToolCursor.cur");
		}

		public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
		{
			if (!this.isOutSide(drawArea, e.Location))
			{
				return;
			}
			TitleDialog textdlg = new TitleDialog();
			if (textdlg.ShowDialog() == DialogResult.OK)
			{
				if (textdlg.TheText.Trim().Length<=0)
				{
					MessageBox.Show(LanguageHelper.get("tool_title_text_not_empty"));
					// This path returns before the cursor reset, so the title tool stays active
					// while the click is handed back to the draw area.
					drawArea.DrawArea_MouseDown("",e);
					return;
				}
				
				//区域文字相关信息
				string text = textdlg.TheText;
				
				int FontSyle = textdlg.FontSyle;
				SizeF boxSize = textdlg.BoxSize;
				SizeF drawStringSize = textdlg.drawStringSize;
				int boxnum = textdlg.BoxNum;
				int composition = textdlg.composition;
				string ip = textdlg.ip;
				List<DrawStringParam> list = textdlg.drawStringList;
				AddNewObject(drawArea, new DrawTitle(e.X, e.Y, text, boxnum, drawStringSize, boxSize, ip, list,drawArea,composition));
				this.OnMouseUp(drawArea, e);
			}

			//设置鼠标样式为默认样式
			drawArea.Cursor = Cursors.Default;     
			//设置当前工具条为选择工具
			drawArea.ActiveTool = DrawArea.DrawToolType.Pointer;      
		}

		public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
		{
			// Reapplies the tool cursor on every move, since the draw area's cursor may have been
			// changed elsewhere.
			drawArea.Cursor = Cursor;
			if (e.Button == MouseButtons.Left)
			{
			}

		}

	}
}
