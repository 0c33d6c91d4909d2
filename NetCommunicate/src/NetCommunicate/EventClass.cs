/*
 * Defines two event-argument types that each carry one read-only string: a text notice, or a
 * received frame as hex text.
 */
using System;

namespace Excel.EventClass
{
    /// <summary>
    /// 连接状态等文本通知
    /// </summary>
    public class TEventArgs : EventArgs
    {
        public TEventArgs(string info)
        {
            EventInfo = info;
        }

        public string EventInfo { get; private set; }
    }

    /// <summary>
    /// 主机回传的一帧，大写十六进制文本
    /// </summary>
    public class REventArgs : EventArgs
    {
        public REventArgs(string info)
        {
            ReceInfo = info;
        }

        public string ReceInfo { get; private set; }
    }
}
