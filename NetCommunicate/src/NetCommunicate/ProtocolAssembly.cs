using System.Collections.Generic;
using System.Linq;

namespace NetCommunicate
{
    /// <summary>
    /// Each command is a hex string: a two-byte length counting the bytes after it, then the
    /// command bytes, then the FCFC trailer. Every constant here is an 8-byte frame with length
    /// 0006. In the 0011 group, F and FF in the id positions address all units: Mute_TRUE uses
    /// action 9, Mute_FALSE uses A. LoopBag and CheckOnLine hold the same bytes.
    /// </summary>
    public class ProtocolAssembly
    {
        /// <summary>
        /// 无命令通知，用于单元机连接到主机
        /// </summary>
        public static string LoopBag = "000600000E00FCFC";

        /// <summary>
        /// 第一次获取单元机地址命令
        /// </summary>
        public static string FirstSend = "000600000300FCFC";

        /// <summary>
        /// 查看单元机是否追加成功，也作为主机对连接上的单元机的数据保活命令
        /// </summary>
        public static string CheckOnLine = "000600000E00FCFC";

        /// <summary>
        /// 会议模式
        /// </summary>
        public static string ConferenceMode = "000600000001FCFC";

        /// <summary>
        /// 表决模式
        /// </summary>
        public static string VoteMode = "000600020000FCFC";

        /// <summary>
        ///选举模式
        /// </summary>
        public static string ElectionMode = "000600020001FCFC";

        /// <summary>
        ///系数评议模式
        /// </summary>
        public static string RatingMode = "000600020002FCFC";

        /// <summary>
        /// 全场静音
        /// </summary>
        public static string Mute_TRUE = "00060011F9FFFCFC";
        /// <summary>
        /// 取消全场静音
        /// </summary>
        public static string Mute_FALSE = "00060011FAFFFCFC";
        /// <summary>
        /// 全场关闭所有话筒
        /// </summary>
        public static string TurnOffAllMicrophones = "00060011FBFFFCFC";
        /// <summary>
        /// 查询是否可以使用选举系统（最多允许选举设备0-20台）
        /// </summary>
        public static string CheckVoting = "000600020700FCFC";
        /// <summary>
        ///   退出候选名单
        /// </summary>

        public static string QuitVoting = "000600020100FCFC";
        /// <summary>
        /// 进入候选名单
        /// </summary>
        public static string EnterVoting = "000600020200FCFC";
        /// <summary>
        /// 结束签到
        /// </summary>
        public static string EndSign = "000600030100FCFC";
        /// <summary>
        /// 查询主机版本号
        /// </summary>
        public static string CheckHostVersion = "000600000100FCFC";
        /// <summary>
        /// IC卡服务器类型
        /// </summary>
        public static string ICServer = "000600000700FCFC";
        /// <summary>
        /// 打开IC卡数据更新
        /// </summary>
        public static string OpenICUpdate = "000600000701FCFC";
        /// <summary>
        /// 显示姓名和职务
        /// </summary>
        public static string ShowBoth = "000600000800FCFC";
        /// <summary>
        /// 显示姓名
        /// </summary>

        public static string ShowName = "000600000801FCFC";
        /// <summary>
        /// 显示职务
        /// </summary>
        public static string ShowOffice = "000600000802FCFC";
        /// <summary>
        /// 关闭供水
        /// </summary>

        public static string CloseWaterServer = "000600000900FCFC";
        /// <summary>
        /// 打开供水
        /// </summary>
        public static string OpenWaterServer = "000600000901FCFC";
        /// <summary>
        /// 允许单元机关闭话筒
        /// </summary>
        public static string EnableOpenMic = "000600000C00FCFC";

        /// <summary>
        /// 禁止单元机关闭话筒
        /// </summary>
        public static string Forbident = "000600000C01FCFC";
        /// <summary>
        /// 关闭扬声器
        /// </summary>

        public static string CloseSpeaker = "000600000D00FCFC";
        /// <summary>
        /// 打开扬声器
        /// </summary>
        public static string OpenSpeaker = "000600000D01FCFC";
        /// <summary>
        /// 清除人姓名和职位
        /// </summary>
        public static string ClearNameOffice = "000600016109FCFC";

        /// <summary>
        /// 保存人姓名和职位
        /// </summary>

