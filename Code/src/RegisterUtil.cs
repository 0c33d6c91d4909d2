/*
 * Decides whether the program is licensed and which roles it may use, taking one of two routes.
 * The hardware-key route requires LoadSoftKey to run first and then reads an encoded role list
 * with ReadSoftKey. The registration-code route decrypts a code with DESUtil and requires its
 * first field to equal the last segment of this machine's WMI product UUID. RegeditHasAndCompare
 * runs that check on a code already stored in the registry, and CompareKeyIfTrueSet can also store
 * a newly entered code. Each route reports its outcome as a ValidObj.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Management;
using System.Net.NetworkInformation;

namespace Code
{
    /// <summary>
    /// A new ValidObj reports failure, with ValidTime set to DateTime.MinValue and RoleList null.
    /// Failure paths set only IsValidSuccess, so the other fields stay at these defaults.
    /// </summary>
    public class ValidObj
    {
        private ValidEnum validType;
        private DateTime validTime = new DateTime();
        private bool isValidSuccess = false;

        public ValidEnum ValidType
        {
            get { return validType; }
            set { validType = value; }
        }
        public string RoleList { get; set; }
        public DateTime ValidTime
        {
            get { return validTime; }
            set { validTime = value; }
        }
        public bool IsValidSuccess
        {
            get { return isValidSuccess; }
            set { isValidSuccess = value; }
        }
    }
    public class RegisterUtil
    {
        private static readonly string REGISTER_KEY = "RegisterKey";
        private static readonly string REGISTER_LIMIT_TIME = "RegisterLimitTime";
        private static string regeditPath = null;
        /// <summary>
        /// The path is computed once and cached. Reads use the Wow6432Node path on a 64-bit OS, but
        /// CompareKeyIfTrueSet writes to the path without Wow6432Node on every system.
        /// </summary>
        public static string RegeditPath
        {
            get {
                if (string.IsNullOrEmpty(regeditPath))
                {
                    //系统判断
                    regeditPath = "SOFTWARE\\Wow6432Node\\TELMELOR\\DIG\\Setting";
                    if (!Environment.Is64BitOperatingSystem)
                        regeditPath = "SOFTWARE\\TELMELOR\\DIG\\Setting";
                }
                return regeditPath;
            }
        }
        private static string R_Hkey = "FFFFFFFF";      //硬件加密高4位写密码
        private static string R_Lkey = "FFFFFFFF";      //硬件加密最后4位写密码
        private static string KeyPath = "";             //soft id
        /// <summary>
        /// Only LoadSoftKey sets this flag, so it stays false until that method runs.
        /// </summary>
        public static bool hasSoftKey = false;
        private static SoftKeyPWD ytsoftkey;     //加密卡
        /// <summary>
        /// 加载加密卡
        /// </summary>
        public static void LoadSoftKey()
        {
            ytsoftkey = new SoftKeyPWD();
            // A return of 0 means a device was found, and KeyPath is filled with the value that
            // every later read passes back.
            if (ytsoftkey.FindPort(0, ref KeyPath) != 0)
            {
                hasSoftKey = false;      //表示加密卡未插入
            }
            else
            {
                hasSoftKey = true;      //表示加密卡插入了
            }
        }
        /// <summary>
        /// 读取加密卡信息
        /// </summary>
        /// <returns>验证结果</returns>
        public static ValidObj ReadSoftKey()
        {
            string content = "";//从加密卡中读取出来的字符串
            int readReult = 0;   //加密卡函数返回
            short length;       //从加密卡中读到的字符解码后的数据长度
            byte[] lengthByteArr = new byte[1];
            string readComponent = "";
            short hexLength = 0;
            // ytsoftkey is assigned only in LoadSoftKey, so that method must run before this call.
            // One byte is read here and used as the content length. Any nonzero return is treated
            // as failure.
            readReult = ytsoftkey.YReadEx(lengthByteArr, hexLength, 1, R_Hkey, R_Lkey, KeyPath);
            length = lengthByteArr[0];
            if (readReult != 0)  //读取长度失败
            {
                return new ValidObj
                {
                    IsValidSuccess = false,
                };
            }
            // Both device reads pass hexLength, which stays 0, as their address argument.
            readReult = ytsoftkey.YReadString(ref readComponent, hexLength, length, R_Hkey, R_Lkey, KeyPath);//从加密卡中有效位开始读充值者填写的有效字符
            if (readReult != 0)  //读取内容失败
            {
                return new ValidObj
                {
                    IsValidSuccess = false,
                };
            }
            string registerKey = ytsoftkey.StrDec(readComponent.ToString(), "telmelor");//从加密卡中读取的信息解码
            //值有2/3       2/3/4       2/3/4/5 
            if (string.IsNullOrEmpty(registerKey) || !Regex.IsMatch(registerKey, @"^[2-9]{1}[(\d+/)]*[2-9]*$"))  //解码出错
            {
                return new ValidObj
                {
                    IsValidSuccess = false,
                };
            }
            // Collapses runs of slashes into one, so "2//3///4" becomes "2/3/4". The result is
            // returned as the role list of a permanent license.
            registerKey =Regex.Replace(registerKey,"/{2,}","/");
            return new ValidObj { IsValidSuccess = true, ValidType = ValidEnum.永久, RoleList = registerKey };
        }
        /// <summary>
        /// 创建机器码
        /// </summary>
        /// <returns>机器码</returns>
        public static string CreateMachineCode()
        {
            string computerUUID = getMyComputerUUID();   //获得电脑的UUID
            // The machine code is DESUtil's encoding of the UUID's last segment from
            // getMyComputerUUID.
            string machineCode = DESUtil.StringEncoder(computerUUID);     //返回一个12-32位的机器码
            return machineCode;
        }
        /// <summary>
        /// 查看有没有注册码，并进行比较
        /// </summary>
        /// <returns>验证结果</returns>
        public static ValidObj RegeditHasAndCompare()
        {
            string registerKey = string.Empty;
            try
            {
                // A read failure, such as a missing key path, is treated the same as having no
                // stored code.
                registerKey = RegeditUtil.read(RegeditPath, REGISTER_KEY);
            }
            catch
            {
                registerKey = string.Empty;
            }
            if (string.IsNullOrEmpty(registerKey))
            {
                return new ValidObj { IsValidSuccess = false };
            }
            else
            {
                // Passes false so that re-checking the stored code does not write it back to the
                // registry.
                return CompareKeyIfTrueSet(registerKey, false);
            }
        }
        /// <summary>
        /// 比较注册码并设置
        /// </summary>
        /// <param name="registerKey">注册码</param>
        /// <param name="isSet">验证通过时是否写入注册表</param>
        /// <returns>验证结果</returns>
        public static ValidObj CompareKeyIfTrueSet(string registerKey, bool isSet = true)
        {
            // Dashes are removed before decryption, and this stripped form is what gets written to
            // the registry. Three fields mean machine ID, roles and tag, for example
            // "CCCC,2/3,tag". Four fields mean machine ID, expiry, roles and tag. Fewer than three
            // or more than four fields fail.
            registerKey = registerKey.Replace("-", "");
            string regDecryption=DESUtil.StringDecder(registerKey);
            string[] registerInfo = regDecryption.Split(',');

            if (registerInfo.Length < 3) return new ValidObj { IsValidSuccess = false };
            if ( getMyComputerUUID()== registerInfo[0])
            {
                if (registerInfo.Length == 3)
                { //判断产品是否是试用的产品
                    if ("telmelor" == registerInfo[2])
                    {//判断产品是否是指定厂家的
                        if (isSet)
                        {
                            RegeditUtil.write("SOFTWARE\\TELMELOR\\DIG", "Setting", REGISTER_KEY, registerKey);
                        }
                        return new ValidObj { IsValidSuccess = true, ValidType = ValidEnum.永久, RoleList = registerInfo[1] };
                    }
                }
                else if (registerInfo.Length == 4)
                {//当包含限制条件时
                    // The expiry is parsed before the tag is checked, so an unparsable date stops
                    // the method even when the tag would not match.
                    DateTime validTime = DateUtils.ConvertStringToDateTime(registerInfo[1]);
                    if ("telmelor" == registerInfo[3])
                    {
                        // The code is stored before the expiry test, so an expired code is still
                        // written when isSet is true.
                        if (isSet)
                        {
                            RegeditUtil.write("SOFTWARE\\TELMELOR\\DIG", "Setting", REGISTER_KEY, registerKey);
                        }
                        // The expiry is compared against local DateTime.Now. An expired result
                        // still carries ValidTime and RoleList so that callers can report them.
                        if (DateTime.Now > validTime)
                        {//超过有效时间
                            return new ValidObj { IsValidSuccess = false, ValidTime = validTime, ValidType = ValidEnum.时间限制验证, RoleList = registerInfo[2] };
                        }
                        return new ValidObj { IsValidSuccess = true, ValidTime = validTime, ValidType = ValidEnum.时间限制验证, RoleList = registerInfo[2] };
                    }
                }
            }
            return new ValidObj { IsValidSuccess = false };
        }
        #region 获得电脑 UUID
        /// <summary>
        /// 此方法获取电脑的UUID，返回其最后一段
        /// </summary>
        /// <returns>UUID的最后一段，获取失败时为"dote"</returns>
        private static string getMyComputerUUID()
        {
            string str = null;
            SelectQuery query = new SelectQuery("select * from Win32_ComputerSystemProduct");
            using (ManagementObjectSearcher mos = new ManagementObjectSearcher(query))
            {
                // If WMI returns several products, the last UUID read is the one used.
                foreach (ManagementObject mo in mos.Get())
                {
                    using (mo)
                    {
                        str = mo["UUID"].ToString();
                    }
                }
            }
            if (string.IsNullOrEmpty(str))
            {
                return "dote";
            }
            string result = "dote";
            try
            {
                // For "AAAA-BBBB-CCCC", index is 10 and the result is "CCCC". If the string has no
                // '-', LastIndexOf gives -1, index becomes 0, and the whole string is returned.
                int index = str.LastIndexOf('-') + 1;
                string subStr = str.Substring(index, str.Length - index);
                subStr = subStr.Replace("-", string.Empty);
                result = subStr;
            }
            catch
            {

            }
            return result;
        }
        #endregion

    }
}
