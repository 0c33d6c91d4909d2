using System.Windows.Forms;
using Code;

namespace DrawTools
{
    /// <summary>
    /// 按钮外观：确定后调用者把选中的按钮恢复为默认大小（180×40）。
    /// </summary>
    public partial class ButtonImageSetup : Form
    {
        public ButtonImageSetup(DrawButton button)
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
        }
    }
}
