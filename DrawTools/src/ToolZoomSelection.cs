/*
 * Zooms the drawing to a rectangle dragged with the mouse. Mouse-down records the start point and
 * sets isStartSelection. Each move updates the end point and, inside the client area, draws a
 * reversible rectangle through drawAreaDoc. Mouse-up computes the final rectangle, clears both
 * points, zooms to it using the area's screen position, redraws and updates the panels. The flag
 * ties the three handlers together, so a mouse-up with no prior mouse-down does nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DrawTools
{
    class ToolZoomSelection : ToolObject
    {
        //记录鼠标按下时所在的位置
        private Point ptSelectionStart = Point.Empty;
        //记录鼠标移动之后的位置
        private Point ptSelectionEnd = Point.Empty;
        /// <summary>
        /// 判断是否开始选择
        /// </summary>
        private bool isStartSelection = false;
        public ToolZoomSelection()
        {
            Cursor = Cursors.Cross;
        }
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursors.Cross;
            this.isStartSelection = true;
            //记录当前的位置
            ptSelectionStart.X = e.X;
            ptSelectionStart.Y = e.Y;
            //初始化结束位置的坐标
            ptSelectionEnd.X = -1;
            ptSelectionEnd.Y = -1;
        }
        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            if (isStartSelection)
            {
                ptSelectionEnd.X = e.X;
                ptSelectionEnd.Y = e.Y;
                // Contains excludes the right and bottom edges, so for a 200-wide area x must lie
                // between 0 and 198. A move outside that range still updates the end point but
                // draws nothing.
                Rectangle drawingRect = new Rectangle(0,0,drawArea.Width-1,drawArea.Height-1);
                if (drawingRect.Contains(new Point(e.X,e.Y)))
                {
                    //定义一个可逆矩形
                    Rectangle rect = drawArea.drawAreaDoc.CalculateReversibleRectangle(ptSelectionStart, ptSelectionEnd);
                    //绘制可逆矩形
                    drawArea.drawAreaDoc.DrawReversibleRectangle(rect);
                }
            }
        }
        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            if (isStartSelection)
            {
                //定义一个可逆矩形
                Rectangle rcSelect = drawArea.drawAreaDoc.CalculateReversibleRectangle(ptSelectionStart, ptSelectionEnd);
                ptSelectionEnd.X = -1;
                ptSelectionEnd.Y = -1;
                ptSelectionStart.X = -1;
                ptSelectionStart.Y = -1;
                Point pt = drawArea.PointToScreen(drawArea.Location);
                //放大到选择区域
                drawArea.drawAreaDoc.drawing.ZoomToSelection(rcSelect,pt);
                //重绘
                drawArea.Refresh();
                //定位滚动条
                drawArea.drawAreaDoc.UpdatePanels(true);
            }
            isStartSelection = false;
        }
    }
}
