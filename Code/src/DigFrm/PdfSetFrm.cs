/*
 * Asks for a document path and returns it through MPdfPath; the picker offers PDF, Word, WPS,
 * Excel, PowerPoint or any file. OK is a DialogResult.OK button, so the form closes with OK unless
 * the empty-path check in buttonOK_Click resets DialogResult to None and keeps it open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Code.DigFrm
{
	/// <summary>
	/// PdfSetFrm 的摘要说明。
	/// </summary>
	public class PdfSetFrm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonPdfSelPath;
		private System.Windows.Forms.TextBox textBoxPdfPath;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label label1;

		private BMainFrm mMainFrm=null;
		private string mTitleName=string.Empty;
		private string mPdfPath=string.Empty;

		public string MTitleName
		{
			get { return mTitleName; }
			set { mTitleName = value; }
		}

		public string MPdfPath
		{
			get { return mPdfPath; }
			set { mPdfPath = value; }
		}


		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public PdfSetFrm(BMainFrm mfrm)
		{
			this.InitializeComponent();

            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
			this.mMainFrm = mfrm;

			//设置位置
			this.StartPosition=FormStartPosition.Manual;
			// The manual start position lets the location centred on the main form take effect.
			this.DesktopLocation = Utility.GetParentCenterPoint(this.mMainFrm,this) ;
		}

		/// <summary>
		/// A path made only of whitespace counts as empty. Otherwise the untrimmed text is stored
		/// in mPdfPath for the caller to read after the dialog closes.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if( this.textBoxPdfPath.Text.Trim()==null||this.textBoxPdfPath.Text.Trim()==string.Empty )
			{
				MessageBox.Show(LanguageHelper.get("page_set_frm_mb_pdf_path_is_empty"));
				this.DialogResult = DialogResult.None;
				return;
			}
			this.mPdfPath=this.textBoxPdfPath.Text;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Copies the chosen file name into the path box. A cancelled picker leaves the current
		/// text as it was.
		/// </summary>
		private void buttonPdfSelPath_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog open = new OpenFileDialog();
			open.Filter = @"PDF Files(*.pdf)|*.pdf|WORD Files(*.doc)|*.doc|WPS Files(*.wps)|*.wps|" + 
									@"EXCEL Files(*.xls)|*.xls|PPT Files(*.ppt)|*.ppt|All Files(*.*)|*.*";
			
			if (open.ShowDialog(this) == DialogResult.OK) 
			{
				this.textBoxPdfPath.Text = open.FileName;
				this.textBoxPdfPath.Update();
			}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdfSetFrm));
            this.buttonPdfSelPath = new System.Windows.Forms.Button();
            this.textBoxPdfPath = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonPdfSelPath
            // 
            resources.ApplyResources(this.buttonPdfSelPath, "buttonPdfSelPath");
            this.buttonPdfSelPath.Name = "buttonPdfSelPath";
            this.buttonPdfSelPath.UseVisualStyleBackColor = true;
            this.buttonPdfSelPath.Click += new System.EventHandler(this.buttonPdfSelPath_Click);
            // 
            // textBoxPdfPath
            // 
            resources.ApplyResources(this.textBoxPdfPath, "textBoxPdfPath");
            this.textBoxPdfPath.Name = "textBoxPdfPath";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // PdfSetFrm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonPdfSelPath);
            this.Controls.Add(this.textBoxPdfPath);
            this.Name = "PdfSetFrm";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
