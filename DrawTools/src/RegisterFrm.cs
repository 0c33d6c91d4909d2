/*
 * Shows this machine's code, checks a typed registration key, and on success exposes the result
 * and closes with OK.
 */
using System;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    /// <summary>
    /// 软件注册：显示本机机器码，输入注册码验证，通过后写入注册表
    /// </summary>
    public partial class RegisterFrm : Form
    {
        /// <summary>
        /// Stays null unless registration succeeds. Program reads it only after an OK result.
        /// </summary>
        public ValidObj Valid { get; private set; }

        public RegisterFrm()
        {
            InitializeComponent();
            try
            {
                textBoxMachineCode.Text = RegisterUtil.CreateMachineCode();
            }
            catch (Exception ex)
            {
                // 取不到机器码（如系统不支持WMI）时显示失败，无法注册
                textBoxMachineCode.Text = "读取机器码失败";
                labelMessage.Text = ex.Message;
                LogHelper.WriteLog(ex);
            }
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            ValidObj valid;
            try
            {
                // The key is trimmed before checking. An exception is treated the same as an
                // invalid key.
                valid = RegisterUtil.CompareKeyIfTrueSet(textBoxKey.Text.Trim());
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                valid = new ValidObj { IsValidSuccess = false };
            }
            // On failure the dialog stays open so the user can try again.
            if (!valid.IsValidSuccess)
            {
                labelMessage.Text = "注册码无效";
                return;
            }
            Valid = valid;
            // The register button has no DialogResult of its own, so setting it here is what
            // closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
