/*
 * Runs the advanced settings dialog for one host unit. On load it copies the audio levels and
 * option flags from a DrawHost into the controls. After that, each user change becomes a
 * ProtocolAssembly command sent through SendAll to the meeting client at host.clientIndex, and
 * closing the form writes every control back into the DrawHost. Each trackbar is paired with a
 * numeric box: Scroll copies the bar into the box, the box's ValueChanged moves the bar and sends,
 * and releasing the mouse on a bar sends its value again. Boolean fields decide when an off
 * command goes out.
 */
using System;
using System.Windows.Forms;
using NetCommunicate;
using Excel;
using Code;
using DigMenuControl;

namespace DrawTools
{
    public partial class HostAdvanceSetup : Form
    {
        /// <summary>
        /// Gives access to the current meeting, whose client list SendAll and IsConnection search
        /// by host.clientIndex.
        /// </summary>
        RootNodeSingle m_RootNode;
        /// <summary>
        /// Skip flags for the numeric handlers. Of this group, only IsInput, IsOutput,
        /// IsHightVoice, IsLowerVoice and IsInfra are read, each by its own ValueChanged handler.
        /// When one is true, the next change clears it and sends nothing. The flags start false,
        /// and IsLoad is the only code that sets them.
        /// </summary>
        private bool IsInput;
        private bool IsOutput;
        private bool IsHightVoice;
        private bool IsLowerVoice;
        private bool IsInfra;
        private bool IsChinese;
        private bool IsEnglisg;
        private bool Isanc;
        private bool IsAgc;
        private bool Isafc;
        private bool IsVoice;
        private bool isIcCard;

        private bool IsForbitVote;
        private bool IsForbitSign;
        private bool IsOpenIcserver;
        private bool IsVersion;

        private bool IsWater;

        /// <summary>
        /// The unit being edited. Load reads from it, FormClosed writes to it, and its clientIndex
        /// picks the meeting client that commands go to.
        /// </summary>
        DrawHost host = null;//传值

        private bool isspeaker = false;
        /// <summary>
        /// IsIcCard, IsShow and the three IsSelcet flags record whether the matching on state is in
        /// effect, either ticked at load or sent by this dialog. The handlers send an off command
        /// only while the flag is true.
        /// </summary>
        private bool IsIcCard = false;
        private bool IsShow = false;

        private bool IsSelcetAFC = false;

        private bool IsSelcetAGC = false;
        private bool IsSelcetANC = false;

