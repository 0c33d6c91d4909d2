/*
 * Writes two embedded assembly resources out as files in the startup folder, and wraps one
 * SQLiteCommand so callers can set its SQL text and add named parameters. The two classes share no
 * state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;


namespace Code.Sqlite
{
   public class SQLiteDll
    {
        /// <summary>
        /// 释放资源
        /// </summary>
        public static void ChoseSqliteDllBySystem32Or64()
        {
            // File.Create overwrites any existing file of that name in the startup folder. The
            // using block closes the stream before the second file is written.
            using (FileStream fs = File.Create(Application.StartupPath + "\\System.Data.SQLite.dll"))
            {
                // Count() from System.Linq gives the byte array length, so the whole resource is
                // written starting at offset zero.
                fs.Write(Properties.Resources.B32System_Data_SQLite, 0, Properties.Resources.B32System_Data_SQLite.Count());
            }
            using (FileStream fs = File.Create(Application.StartupPath + "\\System.Data.SQLite.Linq.dll"))
            {
                fs.Write(Properties.Resources.B32System_Data_SQLite_Linq, 0, Properties.Resources.B32System_Data_SQLite_Linq.Count());
            }
        }

    }
   /// <summary>
   /// 数据库操作对象
   /// </summary>
    public sealed class GSQLiteCommand
    {
        /// <summary>
        /// 获取SQLite数据库操作对象
        /// </summary>
        public SQLiteCommand SQLiteCommand
        {
            get { return m_SQLiteCommand; }
        }
        /// <summary>
        /// 获取或设置SQL查询命令
        /// </summary>
        public string GCommandText
        {
            // Reads and writes go straight to the wrapped command, so this wrapper keeps no
            // separate copy of the text.
            get { return this.SQLiteCommand.CommandText; }
            set { this.SQLiteCommand.CommandText = value; }
        }
        /// <summary>
        /// SQLite参数化
        /// </summary>
        /// <param name="param"></param>
        /// <param name="obj"></param>
        public void ParametersAddWithValue(string param, object obj)
        {
            this.SQLiteCommand.Parameters.AddWithValue(param, obj);
        }
        /// <summary>
        /// Each GSQLiteCommand owns one command, created with the wrapper. The SQLiteCommand
        /// getter, GCommandText and ParametersAddWithValue all act on this same instance.
        /// </summary>
        SQLiteCommand m_SQLiteCommand = new System.Data.SQLite.SQLiteCommand();
    }
}
