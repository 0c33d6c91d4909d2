// Stand-in for the USB licence key (加密卡) driver that RegisterUtil reads: no such device exists
// here, so FindPort never finds a key and every read fails. It holds no key and makes none.
namespace Code
{
    public class SoftKeyPWD
    {
        private const int NoKey = -1;

        public int FindPort(int start, ref string keyPath)
        {
            keyPath = "";
            return NoKey;
        }

        public int YReadEx(byte[] outData, short address, short length, string hKey, string lKey, string keyPath)
        {
            return NoKey;
        }

        public int YReadString(ref string outString, short address, int length, string hKey, string lKey, string keyPath)
        {
            return NoKey;
        }

        public string StrDec(string inString, string key)
        {
            return "";
        }
    }
}