        public HostAdvanceSetup()
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, GetType(), false);      
        }
        /// <summary>
        /// This is the constructor that sets m_RootNode and host. Load, SendAll and IsConnection
        /// all dereference host, so a form built with the parameterless constructor has no host to
        /// read.
        /// </summary>
        public HostAdvanceSetup(RootNodeSingle rootnode, DrawHost o)
        {
            InitializeComponent();
            // The language is applied after InitializeComponent, so the designer's control texts
            // already exist when they are replaced.
            LanguageHelper.SetLang(LanguageHelper.LANG, this, GetType(), false);
            m_RootNode = rootnode;
            host = o;  //传值
        }
        private void HostAdvanceSetup_Load(object sender, EventArgs e)
        {
            // More settings is hidden for any login type other than administrator.
            if (RootNodeSingle.GetInstance().LoginType != Role.RoleType.administrator)
            {
                more_settings.Visible = false;
            }
            // The stored values must lie inside each control's range: -41..0 for input and output,
            // -12..12 for treble and bass. TrackBar.Value and NumericUpDown.Value throw
            // ArgumentOutOfRangeException for values outside Minimum..Maximum.
            trackBarInPut.Value = host.inputvalue;
            trackBarOutPut.Value = host.outputvalue;
            trackBarLowVol.Value = host.lowvoice;
            trackBarHightVol.Value = host.hightvoice;
            numericUpDownInput.Value = host.inputvalue;
            numericUpDownOutPut.Value = host.outputvalue;
            numericUpDownHightVol.Value = host.hightvoice;
            numericUpDownLowVol.Value = host.lowvoice;

            // Assigning both radio buttons from two separate host flags can leave the last one
            // assigned as the checked one. This is because radio buttons in the same group box
            // uncheck each other.
            radBtnChina.Checked = host.ischinese;
            radBtnEnglish.Checked = host.isenglish;
            checkBoxAFC.Checked = host.isafc;
            checkBoxANC.Checked = host.isanc;
            CheckBoxAGC.Checked = host.isagc;
            checkBoxSpeaker.Checked = host.speaker;
            checkBoxShowVer.Checked = host.openrepresent;
            checkBoxICcard.Checked = host.isiccard;
            checkBoxTurnOnIC.Checked = host.icupdown;
            checkBoxForbiddenSign.Checked = host.issign;
            checkBoxForbiddenVote.Checked = host.isvote;
            // Without the waterService role, the box is hidden and unchecked. FormClosed then
            // stores false into host.iswater, whatever value it held before.
            if (Role.SelfRole.HasRole(Role.MenuRole.waterService))
            {
                checkBoxWaterServer.Visible = true;
                checkBoxWaterServer.Checked = host.iswater;
            }
            else
            {
                checkBoxWaterServer.Visible = false;
                checkBoxWaterServer.Checked = false;
            }
            IsIcCard = checkBoxICcard.Checked;
            IsShow = checkBoxShowVer.Checked;
            IsSelcetAGC = CheckBoxAGC.Checked;
            IsSelcetANC = checkBoxANC.Checked;
            IsSelcetAFC = checkBoxAFC.Checked;
            // Handlers are attached only after the controls are filled from host, so loading the
            // stored values sends nothing to the unit. If this call moved above those assignments,
            // every stored value would be sent back out as it is set. The on flags
            // (IsIcCard, IsShow, IsSelcetAGC and the rest) are set from the boxes as loaded.
            RegisteredEvent();
        }
        
        /// <summary>
        /// Copies every control back into host, whether or not the command for it was sent. The
        /// infrared value comes from numericUpDownInfra, which Load never fills from host.
        /// </summary>
        private void HostAdvanceSetup_FormClosed(object send, EventArgs e)
        {
            host.inputvalue = (int)numericUpDownInput.Value;
            host.outputvalue = (int)numericUpDownOutPut.Value;
            host.hightvoice = (int)numericUpDownHightVol.Value;
            host.lowvoice = (int)numericUpDownLowVol.Value;
            host.infra = (int)numericUpDownInfra.Value;
            host.ischinese = radBtnChina.Checked;
            host.isenglish = radBtnEnglish.Checked;
            host.isafc = checkBoxAFC.Checked;
            host.isanc = checkBoxANC.Checked;
            host.isagc = CheckBoxAGC.Checked;
            host.speaker = checkBoxSpeaker.Checked;
            host.openrepresent = checkBoxShowVer.Checked;
            host.isiccard = checkBoxICcard.Checked;
            host.icupdown = checkBoxTurnOnIC.Checked;
            host.issign = checkBoxForbiddenSign.Checked;
            host.isvote = checkBoxForbiddenVote.Checked;
            host.iswater = checkBoxWaterServer.Checked;

        }

        /// <summary>
        /// Sets every skip flag, so that the next programmatic change of each numeric box is
        /// absorbed instead of being sent.
        /// </summary>
        private void IsLoad()
        {
            IsInput = true;
            IsOutput = true;
            IsHightVoice = true;
            IsLowerVoice = true;
            IsInfra = true;
            IsChinese = true;
            IsEnglisg = true;
            Isanc = true;
            IsAgc = true;
            Isafc = true;
            IsVoice = true;
            isIcCard = true;
            IsForbitVote =true;
            IsForbitSign =true;
            IsOpenIcserver =true;
            IsVersion =true;
            IsWater = true;
        }
        /// <summary>
        /// 注册所有事件
        /// </summary>
        private void RegisteredEvent()
        {
            // Scroll fires only on user movement, not when Value is assigned. So the bar-to-box
            // copy here and the box-to-bar copy in ValueChanged do not feed each other in a loop.
            trackBarInPut.Scroll += new EventHandler(trackBarInPut_Scroll);
            trackBarOutPut.Scroll += new EventHandler(trackBarOutPut_Scroll);
            trackBarHightVol.Scroll += new EventHandler(trackBarHightVol_Scroll);
            trackBarLowVol.Scroll += new EventHandler(trackBarLowVol_Scroll);
            
            // All four bars share one MouseUp handler, which tells them apart by comparing sender.
            trackBarInPut.MouseUp += new MouseEventHandler(TrackBar_MouseUp);
            trackBarOutPut.MouseUp += new MouseEventHandler(TrackBar_MouseUp);
            trackBarHightVol.MouseUp += new MouseEventHandler(TrackBar_MouseUp);
            trackBarLowVol.MouseUp += new MouseEventHandler(TrackBar_MouseUp);
            
            numericUpDownInput.ValueChanged += new EventHandler(numericUpDownInput_ValueChanged);
            numericUpDownOutPut.ValueChanged += new EventHandler(numericUpDownOutPut_ValueChanged);
            numericUpDownHightVol.ValueChanged += new EventHandler(numericUpDownHightVol_ValueChanged);
            numericUpDownLowVol.ValueChanged += new EventHandler(numericUpDownLowVol_ValueChanged);

            checkBoxTurnOnIC.CheckedChanged += new EventHandler(checkBoxTurnOnIC_CheckedChanged);
            checkBoxShowVer.CheckedChanged += new EventHandler(checkBoxShowVer_CheckedChanged);
            // This adds a second handler to checkBoxSpeaker, alongside the empty
            // checkBoxSpeaker_CheckedChanged_1 wired by the designer. This one is the handler that
            // sends.
            checkBoxSpeaker.CheckedChanged += new EventHandler(checkBoxSpeaker_CheckedChanged);
            checkBoxICcard.CheckedChanged += new EventHandler(checkBoxICcard_CheckedChanged);
            radBtnChina.CheckedChanged += new EventHandler(radBtnChina_CheckedChanged);
            radBtnEnglish.CheckedChanged += new EventHandler(radBtnEnglish_CheckedChanged);

            numericUpDownInfra.ValueChanged += new EventHandler(numericUpDownInfra_ValueChanged);
            trackBarInfrared.Scroll += new EventHandler(trackBarInfrared_Scroll);
            checkBoxWaterServer.CheckedChanged += new EventHandler(checkBoxWaterServer_CheckedChanged);
            checkBoxForbiddenVote.CheckedChanged += new EventHandler(checkBox2ForbiddenVote_CheckedChanged);
            checkBoxForbiddenSign.CheckedChanged += new EventHandler(checkBoxForbiddenSign_CheckedChanged);

            checkBoxAFC.CheckedChanged += new EventHandler(checkBoxAFC_CheckedChanged);
            checkBoxANC.CheckedChanged += new EventHandler(checkBoxANC_CheckedChanged);
            CheckBoxAGC.CheckedChanged += new EventHandler(CheckBoxAGC_CheckedChanged);
            
              

        }
        /// <summary>
        /// 拖动拖动条调节音量
        /// </summary>

        private void TrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Resends the value shown in the paired numeric box when the mouse is released.
            // Dragging has already sent values through ValueChanged, so this repeats the final
            // one.
            TrackBar track = sender as TrackBar;

            if (track == trackBarInPut)
            {
                bool IsConnect = IsConnection();
                if (IsConnect)
                {
                    // Input is sent as a positive level. For example, -40 becomes 40, and the
                    // bottom of the range, -41, is sent as 255 instead of 41.
                    int v = -(int)numericUpDownInput.Value;

                    if (v == 41)
                    {
                        v = 255;
                    }

                    string d = ConverHex.ConverToHex(2, v);
                    // The second argument picks the setting: "1" input, "4" output, "2" treble,
                    // "3" bass, and "5" for infrared in numericUpDownInfra_ValueChanged.
                    string command = ProtocolAssembly.Voice_Infrared(d, "1");
                    SendAll(command);

                }
            }
            else if (track == trackBarOutPut)
            {
                bool IsConnect = IsConnection();
                if (IsConnect)
                {
                    int v = -(int)numericUpDownOutPut.Value;

                    if (v == 41)
                    {
                        v = 255;
                    }

                    string d = ConverHex.ConverToHex(2, v);
                    string command = ProtocolAssembly.Voice_Infrared(d, "4");
                    SendAll(command);
                }
            }
            else if (track == trackBarHightVol)
            {
                bool IsConnect = IsConnection();
                if (IsConnect)
                {
                    
                    // Treble is shifted from -12..12 to 0..24, so -12 sends 0 and +12 sends 24.
                    int v = (int)numericUpDownHightVol.Value + 12;


                    if (v == 41)
                    {
                        v = 255;
                    }

                    string d = ConverHex.ConverToHex(2, v);
                    string command = ProtocolAssembly.Voice_Infrared(d, "2");
                    SendAll(command);
                }
            }
            else if (track == trackBarLowVol)
            {
                bool IsConnect = IsConnection();
                if (IsConnect)
                {
                    
                    int v = (int)numericUpDownLowVol.Value + 12;
                    if (v == 41)
                    {
                        v = 255;
                    }

                    string d = ConverHex.ConverToHex(2, v);
                    string command = ProtocolAssembly.Voice_Infrared(d, "3");
                    SendAll(command);
                }
            }

           
        }
        private bool IsConnection()
        {
            // Connected means the meeting has an entry at host.clientIndex and that entry's Client
            // is not null. If there is no entry, the null-conditional gives null and the result is
            // false.
            if (m_RootNode.CurMeet.GetClientByIdx(host.clientIndex)?.Client != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 选择中文
        /// </summary>
        private void radBtnChina_CheckedChanged(object sender, EventArgs e)
        {
            
            // Switching languages raises CheckedChanged on both buttons. Only the button that
            // became checked sends its command.
            if (radBtnChina.Checked == true)
            {
                bool IsConnect = IsConnection();
                if (IsConnect)
                {
                    SendAll(ProtocolAssembly.Chinese);
                }
                
            }
        }
        /// <summary>
        /// 选择英文
        /// </summary>
        private void radBtnEnglish_CheckedChanged(object sender, EventArgs e)
        {
             if (radBtnEnglish.Checked == true)
            {
                bool IsConnect = IsConnection();
                if (IsConnect)
                {
                    SendAll(ProtocolAssembly.English);
                }
            }
           
        }
        /// <summary>
        /// 扬声器开关
        /// </summary>

        private void checkBoxSpeaker_CheckedChanged(object sender, EventArgs e)
        {


            // The off branch does not call IsConnection. SendAll's null-conditional still skips
            // the send when the meeting has no entry at host.clientIndex.
            if (checkBoxSpeaker.Checked == false)
            {
                // Setting CheckState to the state it already has raises no further CheckedChanged,
                // so these assignments do not re-enter the handler.
                checkBoxSpeaker.CheckState = CheckState.Unchecked;
                SendAll(ProtocolAssembly.CloseSpeaker);
            }
            else
            {

                bool IsConnect = IsConnection();
                if (IsConnect)
                {
                    checkBoxSpeaker.CheckState = CheckState.Checked;               
                    SendAll(ProtocolAssembly.OpenSpeaker);
                  
                }
            }
        }
        /// <summary>
        /// 打开ic卡开关
        /// </summary>
        private void checkBoxICcard_CheckedChanged(object sender, EventArgs e)
        {

            
            if (checkBoxICcard.Checked == false)
            {
                checkBoxICcard.CheckState = CheckState.Unchecked;
                // The off command goes out only after this dialog sent NeedICCard or the box was
                // ticked from host at load, which also sets the flag.
                if (IsIcCard == true)
                {
                    IsIcCard = false;
                    SendAll(ProtocolAssembly.NoNeedICCard);
                }
            }
            else
            {
                checkBoxICcard.CheckState = CheckState.Checked;
                bool IsConnect = IsConnection();
                if (IsConnect)
                {
                    IsIcCard = true;
                    SendAll(ProtocolAssembly.NeedICCard);

                }
            }
        }

        /// <summary>
        /// 代表机显示版本开关
        /// </summary>
        private void checkBoxShowVer_CheckedChanged(object sender, EventArgs e)
        {
            // Loop count: when the box is ticked while connected, ShowVersion is sent three times
            // in a row.
            int d =3;
            if (checkBoxShowVer.Checked == false)
            {
                checkBoxShowVer.CheckState = CheckState.Unchecked;
                // Unticking sends QuitShowVersion only while IsShow is true, meaning the box was
                // ticked at load or this handler sent ShowVersion.
                if (IsShow == true)
                {
                    IsShow = false;
                    SendAll(ProtocolAssembly.QuitShowVersion);
                }
             }
            else
            {
                checkBoxShowVer.CheckState = CheckState.Checked;
                bool IsConnect = IsConnection();
                if (IsConnect)
                {
                    IsShow = true;
                    while (d > 0)
                    {
                        SendAll(ProtocolAssembly.ShowVersion);
                        d--;
                    }
                    
                }
            }
        }

        /// <summary>
        /// 打开水服务开关
        /// </summary>
        private void checkBoxWaterServer_CheckedChanged(object sender, EventArgs e)
        {


            if (checkBoxWaterServer.Checked == false)
            {
                checkBoxWaterServer.CheckState = CheckState.Unchecked;
                // Like the speaker, closing water service sends without checking the connection
                // first.
                SendAll(ProtocolAssembly.CloseWaterServer);
            }
            else
            {
                checkBoxWaterServer.CheckState = CheckState.Checked;
                bool IsConnect = IsConnection();
                if (IsConnect)
                {             
                    SendAll(ProtocolAssembly.OpenWaterServer);
                }
            }
        }

        /// <summary>
        ///打开IC卡更新开关
        /// </summary>
        private void checkBoxTurnOnIC_CheckedChanged(object sender, EventArgs e)
        {
            // This box is hidden by the designer. Unticking it sends ICServer and ticking it sends
            // OpenICUpdate, and both paths require a connection.
            if (checkBoxTurnOnIC.Checked == false)
            {
                checkBoxTurnOnIC.CheckState = CheckState.Unchecked;
                bool IsConnect = IsConnection();
                if (IsConnect)
                {
                    SendAll(ProtocolAssembly.ICServer);

                }
            }
            else
            {
                checkBoxTurnOnIC.CheckState = CheckState.Checked;
                bool IsConnect = IsConnection();
                if (IsConnect)
                {
                    SendAll(ProtocolAssembly.OpenICUpdate);
                }             
            }
        }
        /// <summary>
        /// 禁止表决控制
        /// </summary>
        private void checkBox2ForbiddenVote_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxForbiddenVote.Checked == false)
            {
                checkBoxForbiddenVote.CheckState = CheckState.Unchecked;
                // Both vote and sign restrictions go out as MikeRight with "FFF" as the first
                // argument and a code as the second. Vote uses "8" when ticked and "9" when
                // unticked; sign uses "A" and "B". Neither handler checks IsConnection.
                SendAll(ProtocolAssembly.MikeRight("FFF", "9"));
            }
            else
            {
                checkBoxForbiddenVote.CheckState = CheckState.Checked;
                SendAll(ProtocolAssembly.MikeRight("FFF", "8"));
            }
        }
        /// <summary>
        /// 签到控制
        /// </summary>
        private void checkBoxForbiddenSign_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxForbiddenSign.Checked == false)
            {
                checkBoxForbiddenSign.CheckState = CheckState.Unchecked;
                SendAll(ProtocolAssembly.MikeRight("FFF", "B"));
            }
            else
            {
                checkBoxForbiddenSign.CheckState = CheckState.Checked;
                SendAll(ProtocolAssembly.MikeRight("FFF", "A"));
            }
        }
        /// <summary>
        /// 自动增益开关
        /// </summary>
        private void CheckBoxAGC_CheckedChanged(object sender, EventArgs e)
        {
           
            if (CheckBoxAGC.Checked == true)
            {
                bool IsConnect = IsConnection();
                if (IsConnect)
                {
                    IsSelcetAGC = true;
                    CheckBoxAGC.CheckState = CheckState.Checked;
                    string d = "1";
                    // AgnfC codes come in on/off pairs: 1/2 for AGC, 3/4 for ANC and 5/6 for AFC.
                    // The off code is sent only if this dialog sent the on code or the box was
                    // ticked at load.
                    SendAll(ProtocolAssembly.AgnfC(d));
                    
                }
            }
            else
            {
                CheckBoxAGC.CheckState = CheckState.Unchecked;
                // If the box is unticked when it was never sent on and not ticked at load, nothing
                // is sent.
                if (IsSelcetAGC == true)
                {
                    IsSelcetAGC = false;
                    string d = "2";
                    SendAll(ProtocolAssembly.AgnfC(d));
                }
               

            }
        }
        /// <summary>
        /// 噪声门限开关
        /// </summary>
        private void checkBoxANC_CheckedChanged(object sender, EventArgs e)
        {

            if (checkBoxANC.Checked == true)
            {
                bool IsConnect = IsConnection();
                if (IsConnect)
                {
                    // The on flag is set only after the connection check passes. A tick made while
                    // disconnected therefore leaves the flag false, and the later untick sends no
                    // off code.
                    IsSelcetANC = true;
                    checkBoxANC.CheckState = CheckState.Checked;
                    string d = "3";
                    SendAll(ProtocolAssembly.AgnfC(d));
                    
                  }
            }
            else
            {
                checkBoxANC.CheckState = CheckState.Unchecked;
                if (IsSelcetANC == true)
                {
                    IsSelcetANC = false;
                    string d = "4";
                    SendAll(ProtocolAssembly.AgnfC(d));
                }

                
            }
        }
        /// <summary>
        /// 声反馈抑制开关
        /// </summary>
        private void checkBoxAFC_CheckedChanged(object sender, EventArgs e)
        {

 
            if (checkBoxAFC.Checked == true)
            {
                bool IsConnect = IsConnection();
                if (IsConnect)
                {
                    IsSelcetAFC = true;
                    checkBoxAFC.CheckState = CheckState.Checked;
                    string d = "5";
                    SendAll(ProtocolAssembly.AgnfC(d));
                    
                }
            }
            else
            {
                checkBoxAFC.CheckState = CheckState.Unchecked;
                if (IsSelcetAFC == true)
                {
                    IsSelcetAFC = false;
                    string d = "6";
                    SendAll(ProtocolAssembly.AgnfC(d));
                }

                
            }
        }

        private void trackBarInPut_Scroll(object sender, EventArgs e)
         {
			 // The tick spacing is reset on every scroll: 10 for input, output and infrared, and 1
			 // for treble and bass.
			 trackBarInPut.TickFrequency = 10;
             // Assigning Value raises numericUpDownInput_ValueChanged when the number differs, and
             // that handler sends the new level.
             numericUpDownInput.Value = trackBarInPut.Value;
         }
		private void trackBarOutPut_Scroll(object sender, EventArgs e)
		{
			  trackBarOutPut.TickFrequency = 10;
              numericUpDownOutPut.Value = trackBarOutPut.Value;
		}
        private void trackBarHightVol_Scroll(object sender, EventArgs e)
		{
			 trackBarHightVol.TickFrequency = 1;
             numericUpDownHightVol.Value = trackBarHightVol.Value;
		}
		private void trackBarLowVol_Scroll(object sender, EventArgs e)
		{
			 trackBarLowVol.TickFrequency = 1;
             numericUpDownLowVol.Value = trackBarLowVol.Value;
		}
        private void trackBarInfrared_Scroll(object sender, EventArgs e)
        {

            trackBarInfrared.TickFrequency = 10;
            // The infrared bar keeps the default TrackBar range of 0..10, while the numeric box
            // keeps the default 0..100. The box-to-bar copy in numericUpDownInfra_ValueChanged
            // assigns the box value to the bar directly.
            numericUpDownInfra.Value = trackBarInfrared.Value;
        }

        /// <summary>
        /// 输入增益
        /// </summary>
        private void numericUpDownInput_ValueChanged(object sender, EventArgs e)
        {

			// Moves the bar to match the box. When the change came from the bar, this assignment
			// is to the same value and changes nothing.
			trackBarInPut.Value = (int)numericUpDownInput.Value;
            
            // A true IsInput absorbs exactly one change and then clears itself, so only later
            // changes are sent.
            if (IsInput == true)
            {
                
                IsInput = false;
            }
            else
            {
                bool IsConnect = IsConnection();
                if (IsConnect)
                {
                    // This is the same mapping as in TrackBar_MouseUp. The level is negated, and
                    // -41 is sent as 255.
                    int v = -(int)numericUpDownInput.Value;

                    if (v == 41)
                    {
                        v = 255;
                    }
                   
                    string d = ConverHex.ConverToHex(2, v);
                    string command = ProtocolAssembly.Voice_Infrared(d, "1");
                    SendAll(command);

                }
            }
        }

        /// <summary>
        /// Sends one command string to the client at host.clientIndex, or does nothing when the
        /// meeting has no entry at that index.
        /// </summary>
        private void SendAll(string data)
        {

            m_RootNode.CurMeet.GetClientByIdx(host.clientIndex)?.SendData(data);
        }

        /// <summary>
        /// 输出增益
        /// </summary>
        private void numericUpDownOutPut_ValueChanged(object sender, EventArgs e)
        {
			trackBarOutPut.Value = (int)numericUpDownOutPut.Value;
            
            if (IsOutput == true)
            {
                IsOutput = false;
            }
            else
            {
                bool IsConnect = IsConnection();
                if (IsConnect)
                {
                    int v = -(int)numericUpDownOutPut.Value;

                    if (v == 41)
                    {
                        v = 255;
                    }
                   
                    string d = ConverHex.ConverToHex(2, v);
                    string command = ProtocolAssembly.Voice_Infrared(d, "4");
                    SendAll(command);
                }
            }
        }
        /// <summary>
        /// 高音增益
        /// </summary>
        private void numericUpDownHightVol_ValueChanged(object sender, EventArgs e)
		{
		   trackBarHightVol.Value = (int)numericUpDownHightVol.Value;
           
           if (IsHightVoice == true)
           {
               IsHightVoice = false;
           }
           else
           {
               bool IsConnect = IsConnection();
               if (IsConnect)
               {

                   // Unlike TrackBar_MouseUp, this path has no 41 check. Here, -5 sends 7.
                   int v = (int)numericUpDownHightVol.Value + 12;

                   string d = ConverHex.ConverToHex(2, v);
                   string command = ProtocolAssembly.Voice_Infrared(d, "2");
                   SendAll(command);
               }
           }
        }
        /// <summary>
        /// 低音增益
        /// </summary>
        private void numericUpDownLowVol_ValueChanged(object sender, EventArgs e)
		{
			trackBarLowVol.Value = (int)numericUpDownLowVol.Value;
            
            if (IsLowerVoice == true)
            {
                IsLowerVoice = false;
            }
            else
            {
                bool IsConnect = IsConnection();
                if (IsConnect)
                {

                    // Bass uses the same +12 shift as treble, so 0 sends 12.
                    int v = (int)numericUpDownLowVol.Value + 12;
                    string d = ConverHex.ConverToHex(2, v);
                    string command = ProtocolAssembly.Voice_Infrared(d, "3");
                    SendAll(command);
                }
            }
		}
        /// <summary>
        /// 红外增益
        /// </summary>
        private void numericUpDownInfra_ValueChanged(object sender, EventArgs e)
        {

          trackBarInfrared.Value = (int)numericUpDownInfra.Value;
            if (IsInfra == true)
            {
                IsInfra = false;
            }
            else
            {
                bool IsConnect = IsConnection();
                if (IsConnect)
                {
                                      
                    // Infrared is shifted by 6 before it is sent, so a box value of 4 sends 10.
                    int v = (int)numericUpDownInfra.Value + 6;
                    string d = ConverHex.ConverToHex(2, v);
                    string command = ProtocolAssembly.Voice_Infrared(d, "5");
                    SendAll(command);
                }
            }
        }

       
        /// <summary>
        /// Wired to the speaker box by the designer and left empty. The speaker commands come from
        /// checkBoxSpeaker_CheckedChanged, which is attached in RegisteredEvent.
        /// </summary>
        private void checkBoxSpeaker_CheckedChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens DigMenuControl.Form1 modally. The button is reachable only by administrators,
        /// because Load hides it for every other login type.
        /// </summary>
        private void more_settings_Click(object sender, EventArgs e)
        {
            (new DigMenuControl.Form1()).ShowDialog();
        }


    }


}
