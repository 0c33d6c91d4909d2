/*
 * _font and _color hold the working choice; ShowSample copies them to the preview label after
 * every change, and OK copies text, font, color and layout into textObject when one was given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    /// <summary>
    /// 文本对话框：文字、字体、颜色和竖排。新建文本时调用者在确定后读取属性；
    /// 修改已有文本时确定即写回该文本对象。
    /// </summary>
    public partial class TextDialog : Form
    {
        /// <summary>
        /// Null for new text; OK then writes nothing, and the caller reads the properties.
        /// </summary>
        private DrawText textObject = null;
        private Font _font = new Font("Arial", 12F);
        private Color _color = Color.Black;

        public TextDialog()
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            ShowSample();
        }

        /// <summary>
        /// 修改已有文本（包括动态文本），对话框以该文本的当前设置打开
        /// </summary>
        internal TextDialog(DrawText o) : this()
        {
            textObject = o;
            textBoxText.Text = o.text;
            // nStyle holds the FontStyle flags as an int, and FontSyle converts them back the same
            // way.
            _font = new Font(o.fonName, o.fonSize, (FontStyle)o.nStyle);
            _color = o.Color;
            checkBoxVertical.Checked = o.isVertical;
            // Shown again because the chained constructor previewed the defaults.
            ShowSample();
        }

        #region 属性
        /// <summary>
        /// Trim drops outer spaces and line breaks, so a text that ends in a newline loses it.
        /// </summary>
        public string TheText => textBoxText.Text.Trim();
        public Font TheFont => _font;
        public Color TheColor => _color;
        /// <summary>
        /// Bold plus Italic is stored as 3.
        /// </summary>
        public int FontSyle => (int)_font.Style;
        public bool ShowVertical => checkBoxVertical.Checked;
        #endregion

        /// <summary>
        /// 动态文本的内容由会议数据给出，只能改字体、颜色和排列
        /// </summary>
        public void SetDynamicUI()
        {
            textBoxText.Enabled = false;
        }

        private void ShowSample()
        {
            labelSample.Font = _font;
            labelSample.ForeColor = _color;
            // The preview text is the font name and size, e.g. "Arial 12".
            labelSample.Text = _font.Name + " " + _font.Size;
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            fd.Font = _font;
            // Cancelling the font dialog keeps the previous font.
            if (fd.ShowDialog() == DialogResult.OK)
            {
                _font = fd.Font;
                ShowSample();
            }
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            cd.Color = _color;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                _color = cd.Color;
                ShowSample();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Returning still closes the dialog with OK, because btnOK's DialogResult is OK.
            if (textObject == null)
                return;
            // A disabled box (dynamic text) leaves the object's text unchanged.
            if (textBoxText.Enabled)
                textObject.text = TheText;
            textObject.fonName = _font.Name;
            textObject.fonSize = _font.Size;
            textObject.nStyle = FontSyle;
            textObject.Color = _color;
            textObject.isVertical = ShowVertical;
        }
    }
}
