/*
 * Collects a project name, folder and memo for a project saved as a .dig file, and exposes them
 * through ProjName, ProjLoaction and ProjMemo. The caller sets those properties first; the Load
 * handler copies them into the text boxes and defaults an empty folder to the desktop. OK checks
 * the name and folder, asks before overwriting an existing file, then copies the fields back and
 * sets IsOkFlag before closing. When the current user is root or no user is set, a lock check box
 * toggles islock and shows a button that opens the user manager.
 */
using System;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using Role;

namespace Code.DigFrm
{
	/// <summary>
	/// ProjectInfoSetFrm 的摘要说明。
	/// </summary>
	public class ProjectInfoSetFrm : System.Windows.Forms.Form
	{
        #region ***设计器变量/////////////////////////////////////////////////////////////////////
        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox_projectName;
		private System.Windows.Forms.TextBox textBox_projectLocation;
		private System.Windows.Forms.Button btn_OpenLocation;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textProjMemo;
		private System.Windows.Forms.Button btn_Project_OK;
		private System.Windows.Forms.Button btn_Project_Cancel;
		private Button SetPasswd;
		private CheckBox checkBox1;

		#endregion ***

		#region ***全局变量//////////////////////////////////////////////////////////////////////
		private System.Windows.Forms.Form m_faderFrm=null;
		/// <summary>
		/// Becomes true only when OK passes every check, so callers can tell a confirmed close from
		/// Cancel or the close box.
		/// </summary>
		private bool isOkFlag=false;
		public bool islock = false;
		private string m_projName=string.Empty;
		private string m_projLoaction=string.Empty;
		private string m_projMemo=string.Empty;

		RootNodeSingle m_RootNode=RootNodeSingle.GetInstance();

		private System.ComponentModel.IContainer components = null;
		#endregion ***

		#region ***属性值属性/////////////////////////////////////////////////////////////////////
		public bool IsOkFlag
		{
			get{return isOkFlag;}
		}
		public string ProjName
		{
			get{return m_projName;}
			set{m_projName=value;}
		}
		public string ProjLoaction
		{
			get{return m_projLoaction;}
			set{m_projLoaction=value;}
		}
		public string ProjMemo
		{
			get{return m_projMemo;}
			set{m_projMemo=value;}
		}
		#endregion ***

