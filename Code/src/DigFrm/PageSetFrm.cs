/*
 * Lets the user pick a page background, either a plain bitmap of a typed size and chosen colour or
 * an image file, and hands the result to the caller through MBitmap. The caller sets OldImgWidth,
 * OldImgHeight and OldImgColor before showing the form, and the Load handler copies them into the
 * controls. The two radio buttons decide which controls are enabled and keep IsLoadImage in step.
 * Clicking OK builds or loads the bitmap. Any failed check sets DialogResult to None, so the
 * dialog stays open instead of closing with OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Code.DigFrm
{
	/// <summary>
	/// PageSetFrm 的摘要说明。
	/// </summary>
	public class PageSetFrm : Form
	{
		private BMainFrm mMainFrm=null;
		private Bitmap mBitmap = null;
		private string mPdfPath=string.Empty;
		/// <summary>
		/// Set by the cancel-image button or after a successful plain-bitmap OK. Once it is true,
		/// OK takes the plain-bitmap branch even when the image radio button is checked.
		/// </summary>
		private bool isCancelImage=false;
		private int oldImgHeight = 0;

		public int OldImgHeight
		{
			get { return oldImgHeight; }
			set { oldImgHeight = value; }
		}
		private int oldImgWidth = 0;

		public int OldImgWidth
		{
			get { return oldImgWidth; }
			set { oldImgWidth = value; }
		}
		private Color oldImgColor;

		public Color OldImgColor
		{
			get { return oldImgColor; }
			set { oldImgColor = value; }
		}

		public Bitmap MBitmap
		{
			get { return mBitmap; }
			set { mBitmap = value; }
		}

		public String MPdfPath
		{
			get { return mPdfPath; }
			set { mPdfPath = value; }
		}

		/// <summary>
		/// The setter writes both radio buttons, and the CheckedChanged handlers write back through
		/// this property. This ends because assigning an unchanged Checked value raises no further
		/// event.
		/// </summary>
		public bool IsLoadImage
		{
			get { return radioImage.Checked; }
			set { 
				radioImage.Checked = value;
				radioDefualt.Checked = !radioImage.Checked;
			}
		}

		public bool IsCancelImage
		{
			get { return this.isCancelImage; }
		}

		Color colorM = new Color();
		
		/// <summary>
		/// Reads and writes the colour button's BackColor directly, so it always reflects the last
		/// colour picked in buttonColor_Click or set at Load.
		/// </summary>
		public System.Drawing.Color ColorM
		{
			get {  return buttonColor.BackColor; }
			set { buttonColor.BackColor = value; }
		}
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public PageSetFrm(BMainFrm mfrm)
		{
			this.InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
		
			this.mMainFrm = mfrm;
			//设置位置
			this.StartPosition=FormStartPosition.Manual;
			// The manual start position is needed so that the location computed from the main form
			// is honoured.
			this.DesktopLocation = Utility.GetParentCenterPoint(mfrm,this) ;
			this.radioDefualt.Checked=true;
		}

		/// <summary>
		/// Same as the one-argument constructor, but the caller also decides through isLoadImage
		/// whether the cancel-image button starts enabled.
		/// </summary>
		public PageSetFrm(BMainFrm mfrm,Boolean isLoadImage)
		{
			this.InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
		
			this.mMainFrm = mfrm;
			//设置位置
			this.StartPosition=FormStartPosition.Manual;
			this.DesktopLocation = Utility.GetParentCenterPoint(mfrm,this) ;
			this.buttonCancelImage.Enabled = isLoadImage;
			this.radioDefualt.Checked=true;

		}

		private void buttonColor_Click(object sender, System.EventArgs e)
		{
			ColorDialog c_diy = new ColorDialog();
			if (c_diy.ShowDialog()==DialogResult.OK) 
			{
				colorM = buttonColor.BackColor = c_diy.Color;
			}
		}

		/// <summary>
		/// Default mode turns the size and colour controls on and the path controls off.
		/// </summary>
		private void radioDefualt_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.radioDefualt.Checked) 
			{
				this.domainUpDownWidth.Enabled = true;
				this.domainUpDownHeight.Enabled = true;
				this.buttonColor.Enabled = true;
				this.textBoxImgPath.Enabled = false;
				this.buttonSelPath.Enabled = false;
				this.IsLoadImage = false;
			}
		
		}

		/// <summary>
		/// buttonOK carries DialogResult.OK, so the form closes with OK after this handler unless a
		/// branch resets DialogResult to None.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if(this.radioDefualt.Checked||this.isCancelImage)
			{
				
				if (!ObjectType.IsInt(this.domainUpDownHeight.Text)||!ObjectType.IsInt( this.domainUpDownWidth.Text)) 
				{
					MessageBox.Show(LanguageHelper.get("page_set_frm_mb_error_w_h"),"Tip",MessageBoxButtons.OK,MessageBoxIcon.Information);
					this.DialogResult = DialogResult.None;
					return;
				}
				int imgWidth=Convert.ToInt32(this.domainUpDownWidth.Text);
				int imgHeight=Convert.ToInt32(this.domainUpDownHeight.Text);
				
				// A non-positive value on either side resets both sides. For example, width 0 and
				// height 700 give a 1 by 1 bitmap.
				if(imgHeight<=0||imgWidth<=0)
				{
					imgHeight = 1;
					imgWidth = 1;
				}

				// A height above 16000 or a width above 9000 shows a warning and keeps the dialog
				// open.
				if( imgHeight > 16000 || imgWidth > 9000 )
				{
					MessageBox.Show(LanguageHelper.get("page_set_frm_mb_ratio_more_than"));
					this.DialogResult = DialogResult.None;
					return;
				}
			
				this.mBitmap = Utility.CreatorDefualtBgimg(imgWidth,imgHeight,this.buttonColor.BackColor);
		
				this.isCancelImage=true;
				
				
		
			}
			else if(this.radioImage.Checked&&!this.isCancelImage)
			{
				if( this.textBoxImgPath.Text.Trim()==null||this.textBoxImgPath.Text.Trim()==string.Empty )
				{
					MessageBox.Show(LanguageHelper.get("page_set_frm_mb_path_is_empty"),"Tip",MessageBoxButtons.OK,MessageBoxIcon.Stop);
					this.DialogResult = DialogResult.None;
					return;
				}

				// Loading through Image.FromFile first serves as a probe. Any exception leaves img
				// null, shows a message and keeps the dialog open.
				Image img = null;
				try
				{
					img = Image.FromFile(this.textBoxImgPath.Text);
				}
				catch
				{
					MessageBox.Show(
                        "File are not supported",
                        "",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
				}

				if( img == null )
				{
					this.DialogResult = DialogResult.None;
					return;
				}

				// Image.FromFile keeps the file open until the image is disposed, so the probe is
				// released before the path is opened again as a Bitmap.
				img.Dispose();

				Bitmap bt = new Bitmap(this.textBoxImgPath.Text);

				if(bt.Size.Width<800||bt.Height<600)
				{
					MessageBox.Show(LanguageHelper.get("page_set_frm_mb_image_size_letter"));
					this.DialogResult = DialogResult.None;
				}



				// The caller reads this bitmap through MBitmap.
				this.mBitmap = new Bitmap(this.textBoxImgPath.Text);
				
			}


		}

		/// <summary>
		/// The path box is read-only, so this picker is the only way to fill it. The filter offers
		/// JPEG, BMP and PNG, and a cancelled picker leaves the path unchanged.
		/// </summary>
		private void buttonSelPath_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = @"Image Files|*.jpg;*.jpeg;*.bmp;*.png|JPEG Files (*.jpg)|*.jpg;*.jpeg|BMP Files (*.bmp)|*.bmp|PNG Files (*.png)|*.png";
			
			if (ofd.ShowDialog(this)==DialogResult.OK) 
			{
				this.textBoxImgPath.Text = ofd.FileName;
				this.textBoxImgPath.Update();
			}
		}

		/// <summary>
		/// Image mode turns the path controls on and the size and colour controls off.
		/// </summary>
		private void radioImage_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.radioImage.Checked) 
			{
				this.domainUpDownWidth.Enabled = false;
				this.domainUpDownHeight.Enabled = false;
				this.buttonColor.Enabled = false;
				this.textBoxImgPath.Enabled = true;
				this.buttonSelPath.Enabled = true;
				this.IsLoadImage = true;
			}
		
		}

		/// <summary>
		/// Runs once, when the form first loads. Values assigned to OldImgWidth, OldImgHeight or
		/// OldImgColor after that are not shown.
		/// </summary>
		private void PageSetFrm_Load(object sender, System.EventArgs e)
		{

			this.domainUpDownHeight.Text = this.oldImgHeight.ToString();
			this.domainUpDownWidth.Text = this.OldImgWidth.ToString();

			this.buttonColor.BackColor = this.oldImgColor;

			if(!this.buttonOK.Enabled)
				this.buttonOK.Enabled = true;

		}

		private System.Windows.Forms.NumericUpDown domainUpDownHeight;
		private System.Windows.Forms.NumericUpDown domainUpDownWidth;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonColor;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton radioDefualt;
		private System.Windows.Forms.RadioButton radioImage;
		private System.Windows.Forms.Button buttonSelPath;
		private System.Windows.Forms.TextBox textBoxImgPath;
		private System.Windows.Forms.Button buttonCancelImage;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Makes the next OK build a plain bitmap instead of loading a file, and disables the
		/// button so it cannot be pressed again.
		/// </summary>
		private void buttonCancelImage_Click(object sender, System.EventArgs e)
		{
			this.isCancelImage=true;
			this.buttonCancelImage.Enabled = false;
			MessageBox.Show(LanguageHelper.get("page_set_frm_mb_handler_end"));
		}


		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSetFrm));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonColor = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.radioDefualt = new System.Windows.Forms.RadioButton();
			this.radioImage = new System.Windows.Forms.RadioButton();
			this.buttonSelPath = new System.Windows.Forms.Button();
			this.textBoxImgPath = new System.Windows.Forms.TextBox();
			this.buttonCancelImage = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.domainUpDownWidth = new System.Windows.Forms.NumericUpDown();
			this.domainUpDownHeight = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.domainUpDownWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.domainUpDownHeight)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonColor
			// 
			resources.ApplyResources(this.buttonColor, "buttonColor");
			this.buttonColor.Name = "buttonColor";
			this.buttonColor.UseVisualStyleBackColor = true;
			this.buttonColor.Click += new System.EventHandler(this.buttonColor_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// radioDefualt
			// 
			resources.ApplyResources(this.radioDefualt, "radioDefualt");
			this.radioDefualt.Name = "radioDefualt";
			this.radioDefualt.UseVisualStyleBackColor = true;
			this.radioDefualt.CheckedChanged += new System.EventHandler(this.radioDefualt_CheckedChanged);
			// 
			// radioImage
			// 
			resources.ApplyResources(this.radioImage, "radioImage");
			this.radioImage.Name = "radioImage";
			this.radioImage.UseVisualStyleBackColor = true;
			this.radioImage.CheckedChanged += new System.EventHandler(this.radioImage_CheckedChanged);
			// 
			// buttonSelPath
			// 
			resources.ApplyResources(this.buttonSelPath, "buttonSelPath");
			this.buttonSelPath.Name = "buttonSelPath";
			this.buttonSelPath.UseVisualStyleBackColor = true;
			this.buttonSelPath.Click += new System.EventHandler(this.buttonSelPath_Click);
			// 
			// textBoxImgPath
			// 
			this.textBoxImgPath.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.textBoxImgPath, "textBoxImgPath");
			this.textBoxImgPath.Name = "textBoxImgPath";
			this.textBoxImgPath.ReadOnly = true;
			// 
			// buttonCancelImage
			// 
			resources.ApplyResources(this.buttonCancelImage, "buttonCancelImage");
			this.buttonCancelImage.Name = "buttonCancelImage";
			this.buttonCancelImage.UseVisualStyleBackColor = true;
			this.buttonCancelImage.Click += new System.EventHandler(this.buttonCancelImage_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// domainUpDownWidth
			// 
			resources.ApplyResources(this.domainUpDownWidth, "domainUpDownWidth");
			this.domainUpDownWidth.Maximum = new decimal(new int[] {
            6400,
            0,
            0,
            0});
			this.domainUpDownWidth.Minimum = new decimal(new int[] {
            800,
            0,
            0,
            0});
			this.domainUpDownWidth.Name = "domainUpDownWidth";
			this.domainUpDownWidth.Value = new decimal(new int[] {
            800,
            0,
            0,
            0});
			// 
			// domainUpDownHeight
			// 
			resources.ApplyResources(this.domainUpDownHeight, "domainUpDownHeight");
			this.domainUpDownHeight.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
			this.domainUpDownHeight.Minimum = new decimal(new int[] {
            600,
            0,
            0,
            0});
			this.domainUpDownHeight.Name = "domainUpDownHeight";
			this.domainUpDownHeight.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
			// 
			// PageSetFrm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.domainUpDownHeight);
			this.Controls.Add(this.domainUpDownWidth);
			this.Controls.Add(this.buttonCancelImage);
			this.Controls.Add(this.buttonColor);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.radioDefualt);
			this.Controls.Add(this.radioImage);
			this.Controls.Add(this.buttonSelPath);
			this.Controls.Add(this.textBoxImgPath);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PageSetFrm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.PageSetFrm_Load);
			((System.ComponentModel.ISupportInitialize)(this.domainUpDownWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.domainUpDownHeight)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
		
		}

		private void domainUpDownHeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!e.Handled)
			{
				if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
				{
					//0-9只允许输入数字且' Backspace '键允许
				}
				else
				{
					e.Handled = true;   //表示已经处理过,系统不再处理
				}
			}
		
		}

		private void domainUpDownWidth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		
			if (!e.Handled)
			{
				if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
				{
					//0-9只允许输入数字且' Backspace '键允许
				}
				else
				{
					e.Handled = true;   //表示已经处理过,系统不再处理
				}
			}
		}
	}
}
