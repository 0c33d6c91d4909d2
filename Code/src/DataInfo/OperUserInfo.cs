/*
 * Shows one operator account as a list-view row whose cells carry the name, a password mask and
 * three permission marks. The password itself sits in a private field and reaches the row only
 * through the PasswdVisble setter. Each permission setter updates its flag and its check or cross
 * cell together. The three starter accounts and the copy helper both build on these same setters.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Code.DataInfo
{
    public class OperUserInfo : ListViewItem
    {
        string m_passwd = string.Empty;
        bool m_isProj = false;
        bool m_isAdmin = false;
        bool m_isCommon = false;

        /// <summary>
        /// Subitem 0 is the item's own text, which holds the name, so the four added cells become
        /// indexes 1 to 4: mask, project, admin and common, all starting as crosses.
        /// </summary>
        public OperUserInfo():base()
        {
           Text = string.Empty;
           string[] strs = new string[] { "******","×","×","×" };
           SubItems.AddRange(strs);
        }

        /// <summary>
        /// Returns three accounts with shrinking rights: the first has all three flags, the second
        /// admin and common, and the third common only.
        /// </summary>
        public static List<OperUserInfo> createDefaultUser()
        {
            List<OperUserInfo> users = new List<OperUserInfo>();
            OperUserInfo user = new OperUserInfo();
            user.UserName = "root";
            user.Passwd = "root";
            user.IsAdmin = true;
            user.IsCommon = true;
            user.IsProj = true;
            users.Add(user);

            user = new OperUserInfo();
            user.UserName = "system";
            user.Passwd = "system";
            user.IsAdmin = true;
            user.IsCommon = true;
            user.IsProj = false;
            users.Add(user);

            user = new OperUserInfo();
            user.UserName = "user";
            user.Passwd = "user";
            user.IsAdmin = false;
            user.IsCommon = true;
            user.IsProj = false;
            users.Add(user);

            return users;
        }

        /// <summary>
        /// Builds a fresh item through the setters, so flags and cells match, but the password cell
        /// shows the constructor's mask whatever this item currently shows.
        /// </summary>
        public OperUserInfo GetSubClone()
        {
            OperUserInfo user = new OperUserInfo();
            user.UserName = UserName;
            user.Passwd = Passwd;
            user.IsAdmin = IsAdmin;
            user.IsCommon = IsCommon;
            user.IsProj = IsProj;
            return user;
        }

        /// <summary>
        /// Write-only; setting Passwd later does not refresh the cell, so set this again after a
        /// password change to keep the shown text current. Hidden uses five stars, while the
        /// constructor uses six.
        /// </summary>
        public bool PasswdVisble
        {
            set
            {
                if (value)
                {
                    SubItems[1].Text = m_passwd;
                }
                else
                {
                    SubItems[1].Text = "*****";
                }
            }
        }

        public string UserName
        {
            get
            {
                return SubItems[0].Text;
            }
            set
            {
                SubItems[0].Text = value;
            }
        }

        public string Passwd
        {
            get
            {
                return m_passwd;
            }
            set
            {
                m_passwd = value;
            }
        }

        public bool IsProj
        {
            get
            {
                return m_isProj;
            }
            set
            {
                m_isProj = value;
                if (m_isProj)
                {
                    SubItems[2].Text = "√";
                }
                else
                {
                    SubItems[2].Text = "×";
                }
            }
        }

        public bool IsAdmin
        {
            get
            {
                return m_isAdmin;
            }
            set
            {
                m_isAdmin = value;
                if (m_isAdmin)
                {
                    SubItems[3].Text = "√";
                }
                else
                {
                    SubItems[3].Text = "×";
                }
            }
        }

        public bool IsCommon
        {
            get
            {
                return m_isCommon;
            }
            set
            {
                m_isCommon = value;
                if (m_isCommon)
                {
                    SubItems[4].Text = "√";
                }
                else
                {
                    SubItems[4].Text = "×";
                }
            }
        }

    }
}
