using System;
using System.Drawing;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    /// <summary>
    /// 软件注册：显示本机机器码，输入注册码验证，通过后写入注册表
    /// </summary>
    public class RegisterFrm : Form
    {
        private TextBox textBoxMachineCode = new TextBox();
        private TextBox textBoxKey = new TextBox();
        private Button buttonRegister = new Button();
        private Button buttonCancel = new Button();
        private Label labelMessage = new Label();

        public ValidObj Valid { get; private set; }

        public RegisterFrm()
        {
            Text = "软件注册";
            ClientSize = new Size(460, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            Controls.Add(new Label { Name = "labelMachineCode", Text = "机器码：", Location = new Point(12, 18), AutoSize = true });
            textBoxMachineCode.Name = "textBoxMachineCode";
            textBoxMachineCode.Bounds = new Rectangle(90, 15, 355, 23);
            textBoxMachineCode.ReadOnly = true;
            Controls.Add(new Label { Name = "labelKey", Text = "注册码：", Location = new Point(12, 53), AutoSize = true });
            textBoxKey.Name = "textBoxKey";
            textBoxKey.Bounds = new Rectangle(90, 50, 355, 23);
            labelMessage.Name = "labelMessage";
            labelMessage.Bounds = new Rectangle(12, 85, 433, 35);
            labelMessage.ForeColor = Color.Red;
            buttonRegister.Name = "buttonRegister";
            buttonRegister.Text = "注册";
            buttonRegister.Bounds = new Rectangle(264, 128, 85, 28);
            buttonRegister.Click += buttonRegister_Click;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Text = "退出";
            buttonCancel.Bounds = new Rectangle(360, 128, 85, 28);
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { textBoxMachineCode, textBoxKey, labelMessage, buttonRegister, buttonCancel });
            AcceptButton = buttonRegister;
            CancelButton = buttonCancel;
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
                valid = RegisterUtil.CompareKeyIfTrueSet(textBoxKey.Text.Trim());
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                valid = new ValidObj { IsValidSuccess = false };
            }
            if (!valid.IsValidSuccess)
            {
                labelMessage.Text = "注册码无效";
                return;
            }
            Valid = valid;
            DialogResult = DialogResult.OK;
        }
    }
}
