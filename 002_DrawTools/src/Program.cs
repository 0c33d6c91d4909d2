using System;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    static class Program
    {
        /// <summary>
        /// 程序入口：先验证授权（加密卡优先，其次注册表中的注册码），未通过时显示注册界面，
        /// 仍无有效授权则退出；通过后打开主窗口。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ValidObj valid = CheckLicence();
            if (!valid.IsValidSuccess)
            {
                using (RegisterFrm reg = new RegisterFrm())
                {
                    if (reg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    valid = reg.Valid;
                }
            }
            RootNodeSingle.GetInstance().ValidObj = valid;
            Application.Run(new MainFrm());
        }

        /// <summary>
        /// 授权验证：插入加密卡时读加密卡，否则读注册表中的注册码
        /// </summary>
        public static ValidObj CheckLicence()
        {
            RegisterUtil.LoadSoftKey();
            if (RegisterUtil.hasSoftKey)
            {
                return RegisterUtil.ReadSoftKey();
            }
            return RegisterUtil.RegeditHasAndCompare();
        }
    }
}