        #region 临时出来的文本框示例绑定代码 ***
        /// <summary>
        /// Raises PropertyChanged with the name "TAG" on every set, even when the value is
        /// unchanged, so anything bound to TAG refreshes.
        /// </summary>
        public class ValueChanger : System.ComponentModel.INotifyPropertyChanged
        {
            private string _tag = "张三";
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            public string TAG
            {
                get
                {
                    return _tag;
                }
                set
                {
                    _tag = value;  //这样外部对TAG的修改，就能通知传递了
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("TAG"));
                    }
                }
            }
        }


        /// <summary>
        /// A single static instance shared by every form of this type.
        /// </summary>
        public static ValueChanger vc = new ValueChanger();
        #endregion

        #region ***构造代码块/////////////////////////////////////////////////////////////////////
        public ProjectInfoSetFrm(System.Windows.Forms.Form fadarFrm)
		{
			this.InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);		
			this.StartPosition=FormStartPosition.Manual;
			this.DesktopLocation = Utility.GetParentCenterPoint(fadarFrm,this);
			m_faderFrm = fadarFrm;
		}
		#endregion

		#region ***私有方法块（事件方法）//////////////////////////////////////////////////////////
		//打开文件位置
		private void btn_OpenLocation_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog folderDialog=new FolderBrowserDialog();
			folderDialog.ShowDialog(this);
			this.textBox_projectLocation.Text=folderDialog.SelectedPath;
		}

		//确认并关闭此页
		private void btn_Project_OK_Click(object sender, System.EventArgs e)
		{
			// Characters that may not appear in the name. A name containing any of them is
			// rejected before the other checks run.
			string[] chars ={ "#", "%", "&", "*", "|", "\\", ":", "\"", "<", ">", "?", "/" };
            
			foreach (string c in chars)
			{
				if (this.textBox_projectName.Text.Contains(c))
				{
					MessageBox.Show("error file name! ");
					return;
				}
			}
		
			string input=this.textBox_projectName.Text.ToLower();
			// Reserved device names are rejected without regard to case. Any four-character name
			// starting with com or lpt counts, so "Com3" and "lptx" fail while "com10" passes.
			if( input=="con" || input=="nul" ||
				input=="aux" || (input.StartsWith( "com" ) && this.textBox_projectName.Text.ToLower().Length==4) ||
				(input.StartsWith( "lpt" ) && input.Length==4)
				)
			{
				MessageBox.Show("Cannot support this name! " + this.textBox_projectName.Text);
				return;
			}



			// An empty name gets past the two checks above, so it is caught here.
			if(this.textBox_projectName.Text=="" || this.textBox_projectName==null) 
			{
				MessageBox.Show(LanguageHelper.get("project_info_set_frm_project_name_is_not_empty"));
				return;
			}
			if(this.textBox_projectLocation.Text=="" || this.textBox_projectLocation.Text==null ) 
			{
				MessageBox.Show(LanguageHelper.get("project_info_set_frm_project_path_is_not_empty"));
				return;
			}
			// The target file is the folder, a backslash, the name and ".dig". The OK/Cancel
			// answer is stored in the form's DialogResult, and Cancel returns without copying the
			// fields or setting isOkFlag.
			if(System.IO.File.Exists(this.textBox_projectLocation.Text+"\\"+this.textBox_projectName.Text+".dig"))
			{
				DialogResult=MessageBox.Show(LanguageHelper.get("project_info_set_frm_exist_name_file"),"Warning",MessageBoxButtons.OKCancel,MessageBoxIcon.Warning);
				if(this.DialogResult==DialogResult.Cancel)
					return;
			}
			this.m_projName=this.textBox_projectName.Text;
			this.m_projLoaction=this.textBox_projectLocation.Text;
			this.m_projMemo=this.textProjMemo.Text;
			

			isOkFlag = true;
			this.Close();
		}

		//取消操作
		private void btn_Project_Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		private void SetPasswd_Click(object sender, System.EventArgs e)
		{
			// Opens the user manager modally and passes it the form given to the constructor.
			UserManegerFrm par = new UserManegerFrm(m_faderFrm);
			par.ShowDialog();
		}


		//因为设计成非模态界面所以，在打开之前给文本框赋值
		private void ProjectInfoSetFrm_Load(object sender, System.EventArgs e)
		{
			// Fills the text boxes from properties the caller must set before the form is shown.
			this.textBox_projectName.Text=this.m_projName;
			this.textBox_projectLocation.Text=this.m_projLoaction;
			// A folder that is empty or only whitespace falls back to the user's desktop.
			if( this.m_projLoaction.Trim().Equals(string.Empty)  )
			{
				this.textBox_projectLocation.Text=Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			}
			this.textProjMemo.Text=this.m_projMemo;
			this.Update();
			// islock is reset to false on each load, so the lock box starts unchecked and the
			// password button starts hidden.
			islock = false;
			if (islock)
			{
				SetPasswd.Visible = true;
				checkBox1.Checked = true;
			}
			else
			{
				SetPasswd.Visible = false;
				checkBox1.Checked = false;
			}

			// With no current user nothing is restricted. Any user other than root gets the lock
			// box disabled and the password button hidden.
			if(m_RootNode.CurOperUser!=null)
			{
				if(m_RootNode.CurOperUser.UserName!="root")
				{
					checkBox1.Enabled = false;
					SetPasswd.Visible = false;
				}
			}
		}

		/// <summary>
		/// Keeps islock and the password button's visibility in step with the check box.
		/// </summary>
		private void checkBox1_Click(object sender, System.EventArgs e)
		{
			if (checkBox1.Checked)
			{
				SetPasswd.Visible = true;
				islock = true;
			}
			else
			{
				SetPasswd.Visible = false;
				islock = false;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectInfoSetFrm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_projectName = new System.Windows.Forms.TextBox();
            this.textBox_projectLocation = new System.Windows.Forms.TextBox();
            this.btn_OpenLocation = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textProjMemo = new System.Windows.Forms.TextBox();
            this.btn_Project_OK = new System.Windows.Forms.Button();
            this.btn_Project_Cancel = new System.Windows.Forms.Button();
            this.SetPasswd = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBox_projectName
            // 
            resources.ApplyResources(this.textBox_projectName, "textBox_projectName");
            this.textBox_projectName.Name = "textBox_projectName";
            // 
            // textBox_projectLocation
            // 
            resources.ApplyResources(this.textBox_projectLocation, "textBox_projectLocation");
            this.textBox_projectLocation.Name = "textBox_projectLocation";
            this.textBox_projectLocation.ReadOnly = true;
            // 
            // btn_OpenLocation
            // 
            resources.ApplyResources(this.btn_OpenLocation, "btn_OpenLocation");
            this.btn_OpenLocation.Name = "btn_OpenLocation";
            this.btn_OpenLocation.UseVisualStyleBackColor = true;
            this.btn_OpenLocation.Click += new System.EventHandler(this.btn_OpenLocation_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textProjMemo
            // 
            resources.ApplyResources(this.textProjMemo, "textProjMemo");
            this.textProjMemo.Name = "textProjMemo";
            // 
            // btn_Project_OK
            // 
            resources.ApplyResources(this.btn_Project_OK, "btn_Project_OK");
            this.btn_Project_OK.Name = "btn_Project_OK";
            this.btn_Project_OK.UseVisualStyleBackColor = true;
            this.btn_Project_OK.Click += new System.EventHandler(this.btn_Project_OK_Click);
            // 
            // btn_Project_Cancel
            // 
            resources.ApplyResources(this.btn_Project_Cancel, "btn_Project_Cancel");
            this.btn_Project_Cancel.Name = "btn_Project_Cancel";
            this.btn_Project_Cancel.UseVisualStyleBackColor = true;
            this.btn_Project_Cancel.Click += new System.EventHandler(this.btn_Project_Cancel_Click);
            // 
            // SetPasswd
            // 
            resources.ApplyResources(this.SetPasswd, "SetPasswd");
            this.SetPasswd.Name = "SetPasswd";
            this.SetPasswd.UseVisualStyleBackColor = true;
            this.SetPasswd.Click += new System.EventHandler(this.SetPasswd_Click);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // ProjectInfoSetFrm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.SetPasswd);
            this.Controls.Add(this.btn_Project_Cancel);
            this.Controls.Add(this.btn_Project_OK);
            this.Controls.Add(this.textProjMemo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_OpenLocation);
            this.Controls.Add(this.textBox_projectLocation);
            this.Controls.Add(this.textBox_projectName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectInfoSetFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ProjectInfoSetFrm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
