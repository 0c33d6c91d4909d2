/*
 * Turns API time strings into local DateTime values.
 */
using System;

namespace Code
{
    public static class DateUtils
    {
        /// <summary>
        /// 字符串转时间：纯数字按Unix时间戳（10位为秒，13位为毫秒），否则按日期文本解析
        /// </summary>
        public static DateTime ConvertStringToDateTime(string str)
        {
            long stamp;
            if (long.TryParse(str, out stamp))
            {
                // More than 10 characters means milliseconds: "1000000000" is read as seconds and
                // "1000000000000" as milliseconds.
                DateTimeOffset time = str.Length > 10 ? DateTimeOffset.FromUnixTimeMilliseconds(stamp) : DateTimeOffset.FromUnixTimeSeconds(stamp);
                return time.LocalDateTime;
            }
            return DateTime.Parse(str);
        }
    }
}
