/*
 * The outline comes from the window region rather than from painting: each resize rebuilds the
 * region, and ShowWithoutActivation keeps the form from becoming active when it is shown.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrawTools
{
    /// <summary>
    /// 框选时显示的选择框：无边框的顶层窗体，只留下 1 像素宽的边线，中间透明。
    /// 位置和大小用屏幕坐标设置，显示时不抢画布的焦点和鼠标捕获。
    /// </summary>
    public class SelectionFrame : Form
    {
        public SelectionFrame()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            BackColor = SystemColors.Highlight;
            MinimumSize = new Size(1, 1);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// 窗体区域只保留边线，每次改变大小时重建
        /// </summary>
        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            Region frame = new Region(new Rectangle(0, 0, Width, Height));
            // For a 100x50 frame this removes (1,1,98,48), which leaves a one-pixel ring filled
            // with BackColor.
            frame.Exclude(new Rectangle(1, 1, Width - 2, Height - 2));
            Region old = Region;
            Region = frame;
            // The replaced region is disposed only after the new one is in place.
            old?.Dispose();
        }
    }
}
