/*
 * Declares the shared enums, event delegates and node contract used across the data layer.
 * IBaseNode describes a tree node that holds children and can find or remove them by name or by
 * instance. It also knows its parent and kind and exposes a TreeNode copy for display. The enums
 * cover button appearance, button state, button actions, attendee fields and node kinds, and each
 * one is numbered from zero.
 */
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;

namespace Code.DataInfo
{
    public enum ApplyButtonMode
    {
        Normal = 0,
        Hover,
        Pressed
    }

    public enum ButtonStatusEnums // 按钮状态
    {
        Sign = 0,
        Vote, Xuanju, Pingji, Shadow
    }

    public delegate void MeetInfoEventHandler(object sender, MeetInfoEventArgs me);

    public delegate void MyEventHandler(object sender, MyEventArgs e);

    public enum ButtonEventEnums
    {
        /// <summary>
        /// Start, end and exit come in threes for Vote, Xuanju and Pingji (0 to 8), while Sign has
        /// only StartSign at 9 and EndSign at 10.
        /// </summary>
        StartVote = 0, EndVote, ExitVote, StartXuanju, EndXuanju, ExitXuanju, StartPingji, EndPingji, ExitPingji, StartSign, EndSign,
    }

    // 节点类型
    public interface IBaseNode
    {
        bool ListNodeAdd(IBaseNode node);
        IBaseNode ListNodeAt(int index);
        int DectNodeCount { get; }
        IBaseNode ListNodeFindChirdByName(string name);
        IBaseNode ListNodeFindChirdByObj(IBaseNode bNode);
        IBaseNode ListNodeRemove(string name);
        List<IBaseNode> ListNodes { get; }
        IEnumerable DictValueEnumes { get; }
        bool IsLock { get; set; }
        IBaseNode NodeParent
        {
            get;
            set;
        }
        EnumNoteType NodeType
        {
            get;
        }
        string TitleName
        {
            get;
            set;
        }
        TreeNode TreeNodeClone
        {
            get;
        }
    }

    /// <summary>
    /// 与会者参数
    /// </summary>
    public enum UserInfoEnum
    {
        /// <summary>
        /// Twenty-four entries run from Id at 0 to head_pic at 23, and inserting one shifts every
        /// later value.
        /// </summary>
        Id = 0,
        Name,
        Type, // 登记类型
        Sex, // 性别
        VoteWeight, // 表决权重
        Language,//语种
        Nation,//民族
        Job,//职务
        Group,//小组
        Brithday,//出生年月
        education,//学历
        us_graduate,//毕业学校
        major,//专业
        region,//地区
        religion,//宗教
        zhenghao,//证号
        zuncheng,//尊称
        company,//单位
        department,//部门
        delegation,//代表团
        party,//所属党派
        introduction,//简介
        bFalg, // 表决标志
        head_pic, //头像
    }

    /// <summary>
    /// 节点类型
    /// </summary>
    public enum EnumNoteType
    {
        ROOT_TYPE = 0,
        MEET_TYPE,
        PAGE_TYPE
    }
}
