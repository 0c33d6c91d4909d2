/*
 * Edits a title as rich text with a font for each character, lays it out in a red preview box made
 * of 48 px modules, and uploads the rendered bitmap over UDP. Keyboard and mouse handlers on the
 * rich text box keep dic_drawStringList in step with the text through AddDicChar and
 * DeleteDicChar. Each paint measures that dictionary with GetTextSize, draws every character and
 * rebuilds drawStringList with offsets measured from the box corner. The upload button validates
 * the input, then a background worker redraws drawStringList onto a bitmap and sends one frame per
 * module, waiting for a reply after each. OK copies the box size, font, text, module count,
 * address and alignment onto the selected titles, and Cancel gives the edited title back the list
 * snapshot taken in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;
using NetCommunicate;
using System.Linq;
using Code;
using System.ComponentModel;
namespace DrawTools
{
	/// <summary>
	/// Class to edit the displayed Title.
	/// </summary>
	internal class TitleDialog : System.Windows.Forms.Form
	{
        #region 构造函数
        /// <summary>
        /// Holds the bitmap that the upload worker built most recently. Each upload replaces it.
        /// </summary>
        public Bitmap bm = null;
        /// <summary>
        /// Keyed by character index in txtRichTextBox, one entry per character including spaces and
        /// "\n". The keys must stay 0..n-1 in text order, because Paint, GetTextSize and the Return
        /// handler all assume it.
        /// </summary>
        public Dictionary<int, DrawStringParam> dic_drawStringList = new Dictionary<int, DrawStringParam>();
        /// <summary>
        /// Paint rebuilds this list whenever there is text, one entry per character, with Width and
        /// Height holding the character's offset from the box's top-left corner. The upload worker
        /// draws from it. When an existing title is edited, Load points this field at the title's
        /// own list.
        /// </summary>
        public List<DrawStringParam> drawStringList = new  List<DrawStringParam>();
        /// <summary>
        /// Holds new entry objects copied from the edited title in the constructor. btnCancel_Click
        /// hands the list back to that title.
        /// </summary>
        private List<DrawStringParam> drawStringList_copy = new List<DrawStringParam>();
        /// <summary>
        /// The title being edited, or null when the parameterless constructor was used. Load, OK
        /// and Cancel touch the drawing document only when it is set.
        /// </summary>
        private DrawTitle textObject = null;
        /// <summary>
        /// Used for a new title: with no object, Load keeps its defaults and OK and Cancel change
        /// nothing in the document.
        /// </summary>
        public TitleDialog()
		{
			InitializeComponent();
            Code.LanguageHelper.SetLang( Code.LanguageHelper.LANG,this,this.GetType(),false);
        }
		/// <summary>
		/// Used to edit an existing title. It stores the title and snapshots its character list.
		/// The title's other fields are copied into the controls later, in TextDialog_Load.
		/// </summary>
		public TitleDialog(DrawTitle o)
		{
			InitializeComponent();
            Code.LanguageHelper.SetLang(Code.LanguageHelper.LANG, this, this.GetType(), false);
            textObject = o;
            for (int i = 0; i < o.drawStringList.Count; i++)
            {
                // These are new entry objects, so font changes made through dic_drawStringList
                // later do not reach the snapshot used by Cancel.
                DrawStringParam dt = new DrawStringParam(o.drawStringList[i].text, o.drawStringList[i].font, o.drawStringList[i].Width, o.drawStringList[i].Height);
                drawStringList_copy.Add(dt);
               
            }
        }
        #endregion
        #region 属性定义
        /// <summary>
        /// These properties only wrap the backing fields below. The dialog's own code reads and
        /// writes the fields directly.
        /// </summary>
        public string TheText
        {
            get { return _text; }
            set { _text = value; }
        }
		public Font TheFont
		{
			get { return _font; }
			set { _font = value; }
		}
		public SizeF BoxSize
		{
			get { return boxSize; }
			set { boxSize = value; }
		}
		public PointF BoxLocation
		{
			get { return boxLocation; }
			set { boxLocation = value; }
		}
        /// <summary>
        /// Paint overwrites boxNum from textBoxNum on every paint, so a value set through this
        /// property lasts only until the next repaint.
        /// </summary>
        public int BoxNum
        {
            get { return boxNum; }
            set { boxNum = value; }
        }
		/// <summary>
		/// Exposes nStyle, the FontStyle bits as an int (Bold 1, Italic 2).
		/// </summary>
		public int FontSyle
		{
			get { return nStyle; }
			set { nStyle = value; }
		}
        public bool ShowVertical
        {
            get { return isVertical; }
            set { isVertical = value; }
        }
        #endregion
        #region 变量定义
        /// <summary>
        /// Holds the text as of the last CheckInput, or the loaded title's text. btnOK_Click puts
        /// it back into the box when validation fails and copies it to the titles otherwise.
        /// </summary>
        private string _text;
		/// <summary>
		/// The current typing font. UpdataCurFont rebuilds it from the combo boxes and nStyle, and
		/// AddDicChar gives it to every newly typed character.
		/// </summary>
		private Font _font;
        private string fontName;
        private float fonSize;
		/// <summary>
		/// FontStyle bits as an int. The bold and italic buttons rebuild it from nblod and nItalic,
		/// while Load and a caret click read it back from a font.
		/// </summary>
		private int nStyle = 0;
        /// <summary>
        /// Bold bit, 1 or 0, set by btnBlod_Click.
        /// </summary>
        private int nblod = 0;
        /// <summary>
        /// Italic bit, 2 or 0, set by btnItalic_Click.
        /// </summary>
        private int nItalic = 0;
        private int nUnderLine = 0;
        /// <summary>
        /// Number of 48 px modules. 5 is also the value Paint falls back to when the text box holds
        /// a non-numeric or non-positive count.
        /// </summary>
        private int boxNum=5;
        /// <summary>
        /// Set on each paint to the preview box size. The upload bitmap is created at this size,
        /// and OK copies it to the titles as GetSize.
        /// </summary>
        private SizeF boxSize;
        /// <summary>
        /// Set on each paint to the preview box corner, in form coordinates.
        /// </summary>
        private PointF boxLocation;
        private bool isVertical=false;
        /// <summary>
        /// The measured text block from the last non-empty paint, copied to the titles by OK.
        /// </summary>
        public SizeF drawStringSize= new SizeF();
        /// <summary>
        /// Set by GetTextSize. 0 means a single line.
        /// </summary>
        private int secondrowhight = 0;
        #endregion
        #region 绘图
        /// <summary>
        /// Measures the text with Paint's spacing rules. The width is that of the wider row, and
        /// the height is the sum of both rows plus a gap. It walks dic_drawStringList in
        /// enumeration order, adds each character's advance to the running row width, and keeps the
        /// tallest trimmed glyph height in the row.
        /// </summary>
        private SizeF GetTextSize(Graphics g)
        {
           
            SizeF sizef = new SizeF();
            int max_width =  0;
            int max_height = 0;
            int tem_width =  0;
            int tem_height = 0;
            bool First_row = true;

            foreach (KeyValuePair<int, DrawStringParam> kvp in dic_drawStringList)
            {
                // Only one "\n" is expected: it closes the first row's width and height. A text
                // ending in "\n" leaves the second row height at 0, so Paint then takes the
                // single-line branch.
                if (kvp.Value.text == "\n")
                {
                    First_row = false;
                    max_width = tem_width;
                    tem_width = 0;
                    max_height = tem_height;
                    tem_height = 0;

                }
                else
                {
                    if (kvp.Value.text == " ")
                    {
                        // The same spacing rules are repeated in Paint and must stay identical
                        // there, or alignment drifts. For an 18 pt font, 18*90/72/6 = 3.75: a
                        // space advances (int)(3.75*3.5) = 13 px, a glyph's measured width is
                        // trimmed by 7, and its height by 8.
                        tem_width += (int)(kvp.Value.font.Size * 90 / 72 / 6 * 3.5);
                    }
                    else
                    {
                        tem_width += g.MeasureString(kvp.Value.text, kvp.Value.font).ToSize().Width - (int)(kvp.Value.font.Size * 90 / 72 / 6 * 2);
                    }
                    tem_height = Math.Max(g.MeasureString(kvp.Value.text, kvp.Value.font).ToSize().Height - (int)(kvp.Value.font.Size * 90 / 72 / 6 * 2.3), tem_height);
                }

            }
            // No "\n" was seen, so the running totals are the only row.
            if (First_row)
            {
                max_width = tem_width;
                max_height = tem_height;
                secondrowhight = 0;
            }
            else
            {
               
                // For example, rows 120 and 90 wide and 25 and 20 high give width 120, height 25 +
                // 20 + 3 = 48, and secondrowhight 20.
                max_width = Math.Max(tem_width, max_width);
               
                // Rows are stacked with a 3 px gap. secondrowhight is set here as a side effect
                // that Paint reads right after this call.
                max_height = max_height + tem_height + 3;
                secondrowhight = tem_height;
            }

            sizef.Width = max_width;
            sizef.Height = max_height;
            return sizef;

        }

        /// <summary>
        /// Runs on each paint of the form. It reads the module count, fills the red box below the
        /// font group, and, when there is text, draws each character in white and records its
        /// offset. Drawing goes through a Graphics from CreateGraphics, not e.Graphics, and the box
        /// position comes from groupBox1, so moving that group moves the preview.
        /// </summary>
        private void TextDialog_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (Code.ObjectType.IsInt(textBoxNum.Text))
            {
                this.boxNum = int.Parse(textBoxNum.Text);
            }
            else
            {
                this.boxNum = 5;
                // Writing the text raises textBoxNum_TextChanged, which calls Refresh once more.
                textBoxNum.Text = "5";
            }
            // Zero or negative counts fall back to 5 without the text box being rewritten. For "0"
            // the box still reads 0 while the preview shows five modules.
            if (boxNum <= 0) this.boxNum = 5;

            // The preview sits 30 px below the bottom edge of groupBox1, in form coordinates.
            int x = groupBox1.Location.X;
            int y = groupBox1.Location.Y + groupBox1.Height + 30;
            RectangleF RF = new RectangleF();
            // Each module is 48 px wide and the box is 48 px high, so 5 modules give a 240×48
            // preview. The upload slices the bitmap in the same 48 px steps.
            RF.X = x; RF.Y = y; RF.Width = (48) * (float)(boxNum); RF.Height = 48;
            // Stored so that the upload worker and OK use exactly the box the preview shows.
            this.boxSize = RF.Size;
            this.boxLocation = RF.Location;

            SolidBrush br = new SolidBrush(Color.White);
            SolidBrush br1 = new SolidBrush(Color.Red);
            Graphics g = this.CreateGraphics();
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // The box is filled before the empty check, so an empty text still shows the red box.
            g.FillRectangle(br1, RF);

            // An empty text returns before drawStringList is rebuilt, so it keeps its previous
            // entries.
            if (dic_drawStringList.Count == 0)
            {
                return;
            }
           
            // This must run before the branch below, because it sets secondrowhight.
            SizeF SF = GetTextSize(g);
            this.drawStringSize = SF;
           
            float x1 = 0;
            float y1 = 0;
            // Offsets are recomputed from scratch on every paint, so the list always matches the
            // dictionary order of this paint.
            drawStringList.Clear();
            DrawStringParam dt = null;
                
                // A second row height of 0 selects the one-row layout. A "\n" followed by
                // characters selects the two-row layout.
                if (secondrowhight == 0)
                {
                    // x is computed once from the block width. Each character then advances x1 by
                    // the same rule GetTextSize used, so the row ends at about x + SF.Width.
                    x1 = GetPositionX(RF, SF, this.composition);
                    int center = 0;
                    foreach (KeyValuePair<int, DrawStringParam> kvp in dic_drawStringList)
                    {
                         // center is the character's trimmed height, with the same trim
                         // GetTextSize uses for the row height.
                         center = g.MeasureString(kvp.Value.text, kvp.Value.font).ToSize().Height - (int)(kvp.Value.font.Size * 90 / 72 / 6 * 2.3);
                        // Each character's trimmed bottom lands on the bottom of the vertically
                        // centred text block, and the row is then lifted by a tenth of the block
                        // height. For example, box 48 high, block 30, center 22: y1 = RF.Y + 9 +
                        // 30 - 22 - 3 = RF.Y + 14.
                        y1 = (RF.Y + (RF.Height - SF.Height) / 2) + SF.Height - center;
                        y1 -= ((SF.Height) * 1 / 10);
                        g.DrawString(kvp.Value.text, kvp.Value.font, br, x1, y1);
                        // The third and fourth arguments carry the character's x/y offset inside
                        // the box, not a size.
                        dt = new DrawStringParam(kvp.Value.text, kvp.Value.font, x1 - RF.X, y1 - RF.Y);
                        drawStringList.Add(dt);

                        if (kvp.Value.text == " ")
                        {
                            x1 += (int)(kvp.Value.font.Size * 90 / 72 / 6 * 3.5);
                        }
                        else
                        {
                            x1 += g.MeasureString(kvp.Value.text, kvp.Value.font).ToSize().Width - (int)(kvp.Value.font.Size * 90 / 72 / 6 * 2);
                        }
                    }
                }
                else
                {
                    // Both rows start at an x derived from the block width SF.Width, which is the
                    // wider row. With centre alignment in a 240 px box and rows 120 and 90 wide,
                    // both start at RF.X + 60, and the shorter row ends 30 px before the longer.
                    x1 = GetPositionX(RF, SF, this.composition);
                   
                    int center = 0;
                    bool First_row = true;
                    foreach (KeyValuePair<int, DrawStringParam> kvp in dic_drawStringList)
                    {

                        if (kvp.Value.text == "\n")
                        {
                            First_row = false;
                            // The second row restarts at the first row's x, so both rows share a
                            // left edge whatever the alignment.
                            x1 = GetPositionX(RF, SF, this.composition);
                        }
                        // For example, with block height 48 and secondrowhight 20, a first-row
                        // character's trimmed bottom sits 28 px below the block top before the 4.8
                        // px lift.
                        if (First_row)
                        {
                            center = g.MeasureString(kvp.Value.text, kvp.Value.font).ToSize().Height - (int)(kvp.Value.font.Size * 90 / 72 / 6 * 2.3);
                            // The first row's bottom sits secondrowhight above the block bottom,
                            // on top of the second row.
                            y1 = (RF.Y + (RF.Height - SF.Height) / 2) + (SF.Height - secondrowhight) - center;
                            y1 -= ((SF.Height) * 1 / 10);
                            g.DrawString(kvp.Value.text, kvp.Value.font, br, x1, y1);
                            dt = new DrawStringParam(kvp.Value.text, kvp.Value.font, x1 - RF.X, y1 - RF.Y);
                            drawStringList.Add(dt);

                            if (kvp.Value.text == " ")
                            {
                                x1 += (int)(kvp.Value.font.Size * 90 / 72 / 6 * 3.5);
                            }
                            else
                            {
                                x1 += g.MeasureString(kvp.Value.text, kvp.Value.font).ToSize().Width - (int)(kvp.Value.font.Size * 90 / 72 / 6 * 2);
                            }
                        }
                        else
                        {
                            center = g.MeasureString(kvp.Value.text, kvp.Value.font).ToSize().Height - (int)(kvp.Value.font.Size * 90.0 / 72.0 / 6.0 * 2.3);
                            // Second-row characters, including the "\n" entry itself, get no
                            // tenth-of-block lift. They are stored too, so drawStringList keeps
                            // one entry per character.
                            y1 = (RF.Y + (RF.Height - SF.Height) / 2) + SF.Height - center;
                            g.DrawString(kvp.Value.text, kvp.Value.font, br, x1, y1);
                            dt = new DrawStringParam(kvp.Value.text, kvp.Value.font, x1 - RF.X, y1 - RF.Y);
                            drawStringList.Add(dt);

                            if (kvp.Value.text == " ")
                            {
                                x1 += (int)(kvp.Value.font.Size * 90 / 72 / 6 * 3.5);
                            }
                            else
                            {
                                x1 += g.MeasureString(kvp.Value.text, kvp.Value.font).ToSize().Width - (int)(kvp.Value.font.Size * 90 / 72 / 6 * 2);
                            }
                        }

                    }


                }
        
            g.Dispose();
            br.Dispose();
            br1.Dispose();   
        }
        #endregion
        #region 事件处理
        #region MyRegion
        /// <summary>
        /// Fills the font name and size lists and applies the defaults (Arial, 18). When exactly
        /// one title is selected, it then loads that title's characters, fonts, alignment, module
        /// count and address.
        /// </summary>
        private void TextDialog_Load(object sender, System.EventArgs e)
        {
            txtRichTextBox.AcceptsTab = true;
            txtRichTextBox.HideSelection = false;

            this.button2.BackColor = System.Drawing.SystemColors.ActiveCaption;

            _font = txtRichTextBox.Font;
            _text = "";
            System.Drawing.Text.InstalledFontCollection Ins = new System.Drawing.Text.InstalledFontCollection();
            foreach (System.Drawing.FontFamily family in Ins.Families)
            {
                comBoxFontName.Items.Add(family.Name);
            }
            this.comBoxFontName.Text = "Arial";
            // i is decremented twice per pass, so the list holds the even sizes from 72 (0x48)
            // down to 8.
            for (int i = 0x48; i > 6; i--)
            {
                this.comBoxFontSize.Items.Add(i);
                i--;
            }
            // Once both combos hold text, UpdataCurFont builds _font from them. While either is
            // empty, it takes the box's selection font.
            comBoxFontSize.Text = "18";

                // An existing title is only loaded into the editor when exactly one item is
                // selected.
                if (this.textObject != null && textObject.ParentControl.drawAreaDoc.GraphicsList.SelectionCount == 1)
                {
                    // This is the same list instance the drawing object holds, so the Clear and
                    // rebuild in each paint change the object's list in place. btnCancel_Click
                    // puts back the snapshot taken in the constructor.
                    drawStringList = textObject.drawStringList;
                    // Recolours the alignment buttons to the stored composition.
                    composition = textObject.composition;
                    SetCompositionView(composition);
                    // Keys 0..n-1 follow the list order, which keeps the dictionary's key rule.
                    dic_drawStringList.Clear();
                    for (int i = 0; i < drawStringList.Count; i++)
                    {
                        this.dic_drawStringList.Add(i, drawStringList[i]);

                    }
                    drawStringSize = textObject.drawStringSize;
                    this.txtRichTextBox.Text = textObject.text;
                    // Setting old_richtext to the loaded text makes later TextChanged events
                    // compute their length difference against it.
                    old_richtext = textObject.text;
                    _text = textObject.text;
                    bool is_same_fontsize = true;
                    int framesize;
                    // Applies each stored font to its character. Sizes count as uniform only if
                    // every neighbouring pair matches. The break on the last index keeps i + 1 in
                    // range.
                    for (int i = 0; i < drawStringList.Count; i++)
                    {
                        txtRichTextBox.Select(i, 1);
                        _font = txtRichTextBox.SelectionFont = drawStringList[i].font;
                        if (i == drawStringList.Count - 1) break;
                        if (drawStringList[i].font.Size != drawStringList[i + 1].font.Size) is_same_fontsize = false;

                    }
                    if (is_same_fontsize)
                    {
                        txtRichTextBox.SelectAll();
                        framesize = (int)drawStringList[0].font.Size;
                        comBoxFontName.Text = drawStringList[0].font.Name;
                        nStyle = (int)drawStringList[0].font.Style;

                    }
                    else
                    {
                        // With mixed sizes, the toolbar shows the last character's font.
                        txtRichTextBox.Select((txtRichTextBox.TextLength - 1), 1);
                        framesize = (int)txtRichTextBox.SelectionFont.Size;
                        comBoxFontName.Text = txtRichTextBox.SelectionFont.Name;
                        nStyle = (int)txtRichTextBox.SelectionFont.Style;
                    }
                    // Sizes are cut to an int for the size list, so a stored 10.5 shows as "10".
                    comBoxFontSize.Text = framesize.ToString();
                    // Setting this text raises textBoxNum_TextChanged, which repaints when the
                    // value is numeric.
                    textBoxNum.Text = this.textObject.boxNum.ToString();
                    ipTextBox.Text = this.textObject.ip;
                    // Leaves the caret after the last character with nothing selected.
                    txtRichTextBox.Select(txtRichTextBox.TextLength, 0);
                }

            // Cleared so the first TextChanged after loading is not treated as replacing a
            // selection.
            SelectionLength = 0;
        }

        /// <summary>
        /// Applies the name and size combos and nStyle. With no selection, only the typing font
        /// changes. With a selection, the stored font of each selected character changes too, and
        /// the form repaints. Size changes and the bold and italic buttons also come through here.
        /// </summary>
        private void comBoxFontName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // This clears the field that records a keyboard selection, not the box's property,
                // so the next text edit is not treated as replacing a range.
                SelectionLength = 0;
                int Length = txtRichTextBox.SelectionLength;
                // With no selection, only the typing font changes and the stored characters keep
                // their fonts.
                if (Length == 0)
                {

                    UpdataCurFont();
                    txtRichTextBox.SelectionFont = _font;

                    return;
                }

                // Only the selection path checks for empty combos here. The no-selection path
                // relies on UpdataCurFont's own fallback.
                if (string.IsNullOrEmpty(this.comBoxFontSize.Text.Trim()) || string.IsNullOrEmpty(this.comBoxFontName.Text.Trim()))
                {
                    return;
                }
                UpdataCurFont();
                txtRichTextBox.SelectionFont = _font;

                // Every index is visited, but only keys in [SelectionStart, SelectionStart +
                // Length) change. For "ABCD" with 1 and 2 selected, keys 1 and 2 get the new font.
                // All changed entries share the one _font instance.
                for (int i = 0; i < txtRichTextBox.TextLength; i++)
                {
                    if (i < txtRichTextBox.SelectionStart + Length && i >= txtRichTextBox.SelectionStart)
                    {
                        if (this.dic_drawStringList.ContainsKey(i))
                        {
                            this.dic_drawStringList[i].font = _font;
                        }
                    }
                }

                this.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Only numeric sizes are forwarded. The font name handler then reads the size from this
        /// combo's text.
        /// </summary>
        private void comBoxFontSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (Code.ObjectType.IsInt(comBoxFontSize.Text))
            {
                this.comBoxFontName_SelectedIndexChanged(sender, e);
            }
        }
        /// <summary>
        /// Bold toggle state. It flips on each click, independent of the font of the character
        /// under the caret.
        /// </summary>
        bool isClick = false;
        private void btnBlod_Click(object sender, System.EventArgs e)
        {
            isClick = !isClick;
            if (isClick)
            {
                nblod = 1;
            }
            else
            {
                nblod = 0;
            }

            // These sums match FontStyle values: Bold 1, Italic 2. nUnderLine is never set here.
            nStyle = nblod + nItalic + nUnderLine;
            // The buttons are recoloured before the new style is applied through the font name
            // handler.
            SetFontUI(nStyle);
            this.comBoxFontName_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Italic toggle state, flipped on each click in the same way as isClick.
        /// </summary>
        bool isClick2 = false;
        private void btnItalic_Click(object sender, System.EventArgs e)
        {
            isClick2 = !isClick2;
            if (isClick2)
            {
                nItalic = 2;
            }
            else
            {
                nItalic = 0;
            }
            nStyle = nblod + nItalic + nUnderLine;
            SetFontUI(nStyle);
           this. comBoxFontName_SelectedIndexChanged(sender, e);
        }

        #endregion

        /// <summary>
        /// 0 left, 1 centre, 2 right. The default of 1 matches button2 being highlighted on load.
        /// </summary>
        public int composition = 1;
        /// <summary>
        /// Left alignment. Alignment only changes drawing positions, so a repaint is enough to show
        /// it.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            this.composition = 0;
            this.SetCompositionView(0);
            this.Refresh();
 
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            this.composition = 1;
            this.SetCompositionView(1);
            this.Refresh();
        
        }
        private void button3_Click(object sender, System.EventArgs e)
        {
            this.composition = 2;
            this.SetCompositionView(2);
            this.Refresh();
      
        }
     
        /// <summary>
        /// Non-numeric input does not repaint here. Paint itself resets such text to 5 on the next
        /// paint.
        /// </summary>
        private void textBoxNum_TextChanged(object sender, EventArgs e)
        {
            if (Code.ObjectType.IsInt(this.textBoxNum.Text))
            {
                this.Refresh();
            }
        }
        #endregion
       #region 中间内容修改
        /// <summary>
        /// The text as of the last handled TextChanged. The handler compares lengths with it to
        /// find insertions. Deletions have already been handled in KeyDown.
        /// </summary>
        private string old_richtext = "";
        /// <summary>
        /// The range recorded from keyboard and mouse events, read by TextChanged to remove the
        /// text that typing replaced. 0 means nothing is recorded.
        /// </summary>
        private int SelectionLength = 0;
        /// <summary>
        /// Start of the recorded range. TextChanged sets it to -1 after using it.
        /// </summary>
        private int SelectionStart = 0;
       
        /// <summary>
        /// Keeps dic_drawStringList in step with typed or pasted text. It first removes a recorded
        /// replaced range, then adds any growth in length at the caret with the current font, and
        /// finally repaints and records the text. A shorter text with no recorded range adds
        /// nothing here, because KeyDown removes deleted characters before the text changes.
        /// </summary>
        private void txtRichTextBox_TextChanged(object sender, EventArgs e)
        {
            int dif = txtRichTextBox.Text.Length - old_richtext.Length;
            // A recorded selection means typing replaced text. The old range is removed first,
            // using the old text, and old_richtext is rebuilt from what is left. Only then is the
            // remaining length difference treated as an insertion. For example, with "ABCD", "BC"
            // selected and "X" typed: the dictionary becomes A,D, dif = 3 - 2 = 1, and X is
            // inserted at 1.
            if (SelectionLength > 0)
            {
                int start = SelectionStart;
                int num = SelectionLength;
                this.DeleteDicChar(start, num, old_richtext);
                old_richtext = "";
                foreach (KeyValuePair<int, DrawStringParam> kvp in dic_drawStringList)
                {
                    old_richtext += kvp.Value.text;
                }
                this.SelectionStart = -1;
                this.SelectionLength = 0;
            }
            dif = txtRichTextBox.Text.Length - old_richtext.Length;
            if (dif > 0)
            {
                int start = txtRichTextBox.SelectionStart;
                // The caret sits after the inserted text, so start - dif is where the insertion
                // began. A negative value means the caret is not past the new text, and nothing is
                // added.
                if( (start - dif)<0) return;
                // New characters take the font built from the combos, not the box's own formatting
                // at the caret.
                UpdataCurFont();
                this.AddDicChar(start, dif, txtRichTextBox.Text);

            }
            this.Refresh();
            // Recorded last, so the next event's length difference is measured from this text.
            old_richtext = txtRichTextBox.Text;
          
        }
        /// <summary>
        /// Runs before the key edits the text. Backspace, Delete and Ctrl+X with a selection remove
        /// the matching entries at once. Shift+Left, Shift+Right and Ctrl+A only record a range,
        /// which TextChanged removes if typing later replaces it.
        /// </summary>
        private void txtRichTextBox_KeyDown(object sender, KeyEventArgs e)
        {

              if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete || (e.Control && e.KeyCode == Keys.X && txtRichTextBox.SelectionLength > 0))
              {
                  int start = txtRichTextBox.SelectionStart;
                  int num = txtRichTextBox.SelectionLength;
                  // Delete with no selection removes the character after the caret. DeleteDicChar
                  // with length 0 drops the one before its start, so start moves one right. With
                  // the caret at 2 in "ABCD", start 3 drops key 2, which is C.
                  if (e.KeyCode == Keys.Delete && num == 0) start++;
                  this.DeleteDicChar(start,num,txtRichTextBox.Text);
                  // The removal is already done, so the recorded range is cleared to keep
                  // TextChanged from removing it again.
                  SelectionLength = 0;
                  this.Refresh();
              }
              if (e.Shift && e.KeyCode == Keys.Left)
              {
                  // The first press with nothing recorded stores one character before the caret:
                  // caret 3 gives start 2 and length 1. Later presses only lower the recorded
                  // length, and the start stays where it is.
                  if (SelectionLength == 0)
                  {
                      SelectionLength = txtRichTextBox.SelectionLength + 1;
                      SelectionStart = txtRichTextBox.SelectionStart - 1;
                  }
                  else
                      SelectionLength--;
              }
              if (e.Shift && e.KeyCode == Keys.Right)
              {
                  // The first press with nothing recorded stores one character starting at the
                  // caret. Later presses add one to the length.
                  if (SelectionLength == 0)
                  {
                      SelectionLength = txtRichTextBox.SelectionLength + 1;
                      SelectionStart = txtRichTextBox.SelectionStart;
                  }
                  else
                      SelectionLength++;
              }

              // These counters are consumed by txtRichTextBox_TextChanged to remove the replaced
              // range.
              if (e.Control && e.KeyCode == Keys.A)
              {
                  // The length is one past the text. DeleteDicChar only visits indexes below the
                  // text length, so the extra count removes nothing more.
                  SelectionLength = txtRichTextBox.TextLength + 1;
                  SelectionStart = 0;
              }
        }
        /// <summary>
        /// Only Return is handled here. Every other key passes through unchanged.
        /// </summary>
        private void txtRichTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // KeyUp fires after the newline is already in the text. If another "\n" exists,
                // a third line would start, so the newline just before the caret and its entry
                // are removed.
                if (txtRichTextBox.Text.Count(c => c == '\n') > 1)
                {
                    int pos = txtRichTextBox.SelectionStart;
                    MessageBox.Show(Code.LanguageHelper.get("title_dialog_not_support_input_three_line"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.DeleteDicChar(pos, 0, txtRichTextBox.Text);
                    // Replacing Text raises TextChanged while old_richtext still holds the longer
                    // text. The difference is negative, so nothing is added, and old_richtext
                    // catches up.
                    txtRichTextBox.Text = txtRichTextBox.Text.Remove(pos - 1, 1);
                    // The caret moves to the end of the text, not back to where the newline was.
                    txtRichTextBox.SelectionStart = txtRichTextBox.TextLength;
                    this.Refresh();
                }
            }
            
        }
        /// <summary>
        /// Records a mouse selection, so that typing over it lets TextChanged remove the replaced
        /// range.
        /// </summary>
        private void txtRichTextBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SelectionLength = txtRichTextBox.SelectionLength;
            SelectionStart = txtRichTextBox.SelectionStart;

        }
        /// <summary>
        /// A click without a selection syncs the font toolbar with the font of the character before
        /// the caret. With the caret at the end of the text, nothing changes.
        /// </summary>
        private void txtRichTextBox_Click(object sender, EventArgs e)
        {
               try
               {
                   if(txtRichTextBox.SelectionLength==0)
                   {
                       if(txtRichTextBox.SelectionStart==txtRichTextBox.TextLength)
                       {
                           return;
                       }
                       // The caret takes the font of the character before it, or of the first
                       // character at position 0. Missing keys throw and are swallowed by the
                       // empty catch.
                       if (txtRichTextBox.SelectionStart == 0)
                       {
                           _font = txtRichTextBox.SelectionFont = dic_drawStringList[txtRichTextBox.SelectionStart].font;
                       }
                       if (dic_drawStringList.ContainsKey(txtRichTextBox.SelectionStart - 1))
                       {
                               _font = txtRichTextBox.SelectionFont = dic_drawStringList[txtRichTextBox.SelectionStart - 1].font;   
                       }
                        nStyle = (int)(txtRichTextBox.SelectionFont.Style);
                        comBoxFontName.Text = (txtRichTextBox.SelectionFont.Name);
                        comBoxFontSize.Text = (txtRichTextBox.SelectionFont.Size.ToString());
                        SetFontUI(nStyle);
                    }
                }
               catch (Exception)
               {
               }           
        }
        #endregion
        #region 加载上传线程
         /// <summary>
         /// Starts an upload. It validates the input, clears the result text, disables the button
         /// until RunWorkerCompleted enables it again, and starts the worker.
         /// </summary>
         private void downLoadBtn_Click(object sender, EventArgs e)
        {
            if (!this.CheckInput()) return;
            resultLabel.Text = string.Empty;
            downLoadBtn.Enabled = false;
            // ProgressChanged reports "complete" only when the value reaches this module count.
            progressBar1.Maximum = Convert.ToInt32(this.textBoxNum.Text);
            progressBar1.Minimum = 0;
            // RunWorkerAsync throws if the worker is still busy. The disabled button keeps a
            // second start from being requested.
            this.backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Turns exactly eight '0'/'1' characters into two hex digits, one per nibble: "10110001"
        /// gives "B" + "1" = "B1". The {0,10:X} format pads to width 10, and Trim strips the
        /// padding again. Fewer than eight characters make Substring throw.
        /// </summary>
        private string BinaryToHex(string strBinary)
        {
            string strFen1 = strBinary.Substring(0, 4);
            string strFen2 = strBinary.Substring(4, 4);

            strFen1 = string.Format("{0,10:X}", Convert.ToInt32(strFen1, 2)).Trim();
            strFen2 = string.Format("{0,10:X}", Convert.ToInt32(strFen2, 2)).Trim();

            return (strFen1 + strFen2);
        }
        /// <summary>
        /// Board address. CheckInput sets it from ipTextBox, the worker reads the box again through
        /// Invoke, and OK copies it to the titles.
        /// </summary>
        public string ip;
        /// <summary>
        /// Runs on the worker thread, so control values are read through Invoke. Socket and reply
        /// errors are caught and shown in a message box here, so RunWorkerCompleted sees no error
        /// for them. It returns 0 on every path.
        /// </summary>
        private long DownLoadELOGO(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // CancellationPending is checked only once, before any drawing or sending.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                // The upload image is rebuilt from boxSize and drawStringList, which only the
                // Paint handler sets. The uploaded bitmap is therefore whatever the last preview
                // paint laid out, with offsets relative to the box corner.
                bm = new Bitmap((int)boxSize.Width, (int)boxSize.Height);
                Graphics g = Graphics.FromImage(bm);
                SolidBrush br1 = new SolidBrush(Color.Red);
                // The red background matches the exact colour that the pixel loop treats as an
                // unlit pixel.
                g.FillRectangle(br1, 0, 0, boxSize.Width, boxSize.Height);
                SolidBrush br = new SolidBrush(Color.White);
                DrawStringParam dt = null;
                Font FontTemp = null;
                for (int i = 0; i < drawStringList.Count; i++)
                {
                    dt = drawStringList[i];
                    FontTemp = new System.Drawing.Font(dt.font.Name, dt.font.Size, dt.font.Style);
                    g.DrawString(dt.text, FontTemp, br, dt.Width, dt.Height);
                }
                br.Dispose();
                br1.Dispose();
                try
                {
                    // ipTextBox is read again here, so an edit made after CheckInput still decides
                    // the target.
                    this.ip = (string)this.Invoke(new Func<string>(() => ipTextBox.Text));
                    // The UdpClient(host, port) constructor sets the default remote end, so
                    // Client.Send needs no destination.
                    UdpClient sock_logo = new UdpClient(ip, 8889);
                    // A board that does not answer ends the upload with an error instead of a hang.
                    sock_logo.Client.ReceiveTimeout = 3000;
                    int boxCount = (int)this.Invoke(new Func<int>(() => int.Parse(textBoxNum.Text)));
                    for (int i = 0; i < boxCount; i++)
                    {
                        string ELOGO_color = "";
                        // A frame is this header, then the module index and the value of
                        // blockpoint in the widths passed to ConverHex, then the packed pixels,
                        // then the "FC" trailer.
                        string ELOGO = "FEAA00";
                        string blockpoint = "288";
                        ELOGO += ConverHex.ConverToHex(2, i);
                        ELOGO += ConverHex.ConverToHex(4, int.Parse(blockpoint));
                        for (int x = 0; x < 48; x++)
                        {
                            for (int y = i * 48; y < (i + 1) * 48; y++)
                            {
                                // Pixels are read column by column. Within a row x, y walks the 48
                                // columns of module i, so module 1 covers bitmap columns 48–95.
                                // Any pixel that is not exactly opaque red (ARGB name "ffff0000")
                                // becomes a 1 bit, so anti-aliased edges of the white text count
                                // as lit. Bits are packed eight to a byte, first pixel in the high
                                // bit, which gives 6 bytes per 48-pixel row.
                                if (bm.GetPixel(y, x).Name != "ffff0000") ELOGO_color += "1";
                                else ELOGO_color += "0";
                                if (ELOGO_color.Length == 8)
                                {
                                    ELOGO += BinaryToHex(ELOGO_color);
                                    ELOGO_color = "";
                                }
                            }
                        }
                        ELOGO += "FC";
                        MemoryStream m = new MemoryStream();
                        // Each byte is two hex characters, so the byte count is half the string
                        // length.
                        m.Write(ConverHex.StrToHexByte(ELOGO), 0, ELOGO.Length / 2);
                        byte[] sendbytes = m.ToArray();
                        sock_logo.Client.Send(sendbytes);
                        byte[] res_info = new byte[128];
                        // Socket.Receive blocks this worker until a datagram arrives or the
                        // timeout passes, so modules go out strictly one at a time, each waiting
                        // for a reply.
                        sock_logo.Client.Receive(res_info);
                        // The hex string is upper-cased, so the comparison below matches "AA"
                        // whatever case byteToHexStr returns.
                        string s = ConverHex.byteToHexStr(res_info).ToUpper();
                        // The reply is compared as a hex string, so characters 2–3 are its second
                        // byte and 12–13 its seventh. When those are AA and 00, the loop stops
                        // before progress is reported for this module, and the remaining modules
                        // are not sent.
                        if (s.Substring(2, 2) == "AA" && s.Substring(12, 2) == "00")
                        {
                            // Setting e.Cancel to true makes RunWorkerCompleted report Cancelled
                            // and show the failure text.
                            backgroundWorker1.CancelAsync();
                            e.Cancel = true;
                            break;
                        }
                        // ProgressChanged runs on the UI thread with i + 1, the number of modules
                        // answered so far, as the bar value.
                        worker.ReportProgress(i + 1);

                    }
                    sock_logo.Client.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }

            return 0;

        }

        /// <summary>
        /// Passes the event args on, so the upload loop can set e.Cancel.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = DownLoadELOGO(worker, e);
        }

        /// <summary>
        /// Runs on the UI thread after the worker ends. An uncaught error shows its message, and a
        /// cancel shows the failure text. A normal finish leaves whatever ProgressChanged last
        /// wrote. The upload button is enabled again in every case.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                resultLabel.Text = Code.LanguageHelper.get("title_dialog_upload_failure");

            }
            this.downLoadBtn.Enabled = true;
        }

        /// <summary>
        /// ProgressPercentage carries a module count here, not a percent. That works because
        /// Maximum was set to the module count before the start.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar1.Value = e.ProgressPercentage;
            if (progressBar1.Value == progressBar1.Maximum)
            {
                resultLabel.Text = Code.LanguageHelper.get("title_dialog_upload_complete");
            }
            else
            {
                resultLabel.Text = Code.LanguageHelper.get("title_dialog_upload_ing");
            }
        }
        #endregion

        /// <summary>
        /// Inserts length new characters that end just before start, all with the current _font.
        /// Older characters at or after start move up by length. For example, with old "AD" and "X"
        /// typed at caret 2 with length 1: key 0 stays A, key 1 becomes X, and key 2 takes old key
        /// 1, D. Offsets are reset to 0 until the next paint.
        /// </summary>
        private void AddDicChar(int start, int length, string txt)
        {
            Dictionary<int, DrawStringParam> dic_drawStringList_temp = new Dictionary<int, DrawStringParam>();
            DrawStringParam dt = null;
            // txt is the text after the insertion, so positions beyond the old keys are covered by
            // the length shift.
            for (int i = 0; i < txt.Length; i++)
            {
               if (i < start - length || i >= start)
               {
                   foreach (KeyValuePair<int, DrawStringParam> kvp in dic_drawStringList)
                    {
                        int k = i;
                        if (i >= start) k = k - length;
                        if (kvp.Key == k)
                        {
                            dt = new DrawStringParam(kvp.Value.text, kvp.Value.font, 0, 0);
                            dic_drawStringList_temp.Add(i, dt); break;
                        }
                    }
                }
                else if (i >= start - length && i < start)
                {
                    // Each new character is one UTF-16 unit taken from the box's text.
                    dt = new DrawStringParam(txt.Substring(i, 1).ToString(), _font, 0, 0);
                    dic_drawStringList_temp.Add(i, dt);
                }
            }
            dic_drawStringList.Clear();
            dic_drawStringList = dic_drawStringList_temp;
            // Paint and GetTextSize treat enumeration order as text order, so the dictionary is
            // rebuilt by inserting in key order.
            dic_drawStringList = dic_drawStringList.OrderBy(p => p.Key).ToDictionary(p => p.Key, p => p.Value);
        }
        /// <summary>
        /// With del_lentgh 0 this is a Backspace with no selection: it drops the character before
        /// start, and nothing at all when start is 0. Otherwise it drops [start, start +
        /// del_lentgh). The remaining keys are renumbered from 0.
        /// </summary>
        private void DeleteDicChar(int start, int del_lentgh, string txt)
        {
            Dictionary<int, DrawStringParam> dic_drawStringList_temp = new Dictionary<int, DrawStringParam>();
            DrawStringParam dt = null;
            int num = 0;
            // Callers pass the text that the entries were built from: the box text before the key
            // acts, old_richtext, or the text with the new line still in it. i therefore covers
            // every old key.
            for (int i = 0; i < txt.Length ; i++)
            {
                if (del_lentgh == 0)
                {
                    if (i == start - 1)
                    {
                        continue;
                    }
                    // Missing keys are skipped, and num counts only kept entries, so the result
                    // always has consecutive keys from 0.
                    if (dic_drawStringList.ContainsKey(i))
                       {
                           dt = new DrawStringParam(dic_drawStringList[i].text, dic_drawStringList[i].font, 0, 0);
                           dic_drawStringList_temp.Add(num, dt); num++;
                       }
                }
                else
                {
                    if (i < start || i >= start + del_lentgh)
                    {
                        if (dic_drawStringList.ContainsKey(i))
                        {
                            dt = new DrawStringParam(dic_drawStringList[i].text, dic_drawStringList[i].font, 0, 0);
                            dic_drawStringList_temp.Add(num, dt); num++;
                        }
                    }
                }
            }
            dic_drawStringList.Clear();
            dic_drawStringList = dic_drawStringList_temp;
            dic_drawStringList = dic_drawStringList.OrderBy(p => p.Key).ToDictionary(p => p.Key, p => p.Value);
        }
        #region 非公开成员
        /// <summary>
        /// Builds _font from the name and size combos and nStyle. Empty combos fall back to the
        /// box's current selection font, an unparsable size becomes 20, and if the Font constructor
        /// throws, the previous font is kept.
        /// </summary>
        private void UpdataCurFont()
        {

            if (string.IsNullOrEmpty(this.comBoxFontSize.Text.Trim()) || string.IsNullOrEmpty(this.comBoxFontName.Text.Trim()))
            {
                _font = txtRichTextBox.SelectionFont;
                return;
            }

            try
            {
                fonSize = float.Parse(this.comBoxFontSize.Text);
            }
            catch (Exception)
            {
                fonSize = 20;
            }

            fontName = this.comBoxFontName.Text;

            // The old font is copied first, so the catch can restore it.
            Font fontTemp = new System.Drawing.Font(_font.Name, _font.Size, _font.Style);
            try
            {
                _font = new System.Drawing.Font(fontName, fonSize, (FontStyle)nStyle);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                _font = fontTemp;
            }
        }

        /// <summary>
        /// 0 is left, starting 2 px before the box. 1 is centred: for a 240 px box and 100 px of
        /// text, x = RF.X + 70. 2 is right, ending 5 px inside the edge. Any other value returns 0.
        /// </summary>
        private float GetPositionX(RectangleF RF, SizeF SF,int _composition)
        {
            float num = 0;
            switch (_composition)
            {
                case 0:
                    num = RF.X - 2;
                    break;
                case 1:
                    num = RF.X + (RF.Width - SF.Width) / 2;
                    break;
                case 2:
                    num = RF.X + RF.Width - SF.Width-5;
                   
                    break;
            }
            return num;
        }

        /// <summary>
        /// Cases 4–7 repeat 0–3 because the underline bit does not affect these two buttons. Values
        /// above 7 leave the colours unchanged.
        /// </summary>
        private void SetFontUI(int _nStyle)
        {
            switch (_nStyle)
            {

                case 0:
                    btnBlod.BackColor = System.Drawing.SystemColors.Control;
                    btnItalic.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 1:
                    btnBlod.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    btnItalic.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 2:
                    btnBlod.BackColor = System.Drawing.SystemColors.Control;
                    btnItalic.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    break;
                case 3:
                    btnBlod.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    btnItalic.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    break;
                case 4:
                    btnBlod.BackColor = System.Drawing.SystemColors.Control;
                    btnItalic.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 5:
                    btnBlod.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    btnItalic.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 6:
                    btnBlod.BackColor = System.Drawing.SystemColors.Control;
                    btnItalic.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    break;
                case 7:
                    btnBlod.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    btnItalic.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    break;
            }

        }
        /// <summary>
        /// Checks the text, the address and the module count in that order, shows a message and
        /// stops at the first failure, and stores _text and ip along the way. A count above 60 is
        /// rejected. The box's MaxLength keeps it to two digits.
        /// </summary>
        private bool CheckInput()
        {
            // Text made only of whitespace counts as empty.
            if (txtRichTextBox.Text.Trim().Length < 1)
            {
                MessageBox.Show(Code.LanguageHelper.get("title_dialog_title_not_empty"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // _text is stored before the address check, so it holds the new text even when a later
            // check fails.
            this._text = txtRichTextBox.Text;
            if (!Code.ObjectType.IsIpadress(ipTextBox.Text))
            {
                MessageBox.Show(Code.LanguageHelper.get("title_dialog_ip_not_correct"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            this.ip = ipTextBox.Text;

            if (!Code.ObjectType.IsInt(textBoxNum.Text))
            {
                MessageBox.Show(Code.LanguageHelper.get("title_dialog_box_num_error"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (int.Parse(this.textBoxNum.Text) > 60)
            {
                MessageBox.Show(Code.LanguageHelper.get("title_dialog_box_more_big"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Highlights exactly one of the three alignment buttons. Any other value leaves the
        /// colours unchanged.
        /// </summary>
        private void SetCompositionView(int _composition)
        {
            switch(_composition)
            {
                case 0:
                    button1.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    button2.BackColor = System.Drawing.SystemColors.Control;
                    button3.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 1:
                    button2.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    button1.BackColor = System.Drawing.SystemColors.Control;
                    button3.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 2:
                    button3.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    button1.BackColor = System.Drawing.SystemColors.Control;
                    button2.BackColor = System.Drawing.SystemColors.Control;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Validates the input, then writes the dialog's results to every selected title. When
        /// validation fails, the dialog stays open and the box is reset to _text and _font.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
           
            if(!CheckInput())
            {
                // btnOK has DialogResult.OK, so resetting it to None keeps the dialog open after
                // invalid input.
                this.DialogResult = DialogResult.None;
                txtRichTextBox.Text = _text;
                txtRichTextBox.Font = _font;
                return;
            }

            if (this.textObject != null)
            {
              
                // foreach casts each selected item to DrawTitle, so the selection must contain
                // only titles.
                foreach (DrawTitle o in textObject.ParentControl.drawAreaDoc.GraphicsList.Selection)
                {
                    if (o.Selected)
                    {
                        // Every selected title receives this dialog's box size and values, not
                        // only textObject.
                        o.GetSize = this.boxSize;
                        o.Width *= o.ScaleVal;
                        o.Height *= o.ScaleVal;            
                                     
                        // fon gets the last typing font. Fonts for each character reach textObject
                        // through drawStringList, which is the same list instance.
                        o.fon = _font;                     
                        o.text = _text;                        
                        o.boxNum = this.boxNum;
                        o.ip = this.ip;
                        o.drawStringSize = this.drawStringSize;
                        o.composition = this.composition;
                    }
                }
               
            }
        }
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Without a title there is no list to restore.
            if (this.textObject == null) return;
             
             foreach (DrawTitle o in textObject.ParentControl.drawAreaDoc.GraphicsList.Selection)
             {
                 if (o.Selected && o == textObject)
                 {
                     // Only the edited title receives its snapshot list back.
                     o.drawStringList = drawStringList_copy;   
                 }
             }
            
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FontDialog dlgFont;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox comBoxFontName;
        private System.Windows.Forms.ComboBox comBoxFontSize;
        private System.Windows.Forms.Button btnBlod;
        private System.Windows.Forms.Button btnItalic;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox txtRichTextBox;
        private System.Windows.Forms.Button downLoadBtn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox ipTextBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label resultLabel;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates and places the controls and wires every handler used above,
        /// including Load and Paint. txtRichTextBox allows 100 characters, and textBoxNum and the
        /// size combo allow 2. btnOK and btnCancel carry the OK and Cancel results, and btnCancel
        /// is also the form's CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dlgFont = new System.Windows.Forms.FontDialog();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.comBoxFontName = new System.Windows.Forms.ComboBox();
            this.comBoxFontSize = new System.Windows.Forms.ComboBox();
            this.btnBlod = new System.Windows.Forms.Button();
            this.btnItalic = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.txtRichTextBox = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxNum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.downLoadBtn = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.ipTextBox = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.resultLabel = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "文本:";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.Window;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(378, 447);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(119, 41);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Window;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(530, 447);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 41);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // comBoxFontName
            // 
            this.comBoxFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxFontName.FormattingEnabled = true;
            this.comBoxFontName.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.comBoxFontName.Location = new System.Drawing.Point(23, 20);
            this.comBoxFontName.Name = "comBoxFontName";
            this.comBoxFontName.Size = new System.Drawing.Size(108, 25);
            this.comBoxFontName.TabIndex = 6;
            this.comBoxFontName.SelectedIndexChanged += new System.EventHandler(this.comBoxFontName_SelectedIndexChanged);
            // 
            // comBoxFontSize
            // 
            this.comBoxFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxFontSize.FormattingEnabled = true;
            this.comBoxFontSize.Location = new System.Drawing.Point(136, 20);
            this.comBoxFontSize.MaxLength = 2;
            this.comBoxFontSize.Name = "comBoxFontSize";
            this.comBoxFontSize.Size = new System.Drawing.Size(48, 25);
            this.comBoxFontSize.TabIndex = 7;
            this.comBoxFontSize.Tag = "10";
            this.comBoxFontSize.SelectedIndexChanged += new System.EventHandler(this.comBoxFontSize_SelectedIndexChanged);
            // 
            // btnBlod
            // 
            this.btnBlod.FlatAppearance.BorderColor = System.Drawing.SystemColors.HotTrack;
            this.btnBlod.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnBlod.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnBlod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBlod.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnBlod.Location = new System.Drawing.Point(23, 46);
            this.btnBlod.Name = "btnBlod";
            this.btnBlod.Size = new System.Drawing.Size(24, 25);
            this.btnBlod.TabIndex = 8;
            this.btnBlod.Text = "B";
            this.btnBlod.UseVisualStyleBackColor = true;
            this.btnBlod.Click += new System.EventHandler(this.btnBlod_Click);
            // 
            // btnItalic
            // 
            this.btnItalic.FlatAppearance.BorderColor = System.Drawing.SystemColors.HotTrack;
            this.btnItalic.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnItalic.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnItalic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnItalic.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Italic);
            this.btnItalic.Location = new System.Drawing.Point(57, 46);
            this.btnItalic.Name = "btnItalic";
            this.btnItalic.Size = new System.Drawing.Size(24, 25);
            this.btnItalic.TabIndex = 9;
            this.btnItalic.Text = "I";
            this.btnItalic.UseVisualStyleBackColor = true;
            this.btnItalic.Click += new System.EventHandler(this.btnItalic_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.comBoxFontName);
            this.groupBox1.Controls.Add(this.comBoxFontSize);
            this.groupBox1.Controls.Add(this.btnBlod);
            this.groupBox1.Controls.Add(this.btnItalic);
            this.groupBox1.Location = new System.Drawing.Point(18, 231);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(201, 84);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "字体设置";
            // 
            // button3
            // 
            this.button3.FlatAppearance.BorderColor = System.Drawing.SystemColors.HotTrack;
            this.button3.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.button3.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("Arial", 9F);
            this.button3.Location = new System.Drawing.Point(159, 46);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(24, 25);
            this.button3.TabIndex = 11;
            this.button3.Text = "右";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.FlatAppearance.BorderColor = System.Drawing.SystemColors.HotTrack;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Arial", 9F);
            this.button2.Location = new System.Drawing.Point(125, 46);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(24, 25);
            this.button2.TabIndex = 11;
            this.button2.Text = "中";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderColor = System.Drawing.SystemColors.HotTrack;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Arial", 9F);
            this.button1.Location = new System.Drawing.Point(91, 46);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 25);
            this.button1.TabIndex = 11;
            this.button1.Text = "左";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtRichTextBox
            // 
            this.txtRichTextBox.Font = new System.Drawing.Font("Arial", 18F);
            this.txtRichTextBox.Location = new System.Drawing.Point(18, 33);
            this.txtRichTextBox.MaxLength = 100;
            this.txtRichTextBox.Name = "txtRichTextBox";
            this.txtRichTextBox.Size = new System.Drawing.Size(631, 192);
            this.txtRichTextBox.TabIndex = 18;
            this.txtRichTextBox.Text = "";
            this.txtRichTextBox.Click += new System.EventHandler(this.txtRichTextBox_Click);
            this.txtRichTextBox.TextChanged += new System.EventHandler(this.txtRichTextBox_TextChanged);
            this.txtRichTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRichTextBox_KeyDown);
            this.txtRichTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRichTextBox_KeyUp);
            this.txtRichTextBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRichTextBox_MouseUp);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 324);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 16;
            this.label3.Text = "预览：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxNum);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(225, 231);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 84);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "箱体设置";
            // 
            // textBoxNum
            // 
            this.textBoxNum.Location = new System.Drawing.Point(78, 35);
            this.textBoxNum.MaxLength = 2;
            this.textBoxNum.Name = "textBoxNum";
            this.textBoxNum.Size = new System.Drawing.Size(100, 25);
            this.textBoxNum.TabIndex = 1;
            this.textBoxNum.Text = "5";
            this.textBoxNum.TextChanged += new System.EventHandler(this.textBoxNum_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "箱体数：";
            // 
            // downLoadBtn
            // 
            this.downLoadBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.downLoadBtn.Location = new System.Drawing.Point(133, 31);
            this.downLoadBtn.Name = "downLoadBtn";
            this.downLoadBtn.Size = new System.Drawing.Size(79, 28);
            this.downLoadBtn.TabIndex = 19;
            this.downLoadBtn.Text = "上传";
            this.downLoadBtn.UseVisualStyleBackColor = true;
            this.downLoadBtn.Click += new System.EventHandler(this.downLoadBtn_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 17);
            this.label4.TabIndex = 20;
            this.label4.Text = "IP:";
            // 
            // ipTextBox
            // 
            this.ipTextBox.Location = new System.Drawing.Point(32, 35);
            this.ipTextBox.MaxLength = 15;
            this.ipTextBox.Name = "ipTextBox";
            this.ipTextBox.Size = new System.Drawing.Size(100, 25);
            this.ipTextBox.TabIndex = 21;
            this.ipTextBox.Text = "192.168.1.254";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ipTextBox);
            this.groupBox3.Controls.Add(this.downLoadBtn);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(431, 231);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(214, 84);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "上传信息";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(14, 398);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(631, 10);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 23;
            // 
            // resultLabel
            // 
            this.resultLabel.AutoSize = true;
            this.resultLabel.Location = new System.Drawing.Point(15, 411);
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.Size = new System.Drawing.Size(0, 17);
            this.resultLabel.TabIndex = 24;
            // 
            // TitleDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(675, 512);
            this.ControlBox = false;
            this.Controls.Add(this.resultLabel);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.txtRichTextBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TitleDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会标设置";
            this.Load += new System.EventHandler(this.TextDialog_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TextDialog_Paint);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
