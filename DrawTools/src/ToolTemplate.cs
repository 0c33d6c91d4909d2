/*
 * Cross-cursor tool that adds a DrawTemplate at the click point through AddNewObject.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrawTools
{
    /// <summary>
    /// 模板工具：在背景内单击处放一个 DrawTemplate。
    /// g 为调用处传入的画布 Graphics，放置时用不到。
    /// </summary>
    class ToolTemplate : ToolObject
    {
        public ToolTemplate(Graphics g)
        {
            Cursor = Cursors.Cross;
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            // Clicks for which isOutSide returns false are ignored.
            if (!isOutSide(drawArea, e.Location)) return;
            AddNewObject(drawArea, new DrawTemplate(e.X, e.Y, drawArea));
        }
    }
}