        public static string SaveNameOffice = "000600016108FCFC";
        /// <summary>
        /// 已有IC卡服务器
        /// </summary>
        public static string NoNeedICCard = "0006001703AAFCFC";
        /// <summary>
        /// 需要IC卡服务器
        /// </summary>
        public static string NeedICCard = "0006001704AAFCFC";
        /// <summary>
        /// 显示单元机版本号
        /// </summary>

        public static string ShowVersion = "000600000B01FCFC";
        /// <summary>
        /// 退出显示单元机版本号
        /// </summary>
        public static string QuitShowVersion = "000600000B00FCFC";
        /// <summary>
        /// 开启备份主机模式
        /// </summary>
        public static string StartBakHost = "000600000A01FCFC";

        /// <summary>
        /// 主机升级命令前缀
        /// </summary>
        public static string HostUpdate = "000600402100FCFC";

        /// <summary>
        /// 备机升级命令例
        /// </summary>
        public static string BakHostUpdate = "000600403100FCFC";
        /// <summary>
        /// 显示英文
        /// </summary>
        public static string English = "0006000D0F01FCFC";

        /// <summary>
        ///显示中文
        /// </summary>
        public static string Chinese = "0006000D0F00FCFC";
        /// <summary>
        /// 编辑MAC
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string EditMAC(string msg, string X)
        {
            // X must be one character and MAC four, or the frame no longer matches its fixed 0006
            // length.
            string MAC = msg;
            return "0006000B0" + X + MAC + "FCFC";
        }
        /// <summary>
        /// 编辑IP,需转化为16进制数；
        /// </summary>
        /// <returns></returns>
        public static string EditIP(string msg, string Y)
        {
            // msg holds one address part as decimal text; int.Parse throws FormatException on
            // anything else. Y must be one character.
            string IP = ConverHex.ConverToHex(2, int.Parse(msg));
            return "0006000B0" + Y + IP + "FCFC"; ;
        }
        /// <summary>
        ///表决投票设置
        /// </summary>
        /// <returns></returns>
        public static string VotingSet(string xy)
        {
            // xy is inserted as given and must be four characters to fill the 8-byte frame.
            return "0006000203" + xy + "FCFC";
        }
        /// <summary>
        /// 单元机id开关设置
        /// </summary>
        /// <param name="id"></param>
        /// <param name="isopen"></param>
        public static string TurnID(int id, bool isopen)
        {
            // The three-character id is split around the action digit, first character before it
            // and the other two after. For example, id "12C" opened gives 1, 0, 2C.
            string id1 = ConverHex.ConverToHex(3, id);
            string instruction = null;
            if (isopen)
            {
                instruction = "00060011";
                // Opening writes action 0 and closing writes 1; the rest of the frame is the same.
                instruction += id1[0].ToString();
                instruction += '0';
                instruction += id1[1];
                instruction += id1[2];
                instruction += "FCFC";
            }
            else
            {
                instruction = "00060011";
                instruction += id1[0];
                instruction += '1';
                instruction += id1[1];
                instruction += id1[2];
                instruction += "FCFC";
            }
            return instruction;
        }

        /// <summary>
        /// 同时写入名称&职位：最长可以写入18个字符串
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="office"></param>
        /// <returns></returns>
        public static string UpdateNameOffice(string id, string name, string office)
        {
            // The length 0026 (38) is fixed and not derived from the arguments, so id, name and
            // office together must fill 34 bytes, which is 68 hex characters.
            return "00260300" + id + name + office + "FCFC";
        }
        /// <summary>
        /// 补签到
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>

        public static string ReplenishSign(int id)
        {
            string number = ConverHex.ConverToHex(3, id);
            // The string literal must stay first: without it, char + char would add code points
            // into an int. In group 0003, action 5 marks this command, EnterSign uses 2 and
            // EndSign uses 1.
            return "00060003" + number[0] + '5' + number[1] + number[2] + "FCFC";
        }

