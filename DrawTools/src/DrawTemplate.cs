/*
 * Drawing object that keeps an integer position and its DrawArea but paints nothing and adds no
 * context-menu entries.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrawTools
{
  public class DrawTemplate : DrawObject
    {
        /// <summary>
        /// Stored position, separate from the inherited Rectangle.
        /// </summary>
        int x;
        int y;
        public DrawTemplate(int x,int y,DrawArea drawArea)
        {
            this.x = x;
            this.y = y;
            ParentControl = drawArea;
        }


        public override void Draw(Graphics g)
        {
            
        }

        public override DrawObject Clone()
        {
            return null;
        }

        public override void InitContextMenu()
        {
            
        }
    }
}
