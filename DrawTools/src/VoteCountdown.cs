/*
 * Runs a vote countdown for one discussion. Start fixes the end time and shows the full span, then
 * a one-second timer works out the remaining time from the clock rather than by counting ticks.
 * Each tick pushes the remaining time to every page of the current meeting via the main form; at
 * zero the timer stops, the pages show 00:00:00 and EndVoteEvent fires. Dispose stops the timer,
 * and the volatile flag makes a tick already under way return untouched.
 */
using System;
using System.Timers;
using Code;

namespace DrawTools
{
    /// <summary>
    /// 表决倒计时：每秒把剩余时间写到各页面该议题的“投票倒计时”动态文本，
    /// 时间到时触发 EndVoteEvent（在计时线程上触发）。
    /// </summary>
    public class VoteCountdown : IDisposable
    {
        public event EventHandler EndVoteEvent;

        private readonly string discussion;
        private readonly TimeSpan countdown;
        private DateTime endTime;
        private Timer timer = new Timer(1000);
        private volatile bool disposed = false;

        public VoteCountdown(string discussion, TimeSpan countdown)
        {
            this.discussion = discussion;
            this.countdown = countdown;
            timer.Elapsed += Timer_Elapsed;
        }

        public void Start()
        {
            endTime = DateTime.Now + countdown;
            ShowRemain(countdown);
            timer.Start();
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (disposed)
                return;
            TimeSpan remain = endTime - DateTime.Now;
            if (remain > TimeSpan.Zero)
            {
                ShowRemain(remain);
                return;
            }
            timer.Stop();
            ShowRemain(TimeSpan.Zero);
            EndVoteEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// 剩余时间按整秒向上取，格式 hh:mm:ss，在主窗体线程上更新各页面
        /// </summary>
        private void ShowRemain(TimeSpan remain)
        {
            // Rounds up, so 4.2 s left shows 00:00:05 and only zero shows 00:00:00. The day part
            // is not in the format, so hh wraps past 24 hours. With no current meeting nothing is
            // shown.
            string text = TimeSpan.FromSeconds(Math.Ceiling(remain.TotalSeconds)).ToString("hh':'mm':'ss");
            RootNodeSingle root = RootNodeSingle.GetInstance();
            if (root.CurMeet == null)
                return;
            root.MainFrm.BeginInvoke(new Action(() =>
            {
                foreach (BDigForm node in root.CurMeet.ListNodes)
                {
                    node.OnUpdatDynamicVoteCountdown(discussion, text);
                }
            }));
        }

        public void Dispose()
        {
            disposed = true;
            timer.Stop();
            timer.Dispose();
        }
    }
}
