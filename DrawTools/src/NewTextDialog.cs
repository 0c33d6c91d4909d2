/*
 * Shows a grid of radio buttons where the user picks which live value a dynamic text element
 * displays. The choice is stored as a main-type key, a subtype key and the chosen button's
 * caption. The constructor that takes an element builds the controls and translates them. It then
 * checks the button whose caption matches the element's saved subtype, using getCurrentSelect to
 * turn the saved key into a caption. Each button's Click or CheckedChanged handler writes the
 * shared fields, so the last handler to run before OK decides the result. buttonOK_Click copies
 * the fields into the element and sets its display text, either from the current meeting or as the
 * bracketed caption; without an element, callers read the result through the public properties.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DrawTools
{
    /// <summary>
    /// Lets the user pick which live value a dynamic text element shows. Each option sets a main
    /// type, a subtype key and ShowType, the caption of the chosen button. The keys are Chinese
    /// literals compared by exact value, so they stay untranslated while captions follow the
    /// interface language.
    /// </summary>
    public class NewTextDialog : Form
    {
        #region 控件
        /// <summary>
        /// Holds every choice button. Keeping them in one group box makes them exclude each other.
        /// The constructor also scans its Controls to preselect the saved choice, so a button
        /// placed outside it would not be exclusive with these and would never be preselected.
        /// </summary>
        GroupBox groupBox1;
        /// <summary>
        /// Main-type key of the last choice, written by every choice handler and copied to the
        /// element on OK. It stays empty until a handler runs.
        /// </summary>
        public String _maintype = "";
        /// <summary>
        /// Subtype key of the last choice; SubType and TheText both read it. A group handler writes
        /// it only when one of its own buttons is checked.
        /// </summary>
        public String _subtype = "";
        /// <summary>
        /// Null unless the parameterless constructor ran or a caller set TheFont; the constructor
        /// that takes an element leaves it null.
        /// </summary>
        public Font _font = null;
        /// <summary>
        /// Starts black; nothing in this class changes it except the TheColor setter.
        /// </summary>
        public Color _color = Color.Black;
        public int nStyle = 0;
        public Boolean isVertical = false;
        /// <summary>
        /// Caption of the chosen button as displayed, so it is in the interface language active at
        /// the time of the click. buttonOK_Click wraps it in 【】 for the element's text.
        /// </summary>
        private string showType ="";
        private System.Windows.Forms.RadioButton radioButton13;
        private System.Windows.Forms.RadioButton radioButton12;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton11;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.RadioButton radioButton16;
        private System.Windows.Forms.RadioButton radioButton15;
        private System.Windows.Forms.RadioButton radioButton10;
        private System.Windows.Forms.RadioButton radioButton9;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton29;
        private System.Windows.Forms.RadioButton radioButton27;
        private System.Windows.Forms.RadioButton radioButton26;
        private System.Windows.Forms.RadioButton radioButton25;
        private System.Windows.Forms.RadioButton radioButton24;
        private System.Windows.Forms.RadioButton radioButton23;
        private System.Windows.Forms.RadioButton radioButton22;
        private System.Windows.Forms.RadioButton radioButton21;
        private System.Windows.Forms.RadioButton radioButton20;
        private System.Windows.Forms.RadioButton radioButton19;
        private System.Windows.Forms.RadioButton radioButton28;
        private System.Windows.Forms.RadioButton radioButton18;
        private System.Windows.Forms.RadioButton radioButton17;
        private System.Windows.Forms.RadioButton radioButton14;
        private System.Windows.Forms.RadioButton radioButton30;
        private System.Windows.Forms.RadioButton radioButton31;
        private System.Windows.Forms.RadioButton radioButton34;
        private System.Windows.Forms.RadioButton radioButton33;
        private System.Windows.Forms.RadioButton radioButton32;
        private System.Windows.Forms.RadioButton radioButton35;
        private System.Windows.Forms.RadioButton radioVotedText;
        private System.Windows.Forms.RadioButton radioSignedText;
        private System.Windows.Forms.RadioButton radioButton36;
        /// <summary>
        /// Designer container for non-visual components. InitializeComponent never assigns it, so
        /// it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// The element being edited. It is null when the dialog is created with the parameterless
        /// constructor, in which case OK writes nothing.
        /// </summary>
        private DrawTextDynamic textDynamic = null;

        #region 获取窗体属性

        /// <summary>
        /// Read-only. Callers that passed no element read the chosen main type here after OK.
        /// </summary>
        public String MainType
        {
            get
            {
                return _maintype;
            }
        }

        /// <summary>
        /// The dialog itself sets this only in the parameterless constructor; no choice handler
        /// changes it.
        /// </summary>
        public Font TheFont
        {
            get { return _font; }
            set { _font = value; }
        }

        /// <summary>
        /// Read-only view of _subtype; TheText returns the same value but can also set it.
        /// </summary>
        public String SubType
        {
            get
            {
                return _subtype;
            }
        }

        public String TheText
        {
            // Another name for _subtype: setting TheText changes SubType too.
            get { return _subtype; }
            set { _subtype = value; }
        }

        public Color TheColor
        {
            get { return _color; }
            set { _color = value; }
        }

        public int FontSyle
        {
            get { return nStyle; }
            set { nStyle = value; }
        }

        public Boolean ShowVertical
        {
            get { return isVertical; }
            set { isVertical = value; }
        }

        /// <summary>
        /// Every choice handler sets this to its button's caption. A caller can also set it, which
        /// changes the text buttonOK_Click puts between the brackets.
        /// </summary>
        public String ShowType {
            get { return showType; }
            set { showType = value; }
        }
        #endregion

        //动态文本结果显示类型
        public String getCurrentSelect(string stadata) {
            // Maps a stored subtype key to the caption of the button that writes it, so the
            // constructor can compare it with translated button text. Each case must return the
            // same string SetLang puts on that button. Unknown keys, including the three special
            // subtypes and null, come back unchanged.
            switch (stadata)
            {
                // Example: a saved subType of 第三人选数 returns the lookup for radioButton13, which
                // the constructor compares with radioButton13.Text after SetLang. If the two
                // strings differ, that saved choice is not preselected.
                case "第三人选数":
                    return Code.LanguageHelper.get("radioButton13");
                case "投票倒计时":
                    return Code.LanguageHelper.get("radioButton35");
                case "会议内容":
                    return Code.LanguageHelper.get("radioButton34");
                case "会议时间":
                    return Code.LanguageHelper.get("radioButton33");
                case "会议名称":
                    return Code.LanguageHelper.get("radioButton32");
                case "正在发言人":
                    return Code.LanguageHelper.get("radioButton31");
                case "代表简介":
                    return Code.LanguageHelper.get("radioButton30");
                case "第五人选数":
                    return Code.LanguageHelper.get("radioButton29");
                case "第四人选数":
                    return Code.LanguageHelper.get("radioButton27");
                case "第五级":
                    return Code.LanguageHelper.get("radioButton26");
                case "第二人选数":
                    return Code.LanguageHelper.get("radioButton12");
                case "未表决百分比":
                    return Code.LanguageHelper.get("radioButton25");
                case "第三级":
                    return Code.LanguageHelper.get("radioButton16");
                case "第四级":
                    return Code.LanguageHelper.get("radioButton24");
                case "弃权百分比":
                    return Code.LanguageHelper.get("radioButton8");
                case "已表决百分比":
                    return Code.LanguageHelper.get("radioButton23");
                case "未签到百分比":
                    return Code.LanguageHelper.get("radioButton28");
                case "第二级":
                    return Code.LanguageHelper.get("radioButton15");
                case "反对百分比":
                    return Code.LanguageHelper.get("radioButton7");
                case "第五人选百分比":
                    return Code.LanguageHelper.get("radioButton22");
                case "第三人选百分比":
                    return Code.LanguageHelper.get("radioButton10");
                case "第一人选数":
                    return Code.LanguageHelper.get("radioButton11");
                case "已签到百分比":
                    return Code.LanguageHelper.get("radioButton18");
                case "未表决数":
                    return Code.LanguageHelper.get("radioButton21");
                case "第一级":
                    return Code.LanguageHelper.get("radioButton9");
                case "第四人选百分比":
                    return Code.LanguageHelper.get("radioButton20");
                case "未签到数":
                    return Code.LanguageHelper.get("radioButton17");
                case "弃权票数":
                    return Code.LanguageHelper.get("radioButton3");
                case "第二人选百分比":
                    return Code.LanguageHelper.get("radioButton5");
                case "赞成百分比":
                    return Code.LanguageHelper.get("radioButton6");
                case "已签到数":
                    return Code.LanguageHelper.get("radioButton14");
                case "已表决数":
                    return Code.LanguageHelper.get("radioButton19");
                case "第一人选百分比":
                    return Code.LanguageHelper.get("radioButton4");
                case "反对票数":
                    return Code.LanguageHelper.get("radioButton2");
                case "赞成票数":
                    return Code.LanguageHelper.get("radioButton1");
                default:
                    return stadata;
            }
        }

        #region 绘制函数

        /// <summary>
        /// The element must not be null, because the loop below reads its subType for every control
        /// in the group box. Its mainType, subType and text are written only later, by
        /// buttonOK_Click.
        /// </summary>
        internal NewTextDialog(DrawTextDynamic _textDynamic)
        {
            // Creates the controls with their designer captions; groupBox1 is null before this
            // call.
            InitializeComponent();
            // Must run before the loop below. The matching compares against translated captions,
            // so translating afterwards would compare the saved key with the designer's Chinese
            // text.
            Code.LanguageHelper.SetLang(Code.LanguageHelper.LANG, this, this.GetType(), false);

            // Kept so buttonOK_Click can write the choice back when the dialog closes with OK.
            this.textDynamic = _textDynamic;

            // Preselects the button matching the element's saved subtype. Ordinary buttons are
            // matched by turning the saved key into a caption with getCurrentSelect. The three
            // special buttons work the other way round: their caption is replaced by the key,
            // because getCurrentSelect has no case for them.
            foreach (System.Windows.Forms.Control mC in groupBox1.Controls)
            {
                // The caption after translation, for example the translated text of radioButton9.
                string stadata = mC.Text;
                bool isSignedOrVoted = false;
                //特殊标记不进行翻译 如有新增显示类型此处需要修改
                if (stadata == Code.LanguageHelper.get("radioSignedText.Text"))
                {
                    // These keys must stay identical to the subtypes written by
                    // radioSignedText_CheckedChanged, radioVotedText_CheckedChanged and
                    // radioButton36_CheckedChanged, or a saved choice is never preselected.
                    stadata = "签到结果显示1";
                    isSignedOrVoted = true;
                }
                else if (stadata == Code.LanguageHelper.get("radioVotedText.Text"))
                {
                    stadata = "投票结果显示1";
                    isSignedOrVoted = true;
                }
                else if (stadata == Code.LanguageHelper.get("radioButton36.Text"))
                {
                    // This key is the same string the designer gives radioButton36 as its caption.
                    stadata = "应签到人数";
                    isSignedOrVoted = true;
                }
                // Re-read for every control, because whether it gets translated depends on the
                // control being examined. A null subType falls to the default case of
                // getCurrentSelect, comes back null and matches nothing.
                string curText = textDynamic.subType;
                //投票结果与签到结果显示直接判断
                if (!isSignedOrVoted)
                {
                    // Example: a saved subType of 第一级 becomes the lookup for radioButton9, which
                    // equals radioButton9's translated caption, so that button is selected. For a
                    // special button the raw key is compared instead, so a saved 投票结果显示1 matches
                    // only radioVotedText, whose caption was swapped for that key above.
                    curText = getCurrentSelect(curText);
                }
                // The == comparison is ordinal, so any difference in spacing or letter case
                // prevents a match.
                if (stadata == curText && (mC is RadioButton))
                {
                    // All controls in the group are radio buttons, but the type check keeps
                    // anything else with a matching caption from being selected.
                    mC.Select();
                }
            }
        }


        /// <summary>
        /// With no element, no button is preselected, the three shared fields start empty, and OK
        /// writes nothing back.
        /// </summary>
        public NewTextDialog()
        {
            InitializeComponent();
            Code.LanguageHelper.SetLang(Code.LanguageHelper.LANG, this, this.GetType(), false);
            // Starts from the hidden button's font, which the designer sets to Arial 9 pt.
            _font = button1.Font;
        }

        #endregion

        #region 类型选择函数
        //投票类型
        private void radioButton8_Click(object sender, EventArgs e)
        {
            // Shared Click handler of all six vote buttons. A RadioButton is checked before Click
            // is raised, and buttons in the group box exclude each other, so at most one branch
            // matches.
            this._maintype = "投票";
            // Only radioButton1, 2, 3, 6, 7 and 8 are wired here. A new vote button needs both the
            // designer wiring and a branch here; otherwise it sets the vote main type and leaves
            // the previous subtype and caption in place.
            if (this.radioButton1.Checked)
            {
                this._subtype = "赞成票数";
                ShowType = radioButton1.Text;
            }
            if (this.radioButton2.Checked)
            {
                this._subtype = "反对票数";
                ShowType = radioButton2.Text;
            }
            if (this.radioButton3.Checked)
            {
                this._subtype = "弃权票数";
                ShowType = radioButton3.Text;
            }
            if (this.radioButton6.Checked)
            {
                this._subtype = "赞成百分比";
                ShowType = radioButton6.Text;
            }
            if (this.radioButton7.Checked)
            {
                this._subtype = "反对百分比";
                ShowType = radioButton7.Text;
            }
            if (this.radioButton8.Checked)
            {
                this._subtype = "弃权百分比";
                ShowType = radioButton8.Text;
            }
        }
        //选举类型
        private void radioButton29_Click(object sender, EventArgs e)
        {
            // Shared Click handler of the ten election buttons; same pattern as the vote handler.
            this._maintype = "选举";
            if (this.radioButton4.Checked)
            {
                this._subtype = "第一人选百分比";
                ShowType = radioButton4.Text;
            }
            if (this.radioButton5.Checked)
            {
                this._subtype = "第二人选百分比";
                ShowType = radioButton5.Text;
            }
            if (this.radioButton10.Checked)
            {
                this._subtype = "第三人选百分比";
                ShowType = radioButton10.Text;
            }
            if (this.radioButton11.Checked)
            {
                this._subtype = "第一人选数";
                ShowType = radioButton11.Text;
            }
            if (this.radioButton12.Checked)
            {
                this._subtype = "第二人选数";
                ShowType = radioButton12.Text;
            }
            if (this.radioButton13.Checked)
            {
                this._subtype = "第三人选数";
                ShowType = radioButton13.Text;
            }
            if (this.radioButton20.Checked)
            {
                this._subtype = "第四人选百分比";
                ShowType = radioButton20.Text;
            }
            if (this.radioButton22.Checked)
            {
                this._subtype = "第五人选百分比";
                ShowType = radioButton22.Text;
            }
            // Example: clicking radioButton27 checks it before Click fires, so only this branch
            // matches, giving 选举 with 第四人选数 and radioButton27's caption as ShowType.
            if (this.radioButton27.Checked)
            {
                this._subtype = "第四人选数";
                ShowType = radioButton27.Text;
            }
            if (this.radioButton29.Checked)
            {
                this._subtype = "第五人选数";
                ShowType = radioButton29.Text;
            }
        }
        //评级类型
        private void radioButton26_Click(object sender, EventArgs e)
        {
            // Shared Click handler of the five rating-level buttons.
            this._maintype = "评级";
            if (this.radioButton9.Checked)
            {
                this._subtype = "第一级";
                ShowType = radioButton9.Text;
            }
            if (this.radioButton15.Checked)
            {
                this._subtype = "第二级";
                ShowType = radioButton15.Text;
            }
            if (this.radioButton16.Checked)
            {
                this._subtype = "第三级";
                ShowType = radioButton16.Text;
            }
            if (this.radioButton24.Checked)
            {
                this._subtype = "第四级";
                ShowType = radioButton24.Text;
            }
            // The level keys written here are among those getCurrentSelect maps back to captions,
            // so each of them can be preselected when the dialog reopens.
            if (this.radioButton26.Checked)
            {
                this._subtype = "第五级";
                ShowType = radioButton26.Text;
            }
        }
        //统计类型
        private void radioButton25_Click(object sender, EventArgs e)
        {
            // Shared Click handler of the four voted/not-voted statistics buttons.
            this._maintype = "统计";
            if (this.radioButton19.Checked)
            {
                this._subtype = "已表决数";
                ShowType = radioButton19.Text;
            }
            if (this.radioButton21.Checked)
            {
                this._subtype = "未表决数";
                ShowType = radioButton21.Text;
            }
            if (this.radioButton23.Checked)
            {
                this._subtype = "已表决百分比";
                ShowType = radioButton23.Text;
            }
            if (this.radioButton25.Checked)
            {
                this._subtype = "未表决百分比";
                ShowType = radioButton25.Text;
            }
        }
        //签到类型
        private void radioButton28_Click(object sender, EventArgs e)
        {
            // Shared Click handler of the four sign-in buttons. Its main type differs from the one
            // radioButton36 writes, although both concern sign-in.
            this._maintype = "签到";
            if (this.radioButton14.Checked)
            {
                this._subtype = "已签到数";
                ShowType = radioButton14.Text;

            }
            if (this.radioButton17.Checked)
            {
                this._subtype = "未签到数";
                ShowType = radioButton17.Text;
            }
            if (this.radioButton18.Checked)
            {
                this._subtype = "已签到百分比";
                ShowType = radioButton18.Text;
            }
            if (this.radioButton28.Checked)
            {
                this._subtype = "未签到百分比";
                ShowType = radioButton28.Text;
            }
        }
        #endregion

        #region 响应函数

        private void NewTextDialog_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// buttonOK has DialogResult OK, so the form closes after this runs. Without an element
        /// (parameterless constructor) nothing is written, and the caller has to read MainType,
        /// SubType and ShowType instead.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With the parameterless constructor this is null and nothing changes. The button's
            // DialogResult still closes the form.
            if (textDynamic != null)
            {
                // If no handler has run since the form opened, both fields are written as empty
                // strings and the text below becomes 【】.
                textDynamic.mainType = this._maintype;
                // Both keys are stored before the text is built, so a meeting choice made with no
                // current meeting still keeps its keys.
                textDynamic.subType = this._subtype;
                // Meeting details are copied in as real text rather than a bracketed placeholder.
                // With no current meeting the else branch runs and the element gets the bracketed
                // caption instead. ShowType is the caption as displayed, so that placeholder is in
                // the interface language active when the choice was made.
                if (_maintype == "会议信息" && Code.RootNodeSingle.GetInstance().CurMeet != null)
                {
                    //会议内容、会议名称、会议时间 需要从后台获取
                    if (_subtype == "会议名称")
                    {
                        // Only the three meeting handlers set the 会议信息 main type, each with one of
                        // the three subtypes tested here, so one branch always assigns the text.
                        // The name and memo are copied without brackets; only the time branch adds
                        // 【】.
                        textDynamic.text = Code.RootNodeSingle.GetInstance().CurMeet.TitleName;
                    }
                    else if (_subtype == "会议时间")
                    {
                        // The brackets are literal in the format string. The result is the start
                        // time as four-digit year, month and day, then 24-hour hours and minutes,
                        // wrapped in 【】.
                        textDynamic.text = Code.RootNodeSingle.GetInstance().CurMeet.MeetStartTime.ToString("【yyyy-MM-dd HH:mm】");
                    }
                    else if (_subtype == "会议内容")
                    {
                        textDynamic.text = Code.RootNodeSingle.GetInstance().CurMeet.MeetMemo;
                    }
                }
                else
                {
                    //根据推送过来的内容的不同显示不同的名称
                    textDynamic.text = "【" + ShowType + "】";
                }
            }
        }
        #endregion

        /// <summary>
        /// Close without a DialogResult makes a modal ShowDialog return Cancel, so a caller
        /// checking for OK writes nothing back.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // button1 is hidden by the designer, so this only runs if it is made visible.
            Close();
        }

        /**
            *  以下是对会议信息的响应
            * 
            * **/

        private void radioButton30_Click(object sender, EventArgs e)
        {
            // This handler and the next set all three fields unconditionally, because each is
            // wired only to its own button.
            this._maintype = "简介";
            this._subtype = "代表简介";
            ShowType = radioButton30.Text;

        }

        private void radioButton31_Click(object sender, EventArgs e)
        {
            this._maintype = "发言人";
            this._subtype = "正在发言人";
            ShowType = radioButton31.Text;
        }

        /// <summary>
        /// Wired to Click rather than CheckedChanged despite its name, like the next two handlers.
        /// </summary>
        private void radioButton32_CheckedChanged(object sender, EventArgs e)
        {
            // The three meeting handlers share the 会议信息 main type, which makes buttonOK_Click
            // fetch data from the current meeting instead of writing a placeholder.
            this._maintype = "会议信息";
            this._subtype = "会议名称";
            ShowType = radioButton32.Text;
        }

        private void radioButton33_CheckedChanged(object sender, EventArgs e)
        {
            this._maintype = "会议信息";
            this._subtype = "会议时间";
            ShowType = radioButton33.Text;
        }

        private void radioButton34_CheckedChanged(object sender, EventArgs e)
        {
            this._maintype = "会议信息";
            this._subtype = "会议内容";
            ShowType = radioButton34.Text;
        }

        /// <summary>
        /// This handler and the three after it are hooked to CheckedChanged, not Click.
        /// </summary>
        private void radioButton35_CheckedChanged(object sender, EventArgs e)
        {
            // Its main type 投票表决 differs from the 投票 written by the vote-count handler.
            this._maintype = "投票表决";
            this._subtype = "投票倒计时";
            ShowType = radioButton35.Text;
        }

        private void radioSignedText_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged is also raised when this button is unchecked, so these values can be
            // written while the user moves to another choice. That choice's own handler then sets
            // the fields again.
            this._maintype = "签到结果1";
            this._subtype = "签到结果显示1";
            ShowType = radioSignedText.Text;
        }

        private void radioVotedText_CheckedChanged(object sender, EventArgs e)
        {
            this._maintype = "投票结果1";
            this._subtype = "投票结果显示1";
            ShowType = radioVotedText.Text;
        }

        private void radioButton36_CheckedChanged(object sender, EventArgs e)
        {
            this._maintype = "应签人数";
            this._subtype = "应签到人数";
            ShowType = radioButton36.Text;
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// base.Dispose also disposes the form's child controls, so the radio buttons need no
        /// separate disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls with the Chinese designer captions that SetLang
        /// translates afterwards, and wires each button to its handler. The wiring decides which
        /// fields a button writes. Group buttons share one Click handler per main type, the meeting
        /// buttons use Click, and radioButton35, radioSignedText, radioVotedText and radioButton36
        /// use CheckedChanged. buttonOK's DialogResult of OK closes the form after its Click
        /// handler runs. button1 is created hidden and supplies the font the parameterless
        /// constructor copies.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton36 = new System.Windows.Forms.RadioButton();
            this.radioVotedText = new System.Windows.Forms.RadioButton();
            this.radioSignedText = new System.Windows.Forms.RadioButton();
            this.radioButton35 = new System.Windows.Forms.RadioButton();
            this.radioButton34 = new System.Windows.Forms.RadioButton();
            this.radioButton33 = new System.Windows.Forms.RadioButton();
            this.radioButton32 = new System.Windows.Forms.RadioButton();
            this.radioButton31 = new System.Windows.Forms.RadioButton();
            this.radioButton30 = new System.Windows.Forms.RadioButton();
            this.radioButton29 = new System.Windows.Forms.RadioButton();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.radioButton27 = new System.Windows.Forms.RadioButton();
            this.radioButton26 = new System.Windows.Forms.RadioButton();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.radioButton25 = new System.Windows.Forms.RadioButton();
            this.radioButton16 = new System.Windows.Forms.RadioButton();
            this.radioButton24 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton23 = new System.Windows.Forms.RadioButton();
            this.radioButton28 = new System.Windows.Forms.RadioButton();
            this.radioButton15 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton22 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton18 = new System.Windows.Forms.RadioButton();
            this.radioButton21 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.radioButton20 = new System.Windows.Forms.RadioButton();
            this.radioButton17 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton14 = new System.Windows.Forms.RadioButton();
            this.radioButton19 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton36);
            this.groupBox1.Controls.Add(this.radioVotedText);
            this.groupBox1.Controls.Add(this.radioSignedText);
            this.groupBox1.Controls.Add(this.radioButton35);
            this.groupBox1.Controls.Add(this.radioButton34);
            this.groupBox1.Controls.Add(this.radioButton33);
            this.groupBox1.Controls.Add(this.radioButton32);
            this.groupBox1.Controls.Add(this.radioButton31);
            this.groupBox1.Controls.Add(this.radioButton30);
            this.groupBox1.Controls.Add(this.radioButton29);
            this.groupBox1.Controls.Add(this.radioButton13);
            this.groupBox1.Controls.Add(this.radioButton27);
            this.groupBox1.Controls.Add(this.radioButton26);
            this.groupBox1.Controls.Add(this.radioButton12);
            this.groupBox1.Controls.Add(this.radioButton25);
            this.groupBox1.Controls.Add(this.radioButton16);
            this.groupBox1.Controls.Add(this.radioButton24);
            this.groupBox1.Controls.Add(this.radioButton8);
            this.groupBox1.Controls.Add(this.radioButton23);
            this.groupBox1.Controls.Add(this.radioButton28);
            this.groupBox1.Controls.Add(this.radioButton15);
            this.groupBox1.Controls.Add(this.radioButton7);
            this.groupBox1.Controls.Add(this.radioButton22);
            this.groupBox1.Controls.Add(this.radioButton10);
            this.groupBox1.Controls.Add(this.radioButton11);
            this.groupBox1.Controls.Add(this.radioButton18);
            this.groupBox1.Controls.Add(this.radioButton21);
            this.groupBox1.Controls.Add(this.radioButton9);
            this.groupBox1.Controls.Add(this.radioButton20);
            this.groupBox1.Controls.Add(this.radioButton17);
            this.groupBox1.Controls.Add(this.radioButton3);
            this.groupBox1.Controls.Add(this.radioButton5);
            this.groupBox1.Controls.Add(this.radioButton6);
            this.groupBox1.Controls.Add(this.radioButton14);
            this.groupBox1.Controls.Add(this.radioButton19);
            this.groupBox1.Controls.Add(this.radioButton4);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1091, 321);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "动态文本类型";
            // 
            // radioButton36
            // 
            this.radioButton36.Location = new System.Drawing.Point(446, 278);
            this.radioButton36.Name = "radioButton36";
            this.radioButton36.Size = new System.Drawing.Size(205, 19);
            this.radioButton36.TabIndex = 0;
            this.radioButton36.TabStop = true;
            this.radioButton36.Text = "应签到人数";
            this.radioButton36.UseVisualStyleBackColor = true;
            this.radioButton36.CheckedChanged += new System.EventHandler(this.radioButton36_CheckedChanged);
            // 
            // radioVotedText
            // 
            this.radioVotedText.AutoSize = true;
            this.radioVotedText.Location = new System.Drawing.Point(220, 278);
            this.radioVotedText.Name = "radioVotedText";
            this.radioVotedText.Size = new System.Drawing.Size(97, 19);
            this.radioVotedText.TabIndex = 20;
            this.radioVotedText.TabStop = true;
            this.radioVotedText.Text = "投票结果显示";
            this.radioVotedText.UseVisualStyleBackColor = true;
            this.radioVotedText.CheckedChanged += new System.EventHandler(this.radioVotedText_CheckedChanged);
            // 
            // radioSignedText
            // 
            this.radioSignedText.AutoSize = true;
            this.radioSignedText.Location = new System.Drawing.Point(6, 278);
            this.radioSignedText.Name = "radioSignedText";
            this.radioSignedText.Size = new System.Drawing.Size(97, 19);
            this.radioSignedText.TabIndex = 19;
            this.radioSignedText.TabStop = true;
            this.radioSignedText.Text = "签到结果显示";
            this.radioSignedText.UseVisualStyleBackColor = true;
            this.radioSignedText.CheckedChanged += new System.EventHandler(this.radioSignedText_CheckedChanged);
            // 
            // radioButton35
            // 
            this.radioButton35.AutoSize = true;
            this.radioButton35.Location = new System.Drawing.Point(886, 242);
            this.radioButton35.Name = "radioButton35";
            this.radioButton35.Size = new System.Drawing.Size(85, 19);
            this.radioButton35.TabIndex = 18;
            this.radioButton35.TabStop = true;
            this.radioButton35.Text = "投票倒计时";
            this.radioButton35.UseVisualStyleBackColor = true;
            this.radioButton35.CheckedChanged += new System.EventHandler(this.radioButton35_CheckedChanged);
            // 
            // radioButton34
            // 
            this.radioButton34.AutoSize = true;
            this.radioButton34.Location = new System.Drawing.Point(662, 242);
            this.radioButton34.Name = "radioButton34";
            this.radioButton34.Size = new System.Drawing.Size(73, 19);
            this.radioButton34.TabIndex = 17;
            this.radioButton34.TabStop = true;
            this.radioButton34.Text = "会议内容";
            this.radioButton34.UseVisualStyleBackColor = true;
            this.radioButton34.Click += new System.EventHandler(this.radioButton34_CheckedChanged);
            // 
            // radioButton33
            // 
            this.radioButton33.AutoSize = true;
            this.radioButton33.Location = new System.Drawing.Point(446, 242);
            this.radioButton33.Name = "radioButton33";
            this.radioButton33.Size = new System.Drawing.Size(73, 19);
            this.radioButton33.TabIndex = 16;
            this.radioButton33.TabStop = true;
            this.radioButton33.Text = "会议时间";
            this.radioButton33.UseVisualStyleBackColor = true;
            this.radioButton33.Click += new System.EventHandler(this.radioButton33_CheckedChanged);
            // 
            // radioButton32
            // 
            this.radioButton32.AutoSize = true;
            this.radioButton32.Location = new System.Drawing.Point(220, 244);
            this.radioButton32.Name = "radioButton32";
            this.radioButton32.Size = new System.Drawing.Size(73, 19);
            this.radioButton32.TabIndex = 15;
            this.radioButton32.TabStop = true;
            this.radioButton32.Text = "会议名称";
            this.radioButton32.UseVisualStyleBackColor = true;
            this.radioButton32.Click += new System.EventHandler(this.radioButton32_CheckedChanged);
            // 
            // radioButton31
            // 
            this.radioButton31.AutoSize = true;
            this.radioButton31.Location = new System.Drawing.Point(6, 244);
            this.radioButton31.Name = "radioButton31";
            this.radioButton31.Size = new System.Drawing.Size(85, 19);
            this.radioButton31.TabIndex = 14;
            this.radioButton31.TabStop = true;
            this.radioButton31.Text = "正在发言人";
            this.radioButton31.UseVisualStyleBackColor = true;
            this.radioButton31.Click += new System.EventHandler(this.radioButton31_Click);
            // 
            // radioButton30
            // 
            this.radioButton30.AutoSize = true;
            this.radioButton30.Location = new System.Drawing.Point(886, 209);
            this.radioButton30.Name = "radioButton30";
            this.radioButton30.Size = new System.Drawing.Size(73, 19);
            this.radioButton30.TabIndex = 14;
            this.radioButton30.TabStop = true;
            this.radioButton30.Text = "代表简介";
            this.radioButton30.UseVisualStyleBackColor = true;
            this.radioButton30.Click += new System.EventHandler(this.radioButton30_Click);
            // 
            // radioButton29
            // 
            this.radioButton29.AutoSize = true;
            this.radioButton29.Location = new System.Drawing.Point(886, 104);
            this.radioButton29.Name = "radioButton29";
            this.radioButton29.Size = new System.Drawing.Size(85, 19);
            this.radioButton29.TabIndex = 8;
            this.radioButton29.TabStop = true;
            this.radioButton29.Text = "第五人选数";
            this.radioButton29.UseVisualStyleBackColor = true;
            this.radioButton29.Click += new System.EventHandler(this.radioButton29_Click);
            // 
            // radioButton13
            // 
            this.radioButton13.AutoSize = true;
            this.radioButton13.Location = new System.Drawing.Point(446, 104);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.Size = new System.Drawing.Size(85, 19);
            this.radioButton13.TabIndex = 8;
            this.radioButton13.TabStop = true;
            this.radioButton13.Text = "第三人选数";
            this.radioButton13.UseVisualStyleBackColor = true;
            this.radioButton13.Click += new System.EventHandler(this.radioButton29_Click);
            // 
            // radioButton27
            // 
            this.radioButton27.AutoSize = true;
            this.radioButton27.Location = new System.Drawing.Point(662, 104);
            this.radioButton27.Name = "radioButton27";
            this.radioButton27.Size = new System.Drawing.Size(85, 19);
            this.radioButton27.TabIndex = 7;
            this.radioButton27.TabStop = true;
            this.radioButton27.Text = "第四人选数";
            this.radioButton27.UseVisualStyleBackColor = true;
            this.radioButton27.Click += new System.EventHandler(this.radioButton29_Click);
            // 
            // radioButton26
            // 
            this.radioButton26.AutoSize = true;
            this.radioButton26.Location = new System.Drawing.Point(886, 174);
            this.radioButton26.Name = "radioButton26";
            this.radioButton26.Size = new System.Drawing.Size(61, 19);
            this.radioButton26.TabIndex = 13;
            this.radioButton26.TabStop = true;
            this.radioButton26.Text = "第五级";
            this.radioButton26.UseVisualStyleBackColor = true;
            this.radioButton26.Click += new System.EventHandler(this.radioButton26_Click);
            // 
            // radioButton12
            // 
            this.radioButton12.AutoSize = true;
            this.radioButton12.Location = new System.Drawing.Point(220, 106);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(85, 19);
            this.radioButton12.TabIndex = 7;
            this.radioButton12.TabStop = true;
            this.radioButton12.Text = "第二人选数";
            this.radioButton12.UseVisualStyleBackColor = true;
            this.radioButton12.Click += new System.EventHandler(this.radioButton29_Click);
            // 
            // radioButton25
            // 
            this.radioButton25.AutoSize = true;
            this.radioButton25.Location = new System.Drawing.Point(220, 71);
            this.radioButton25.Name = "radioButton25";
            this.radioButton25.Size = new System.Drawing.Size(97, 19);
            this.radioButton25.TabIndex = 5;
            this.radioButton25.TabStop = true;
            this.radioButton25.Text = "未表决百分比";
            this.radioButton25.UseVisualStyleBackColor = true;
            this.radioButton25.Click += new System.EventHandler(this.radioButton25_Click);
            // 
            // radioButton16
            // 
            this.radioButton16.AutoSize = true;
            this.radioButton16.Location = new System.Drawing.Point(446, 174);
            this.radioButton16.Name = "radioButton16";
            this.radioButton16.Size = new System.Drawing.Size(61, 19);
            this.radioButton16.TabIndex = 13;
            this.radioButton16.TabStop = true;
            this.radioButton16.Text = "第三级";
            this.radioButton16.UseVisualStyleBackColor = true;
            this.radioButton16.Click += new System.EventHandler(this.radioButton26_Click);
            // 
            // radioButton24
            // 
            this.radioButton24.AutoSize = true;
            this.radioButton24.Location = new System.Drawing.Point(662, 174);
            this.radioButton24.Name = "radioButton24";
            this.radioButton24.Size = new System.Drawing.Size(61, 19);
            this.radioButton24.TabIndex = 12;
            this.radioButton24.TabStop = true;
            this.radioButton24.Text = "第四级";
            this.radioButton24.UseVisualStyleBackColor = true;
            this.radioButton24.Click += new System.EventHandler(this.radioButton26_Click);
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(886, 69);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(85, 19);
            this.radioButton8.TabIndex = 5;
            this.radioButton8.TabStop = true;
            this.radioButton8.Text = "弃权百分比";
            this.radioButton8.UseVisualStyleBackColor = true;
            this.radioButton8.Click += new System.EventHandler(this.radioButton8_Click);
            // 
            // radioButton23
            // 
            this.radioButton23.AutoSize = true;
            this.radioButton23.Location = new System.Drawing.Point(6, 71);
            this.radioButton23.Name = "radioButton23";
            this.radioButton23.Size = new System.Drawing.Size(97, 19);
            this.radioButton23.TabIndex = 4;
            this.radioButton23.TabStop = true;
            this.radioButton23.Text = "已表决百分比";
            this.radioButton23.UseVisualStyleBackColor = true;
            this.radioButton23.Click += new System.EventHandler(this.radioButton25_Click);
            // 
            // radioButton28
            // 
            this.radioButton28.AutoSize = true;
            this.radioButton28.Location = new System.Drawing.Point(662, 209);
            this.radioButton28.Name = "radioButton28";
            this.radioButton28.Size = new System.Drawing.Size(97, 19);
            this.radioButton28.TabIndex = 12;
            this.radioButton28.TabStop = true;
            this.radioButton28.Text = "未签到百分比";
            this.radioButton28.UseVisualStyleBackColor = true;
            this.radioButton28.Click += new System.EventHandler(this.radioButton28_Click);
            // 
            // radioButton15
            // 
            this.radioButton15.AutoSize = true;
            this.radioButton15.Location = new System.Drawing.Point(220, 176);
            this.radioButton15.Name = "radioButton15";
            this.radioButton15.Size = new System.Drawing.Size(61, 19);
            this.radioButton15.TabIndex = 12;
            this.radioButton15.TabStop = true;
            this.radioButton15.Text = "第二级";
            this.radioButton15.UseVisualStyleBackColor = true;
            this.radioButton15.Click += new System.EventHandler(this.radioButton26_Click);
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(662, 69);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(85, 19);
            this.radioButton7.TabIndex = 4;
            this.radioButton7.TabStop = true;
            this.radioButton7.Text = "反对百分比";
            this.radioButton7.UseVisualStyleBackColor = true;
            this.radioButton7.Click += new System.EventHandler(this.radioButton8_Click);
            // 
            // radioButton22
            // 
            this.radioButton22.AutoSize = true;
            this.radioButton22.Location = new System.Drawing.Point(886, 139);
            this.radioButton22.Name = "radioButton22";
            this.radioButton22.Size = new System.Drawing.Size(109, 19);
            this.radioButton22.TabIndex = 11;
            this.radioButton22.TabStop = true;
            this.radioButton22.Text = "第五人选百分比";
            this.radioButton22.UseVisualStyleBackColor = true;
            this.radioButton22.Click += new System.EventHandler(this.radioButton29_Click);
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.Location = new System.Drawing.Point(446, 139);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(109, 19);
            this.radioButton10.TabIndex = 11;
            this.radioButton10.TabStop = true;
            this.radioButton10.Text = "第三人选百分比";
            this.radioButton10.UseVisualStyleBackColor = true;
            this.radioButton10.Click += new System.EventHandler(this.radioButton29_Click);
            // 
            // radioButton11
            // 
            this.radioButton11.AutoSize = true;
            this.radioButton11.Location = new System.Drawing.Point(6, 106);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(85, 19);
            this.radioButton11.TabIndex = 6;
            this.radioButton11.TabStop = true;
            this.radioButton11.Text = "第一人选数";
            this.radioButton11.UseVisualStyleBackColor = true;
            this.radioButton11.Click += new System.EventHandler(this.radioButton29_Click);
            // 
            // radioButton18
            // 
            this.radioButton18.AutoSize = true;
            this.radioButton18.Location = new System.Drawing.Point(446, 209);
            this.radioButton18.Name = "radioButton18";
            this.radioButton18.Size = new System.Drawing.Size(97, 19);
            this.radioButton18.TabIndex = 6;
            this.radioButton18.TabStop = true;
            this.radioButton18.Text = "已签到百分比";
            this.radioButton18.UseVisualStyleBackColor = true;
            this.radioButton18.Click += new System.EventHandler(this.radioButton28_Click);
            // 
            // radioButton21
            // 
            this.radioButton21.AutoSize = true;
            this.radioButton21.Location = new System.Drawing.Point(220, 36);
            this.radioButton21.Name = "radioButton21";
            this.radioButton21.Size = new System.Drawing.Size(73, 19);
            this.radioButton21.TabIndex = 2;
            this.radioButton21.TabStop = true;
            this.radioButton21.Text = "未表决数";
            this.radioButton21.UseVisualStyleBackColor = true;
            this.radioButton21.Click += new System.EventHandler(this.radioButton25_Click);
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Location = new System.Drawing.Point(6, 176);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(61, 19);
            this.radioButton9.TabIndex = 6;
            this.radioButton9.TabStop = true;
            this.radioButton9.Text = "第一级";
            this.radioButton9.UseVisualStyleBackColor = true;
            this.radioButton9.Click += new System.EventHandler(this.radioButton26_Click);
            // 
            // radioButton20
            // 
            this.radioButton20.AutoSize = true;
            this.radioButton20.Location = new System.Drawing.Point(662, 139);
            this.radioButton20.Name = "radioButton20";
            this.radioButton20.Size = new System.Drawing.Size(109, 19);
            this.radioButton20.TabIndex = 10;
            this.radioButton20.TabStop = true;
            this.radioButton20.Text = "第四人选百分比";
            this.radioButton20.UseVisualStyleBackColor = true;
            this.radioButton20.Click += new System.EventHandler(this.radioButton29_Click);
            // 
            // radioButton17
            // 
            this.radioButton17.AutoSize = true;
            this.radioButton17.Location = new System.Drawing.Point(220, 211);
            this.radioButton17.Name = "radioButton17";
            this.radioButton17.Size = new System.Drawing.Size(73, 19);
            this.radioButton17.TabIndex = 10;
            this.radioButton17.TabStop = true;
            this.radioButton17.Text = "未签到数";
            this.radioButton17.UseVisualStyleBackColor = true;
            this.radioButton17.Click += new System.EventHandler(this.radioButton28_Click);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(886, 34);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(73, 19);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "弃权票数";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Click += new System.EventHandler(this.radioButton8_Click);
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(220, 141);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(109, 19);
            this.radioButton5.TabIndex = 10;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "第二人选百分比";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.Click += new System.EventHandler(this.radioButton29_Click);
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(446, 69);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(85, 19);
            this.radioButton6.TabIndex = 3;
            this.radioButton6.TabStop = true;
            this.radioButton6.Text = "赞成百分比";
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.Click += new System.EventHandler(this.radioButton8_Click);
            // 
            // radioButton14
            // 
            this.radioButton14.AutoSize = true;
            this.radioButton14.Location = new System.Drawing.Point(6, 211);
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.Size = new System.Drawing.Size(73, 19);
            this.radioButton14.TabIndex = 9;
            this.radioButton14.TabStop = true;
            this.radioButton14.Text = "已签到数";
            this.radioButton14.UseVisualStyleBackColor = true;
            this.radioButton14.Click += new System.EventHandler(this.radioButton28_Click);
            // 
            // radioButton19
            // 
            this.radioButton19.AutoSize = true;
            this.radioButton19.Location = new System.Drawing.Point(6, 36);
            this.radioButton19.Name = "radioButton19";
            this.radioButton19.Size = new System.Drawing.Size(73, 19);
            this.radioButton19.TabIndex = 1;
            this.radioButton19.TabStop = true;
            this.radioButton19.Text = "已表决数";
            this.radioButton19.UseVisualStyleBackColor = true;
            this.radioButton19.Click += new System.EventHandler(this.radioButton25_Click);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(6, 141);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(109, 19);
            this.radioButton4.TabIndex = 9;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "第一人选百分比";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Click += new System.EventHandler(this.radioButton29_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(662, 34);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(73, 19);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "反对票数";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new System.EventHandler(this.radioButton8_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(446, 34);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(73, 19);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "赞成票数";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new System.EventHandler(this.radioButton8_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Arial", 9F);
            this.button1.Location = new System.Drawing.Point(576, 339);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "默认字体";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(360, 339);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // NewTextDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1115, 371);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewTextDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "动态文本元素类型集合";
            this.Load += new System.EventHandler(this.NewTextDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
