/*
 * HasRole reads the registration result held by RootNodeSingle and looks for the role's number in
 * its slash-separated RoleList.
 */
using Code;

namespace Role
{
    /// <summary>
    /// 授权功能：注册码或加密卡中的权限列表（如 "2/3/4"）里的编号
    /// </summary>
    public enum MenuRole
    {
        /// <summary>
        /// IC is 2, so the members that follow are 3 through 7.
        /// </summary>
        IC = 2,
        会议记录仪,
        会议音效,
        表决统计,
        设备管理,
        waterService
    }

    /// <summary>
    /// 登录角色
    /// </summary>
    public static class RoleType
    {
        public const ELoginType administrator = ELoginType.PROJECT_USER_LOGIN;//可修改主机设置的登录类型（DrawHost 右键菜单的权限 0）
    }

    /// <summary>
    /// 本机授权：由启动时的注册验证结果 RootNodeSingle.ValidObj 决定
    /// </summary>
    public static class SelfRole
    {
        public static bool HasRole(MenuRole role)
        {
            ValidObj valid = RootNodeSingle.GetInstance().ValidObj;
            if (valid == null || !valid.IsValidSuccess || string.IsNullOrEmpty(valid.RoleList))
            {
                return false;
            }
            // Matching is exact on the split parts. "2/3/4" grants 会议音效 (4) but not 表决统计 (5), and
            // "12" does not grant IC.
            return System.Array.IndexOf(valid.RoleList.Split('/'), ((int)role).ToString()) >= 0;
        }
    }
}
