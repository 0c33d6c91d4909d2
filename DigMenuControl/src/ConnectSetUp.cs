/*
 * A dialog for editing a connection's IP address and port. It starts with the values passed in and
 * labels its controls in English or Chinese. OK parses the port and, if it is a whole number,
 * raises CsEvent with the IP text and port before closing; Cancel only closes.
 */
using System;
using System.Windows.Forms;

namespace DigMenuControl
{
    public partial class ConnectSetUp : Form
    {
        bool _isEnglish;

        /// <summary>
        /// The port arrives already parsed as an int. The IP is passed as the control's text with
        /// no further checks.
        /// </summary>
        public delegate void CsDelegate(string _ip,int _port);
        public event CsDelegate CsEvent;

        public ConnectSetUp(string _Ip,int _Port,bool Lan)
        {
            InitializeComponent();

            this.ipcConnectIp.Text = _Ip;
            this.txtConnectPort.Text = _Port.ToString();

            _isEnglish = Lan;

            if (_isEnglish)
            {
                this.Text = "Connection Setting";
                lblIp.Text = "IP Addr:";
                lblPort.Text = "Port:";              
                btnOk.Text = "OK";
                btnCancel.Text = "Cancel";
            }
            else
            {
                this.Text = "连接设置";
                lblIp.Text = "远程IP:";
                lblPort.Text = "端口:";
                btnOk.Text = "确认";
                btnCancel.Text = "取消";
            }

             
        }

      

       

        private void btnOk_Click(object sender, EventArgs e)
        {
            // CsEvent must have a handler. Port text that is empty or not a whole number leaves
            // the form open without raising the event.
            int port;
            if (!int.TryParse(this.txtConnectPort.Text, out port))
            {
                this.txtConnectPort.Focus();
                return;
            }
            // Raised before Close, so the handler runs while the dialog is still open.
            this.CsEvent(this.ipcConnectIp.Text, port);

            this.Close();
        }

        private void ConnectSetUp_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without raising CsEvent, so subscribers get no values.
            this.Close();
        }
    }
}
