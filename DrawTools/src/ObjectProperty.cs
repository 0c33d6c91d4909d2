/*
 * Shows and edits the rights of a unit drawn as a DrawRectangle: speaking, voting and signing in,
 * and for chairman units starting a sign-in or a vote. A separate forbidden-ID switch also lives
 * here. The constructor seeds the checkboxes from the matching Code.Common.ListUnitPermissions
 * entry, then Load overwrites most of them from the rectangle's own can* flags and decides which
 * launch boxes are visible. On OK, SendThread runs once per selected rectangle: it sends one
 * MikeRight command per right through the current meeting and stores "0" or "1" in the permission
 * entry and in Sqlite. The forbidden-ID checkbox acts at once from its CheckedChanged handler
 * instead of waiting for OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Excel;
using Code;
using NetCommunicate;
namespace DrawTools
{
    class ObjectProperty : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies CurMeet, the meeting that commands and Sqlite writes go through; CurMeet can be
        /// null, and every send in SendThread checks for that first.
        /// </summary>
        private Code.RootNodeSingle m_RootNode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxID;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.CheckBox checkBoxTalk;

        private System.Windows.Forms.CheckBox checkBoxVote;
        private System.Windows.Forms.CheckBox checkBoxCheck;
        private System.Windows.Forms.CheckBox checkBLaunchSign;
        private System.Windows.Forms.CheckBox checkBLaunchVote;
        private System.Windows.Forms.CheckBox checkBoxForbiddenID;
        /// <summary>
        /// The rectangle whose rights are edited; buttonOK_Click reassigns it to each selected
        /// rectangle in turn, because SendThread reads the unit's ID from this field.
        /// </summary>
        private DrawRectangle unit = null;
        private DrawHost drawhost = new DrawHost();
        private List<string> ListString = new List<string>();


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        

        public ObjectProperty()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Runs after InitializeComponent, so the controls already exist when this form is
            // passed in.
            Code.LanguageHelper.SetLang(Code.LanguageHelper.LANG, this, GetType());
        }

        public ObjectProperty(DrawRectangle o,RootNodeSingle root)
        {
            InitializeComponent();
            Code.LanguageHelper.SetLang(Code.LanguageHelper.LANG, this, GetType());
            unit = o;
            m_RootNode = root;
            // Setting Checked here already raises checkBoxForbiddenID_CheckedChanged, which
            // InitializeComponent wired up; with no meeting or connection that handler clears the
            // box again, otherwise it sends the forbid command and writes the Forbidden column.
            if (o.forbidden)
            {
                checkBoxForbiddenID.Checked = true;
            }

            // Only the first entry whose Unit_ID equals the rectangle's MicID is used, and the
            // return ends the constructor there. Any stored value other than "0" checks its box,
            // so "1" means the right is disabled. With no matching entry only the forbidden box is
            // set, from o.forbidden.
            foreach (var item in Code.Common.ListUnitPermissions)
            {
                if (item.Unit_ID == unit.MicID)
                {
                    if (item.Unit_DisableID == "0")
                    {
                        checkBoxForbiddenID.Checked = false;
                    }
                    else
                    {
                        checkBoxForbiddenID.Checked = true;
                    }
                    if (item.Unit_DisableSpeak == "0")
                    {
                        checkBoxTalk.Checked = false;
                    }
                    else
                    {
                        checkBoxTalk.Checked = true;
                    }
                    if (item.Unit_DisableVote == "0")
                    {
                        checkBoxVote.Checked = false;
                    }
                    else
                    {
                        checkBoxVote.Checked = true;
                    }

                    if (item.Unit_DisableSignIn == "0")
                    {
                        checkBoxCheck.Checked = false;
                    }
                    else
                    {
                        checkBoxCheck.Checked = true;
                    }
                    // The launch boxes are loaded only for chairman units; for other units they
                    // keep the designer default, unchecked.
                    if (unit.Ischairman)
                    {
                        if (item.Unit_DisableInitiateSign == "0")
                        {
                            checkBLaunchSign.Checked = false;
                        }
                        else
                        {
                            checkBLaunchSign.Checked = true;
                        }
                        if (item.Unit_DisableInitiateVoting == "0")
                        {
                            checkBLaunchVote.Checked = false;
                        }
                        else
                        {
                            checkBLaunchVote.Checked = true;
                        }
                    }
                    return;
                }
            }
          
           
        }

        #region 属性窗口加载界面
        /// <summary>
        /// Load runs after the constructor, so for a single selection the rectangle's can* flags
        /// win over the values read from ListUnitPermissions; each box is checked when its flag is
        /// false. The forbidden box keeps the constructor's value. With nothing selected neither
        /// branch runs.
        /// </summary>
        private void ObjectProperty_Load(object sender, EventArgs e)
        {
            if (unit.ParentControl.drawAreaDoc.GraphicsList.SelectionCount == 1)
            {
                textBoxID.Text = unit.MicID.ToString();
                checkBoxTalk.Checked = !unit.canTalk;
                checkBoxVote.Checked = !unit.canVote;
                checkBoxCheck.Checked = !unit.canCheck;
                checkBLaunchSign.Checked = !unit.canLaunchCheck;
                checkBLaunchVote.Checked = !unit.canLaunchVote;
            }
            else if(unit.ParentControl.drawAreaDoc.GraphicsList.SelectionCount > 1)
            {
                // With several rectangles sharing the edit no single ID is shown; the boxes keep
                // the constructor's values for this dialog's unit.
                textBoxID.Visible = false;
                label1.Visible = false;
            }
            
            // Launch-box visibility starts from Isdesktop, then the chairman list below overrides
            // it for any entry with the same MicID; if several entries match, the last one
            // decides.
            if (unit.Isdesktop)
            {
                checkBLaunchSign.Visible = true;
                checkBLaunchVote.Visible = true;
            }
            else
            {
                checkBLaunchSign.Visible = false;
                checkBLaunchVote.Visible = false;
            }
            // The chairman list is walked while holding ByteBuffer.CHAIRMAN_LOCKER, so any other
            // code locking the same object waits until this loop ends.
            lock (ByteBuffer.CHAIRMAN_LOCKER)
            {
                for (int k = 0; k < ByteBuffer.ChairmanMicrophoneData.Count; k++)
                {
                    if (ByteBuffer.ChairmanMicrophoneData[k].MicID == unit.MicID)
                    {
                        if (ByteBuffer.ChairmanMicrophoneData[k].Chairman)
                        {
                            checkBLaunchSign.Visible = true;
                            checkBLaunchVote.Visible = true;
                        }
                        else
                        {
                            checkBLaunchSign.Visible = false;
                            checkBLaunchVote.Visible = false;
                        }
                    }
                }
            }
        }
        #endregion

        private void ObjectProperty_FormClosed(object sender, EventArgs e)
        {
        }

        #region 点击确定，发送权限命令
        /// <summary>
        /// The forbidden-ID state is sent by its own CheckedChanged handler, which also disables
        /// this button while that box is checked, so the empty branch sends nothing.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (checkBoxForbiddenID.Checked)
            {
            }
            else
            {
                // The rights are sent and stored for each selected unit, this dialog's unit first.
                foreach (DrawRectangle selected in new[] { unit }.Concat(unit.ParentControl.drawAreaDoc.GraphicsList.Selection.OfType<DrawRectangle>().Where(r => r != unit)).ToList())
                {
                    // SendThread takes the unit from the field, so the field must be set before
                    // each call; the selection was copied with ToList, so reassigning the field
                    // does not disturb the loop.
                    unit = selected;
                    SendThread();
                }
                // Close ends the dialog even when it is shown modelessly; under ShowDialog the
                // button's DialogResult.OK would close it as well.
                Close();
            }
        }
        #endregion
        #region 发送命令线程
        /// <summary>
        /// Runs synchronously for the current unit. It finds the unit's first ListUnitPermissions
        /// entry, and for each right builds a MikeRight command from the unit's hex ID and a code
        /// from hexStrings. It sends that command with CurMeet.SendAll and stores "1" if the box is
        /// checked or "0" if not. With no matching entry nothing is sent or stored, but the
        /// selection's can* flags are still set.
        /// </summary>
        private void SendThread()
        {
            ListString.Clear();
            string strunitid = "";
            strunitid = ConverHex.ConverToHex(3, unit.MicID);
            // Codes come in pairs, the checked one first: talk 2/3, vote 4/5, sign-in 6/7, launch
            // vote 8/9, launch sign-in A/B. For example, an unchecked talk box sends
            // hexStrings[1], "3", and stores Unit_DisableSpeak "0".
            string[] hexStrings = new string[] { "2", "3", "4", "5", "6", "7", "8", "9", "A", "B" };
            string permissionstr = null;
            string canvote = null;       //可投票
            string cansign = null;       //可签到
            string canlsign = null;
            string canlvote = null;
            foreach (var item in Code.Common.ListUnitPermissions)  //序列化权限更改
            {
                if (item.Unit_ID == unit.MicID)
                {
                    if (checkBoxTalk.Checked == false)
                    {
                        permissionstr = ProtocolAssembly.MikeRight(strunitid, hexStrings[1]);
                        item.Unit_DisableSpeak = "0";
                    }
                    else
                    {
                        permissionstr = ProtocolAssembly.MikeRight(strunitid, hexStrings[0]);
                        item.Unit_DisableSpeak = "1";
                    }
                    if (m_RootNode.CurMeet != null)
                    {
                        m_RootNode.CurMeet.SendAll(permissionstr);
                    }
                    if (checkBoxVote.Checked == false)
                    {
                        canvote = ProtocolAssembly.MikeRight(strunitid, hexStrings[3]);
                        item.Unit_DisableVote = "0";
                    }
                    else
                    {
                        canvote = ProtocolAssembly.MikeRight(strunitid, hexStrings[2]);
                        item.Unit_DisableVote = "1";
                    }
                    if (m_RootNode.CurMeet != null)
                    {
                        m_RootNode.CurMeet.SendAll(canvote);
                    }
                    if (checkBoxCheck.Checked == false)
                    {
                        cansign= ProtocolAssembly.MikeRight(strunitid, hexStrings[5]);
                        item.Unit_DisableSignIn = "0";
                    }
                    else
                    {
                        // Forbidding sign-in also sets the meeting's IsForbidenIDSign; the
                        // unchecked branch leaves that flag as it was.
                        if (m_RootNode.CurMeet != null)
                        {
                            m_RootNode.CurMeet.IsForbidenIDSign = true;
                        }
                        cansign = ProtocolAssembly.MikeRight(strunitid, hexStrings[4]);
                        item.Unit_DisableSignIn = "1";
                    }
                    if (m_RootNode.CurMeet != null)
                    {
                        m_RootNode.CurMeet.SendAll(cansign);
                    }


                    // Launch rights are sent only for chairman units; for others
                    // Unit_DisableInitiateSign and Unit_DisableInitiateVoting keep their old
                    // values, which the Sqlite writes below still store.
                    if (unit.Ischairman)
                    {
                        if (checkBLaunchSign.Checked == false)
                        {
                            canlsign = ProtocolAssembly.MikeRight(strunitid, hexStrings[9]);
                            item.Unit_DisableInitiateSign= "0";
                        }
                         else
                        {
                            canlsign = ProtocolAssembly.MikeRight(strunitid, hexStrings[8]);
                            item.Unit_DisableInitiateSign = "1";
                        }
                        if (m_RootNode.CurMeet != null)
                        {
                            m_RootNode.CurMeet.SendAll(canlsign);
                        }


                        if (checkBLaunchVote.Checked == false)
                        {
                            canlvote = ProtocolAssembly.MikeRight(strunitid, hexStrings[7]);
                            item.Unit_DisableInitiateVoting =  "0";
                        }
                        else
                        {
                            canlvote = ProtocolAssembly.MikeRight(strunitid, hexStrings[6]);
                            item.Unit_DisableInitiateVoting = "1";
                        }
                        if (m_RootNode.CurMeet != null)
                        {
                            m_RootNode.CurMeet.SendAll(canlvote);
                        }
                    }

                    // The five columns are written from the entry, so they hold "0" or "1" in the
                    // same sense as the checkboxes.
                    if (m_RootNode.CurMeet != null)
                    {
                        m_RootNode.CurMeet.Sqlite.UpdataUnitStatusTableItem(item.Unit_ID, "CanTalk", item.Unit_DisableSpeak);
                        m_RootNode.CurMeet.Sqlite.UpdataUnitStatusTableItem(item.Unit_ID, "CanVote", item.Unit_DisableVote);
                        m_RootNode.CurMeet.Sqlite.UpdataUnitStatusTableItem(item.Unit_ID, "CanCheck", item.Unit_DisableSignIn);
                        m_RootNode.CurMeet.Sqlite.UpdataUnitStatusTableItem(item.Unit_ID, "CanLaunchCheck", item.Unit_DisableInitiateSign);
                        m_RootNode.CurMeet.Sqlite.UpdataUnitStatusTableItem(item.Unit_ID, "CanLaunchVote", item.Unit_DisableInitiateVoting);
                    }
                
                     // Only the first matching entry is updated and sent.
                     break;
                }
            }
            // Every selected DrawRectangle gets the new can* flags; the OK handler sends and stores
            // the rights of each one. The foreach cast throws InvalidCastException if the selection
            // holds another type.
            foreach (DrawRectangle item1 in unit.ParentControl.drawAreaDoc.GraphicsList.Selection)
            {
                if (item1.Selected)
                {
                    // Each flag is the inverse of its box: a checked box removes the right.
                    item1.canTalk = !checkBoxTalk.Checked;
                    item1.canVote = !checkBoxVote.Checked;
                    item1.canCheck = !checkBoxCheck.Checked;
                    item1.canLaunchCheck = !checkBLaunchSign.Checked;
                    item1.canLaunchVote = !checkBLaunchVote.Checked;
                }
            }

        }
        #endregion
        /// <summary>
        /// Acts immediately, on this dialog's unit only, not on the rest of the selection. Without
        /// a meeting or an open connection it clears the box and returns; clearing raises this
        /// handler again, which returns at the same check. Otherwise it locks or unlocks the other
        /// controls, sends MikeRight with "0" to forbid or "1" to allow, and sets unit.forbidden
        /// and unit.enforce. It then stores Unit_DisableID in the permission entries and in the
        /// Forbidden column.
        /// </summary>
        private void checkBoxForbiddenID_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RootNode.CurMeet == null || !m_RootNode.CurMeet.ExistConnecton())
            {
                checkBoxForbiddenID.Checked = false;
                return;
            }
            string strunitid = "";
            strunitid = ConverHex.ConverToHex(3, unit.MicID);
            if (checkBoxForbiddenID.Checked)
            {
                // While the ID is forbidden no other right can be changed and OK is disabled.
                checkBoxTalk.Enabled = false;
                checkBoxVote.Enabled = false;
                checkBoxCheck.Enabled = false;
                checkBLaunchSign.Enabled = false;
                checkBLaunchVote.Enabled = false;
                buttonOK.Enabled = false;
            }
            else
            {
                checkBoxTalk.Enabled = true;
                checkBoxVote.Enabled = true;
                checkBoxCheck.Enabled = true;
                // Launch boxes are re-enabled only for chairman units.
                if(unit.Ischairman)
                {
                    checkBLaunchSign.Enabled = true;
                    checkBLaunchVote.Enabled = true;
                }
                else
                {
                    checkBLaunchSign.Enabled = false;
                    checkBLaunchVote.Enabled = false;
                }
                buttonOK.Enabled = true;
            }
            if (checkBoxForbiddenID.Checked)
            {
                string forbiddenID = null;
                if (m_RootNode.CurMeet.ExistConnecton())
                {
                    forbiddenID = ProtocolAssembly.MikeRight(strunitid, "0");
                    m_RootNode.CurMeet.SendAll(forbiddenID);
                    unit.forbidden = true;
                }
            }
            else
            {
                string forbiddenID = null;
                if (m_RootNode.CurMeet.ExistConnecton())
                {
                    forbiddenID = ProtocolAssembly.MikeRight(strunitid, "1");
                    m_RootNode.CurMeet.SendAll(forbiddenID);
                    unit.forbidden = false;
                }
            }
            // enforce is set whether the box was checked or cleared.
            unit.enforce = true;
            // Unlike SendThread this loop has no break, so every entry with this Unit_ID is
            // updated and written to Sqlite.
            for(int i = 0; i < Common.ListUnitPermissions.Count; i++)  //序列化权限更改
            {
                if (Common.ListUnitPermissions[i].Unit_ID == unit.MicID)
                {
                    if (checkBoxForbiddenID.Checked)
                    {
                        Common.ListUnitPermissions[i].Unit_DisableID = "1";
                    }
                    else
                    {
                        Common.ListUnitPermissions[i].Unit_DisableID = "0";
                    }
                    m_RootNode.CurMeet.Sqlite.UpdataUnitStatusTableItem(Common.ListUnitPermissions[i].Unit_ID, "Forbidden", Common.ListUnitPermissions[i].Unit_DisableID);
                }
            }

        }
    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
{
    if (disposing)
    {
        if (components != null)
        {
            components.Dispose();
        }
    }
    base.Dispose(disposing);
}

#region Windows Form Designer generated code

/// <summary>
/// Required method for Designer support - do not modify 
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxID = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.checkBoxTalk = new System.Windows.Forms.CheckBox();
            this.checkBoxVote = new System.Windows.Forms.CheckBox();
            this.checkBoxCheck = new System.Windows.Forms.CheckBox();
            this.checkBLaunchSign = new System.Windows.Forms.CheckBox();
            this.checkBLaunchVote = new System.Windows.Forms.CheckBox();
            this.checkBoxForbiddenID = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "ID:";
            // 
            // textBoxID
            // 
            this.textBoxID.Location = new System.Drawing.Point(41, 12);
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.ReadOnly = true;
            this.textBoxID.Size = new System.Drawing.Size(75, 21);
            this.textBoxID.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(62, 159);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // checkBoxTalk
            // 
            this.checkBoxTalk.AutoSize = true;
            this.checkBoxTalk.Location = new System.Drawing.Point(41, 59);
            this.checkBoxTalk.Name = "checkBoxTalk";
            this.checkBoxTalk.Size = new System.Drawing.Size(74, 19);
            this.checkBoxTalk.TabIndex = 3;
            this.checkBoxTalk.Text = "禁止发言";
            this.checkBoxTalk.UseVisualStyleBackColor = true;
            // 
            // checkBoxVote
            // 
            this.checkBoxVote.AutoSize = true;
            this.checkBoxVote.Location = new System.Drawing.Point(41, 78);
            this.checkBoxVote.Name = "checkBoxVote";
            this.checkBoxVote.Size = new System.Drawing.Size(74, 19);
            this.checkBoxVote.TabIndex = 4;
            this.checkBoxVote.Text = "禁止投票";
            this.checkBoxVote.UseVisualStyleBackColor = true;
            // 
            // checkBoxCheck
            // 
            this.checkBoxCheck.AutoSize = true;
            this.checkBoxCheck.Location = new System.Drawing.Point(41, 97);
            this.checkBoxCheck.Name = "checkBoxCheck";
            this.checkBoxCheck.Size = new System.Drawing.Size(74, 19);
            this.checkBoxCheck.TabIndex = 6;
            this.checkBoxCheck.Text = "禁止签到";
            this.checkBoxCheck.UseVisualStyleBackColor = true;
            // 
            // checkBLaunchSign
            // 
            this.checkBLaunchSign.AutoSize = true;
            this.checkBLaunchSign.Location = new System.Drawing.Point(41, 116);
            this.checkBLaunchSign.Name = "checkBLaunchSign";
            this.checkBLaunchSign.Size = new System.Drawing.Size(98, 19);
            this.checkBLaunchSign.TabIndex = 7;
            this.checkBLaunchSign.Text = "禁止发起签到";
            this.checkBLaunchSign.UseVisualStyleBackColor = true;
            // 
            // checkBLaunchVote
            // 
            this.checkBLaunchVote.AutoSize = true;
            this.checkBLaunchVote.Location = new System.Drawing.Point(41, 137);
            this.checkBLaunchVote.Name = "checkBLaunchVote";
            this.checkBLaunchVote.Size = new System.Drawing.Size(98, 19);
            this.checkBLaunchVote.TabIndex = 8;
            this.checkBLaunchVote.Text = "禁止发起投票";
            this.checkBLaunchVote.UseVisualStyleBackColor = true;
            // 
            // checkBoxForbiddenID
            // 
            this.checkBoxForbiddenID.AutoSize = true;
            this.checkBoxForbiddenID.Location = new System.Drawing.Point(41, 39);
            this.checkBoxForbiddenID.Name = "checkBoxForbiddenID";
            this.checkBoxForbiddenID.Size = new System.Drawing.Size(62, 19);
            this.checkBoxForbiddenID.TabIndex = 9;
            this.checkBoxForbiddenID.Text = "禁止ID";
            this.checkBoxForbiddenID.UseVisualStyleBackColor = true;
            this.checkBoxForbiddenID.CheckedChanged += new System.EventHandler(this.checkBoxForbiddenID_CheckedChanged);
            // 
            // ObjectProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(213, 192);
            this.Controls.Add(this.checkBoxForbiddenID);
            this.Controls.Add(this.checkBLaunchVote);
            this.Controls.Add(this.checkBLaunchSign);
            this.Controls.Add(this.checkBoxCheck);
            this.Controls.Add(this.checkBoxVote);
            this.Controls.Add(this.checkBoxTalk);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxID);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ObjectProperty";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "权限";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ObjectProperty_FormClosed);
            this.Load += new System.EventHandler(this.ObjectProperty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

}
        #endregion
        #endregion
    }
}
