namespace Code
{
    /// <summary>
    /// 工作人员权限（表 userlistdata 的一行）。权限值为 "1" 有、"0" 无；root 用户的 Maximum 为 "1"。
    /// </summary>
    public class UserAuthorityStructureClass
    {
        public string Maximum;
        public string UserName;
        public string Password;
        public string CurrentOperation_PROJECT;
        public string CurrentOperation_ADMIN;
        public string CurrentOperation_USER;
    }

    /// <summary>
    /// 单元权限（表 UnitStatusTable 的一行）。各项为 "1" 禁止、"0" 允许。
    /// </summary>
    public class PersonnelPermissionInformation
    {
        public int Unit_ID;
        public string Unit_DisableID = "0";
        public string Unit_DisableSpeak = "0";
        public string Unit_DisableVote = "0";
        public string Unit_DisableSignIn = "0";
        public string Unit_DisableInitiateSign = "0";
        public string Unit_DisableInitiateVoting = "0";
    }

    /// <summary>
    /// 触屏单元（表 touchscreenmanagement 的一行）。MicNation 为国旗编号减 98。
    /// </summary>
    public class TouchScreenManagement
    {
        public int MicID;
        public string MicName;
        public string Gender;
        public string Area;
        public int MicAvatar;
        public int MicNation;
        public int MicBackground;
    }

    /// <summary>
    /// 头像图库（表 Avatarimage 的一行），ImageName 为 Built-in-avatar 下的文件名。
    /// </summary>
    public class AvatarImageClass
    {
        public int AvatarImageID;
        public string ImageName;
        public bool AvatarDefault;
    }

    /// <summary>
    /// 背景图库（表 Backgroundimage 的一行）。
    /// </summary>
    public class BackgroundImageClass
    {
        public int BackgroundImageID;
        public string ImageName;
        public bool BackgroundDefault;
    }

    /// <summary>
    /// 国旗图库，与头像、背景图库同样记录修改后的文件名。
    /// </summary>
    public class NationImageClass
    {
        public int NationImageID;
        public string ImageName;
    }

    /// <summary>
    /// 话筒定义状态（表 MicroDefinitionStatus 的一行）。
    /// </summary>
    public class MicroDefinitionStatus
    {
        public int MicID;
        public int MicStatus;
        public int MicStatusSetting;
    }

    /// <summary>
    /// 无线话筒灵敏度（主机 00161400 回复中每个话筒一字节：bit7 可用，bit6 允许调节，低 6 位灵敏度）。
    /// </summary>
    public class MicrophoneSensitivityClass
    {
        public int MicID;
        public int Sensitivity;
        public int WhetherToEnableAdjustment;
        public int Available;
    }

    /// <summary>
    /// 发言列表显示样式（表 ApplicationSpeechStyle）。两项都关时列表不显示文字，故默认都开。
    /// </summary>
    public class SpeakingListSettingsClass
    {
        public bool IsShowID = true;
        public bool IsShowName = true;
    }

    /// <summary>
    /// 与会人员基本信息（TB_PERSON_INFO 的 ID 和姓名），用于左边选中列表显示。
    /// </summary>
    public class PersonnelInformation
    {
        public int ID;
        public string Name;
    }

    /// <summary>
    /// 话筒操作状态记录。
    /// </summary>
    public class MicrophoneOperationStatus
    {
        public int MicID;
        public int MicStatus;
    }
}
