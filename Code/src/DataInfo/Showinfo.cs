/*
 * A process-wide event hub, reached through the static _showinf, carries status-bar text and
 * page-copy requests. The On* methods raise these synchronously and do nothing when nothing has
 * subscribed.
 */
using System;

namespace Code.DataInfo
{
    /// <summary>
    /// 主窗体状态栏与页面复制的全局事件
    /// </summary>
    public class Showinfo
    {
        /// <summary>
        /// Created once when the type is first used, so every caller shares the same subscriber
        /// lists.
        /// </summary>
        public static readonly Showinfo _showinf = new Showinfo();

        /// <summary>
        /// 状态栏文字(栏名："Net"、"Location"、"Size"，文字)，主窗体订阅
        /// </summary>
        public event Action<string, string> SetMainStatusBarLabel;

        /// <summary>
        /// 从其它页面复制图形(meetname, pagename)，各页面订阅
        /// </summary>
        public event MyEventHandler CopyMeetPage;

        public void OnSetMainStatusBarLabel(string name, string text)
        {
            SetMainStatusBarLabel?.Invoke(name, text);
        }

        public void OnCopyMeetPage(string meetname, string pagename)
        {
            CopyMeetPage?.Invoke(this, new MyEventArgs { meetname = meetname, pagename = pagename });
        }
    }
}
