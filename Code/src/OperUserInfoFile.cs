/*
 * Holds user account records as plain serializable data with no behavior of its own.
 * ListOperUserInfoFile wraps a public list of OperUserInfoFile entries, so the whole set can go to
 * a serializer as one object. Each entry carries a name, a password and three role flags.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Code.Sqlite;
using System.Xml.Serialization;

namespace Code
{
    //*****对当前的文件进行序列化和反序列化**********************//
    [Serializable()]
    public class ListOperUserInfoFile
    {
        /// <summary>
        /// The list is created together with the wrapper, so a wrapper without users holds an empty
        /// list rather than null.
        /// </summary>
        public List<OperUserInfoFile> _OperUserInfoFile = new List<OperUserInfoFile>();
    }

    [Serializable()]
    public class OperUserInfoFile
    {
        private string _UserName;
        private string _passwd = string.Empty;

        /// <summary>
        /// The three role flags are independent and all start false; nothing here prevents more
        /// than one from being set.
        /// </summary>
        private bool m_isAdmin = false;
        private bool m_isProj = false;
        private bool m_isCommon = false;

        public string UserName
        {
            set { _UserName = value; }
            get { return _UserName; }
        }

        public string Passwd
        {
            set { _passwd = value; }
            get { return _passwd; }
        }

        public bool IsProj
        {
            get { return m_isProj; }
            set { m_isProj = value; }
        }

        public bool IsAdmin
        {
            get { return m_isAdmin; }
            set { m_isAdmin = value; }
        }

        public bool IsCommon
        {
            get { return m_isCommon; }
            set { m_isCommon = value; }
        }

    }

}
