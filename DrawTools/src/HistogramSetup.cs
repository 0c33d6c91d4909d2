/*
 * Edits a bar chart's type, total, pass percentage and up to five columns of text, colour and show
 * flag. The constructor builds five rows of controls and sets the type, which resets the rows to
 * that type's defaults. It then copies the chart's own columns over them. The OK handler reads
 * only the rows the chosen type uses into a fresh list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    /// <summary>
    /// 统计图参数设置：类型、总人数、通过百分比和每一列的文字、颜色、是否显示。
    /// 确定后调用者读取 strType、totalPeople、passPercent 和 list（新建的列表）。
    /// </summary>
    public partial class HistogramSetup : Form
    {
        /// <summary>
        /// 每种类型的列：键（由 getTextBySetup 译成显示文字）和默认颜色，与 DrawHistogram 构造时一致
        /// </summary>
        private static readonly Dictionary<string, string[]> typeKeys = new Dictionary<string, string[]>
        {
            { "投票", new[] { "赞成", "弃权", "反对" } },
            { "签到", new[] { "已签到", "未签到" } },
            { "选举", new[] { "第一候选人", "第二候选人", "第三候选人", "第四候选人", "第五候选人" } },
            { "评级", new[] { "第一级", "第二级", "第三级", "第四级", "第五级" } },
        };
        /// <summary>
        /// Indexed by row, one colour per row; a type change resets every row's colour from here.
        /// </summary>
        private static readonly Color[] defaultColors = { Color.LightGreen, Color.LightBlue, Color.OrangeRed, Color.Purple, Color.Pink };

        private DrawHistogram histogram;
        /// <summary>
        /// Row i is checkShow[i], textName[i] and btnColor[i].
        /// </summary>
        private CheckBox[] checkShow = new CheckBox[5];
        private TextBox[] textName = new TextBox[5];
        private Button[] btnColor = new Button[5];

        /// <summary>
        /// These are the values a caller sees if OK never runs.
        /// </summary>
        public string strType = "投票";
        public int totalPeople = 100;
        public float passPercent = 50;
        public List<HistogramParam> list = new List<HistogramParam>();

        public HistogramSetup(DrawHistogram h)
        {
            InitializeComponent();
            for (int i = 0; i < 5; i++)
            {
                // Rows sit 30 pixels apart; row 4's check box is at y = 142.
                checkShow[i] = new CheckBox { Location = new Point(20, 22 + i * 30), Size = new Size(20, 20) };
                textName[i] = new TextBox { Location = new Point(45, 20 + i * 30), Size = new Size(160, 21) };
                btnColor[i] = new Button { Location = new Point(215, 19 + i * 30), Size = new Size(60, 23), FlatStyle = FlatStyle.Flat };
                btnColor[i].Click += btnColor_Click;
                groupBoxPillar.Controls.AddRange(new Control[] { checkShow[i], textName[i], btnColor[i] });
            }
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            histogram = h;
            comboBoxType.Items.AddRange(new object[] { "投票", "签到", "选举", "评级" });
            // Clamped because setting Value outside the control's Minimum..Maximum throws.
            numericTotal.Value = Math.Max(numericTotal.Minimum, Math.Min(numericTotal.Maximum, h.MaxNum));
            numericPass.Value = (decimal)Math.Max(0, Math.Min(100, h.passPercent));
            // 先选中类型（会填入默认列），再用统计图现有的列覆盖
            comboBoxType.SelectedItem = typeKeys.ContainsKey(h.controlType) ? h.controlType : "投票";
            // Saved columns beyond the type's key count fill hidden rows and are not read back on
            // OK.
            for (int i = 0; i < h.list.Count && i < 5; i++)
            {
                checkShow[i].Checked = h.list[i].isShow;
                textName[i].Text = h.list[i].text;
                btnColor[i].BackColor = h.list[i].color;
            }
        }

        /// <summary>
        /// 换类型时列数和默认文字、颜色随之改变
        /// </summary>
        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // E.g. 签到 has two keys: rows 0 and 1 are shown, checked and filled with translated
            // text, while rows 2 to 4 are hidden, unchecked and blanked.
            string[] keys = typeKeys[comboBoxType.SelectedItem.ToString()];
            for (int i = 0; i < 5; i++)
            {
                bool used = i < keys.Length;
                checkShow[i].Visible = textName[i].Visible = btnColor[i].Visible = used;
                checkShow[i].Checked = used;
                textName[i].Text = used ? histogram.getTextBySetup(keys[i]) : "";
                btnColor[i].BackColor = defaultColors[i];
            }
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            // All five colour buttons share this handler; cancelling the dialog keeps the old
            // colour.
            Button btn = (Button)sender;
            ColorDialog cd = new ColorDialog();
            cd.Color = btn.BackColor;
            if (cd.ShowDialog() == DialogResult.OK)
                btn.BackColor = cd.Color;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            strType = comboBoxType.SelectedItem.ToString();
            totalPeople = (int)numericTotal.Value;
            passPercent = (float)numericPass.Value;
            list = new List<HistogramParam>();
            // The entry count follows the type, e.g. three for 投票; building a new list leaves any
            // list the caller read earlier unchanged.
            for (int i = 0; i < typeKeys[strType].Length; i++)
            {
                list.Add(new HistogramParam(btnColor[i].BackColor, textName[i].Text, checkShow[i].Checked));
            }
        }
    }
}
