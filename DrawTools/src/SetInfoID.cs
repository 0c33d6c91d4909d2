/*
 * Edits one ID for either a DrawRectangleBase or a DrawTextDynamic; the constructor used decides
 * which field is set, and OK writes the value into that object.
 */
using System;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    /// <summary>
    /// 设置人员ID：照片框写回 micid，代表简介动态文本写回 infoid。
    /// </summary>
    public partial class SetInfoID : Form
    {
        private DrawRectangleBase tile = null;
        private DrawTextDynamic textDynamic = null;

        private SetInfoID()
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
        }

        public SetInfoID(DrawRectangleBase o) : this()
        {
            tile = o;
            // Clamped to the box range (designer Maximum 4095), so a stored 5000 opens as 4095.
            numericID.Value = Math.Max(numericID.Minimum, Math.Min(numericID.Maximum, o.micid));
        }

        internal SetInfoID(DrawTextDynamic o) : this()
        {
            textDynamic = o;
            numericID.Value = Math.Max(numericID.Minimum, Math.Min(numericID.Maximum, o.infoid));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only its own constructor sets textDynamic, so null here means the DrawRectangleBase
            // overload was used.
            if (textDynamic != null)
                textDynamic.infoid = (int)numericID.Value;
            else
                tile.micid = (int)numericID.Value;
        }
    }
}
