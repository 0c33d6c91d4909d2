/*
 * Plain holder for one chart item's colour, caption and show-caption flag. The constructor stores
 * the three values without any checks.
 */
using System.Drawing;

namespace DrawTools
{
    /// <summary>
    /// 柱状图/饼图的一项：颜色、说明文字、是否显示文字（存于 HISTOGARM_PILLAR_INFO）
    /// </summary>
    public class HistogramParam
    {
        public Color color;
        public string text;
        public bool isShow;

        public HistogramParam(Color color, string text, bool isShow)
        {
            this.color = color;
            this.text = text;
            this.isShow = isShow;
        }
    }
}
