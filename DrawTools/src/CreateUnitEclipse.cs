/*
 * Dialog that takes a unit count, radius and circle centre at 100% scale, relative to the
 * background's top-left corner. It converts them to canvas values using the zoom percentage given
 * at construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    /// <summary>
    /// 单元圆形排列：单元数、半径和圆心，半径和圆心按100%缩放、相对背景左上角填写，
    /// 结果换算成当前缩放下画布上的点和半径。
    /// </summary>
    public partial class CreateUnitEclipse : Form
    {
        private Rectangle boundingBox;
        private double zoom;

        public CreateUnitEclipse(Rectangle boundingBox, double zoom)
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            this.boundingBox = boundingBox;
            this.zoom = zoom;
            // 默认圆心在背景中央
            numericCenterX.Value = Math.Min(numericCenterX.Maximum, (decimal)(boundingBox.Width * 50 / zoom));
            // By default the centre sits at half the background size in 100% units. A width of 800
            // at zoom 200 gives 800*50/200 = 200. Math.Min keeps the value within the control's
            // Maximum.
            numericCenterY.Value = Math.Min(numericCenterY.Maximum, (decimal)(boundingBox.Height * 50 / zoom));
        }

        public int UnitCount => (int)numericUnitCount.Value;

        public double R => (double)numericR.Value * zoom / 100;

        /// <summary>
        /// Offsets by the background origin and truncates toward zero. Centre X 200 at zoom 150
        /// with box X 10 gives 10 + 300 = 310.
        /// </summary>
        public Point EclipsePoint => new Point(boundingBox.X + (int)((double)numericCenterX.Value * zoom / 100),
                                               boundingBox.Y + (int)((double)numericCenterY.Value * zoom / 100));
    }
}
