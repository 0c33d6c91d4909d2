/*
 * Each On* method raises one meeting-level UI event only when it has subscribers, which the
 * null-conditional invoke ensures. Handlers run at once on the calling thread. Most of these
 * events carry their data in a MyEventArgs or GEvengArg, while the Action events pass a bare
 * string or bool and no sender. Each raise fills only the MyEventArgs fields its event needs.
 */
using System;
using System.Drawing;

namespace Code.DataInfo
{
    /// <summary>
    /// 会议内的界面事件：由会议(MeetNode.m_MyEvent)触发，页面上的图形对象订阅
    /// </summary>
    public class MyEvent
    {
        /// <summary>
        /// 头像更换(image, infoid=话筒号)，照片图块订阅
        /// </summary>
        public event MyEventHandler ChangeImage;

        /// <summary>
        /// 代表信息更换(infoid, str)，动态文本订阅
        /// </summary>
        public event MyEventHandler ChangeInfo;

        /// <summary>
        /// 席位交换后的姓名(names1：两个"姓名\r\n职务")，文本订阅
        /// </summary>
        public event MyEventHandler ChangeUserInf;

        /// <summary>
        /// 已处理的茶水申请ID(str，以';'分隔)，茶水窗口订阅
        /// </summary>
        public event MyEventHandler getSelectID;

        /// <summary>
        /// 茶水窗口关闭
        /// </summary>
        public event EventHandler WaterCloseEvent;

        /// <summary>
        /// 按钮设置改变("OK"、"Start"、"null")
        /// </summary>
        public event EventHandler<GEvengArg> GetEvent;

        /// <summary>
        /// 主机面板发起的表决/签到("HostStartVote"等)
        /// </summary>
        public event Action<string> GetVoteEvent;

        /// <summary>
        /// 页面重绘完成或页面区域移动
        /// </summary>
        public event Action<bool> ReFresh;

        public void OnChangePic(Bitmap image, int micID)
        {
            // infoid carries the microphone number that subscribers use to pick their photo block;
            // the image is passed on as given.
            ChangeImage?.Invoke(this, new MyEventArgs { image = image, infoid = micID });
        }

        public void OnChangeUserInf(string[] names)
        {
            // Only names1 is set; the other MyEventArgs fields keep their defaults.
            ChangeUserInf?.Invoke(this, new MyEventArgs { names1 = names });
        }

        public void OnWaterCloseEvent()
        {
            WaterCloseEvent?.Invoke(this, EventArgs.Empty);
        }

        public void OnGetEvent(string msg)
        {
            // The message travels in GetMsg; subscribers compare it with strings such as "OK" and
            // "Start".
            GetEvent?.Invoke(this, new GEvengArg { GetMsg = msg });
        }

        public void OnGetVote(string msg)
        {
            // Subscribers get just the message string, with no sender.
            GetVoteEvent?.Invoke(msg);
        }

        public void OnReFresh(bool b)
        {
            ReFresh?.Invoke(b);
        }
    }

    /// <summary>
    /// Shared argument bag: an event fills only its own fields, so fields it doesn't use stay null
    /// or 0.
    /// </summary>
    public class MyEventArgs : EventArgs
    {
        public Bitmap image;
        public int infoid;
        public string str;
        public string[] names1;
        public string meetname;
        public string pagename;
    }

    /// <summary>
    /// 按钮设置消息
    /// </summary>
    public class GEvengArg : EventArgs
    {
        public string GetMsg;
    }

    public class MeetInfoEventArgs : EventArgs
    {
        public MeetInfoEventArgs(MeetNode meetInfo)
        {
            MeetInfo = meetInfo;
        }

        /// <summary>
        /// The private setter fixes the meeting at construction.
        /// </summary>
        public MeetNode MeetInfo { get; private set; }
    }
}
