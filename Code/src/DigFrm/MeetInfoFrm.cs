/*
 * Dialog that creates a new meeting or edits an existing one. The constructor fills the controls
 * from the meeting. buttonOK_Click checks the name, the times and whether the current meeting may
 * change before it touches any node. It then creates or updates the MeetNode, renames its database
 * file when the name changed, and can make it the current meeting. After DialogResult.OK the
 * caller reads CurNode and FlagNewMeet; a new node is not added to the root here.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Code.DataInfo;

namespace Code.DigFrm
{
    /// <summary>
    /// 新建会议 / 会议属性：名称、开始结束时间、备注、是否为当前会议（表 TB_MEET_INFO 的内容）
    /// </summary>
    public partial class MeetInfoFrm : Form
    {
        /// <summary>
        /// The root supplies both the list of sibling meetings for the duplicate-name check and
        /// CurMeet.
        /// </summary>
        private RootNodeSingle m_RootNode = RootNodeSingle.GetInstance();
        private MeetNode m_CurNode = null;
        private bool m_FlagNewMeet = false;

        /// <summary>
        /// meet 为 null 时新建会议，否则修改该会议的属性
        /// </summary>
        public MeetInfoFrm(BMainFrm mfrm, MeetNode meet)
            : this(mfrm, meet, false)
        {
        }

        /// <summary>
        /// fromTemplate：会议刚由模板打开，按新会议命名和定时间
        /// </summary>
        public MeetInfoFrm(BMainFrm mfrm, MeetNode meet, bool fromTemplate)
        {
            InitializeComponent();

            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            this.StartPosition = FormStartPosition.Manual;
            this.DesktopLocation = Utility.GetParentCenterPoint(mfrm, this);

            m_CurNode = meet;
            m_FlagNewMeet = (meet == null);
            if (meet == null)
            {
                // 还没有当前会议时，新会议默认成为当前会议
                checkBoxCurrent.Checked = (m_RootNode.CurMeet == null);
            }
            else
            {
                textBoxName.Text = meet.TitleName;
                textBoxMemo.Text = meet.MeetMemo;
                // A meeting opened from a template keeps the "新建会议" title and the pickers' initial
                // times, so it is dated like a new meeting.
                if (!fromTemplate)
                {
                    this.Text = LanguageSwitching.ObtainTranslation("会议属性");
                    dateTimeStart.Value = meet.MeetStartTime;
                    dateTimeEnd.Value = meet.MeetEndTime;
                }
                // 当前会议只能通过设置另一个会议为当前来改变
                checkBoxCurrent.Checked = meet.IsCurrent;
                // The box is disabled for the current meeting, which therefore cannot be unset
                // here.
                checkBoxCurrent.Enabled = !meet.IsCurrent;
            }
        }

        /// <summary>
        /// 新建或修改后的会议；新建时为新的会议节点（尚未加入根节点）
        /// </summary>
        public MeetNode CurNode
        {
            get { return m_CurNode; }
        }

        /// <summary>
        /// true：CurNode 为新建的会议
        /// </summary>
        public bool FlagNewMeet
        {
            get { return m_FlagNewMeet; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // 会议名即会议数据库的文件名（database\会议名.db）
            string name = textBoxName.Text.Trim();
            // The name is checked after Trim, so a name of only spaces is rejected too.
            if (name == string.Empty)
            {
                MessageBox.Show(LanguageSwitching.ObtainTranslation("会议名称不能为空！"));
                return;
            }
            // These characters are not allowed in Windows file names, and the name becomes the .db
            // file name.
            if (name.IndexOfAny("\\/:*?\"<>|".ToCharArray()) >= 0)
            {
                MessageBox.Show(LanguageSwitching.ObtainTranslation("会议名称不能含有\\/:*?\"<>|"));
                return;
            }
            IBaseNode sameName = m_RootNode.ListNodeFindChirdByName(name);
            // Finding the meeting itself is allowed, so an edit may keep its own name. A new
            // meeting has m_CurNode null, so any match rejects the name.
            if (sameName != null && sameName != m_CurNode)
            {
                MessageBox.Show(LanguageSwitching.ObtainTranslation("已存在同名会议，请换一个名称。"));
                return;
            }
            if (dateTimeEnd.Value < dateTimeStart.Value)
            {
                MessageBox.Show(LanguageSwitching.ObtainTranslation("结束时间不能早于开始时间！"));
                return;
            }
            // True only for a checked box on a meeting that is not yet current. For example,
            // editing the current meeting gives false, so nothing gets switched again.
            bool setCurrent = checkBoxCurrent.Checked && (m_CurNode == null || !m_CurNode.IsCurrent);
            // While the current meeting has a connection, switching is refused before anything
            // changes, and the dialog stays open.
            if (setCurrent && m_RootNode.CurMeet != null && m_RootNode.CurMeet.ExistConnecton())
            {
                MessageBox.Show(LanguageHelper.get("solution_explorer_meeting_not_allow_change"));
                return;
            }

            if (m_FlagNewMeet)
            {
                m_CurNode = new MeetNode(name);
                m_CurNode.TitleName = name;
            }
            else if (m_CurNode.TitleName != name)
            {
                // 改名时会议数据库文件随之改名
                string newFile = Application.StartupPath + "\\database\\" + name + ".db";
                // File.Move throws IOException if a file with the new name already exists. When no
                // old file exists, only the stored path changes.
                if (File.Exists(m_CurNode.Sqlite.Filename))
                {
                    File.Move(m_CurNode.Sqlite.Filename, newFile);
                }
                m_CurNode.Sqlite.Filename = newFile;
                m_CurNode.TitleName = name;
            }
            // These values are applied to both new and edited meetings, only after every check has
            // passed.
            m_CurNode.MeetMemo = textBoxMemo.Text;
            m_CurNode.MeetStartTime = dateTimeStart.Value;
            m_CurNode.MeetEndTime = dateTimeEnd.Value;

            if (setCurrent)
            {
                // 与"设为当前会议"相同：先隐藏原当前会议的页面
                if (m_RootNode.CurMeet != null)
                {
                    // The foreach casts each child to BDigForm, so a child of any other type would
                    // throw InvalidCastException.
                    foreach (BDigForm form in m_RootNode.CurMeet.ListNodes)
                    {
                        form.Hide();
                    }
                }
                m_RootNode.CurMeet = m_CurNode;
                // 新会议还不在根节点的列表中，CurMeet 的设置不会标记它
                m_CurNode.IsCurrent = true;
            }
            // Setting DialogResult closes the modal dialog; each early return above leaves it
            // open.
            this.DialogResult = DialogResult.OK;
        }
    }
}
