/*
 * A small fixed dialog for entering a row or a seat number, each limited to 1–5000 by its control.
 * The two-argument constructor stores which field to edit and a starting value. On Load that value
 * is clamped and put into the chosen control, and the other control is disabled. Row and Number
 * read the controls' current values as integers.
 */
using System;
using System.Windows.Forms;
using Code;
using Excel;

namespace DrawTools
{
    public partial class SetSeat : Form
    {

        /// <summary>
        /// 初始值
        /// </summary>
        private int n;

        /// <summary>
        /// 类型， Row=排，Number=号
        /// </summary>
        private string type = null;
        /// <summary>
        /// 无参构造，默认语言设定
        /// </summary>
        public SetSeat()
        {
            this.InitializeComponent();
            // With this constructor type stays null, so Load only resizes the form and both fields
            // stay enabled at their designer value of 1.
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
        }

        /// <summary>
        /// 设定排和号的窗口构造函数
        /// </summary>
        /// <param name="type">排和号类型，Row=排，Number=号</param>
        /// <param name="n">初始值</param>
        public SetSeat(string type, int n)
        {
            this.InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            this.type = type;
            this.n = n;
        }

        /// <summary>
        /// 排
        /// </summary>
        public int Row => (int)this.numericRow.Value;

        /// <summary>
        /// 号
        /// </summary>
        public int Number => (int)this.numericNumber.Value;

        /// <summary>
        /// 窗口载入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetSeat_Load(object sender, EventArgs e)
        {
            // These sizes replace the designer layout each time the form loads.
            this.Width = 300;
            this.buttonOK.Width = 120;
            if (this.type == "Row")
            {
                // The designer gives both controls a range of 1 to 5000, so n is clamped into it
                // before being assigned: n = 0 becomes 1 and n = 6000 becomes 5000.
                if (this.numericRow.Minimum > this.n)
                    this.n = (int)this.numericRow.Minimum;
                if (this.numericNumber.Maximum < this.n)
                    this.n = (int)this.numericRow.Maximum;
                this.numericRow.Value = this.n;
                this.numericNumber.Enabled = false;
            }
            // A type other than "Row" or "Number" matches neither branch and leaves both fields
            // untouched.
            if (this.type == "Number")
            {
                if (this.numericRow.Minimum > this.n)
                    this.n = (int)this.numericNumber.Minimum;
                if (this.numericNumber.Maximum < this.n)
                    this.n = (int)this.numericNumber.Maximum;
                this.numericNumber.Value = this.n;
                this.numericRow.Enabled = false;
            }

        }



    }
}
