/*
 * String validators: IsInt returns whether int.TryParse accepts the text and IsIpadress whether
 * IPAddress.TryParse does; each discards the parsed value.
 */
using System.Net;

namespace Code
{
    public class ObjectType
    {
        /// <summary>
        /// Null, empty or out-of-range text such as "3000000000" gives false.
        /// </summary>
        public static bool IsInt(string objectstr)
        {
            int objectint;
            bool success = int.TryParse(objectstr, out objectint);
            if (success == false)
            {//不合法

                return false;
            }
            else
            {//合法
                return true;
            }
        }
        public static bool IsIpadress(string objectstr)
        {
            IPAddress objectipadress;
            bool success = IPAddress.TryParse(objectstr, out objectipadress);
            if (success == false)
            {
                return false;
            }
            else
            {
                return true;
            }

        }
    }
}