        /// <summary>
        /// 进入主席模式
        /// </summary>
        /// <param name="XYY"></param>
        /// <returns></returns>
        public static string EnterSign(string XYY)
        {
            // XYY needs at least three characters, or indexing throws IndexOutOfRangeException.
            return "00060003" + XYY[0] + '2' + XYY[1] + XYY[2] + "FCFC";
        }
        /// <summary>
        /// 申请发言
        /// </summary>
        /// <param name="XYY"></param>
        /// <returns></returns>
        public static string MikeRight(string XYY, string num)
        {
            // num takes the action position, so it must be one character.
            return "0006000C" + XYY[0] + num + XYY[1] + XYY[2] + "FCFC";
        }
        /// <summary>
        /// 设置单元机话筒属性
        /// </summary>
        /// <param name="XY"></param>
        /// <returns></returns>
        public static string MikeAttribute(string XY)
        {
            return "0006000100" + XY + "FCFC";
        }
        /// <summary>
        /// 语音或红外申请
        /// </summary>
        /// <param name="yy"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public static string Voice_Infrared(string yy, string num)
        {
            // num and yy together must be three characters to keep the 8-byte frame.
            return "00060001" + num + "1" + yy + "FCFC";
        }
        public static string AgnfC(string num)
        {
            // num is the last character: ClearNameOffice and SaveNameOffice are this frame with 9
            // and 8.
            return "00060001610" + num + "FCFC";
        }
        public static string LanguageSet(string num)
        {
            // num "1" yields the English constant, and "0" yields Chinese.
            return "0006000D0F0" + num + "FCFC";
        }
        public static string WaterHandle(string XYY)
        {
            // Action 0 is a request, 1 accepted and 2 cancelled. The int overloads below build the
            // same strings from a numeric id.
            return "0006000F" + XYY[0] + '0' + XYY[1] + XYY[2] + "FCFC";
        }

        /// <summary>
        /// 客户端通知关水，服务器同意申请
        /// </summary>
        /// <param name="XYY"></param>
        /// <returns></returns>
        public static string WaterApplySuccess(string XYY)
        {
            return "0006000F" + XYY[0] + '1' + XYY[1] + XYY[2] + "FCFC";
        }
        /// <summary>
        /// 客户端通知关水，服务器取消了申请
        /// </summary>
        /// <param name="XYY"></param>
        /// <returns></returns>
        public static string WaterCancelSuccess(string XYY)
        {
            return "0006000F" + XYY[0] + '2' + XYY[1] + XYY[2] + "FCFC";
        }

        /// <summary>
        /// 更新IC卡信息，将占空比设置为0
        /// </summary>
        /// <param name="XYY"></param>
        /// <returns></returns>
        public static string ApplyICUpdate(string XYY)
        {
            // Action digit 0 in group 0017. NoNeedICCard and NeedICCard use the same group with 3
            // and 4.
            return "00060017" + XYY[0] + '0' + XYY[1] + XYY[2] + "FCFC";
        }
        /// <summary>
        /// 设置主机起始id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string SetStartID(int id)
        {
            string instruction1 = ConverHex.ConverToHex(3, id);
            // Action digit 1 in group 0018.
            return "00060018" + instruction1[0] + '1' + instruction1[1] + instruction1[2] + "FCFC";
        }
        /// <summary>
        /// 获取机器编码
        /// </summary>
        /// <param name="XYY"></param>
        /// <returns></returns>
        public static string GetMacineCode(string XYY)
        {
            return "00060020" + XYY[0] + '0' + XYY[1] + XYY[2] + "FCFC";
        }

        /// <summary>
        /// 获取简短信息LCD屏命令（宋体18*18显示，4行显示）
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetShortMsgCode(string msg, string id)
        {
            //将需要转换的字符串转为GBK编码的byte数组，然后以16进制字符数组形式输出
            string tempmsg = ConverHex.ShortMsgConverToGBK(msg);
            //判断字符长度，是否为4的倍数（占2个字节），如果不是，补充为4的倍数；
            if (((tempmsg.Length / 2) % 2) != 0)
            {
                // The hex string holds two characters per byte. An odd byte count is padded with
                // one 20 byte to make it even.
                tempmsg += "20";
            }
            //获取总长度
            int length = 6 + tempmsg.Length / 2;
            //判断是否超出长度限制
            if (length > 78)
            {
                // Over 78 means more than 72 text bytes, and the result is null instead of a
                // frame; callers must handle null.
                return null;
            }
            else
            {
                // The leading 00 is the high length byte; 78 or less fits in the low byte.
                return "00" + ConverHex.ConverToHex(2, length) + "0100" + id + tempmsg + "FCFC";
            }


        }
        /// <summary>
        /// 长消息，多行多列类型
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string GetStringModelCode(string str, int id)
        {
            // Every character becomes 16 bytes if half-width and 32 otherwise. For example, "Ab"
            // gives 32 matrix bytes.
            List<byte[]> matrix = StringModelUtil.getMatrix(str, new System.Drawing.Font("Arial", 16));
            List<byte> MatrixList = new List<byte>();
            foreach (byte[] b in matrix)
            {
                MatrixList.AddRange(b);
            }
            byte[] MatrixByte = MatrixList.ToArray();

            // This counts 1100, the id, the matrix bytes and FCFC. For example, 32 matrix bytes
            // give 38.
            int length = 6 + MatrixByte.Length;
            // The length and id are each written as four characters, that is, two bytes.
            return "" + ConverHex.ConverToHex(4, length) + "1100" + ConverHex.ConverToHex(4, id) + ConverHex.byteToHexStr(MatrixByte) + "FCFC";
        }


