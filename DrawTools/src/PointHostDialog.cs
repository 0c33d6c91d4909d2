/*
 * A dialog that collects a host address and a master or slave channel choice. The address list is
 * built from the given hosts, and the caller reads IP and IsMaster after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    /// <summary>
    /// 音量表指定主机：从页面上的主机中选地址（也可直接填写），并选主机通道或从机通道。
    /// </summary>
    public partial class PointHostDialog : Form
    {
        public PointHostDialog(List<DrawHost> hosts, string ip, bool isMaster)
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            foreach (DrawHost host in hosts)
            {
                // Hosts that share an address are listed once.
                if (!comboBoxIP.Items.Contains(host.ip))
                    comboBoxIP.Items.Add(host.ip);
            }
            // The given address is shown even if no listed host has it. If none is given, the
            // first listed address is preselected.
            comboBoxIP.Text = ip;
            if (string.IsNullOrEmpty(ip) && comboBoxIP.Items.Count > 0)
                comboBoxIP.SelectedIndex = 0;
            radioMaster.Checked = isMaster;
            radioSlave.Checked = !isMaster;
        }

        /// <summary>
        /// 主机地址
        /// </summary>
        public string IP => comboBoxIP.Text.Trim();

        /// <summary>
        /// true 为主机通道（1-16），false 为从机通道（17-32）
        /// </summary>
        public bool IsMaster => radioMaster.Checked;
    }
}
