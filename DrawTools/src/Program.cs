/*
 * The application entry point. It checks the licence, falls back to the registration dialog when
 * the check fails, stores the accepted result on the root node, and then runs the main window.
 */
using System;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    static class Program
    {
        /// <summary>
        /// 程序入口：先验证授权（加密卡优先，其次注册表中的注册码），未通过时显示注册界面，
        /// 仍无有效授权则退出；通过后打开主窗口，有参数时打开参数给出的.dig工程。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ValidObj valid = CheckLicence();
            if (!valid.IsValidSuccess)
            {
                using (RegisterFrm reg = new RegisterFrm())
                {
                    // Closing or cancelling the registration dialog ends the program without
                    // showing the main window.
                    if (reg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    valid = reg.Valid;
                }
            }
            // The licence result is stored before the main window is created.
            RootNodeSingle.GetInstance().ValidObj = valid;
            MainFrm main = new MainFrm();
            // Only the first argument is used. The project opens on Shown, so the main window is
            // already visible when loading starts.
            if (args.Length > 0)
            {
                // 双击.dig文件时（FileInline注册的打开命令）以参数传入工程文件
                main.Shown += (s, e) => main.OpenDig(args[0]);
            }
            Application.Run(main);
        }

        /// <summary>
        /// 授权验证：插入加密卡时读加密卡，否则读注册表中的注册码
        /// </summary>
        public static ValidObj CheckLicence()
        {
            // LoadSoftKey must run before hasSoftKey is checked. When a key is present, its result
            // is returned as-is, even if invalid, and the registry is not consulted.
            RegisterUtil.LoadSoftKey();
            if (RegisterUtil.hasSoftKey)
            {
                return RegisterUtil.ReadSoftKey();
            }
            return RegisterUtil.RegeditHasAndCompare();
        }
    }
}
