using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Code;
using DrawTools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MeetingRoom.Tests
{
    /// <summary>
    /// The program's main window, started behind the licence check: the test sets the check's
    /// result itself, as Main stores it after a valid key.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        public MainFrm Main { get; }
        public string Folder { get; }

        /// <summary>
        /// The program reads and writes its files under Application.StartupPath, which under
        /// dotnet test is the test host's folder: the program's files are laid there for the run.
        /// </summary>
        private static readonly string[] ProgramFiles = { "CloneStampToolCursor.cur", "Drag.cur", "Grab.cur", "Picture", "Built-in-national-flag", "NewEmptyFollow", "FollowTemp", "templates" };
        private static readonly string[] Written = ProgramFiles.Concat(new[] { "database", "DualBackup" }).ToArray();

        public ProgramFixture()
        {
            string programFolder = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string name in ProgramFiles)
            {
                Copy(Path.Combine(programFolder, name), Path.Combine(Application.StartupPath, name));
            }
            Environment.CurrentDirectory = Application.StartupPath;
            Folder = Path.Combine(Path.GetTempPath(), "meetingroom-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            RootNodeSingle.GetInstance().ValidObj = new ValidObj { IsValidSuccess = true, RoleList = "2/3/4/5/6/7" };
            Main = new MainFrm();
            Main.Show();
            Application.DoEvents();
        }

        public RootNodeSingle Root => RootNodeSingle.GetInstance();

        public void Dispose()
        {
            Main.IsSave = true;
            Main.Close();
            Directory.Delete(Folder, true);
            if (Path.GetFullPath(Application.StartupPath) != Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory))
            {
                foreach (string name in Written.Select(n => Path.Combine(Application.StartupPath, n)))
                {
                    if (Directory.Exists(name)) Directory.Delete(name, true);
                    if (File.Exists(name)) File.Delete(name);
                }
            }
        }

        private static void Copy(string from, string to)
        {
            if (File.Exists(from) && !File.Exists(to))
            {
                File.Copy(from, to);
            }
            else if (Directory.Exists(from))
            {
                Directory.CreateDirectory(to);
                foreach (string entry in Directory.GetFileSystemEntries(from))
                {
                    Copy(entry, Path.Combine(to, Path.GetFileName(entry)));
                }
            }
        }
    }

    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture> { }

    /// <summary>
    /// Answers the program's modal dialogs as a user would: fills controls found by name and clicks.
    /// </summary>
    public static class Ui
    {
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            Answer(f => true, answer);
        }

        /// <summary>
        /// Closes the next message box, handing its text to the test first.
        /// </summary>
        public static void DismissMessage(Action<string> read = null)
        {
            Answer<Form>(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                read?.Invoke(f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as string);
                f.Close();
            });
        }

        public static void Answer<T>(Func<T, bool> which, Action<T> answer) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && which(f));
                if (form != null)
                {
                    timer.Dispose();
                    answer(form);
                }
            };
            timer.Start();
        }

        public static TControl Find<TControl>(Control form, string name) where TControl : Control
        {
            return (TControl)form.Controls.Find(name, true).Single();
        }

        public static void Type(Control form, string name, string text) => Find<Control>(form, name).Text = text;

        public static void Click(Control form, string name) => Find<Button>(form, name).PerformClick();

        /// <summary>
        /// Calls a handler of the program's own, such as a menu item's Click.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return m.Invoke(target, args);
        }
    }
}
