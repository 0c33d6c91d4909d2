/*
 * Holds process-wide static state shared by the network code. It includes the sockets of PC
 * clients that get a copy of every host frame, the gate for vote key frames, the chairman data
 * with its lock, an optional callback for requesting that data, and a flag for one-by-one sending.
 * The fields carry no synchronization of their own; CHAIRMAN_LOCKER protects only code that takes
 * it.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using NetCommunicate.CommandAndData;

namespace NetCommunicate
{
    /// <summary>
    /// 各模块共用的通信状态
    /// </summary>
    public static class ByteBuffer
    {
        /// <summary>
        /// 连到本机10166端口的签到/对话系统，主机回传的每一帧都转发给它们
        /// </summary>
        public static List<Socket> PC_ClientList = new List<Socket>();

        /// <summary>
        /// 为true时才处理单元机的表决按键(FE12)，开始投票时置true，退出1秒后置false
        /// </summary>
        public static bool ProcessVotingData = false;

        /// <summary>
        /// 读写ChairmanMicrophoneData时加锁
        /// </summary>
        public static readonly object CHAIRMAN_LOCKER = new object();

        /// <summary>
        /// 已接收的主席机数据
        /// </summary>
        public static List<ChairmanMicrophone> ChairmanMicrophoneData = new List<ChairmanMicrophone>();

        /// <summary>
        /// 请求主席机数据(起始ID, 结束ID)，为null时不请求
        /// </summary>
        public static Action<int, int> GetChairmanFunc;

        /// <summary>
        /// 触摸屏单元逐条发送时，为true才发送下一条
        /// </summary>
        public static bool ListofOnebyoneFlag = false;
    }
}

namespace NetCommunicate.CommandAndData
{
    /// <summary>
    /// 一台单元机是否为主席机
    /// </summary>
    public class ChairmanMicrophone
    {
        public int MicID { get; set; }
        public bool Chairman { get; set; }
    }
}
