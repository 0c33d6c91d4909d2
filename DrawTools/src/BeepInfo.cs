using System.Media;
using System.Threading;

namespace DrawTools
{
    /// <summary>
    /// 单元故障报警声：start 后每秒响一次，直到 stop。所有报警按钮共用一个实例。
    /// </summary>
    public class BeepInfo
    {
        private static readonly BeepInfo instance = new BeepInfo();
        private readonly Timer timer;

        private BeepInfo()
        {
            timer = new Timer(state => SystemSounds.Beep.Play());
        }

        public static BeepInfo getInstance()
        {
            return instance;
        }

        /// <summary>
        /// 已在响时再次调用只是从头计时
        /// </summary>
        public void start()
        {
            timer.Change(0, 1000);
        }

        public void stop()
        {
            timer.Change(Timeout.Infinite, Timeout.Infinite);
        }
    }
}
