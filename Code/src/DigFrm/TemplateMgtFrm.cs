/*
 * Keeps a set of .dig template files. The list shows what Utility.getDigTemplateFileList returns,
 * and each button works on the selected FileInfo or on files picked in a file dialog. Import
 * copies files into a "templates" folder under the application's base directory. Delete removes
 * the selected file from disk, and export copies it to a path the user chooses. Each change to the
 * folder ends with refreshTplList, so the list is rebuilt from disk rather than edited in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Code.DigFrm
{
    public partial class TemplateMgtFrm : Form
    {
        public TemplateMgtFrm()
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            // The list is first filled when the form loads, not in the constructor.
            this.Load += new EventHandler(TemplateMgtFrm_Load);
        }

        void TemplateMgtFrm_Load(object sender, EventArgs e)
        {
            this.refreshTplList();
        }

        /// <summary>
        /// Rebinding to a new list shows files that were added or removed, and setting the index to
        /// -1 leaves nothing selected.
        /// </summary>
        public void refreshTplList()
        {
            List<System.IO.FileInfo> templateFileList = Utility.getDigTemplateFileList();
            this.listBox_Template.DataSource = templateFileList;
            this.listBox_Template.SelectedIndex = -1;
        }

        private void buttonInput_Click(object sender, EventArgs e)
        {
            OpenFileDialog op=new OpenFileDialog();
            op.Multiselect = true;
            op.DefaultExt = "dig";
            op.Filter = "dig files (*.dig)|*.dig";
            op.CheckFileExists = true;

            if (op.ShowDialog() == DialogResult.OK)
            {
                string path=Application.ExecutablePath;
                string temppath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), "templates");

                // These existing names are read once before any copy and stay null when the folder
                // is missing.
                string[] files=null;
                if (System.IO.Directory.Exists(temppath))
                {
                    files = System.IO.Directory.GetFiles(temppath);
                }
                bool ret=true;
                try
                {
                    foreach (string filename in op.FileNames)
                    {
                        if (files != null && files.Length > 0)
                        {
                            foreach (string file in files)
                            {
                                // Each existing file name and the picked file's string are
                                // lowercased, so the substring test ignores case.
                                if (System.IO.Path.GetFileName(file).ToLower().Contains(filename.ToLower()))
                                {
                                    ret = false;
                                    break;
                                }
                            }
                        }
                        // When ret is false the picked file is not copied.
                        if (!ret) continue;
                        System.IO.FileInfo fileinfo = new System.IO.FileInfo(filename);
                        if (!System.IO.Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + @"templates\")) System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"templates\");
                        // The copy keeps the source file's name and overwrites a file of that name
                        // in the templates folder.
                        fileinfo.CopyTo(AppDomain.CurrentDomain.BaseDirectory + @"templates\" + fileinfo.Name, true);
                    }
                }
                finally
                {

                    // Runs even when a copy throws, so files copied before the failure appear in
                    // the list; the exception still propagates.
                    this.refreshTplList();

                }
            }
        }

        private void buttonDel_Click(object sender, EventArgs e)
        {
            System.IO.FileInfo template = this.listBox_Template.SelectedItem as System.IO.FileInfo;
            if (template == null)
            {
                MessageBox.Show(LanguageHelper.get("template_frm_select_template"));
                return;
            }

            // The file is deleted from disk at once, with no confirmation.
            template.Delete();

            this.refreshTplList();
        }

        private void buttonOutput_Click(object sender, EventArgs e)
        {
            System.IO.FileInfo template = this.listBox_Template.SelectedItem as System.IO.FileInfo;
            if (template == null)
            {
                MessageBox.Show(LanguageHelper.get("template_frm_select_template"));
                return;
            }

            if (template.Exists)
            {
                SaveFileDialog sd=new SaveFileDialog();
                sd.DefaultExt = "dig";
                sd.Filter = "dig files (*.dig)|*.dig";
                sd.FileName=template.Name;
                if (sd.ShowDialog() == DialogResult.OK)
                {
                    // Any existing destination is refused, even after the user has accepted the
                    // dialog's overwrite prompt.
                    if (System.IO.File.Exists(sd.FileName))
                    {
                        MessageBox.Show("不允许覆盖正在使用的文件");
                        return;
                    }

                    // CopyTo without the overwrite flag leaves the template in place and throws if
                    // the destination appears in the meantime.
                    template.CopyTo(sd.FileName);
                }
            }
            else
            {
                MessageBox.Show("Nofound");
            }
        }
    }
}