        /// <summary>
        /// 答应关水
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>

        public static string ApplyWaterSuccess(int id)
        {
            // This builds the same string as WaterApplySuccess.
            string number = ConverHex.ConverToHex(3, id);
            return "0006000F" + number[0] + '1' + number[1] + number[2] + "FCFC";
        }
        /// <summary>
        /// 取消开水
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>

        public static string ApplyWaterCancel(int id)
        {
            string number = ConverHex.ConverToHex(3, id);
            return "0006000F" + number[0] + '2' + number[1] + number[2] + "FCFC";
        }
        /// <summary>
        /// 请求开水
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string ApplyWaterDealWith(int id)
        {
            string number = ConverHex.ConverToHex(3, id);
            return "0006000F" + number[0] + '0' + number[1] + number[2] + "FCFC";

        }
        /// <summary>
        /// 关闭指示灯
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string CloseIndicatorLight(int id)
        {
            string number = ConverHex.ConverToHex(3, id);
            // The light commands differ only in the command byte, 22 to 27, and always use action
            // digit 0.
            return "00060022" + number[0] + '0' + number[1] + number[2] + "FCFC";
        }
        /// <summary>
        /// 恢复指示灯
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string RestoreIndicatorLight(int id)
        {
            string number = ConverHex.ConverToHex(3, id);
            return "00060023" + number[0] + '0' + number[1] + number[2] + "FCFC";
        }
        /// <summary>
        /// 红灯常量
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string ShowRedLight(int id)
        {
            string number = ConverHex.ConverToHex(3, id);
            return "00060024" + number[0] + '0' + number[1] + number[2] + "FCFC";
        }
        /// <summary>
        /// 显示绿灯
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string ShowGreenLight(int id)
        {
            string number = ConverHex.ConverToHex(3, id);
            return "00060025" + number[0] + '0' + number[1] + number[2] + "FCFC";
        }
        /// <summary>
        /// 红灯闪烁
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string ShowRedLighFlickert(int id)
        {
            string number = ConverHex.ConverToHex(3, id);
            return "00060026" + number[0] + '0' + number[1] + number[2] + "FCFC";
        }
        /// <summary>
        /// 绿灯闪烁
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string ShowGreenLighFlickert(int id)
        {
            string number = ConverHex.ConverToHex(3, id);
            return "00060027" + number[0] + '0' + number[1] + number[2] + "FCFC";
        }
        /// <summary>
        /// 设置话筒静音
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        /// 
        public static string Mute(int id, bool open)
        {
            string number = ConverHex.ConverToHex(3, id);
            // true writes action 9 and false writes A, the same digits the all-unit Mute_TRUE and
            // Mute_FALSE use.
            return "00060011" + number[0] + (open == true ? '9' : 'A') + number[1] + number[2] + "FCFC";
        }
        /// <summary>
        /// 申请发言
        /// </summary>
        /// <param name="id"></param>
        /// <param name="open"></param>
        /// <returns></returns>
        public static string LetUnitWait(int id, bool open)
        {
            string number1 = ConverHex.ConverToHex(3, id);

            return "00060011" + number1[0] + (open == true ? 'X' : 'D') + number1[1] + number1[2] + "FCFC";
        }
        /// <summary>
        /// 发言完毕
        /// </summary>
        /// <param name="id"></param>
        /// <param name="open"></param>
        /// <returns></returns>
        public static string WaitUnitOpenMic(int id, bool open)
        {
            string number1 = ConverHex.ConverToHex(3, id);

            // true writes action 2 and false writes 3.
            return "00060011" + number1[0] + (open == true ? '2' : '3') + number1[1] + number1[2] + "FCFC";
        }

    }
}
