/*
 * Every property builds its value anew on each get, so each caller receives its own Bitmap or byte
 * array, which no other caller shares.
 */
using System.Data.SQLite;
using System.Drawing;
using System.IO;

namespace Code.Properties
{
    /// <summary>
    /// 程序资源。本仓库不含图片与内嵌DLL：锁定/解锁图标为16x16透明占位图，
    /// SQLite的DLL取自当前引用的程序集文件。
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap 锁定
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap 解锁
        {
            get { return new Bitmap(16, 16); }
        }

        internal static byte[] B32System_Data_SQLite
        {
            // Location is the path of the SQLite assembly loaded into the process, and the file is
            // read again on every access.
            get { return File.ReadAllBytes(typeof(SQLiteConnection).Assembly.Location); }
        }

        /// <summary>
        /// 所引用的System.Data.SQLite不带Linq程序集，内容为空
        /// </summary>
        internal static byte[] B32System_Data_SQLite_Linq
        {
            get { return new byte[0]; }
        }
    }
}
