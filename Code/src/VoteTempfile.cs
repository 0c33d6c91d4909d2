/*
 * Holds choice-name arrays and mode label strings, along with static helpers that append lines to
 * a text file, read it back, and delete text files. WriteTempfile and ReadTempfile build the same
 * path from Application.StartupPath and the project name on RootNodeSingle, so both work on the
 * same file. DeleteTempfile instead removes the .txt files in the Tempfile folder.
 */
using System.Windows.Forms;
using System.IO;

namespace Code
{
    public class VoteTempfile
    {
        /// <summary>
        /// Instance fields, so each VoteTempfile gets its own arrays.
        /// </summary>
        public string[] VoteChoose = new string[] { "approval", "abstain", "against", "IsWater" };
        public string[] SelectChoose = new string[] { "FirstSelect", "SecondSelect", "ThirdSelect", "FourthSelect", "FifthSelect", "IsWater" };
        public string[] RatingChoose = new string[] { "FirstRat", "SecondRat", "ThridRat", "FourthRat", "FifthRat", "IsWater" };
        /// <summary>
        /// Static and writable fields, so one value is shared by the whole process.
        /// </summary>
        public static string VoteMode = "模式,投票";
        public static string SelectMode = "模式,选举";
        public static string RatingMode = "模式,评级";
        public static string SignMode = "模式，签到";
        public static void WriteTempfile(string str)
        {
            try
            {
                // File.AppendText creates the file if it is missing and writes at its end, so each
                // call adds one line. Any failure is silently ignored.
                StreamWriter sw = File.AppendText(Application.StartupPath + RootNodeSingle.GetInstance().ProjectName + ".txt");
                sw.WriteLine(str);
                sw.Close();
            }
            catch
            {

            }
        }

        public static void DeleteTempfile()
        {
            try
            {   
                // Only .txt files directly in this folder are deleted. A missing folder throws,
                // and the exception is swallowed.
                DirectoryInfo Files = new DirectoryInfo(Application.StartupPath+"\\Tempfile\\");
                foreach (FileInfo FilesInfo in Files.GetFiles("*.txt"))
                {
                    FilesInfo.Delete();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 读取文本内容
        /// </summary>
        /// <returns></returns>
        public static string[] ReadTempfile()
        {
            string[] content = null;
            // Returns null, not an empty array, when the file does not exist. Read errors are not
            // caught.
            if (File.Exists(Application.StartupPath + RootNodeSingle.GetInstance().ProjectName + ".txt"))//判断文件是否为存在
            {
                content = File.ReadAllLines(Application.StartupPath + RootNodeSingle.GetInstance().ProjectName + ".txt");
            }
            return content;
        }

    }
}
