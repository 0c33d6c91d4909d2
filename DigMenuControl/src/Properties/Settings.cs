using System.Configuration;

namespace DigMenuControl.Properties
{
    /// <summary>
    /// 菜单控制的用户设置（本机连接、主机网络参数、界面语言），Save()写入用户配置文件
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public override void Save()
        {
            // Mono写入未改动过的设置时值为空，下次读出空串：保存前每项都赋值一次
            foreach (SettingsProperty p in Properties)
                this[p.Name] = this[p.Name];
            base.Save();
        }

        [UserScopedSetting, DefaultSettingValue("192.168.10.100")]
        public string _LocalIP
        {
            get { return (string)this["_LocalIP"]; }
            set { this["_LocalIP"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("10166")]
        public int _LocalPort
        {
            get { return (int)this["_LocalPort"]; }
            set { this["_LocalPort"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("192.168.10.100")]
        public string _HostIp
        {
            get { return (string)this["_HostIp"]; }
            set { this["_HostIp"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("255.255.255.0")]
        public string _HostSubmask
        {
            get { return (string)this["_HostSubmask"]; }
            set { this["_HostSubmask"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("192.168.10.1")]
        public string _HostGateway
        {
            get { return (string)this["_HostGateway"]; }
            set { this["_HostGateway"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("00:00:00:00:00:00")]
        public string _HostMac
        {
            get { return (string)this["_HostMac"]; }
            set { this["_HostMac"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool _isEnglish
        {
            get { return (bool)this["_isEnglish"]; }
            set { this["_isEnglish"] = value; }
        }
    }
}
