/*
 * Gives every touch-screen unit in Common.TouchScreenManagementData the same avatar and nation
 * while each unit keeps its stored name. The constructor fills the two combo boxes so that their
 * indexes line up with the values that get sent. buttonApply_Click builds one hex command string
 * per unit and then updates the units in memory. It appends the commands to the shared
 * UnitManagement.ListofOnebyone queue and starts a background task that sends them one at a time
 * whenever NetCommunicate.ByteBuffer.ListofOnebyoneFlag is true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Code.DigFrm
{
    /// <summary>
    /// 触屏单元管理的全局设置：给所有触屏单元设同一个头像和国旗，名字不变
    /// </summary>
    public partial class TouchScreenAdvancedSettings : Form
    {
        public TouchScreenAdvancedSettings(UnitManagement owner)
        {
            InitializeComponent();

            // The last argument false leaves the window title untranslated, so only controls and
            // menus get texts from the language file.
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            // Manual is needed for the DesktopLocation set below to decide where the window opens.
            this.StartPosition = FormStartPosition.Manual;
            this.DesktopLocation = Utility.GetParentCenterPoint(owner, this);

            // 与触屏单元管理中的列表相同：头像 0~8，国旗编号 99~305（发送时减 98）
            for (int i = 0; i <= 8; i++)
            {
                comboAvatar.Items.Add(LanguageSwitching.ObtainTranslation("默认 ") + i);
            }
            for (int i = 99; i <= 305; i++)
            {
                comboNation.Items.Add(owner.IDtothecountryName(i.ToString()));
            }
            comboAvatar.SelectedIndex = 0;
            comboNation.SelectedIndex = 0;
        }

        /// <summary>
        /// 每个单元一条命令（与"同步已选名字"相同的格式，带该单元已存的名字），排队逐条发送
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (!Common.ConnectionStatus)
            {
                MessageBox.Show(LanguageSwitching.ObtainTranslation("当前网络处于断开，请连接网络再操作！"), "Tip");
                return;
            }
            if (UnitManagement.ListofOnebyone.Count > 0)
            {
                MessageBox.Show(LanguageSwitching.ObtainTranslation("数据仍在处理中,请勿频繁操作!"), "Tip");
                return;
            }
            int avatar = comboAvatar.SelectedIndex;
            // SelectedIndex + 1 equals the nation ID minus 98: ID 99 is index 0 and sends 1, and
            // ID 305 is index 206 and sends 207 (CF in hex).
            int nation = comboNation.SelectedIndex + 1;
            List<string> cmds = new List<string>();
            // Every command is built before any unit is changed, so a single over-long name aborts
            // the whole apply with no unit modified and nothing queued.
            foreach (TouchScreenManagement a in Common.TouchScreenManagementData)
            {
                // 名字按 GBK 字节转十六进制，最长 32 字节，补 FF 成偶数字节
                string name = BitConverter.ToString(Encoding.GetEncoding("GBK").GetBytes(a.MicName)).Replace("-", "");
                if (name.Length > 64)
                {
                    MessageBox.Show(LanguageSwitching.ObtainTranslation("用户名称过长，应用设置失败!"), "Tip");
                    return;
                }
                // name.Length / 2 is the byte count, and an odd count gets one FF byte: "A" gives
                // "41", which becomes "41FF". A 31-byte name is padded to 32 bytes and still
                // passes.
                if (name.Length / 2 % 2 != 0)
                {
                    name = name + "FF";
                }
                // The length field is 8 plus the name bytes, in four hex digits. For example,
                // MicID 5, avatar 3, nation 1 and name "41FF" give
                // "000A"+"0600"+"0005"+"03"+"01"+"41FF"+"FCFC".
                cmds.Add((8 + name.Length / 2).ToString("X4") + "0600" + a.MicID.ToString("X4") + avatar.ToString("X2") + nation.ToString("X2") + name + "FCFC");
            }
            foreach (TouchScreenManagement a in Common.TouchScreenManagementData)
            {
                a.MicAvatar = avatar;
                a.MicNation = nation;
                // The command carries no background value, so the stored background is reset to 0.
                a.MicBackground = 0;
            }
            UnitManagement.ListofOnebyone.AddRange(cmds);
            // Setting the flag lets the task send the first queued command at once.
            NetCommunicate.ByteBuffer.ListofOnebyoneFlag = true;
            Task.Factory.StartNew(() =>
            {
                // 与触屏单元管理的发送相同：标志为真时发队首一条，断线清空，约 200 ms 无标志则停止
                int f = 0;
                // f counts 10 ms rounds since the last send and is reset to 0 on every send. After
                // 20 rounds with the flag false the task returns, and any commands still queued
                // stay in the list.
                while (UnitManagement.ListofOnebyone.Count > 0)
                {
                    System.Threading.Thread.Sleep(10);
                    if (NetCommunicate.ByteBuffer.ListofOnebyoneFlag)
                    {
                        Common.SendtoDeviceStr(UnitManagement.ListofOnebyone[0]);
                        UnitManagement.ListofOnebyone.RemoveAt(0);
                        f = 0;
                    }
                    // A lost connection drops every queued command instead of keeping them for
                    // later.
                    if (!Common.ConnectionStatus)
                    {
                        UnitManagement.ListofOnebyone.Clear();
                        return;
                    }
                    f++;
                    if (f >= 20) return;
                }
            }, TaskCreationOptions.LongRunning);
        }
    }
}
