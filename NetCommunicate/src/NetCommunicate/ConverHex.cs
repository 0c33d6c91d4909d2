/*
 * Converts numbers and GBK text into the uppercase hex strings that command frames are built from,
 * and hex strings back into bytes for sending. GBK is looked up by name, so the encoding must be
 * available to Encoding.GetEncoding, or these calls throw.
 */
using System;
using System.Text;

namespace NetCommunicate
{
    /// <summary>
    /// 十六进制与GBK文本的转换，供ProtocolAssembly及各调用方拼装命令帧
    /// </summary>
    public class ConverHex
    {
        /// <summary>
        /// 整数转为指定位数的大写十六进制，不足位数前补0。例如 (3, 300) 得 "12C"
        /// </summary>
        public static string ConverToHex(int width, int value)
        {
            // The width is a minimum only: (2, 300) still gives "12C". A negative value comes out
            // in two's complement, so (2, -1) gives "FFFFFFFF".
            return value.ToString("X" + width);
        }

        /// <summary>
        /// 姓名、职位转为16字节的GBK十六进制（32个字符），不足补00，超出截断
        /// </summary>
        public static string ConverToGBK(string str)
        {
            byte[] gbk = new byte[16];
            byte[] src = Encoding.GetEncoding("GBK").GetBytes(str ?? "");
            // A GBK character cut at byte 16 keeps only its first byte. For example, 9 Chinese
            // characters (18 bytes) keep 8 whole characters plus nothing of the ninth.
            Array.Copy(src, gbk, Math.Min(src.Length, gbk.Length));
            return byteToHexStr(gbk);
        }

        /// <summary>
        /// 短消息转为GBK编码的十六进制字符串，不补位
        /// </summary>
        public static string ShortMsgConverToGBK(string str)
        {
            return byteToHexStr(Encoding.GetEncoding("GBK").GetBytes(str ?? ""));
        }

        /// <summary>
        /// 字节数组转为大写十六进制字符串
        /// </summary>
        public static string byteToHexStr(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            if (bytes != null)
            {
                foreach (byte b in bytes)
                {
                    sb.Append(b.ToString("X2"));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 十六进制字符串转为字节数组，忽略空格，奇数长度时丢弃最后半个字节
        /// </summary>
        public static byte[] StrToHexByte(string hexString)
        {
            hexString = hexString.Replace(" ", "");
            // Integer division drops a trailing odd digit, so "ABC" gives the single byte 0xAB. A
            // non-hex character makes Convert.ToByte throw.
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return returnBytes;
        }

        /// <summary>
        /// 主机回传的十六进制文本转为字节数组
        /// </summary>
        public static byte[] StrToByte(string hexString)
        {
            return StrToHexByte(hexString);
        }
    }

    /// <summary>
    /// 单元机的编号、姓名和职位
    /// </summary>
    public class ShowData
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Position { get; set; }
    }
}
