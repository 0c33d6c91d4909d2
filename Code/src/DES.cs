  /*
   * Encrypts strings with DES and returns them as uppercase hex, and decrypts that hex back to
   * text, both with the same key string. The key's ASCII bytes serve as both the DES key and the
   * IV, so the key must give exactly 8 bytes to be accepted. Both methods catch, log and swallow
   * every exception thrown during the work, so callers always get a string back rather than an
   * error.
   */
  using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Code
{
    /// <summary>
    /// DES加密类
    /// </summary>
    public class DESHex
    {
        //加密
        public string DesEncrypt(string pToEncrypt, string sKey)
        {
            
            StringBuilder s = new StringBuilder();
            try
            {
                var des = new DESCryptoServiceProvider();
                byte[] inputByteArray = Encoding.UTF8.GetBytes(pToEncrypt);

                // DES accepts only an 8-byte key, so a key string of any other ASCII length makes
                // this assignment throw; the catch logs it and the method returns an empty string.
                des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);

                des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);

                var ms = new MemoryStream();
                var cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock pads the last block, so the output is a whole number of 8-byte
                // blocks. For example, 5 bytes of input give one block, shown as 16 hex
                // characters.
                cs.FlushFinalBlock();
                foreach (byte b in ms.ToArray())
                {
                    s.AppendFormat("{0:X2}", b);
                }
                s.ToString();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                LogHelper.WriteLog(e);
            }
            return s.ToString();
        }

        //解密
        public string DesDecrypt(string pToDecrypt, string sKey)
        {
            MemoryStream msd = new MemoryStream();
            try
            {
                var des = new DESCryptoServiceProvider();
                // Each byte comes from two hex characters, so the last character of an odd-length
                // input is ignored, and a non-hex pair throws and is logged.
                byte[] inputByteArray = new byte[pToDecrypt.Length / 2];
                for (int x = 0; x < pToDecrypt.Length / 2; x++)
                {
                    int i = (Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16));
                    inputByteArray[x] = (byte)i;
                }

                des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);

                des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);

                CryptoStream csd = new CryptoStream(msd,
                    des.CreateDecryptor(), CryptoStreamMode.Write);

                csd.Write(inputByteArray, 0, inputByteArray.Length);

                csd.FlushFinalBlock();
                StringBuilder d = new StringBuilder();


            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                LogHelper.WriteLog(e);
            }
            // Decodes whatever the decryptor wrote into msd. After a failure that comes before any
            // write, this is an empty string.
            return Encoding.UTF8.GetString(msd.ToArray());

        }
    }
}
