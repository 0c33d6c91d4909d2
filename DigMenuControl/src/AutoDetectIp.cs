/*
 * Scans a /24 subnet for a host that accepts a TCP connection on port 10166 and reports the first
 * one that answers. Load starts a one-second timer whose single tick launches a worker thread. The
 * worker tries each address in turn and posts its progress and outcome back to the UI thread with
 * BeginInvoke; on success it raises DetectIPEvent. The cancel button and FormClosing both abort
 * that thread and close the shared tcpClient.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace DigMenuControl
{
    public partial class AutoDetectIp : Form
    {
        bool _isEnglish;
        /// <summary>
        /// Set by the worker only after a connect succeeds; CompleteDetection checks it.
        /// </summary>
        bool isComplete = false;

        string HostIP;//初始IP地址，根据此地址：192.168.1.100可得到多个探测地址192.168.1.1-254
        /// <summary>
        /// Static, so shared by every instance; written before CompleteDetection is queued.
        /// </summary>
        static string TargetIP;//目标IP地址
        static string StrDetectIP;//正在探测的IP地址
        TcpClient tcpClient = null;
        Thread AutoDetect;

        public delegate void InvokeDelegate();//异步调用委托
        public delegate void DetectIPDelegate(string DetectedIP);//完成IP探测之后的委托
        public event DetectIPDelegate DetectIPEvent;//声明探测完成之后的事件
        public AutoDetectIp(string TargetIP,bool isEnglish)
        {
            InitializeComponent();

            _isEnglish = isEnglish;

            HostIP = TargetIP;

            if (_isEnglish)
            {
                this.Text = "IP Address Detection";
                this.lblMsg.Text = "Detecting target IP address, please wait...";
                this.lblCurIp.Text = " ";
                this.btnCancel.Text = "Cancel";
            }
            else
            {
                this.Text = "自动IP地址检测";
                this.lblMsg.Text = "正在检测会议主机IP地址，请稍等...";
                this.lblCurIp.Text = " ";
                this.btnCancel.Text = "取消";
            }
            

            
      
        }

       


        private void AutoDetectIp_Load(object sender, EventArgs e)
        {
            tm.Start();
        }
        /// <summary>
        /// Stopped first so the scan thread starts only once, 1000 ms after Load.
        /// </summary>
        private void tm_Tick(object sender, EventArgs e)
        {
            tm.Stop();
            StartThread_AutoDetect();
        }
        /// <summary>
        /// Separate empty catches let the client still be closed if Abort throws, for example when
        /// the form closes before the thread exists.
        /// </summary>
        private void AutoDetectIp_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                AutoDetect.Abort();
            }
            catch 
            { }
            try
            {
                tcpClient.Close();
            }
            catch
            { }
        }




        /// <summary>
        /// Fills ByteValue in order from the Str segments. Missing segments leave the earlier bytes
        /// unchanged, while extra segments or values that are not numbers from 0 to 255 throw.
        /// </summary>
        private void ConvertString2Byte(string Str, byte[] ByteValue, char SplitChar)
        {

            string[] StrArray = Str.Split(SplitChar);
            int i = 0;
            foreach (string temp in StrArray)
            {
                ByteValue[i++] = Convert.ToByte(temp);
            }

        }

        private void StartThread_AutoDetect()//启动IP探测线程
        {
            AutoDetect = new Thread(TcpClient_AutoDetectHostIp);
            AutoDetect.Start();
        }
        private void ShowCurrentIP()//显示当前探测的ＩＰ
        {
            if (_isEnglish)
                lblCurIp.Text = "Current IP: " + StrDetectIP;
            else
                lblCurIp.Text = "当前IP地址: " + StrDetectIP;
        }
        /// <summary>
        /// Runs on the UI thread; fills the bar, shows TargetIP, relabels the button and passes
        /// TargetIP to DetectIPEvent.
        /// </summary>
        private void CompleteDetection()//IP探测完成
        {
            if (isComplete)
            {
                lblCurIp.Visible = false;
                prbRunning.Style = ProgressBarStyle.Continuous;
                prbRunning.Value = 100;

                if (_isEnglish)
                {
                    lblMsg.Text = "Operation Complete,Target IP: " + TargetIP;
                    btnCancel.Text = "Finish";
                }
                else
                {
                    lblMsg.Text = "操作完成，会议主机IP地址: " + TargetIP;
                    btnCancel.Text = "完成";
                }

                DetectIPEvent(TargetIP);
            }
           
            AutoDetect.Abort();
        }
        private void FailDetection()//IP探测失败
        {

            lblCurIp.Visible = false;

            prbRunning.Style = ProgressBarStyle.Continuous;
            prbRunning.Value = 0;

            if (_isEnglish)
            {
                lblMsg.Text = "Operation Faile...";
                btnCancel.Text = "Exit";
            }
            else
            {
                lblMsg.Text = "操作失败...";
                btnCancel.Text = "退出";
            }

            AutoDetect.Abort();

        }

        private void TcpClient_AutoDetectHostIp()   //探测IP地址
        {

            byte[] BDectectIP = new byte[4] { 10, 0, 0, 1 };
            ConvertString2Byte(HostIP, BDectectIP, '.');
            BDectectIP[3] = 1;
          

            tcpClient = new TcpClient();

            int i;
            for (i = 0; i < 254; i++)       //在192.168.1.x 所对应的子网中寻找目标IP地址
            {
                StrDetectIP = BDectectIP[0].ToString() + "." + BDectectIP[1].ToString() + "." + BDectectIP[2].ToString() + "." + BDectectIP[3].ToString();

                // Labels may only be updated on the UI thread, so this is posted.
                this.lblCurIp.BeginInvoke(new InvokeDelegate(ShowCurrentIP));       //显示当前正在探测的IP地址

                try
                {
                    // Any exception here means no host at this address; the first success stores
                    // it, queues CompleteDetection and ends the scan.
                    tcpClient = new TcpClientWithTimeOut(StrDetectIP, 10166, 350).Connect();
                    tcpClient.Close();
                    isComplete = true;//探测到目标IP地址

                    TargetIP = StrDetectIP;
                    grpMsg.BeginInvoke(new InvokeDelegate(CompleteDetection));  //IP探测是否完成委托
                    return;
                }
                catch
                {
                    tcpClient.Close();
                }

                BDectectIP[3]++;
                // A thread joining itself cannot end early, so this always waits 2000 ms before
                // the next address.
                AutoDetect.Join(2000);
            }

            //扫描完（范围192.168.1.x)也未找到目标IP
            grpMsg.BeginInvoke(new InvokeDelegate(FailDetection));

        }

        /// <summary>
        /// The caption changes to Finish or Exit after the scan, but the action stays the same:
        /// stop the scan and close.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                AutoDetect.Abort();
            }
            catch 
            { }
            try
            {
                tcpClient.Close();
            }
            catch 
            { }
            this.Close();
        }
    }
}
