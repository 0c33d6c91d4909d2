/*
 * Wraps DES string encryption so callers pass only the text: DESUtil holds one shared DES instance
 * and a fixed key, and its two static methods forward to DesEncrypt and DesDecrypt. Encryption
 * turns UTF-8 text into Base64 ciphertext, and decryption reverses it. Either direction returns
 * its input unchanged when any step throws, so a failure shows up as an unchanged string rather
 * than an exception.
 */
using System;
using System.Text;

namespace Code
{
    public static class DESUtil
    {
        #region 字段
        /// <summary>
        ///  DES加密解密对象
        /// </summary>
        private static readonly DES DES = new DES();

        /// <summary>
        /// 默认密钥必须等于或大于8位
        /// </summary>
        private static readonly string DES_KEY = "CHANGEME";
        #endregion


        #region 方法
        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="str">将要解码的字符串</param>
        /// <returns>返回解码后的字符串</returns>
        public static string StringDecder(string str)
        {
            // Decryption only works with the same key that StringEncoder used.
            return DES.DesDecrypt(str, DES_KEY);
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="str">将要编码的字符串</param>
        /// <returns>返回编码后的字符串</returns>
        public static string StringEncoder(string str)
        {
            return DES.DesEncrypt(str, DES_KEY);
        }
        #endregion
	}


	/// <summary>
	/// 
	///C#实现des加解密算法的非静态方法
	///
	/// </summary>
	public class DES
	{

		#region DES加密字符串

		///<summary>
		///DES加密字符串
		///</summary>
		///<param name="encryptString">待加密的字符串</param>
		///<param name="encryptKey">加密密钥,要求为8位</param>
		///<returns>加密成功返回加密后的字符串，失败返回源串</returns>
		public string DesEncrypt(string encryptString, string encryptKey)
		{
			try
			{
				// Only the first 8 characters of the key are used, and their UTF-8 bytes serve as
				// both key and IV. A key shorter than 8 characters makes Substring throw, which
				// lands in the catch.
				byte[] rgbKey=Encoding.UTF8.GetBytes(encryptKey.Substring(0,8));
				byte[] rgbIV=Encoding.UTF8.GetBytes(encryptKey.Substring(0,8));
				byte[] inputByteArray=Encoding.UTF8.GetBytes(encryptString);
				System.Security.Cryptography.DESCryptoServiceProvider dCSP = new System.Security.Cryptography.DESCryptoServiceProvider();
				System.IO.MemoryStream mStream = new System.IO.MemoryStream();
				System.Security.Cryptography.CryptoStream cStream = new System.Security.Cryptography.CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey,rgbIV), System.Security.Cryptography.CryptoStreamMode.Write);
				cStream.Write(inputByteArray,0,inputByteArray.Length);
				// FlushFinalBlock writes the padded last block; without it the memory stream would
				// hold incomplete ciphertext.
				cStream.FlushFinalBlock();
				return Convert.ToBase64String(mStream.ToArray());
			}
			catch 
			{
				// On any exception the plaintext itself comes back.
				return encryptString;
			}
		}

		#endregion

		#region DES解密字符串

		///<summary>
		///DES解密字符串
		///</summary>
		///<param name="decryptString">待解密的字符串</param>
		///<param name="decryptKey">解密密钥,要求为8位,和加密密钥相同</param>
		///<returns>解密成功返回解密后的字符串，失败返源串</returns>
		public string DesDecrypt(string decryptString, string decryptKey)
		{
			try
			{
				byte[] rgbKey=Encoding.UTF8.GetBytes( decryptKey.Substring(0,8) );
				byte[] rgbIV=Encoding.UTF8.GetBytes( decryptKey.Substring(0,8) );
				// The input must be Base64; otherwise FromBase64String throws and the catch below
				// applies.
				byte[] inputByteArray=Convert.FromBase64String( decryptString );
				System.Security.Cryptography.DESCryptoServiceProvider DCSP=new System.Security.Cryptography.DESCryptoServiceProvider();
				System.IO.MemoryStream mStream=new System.IO.MemoryStream();
				System.Security.Cryptography.CryptoStream cStream=new System.Security.Cryptography.CryptoStream(mStream,DCSP.CreateDecryptor(rgbKey,rgbIV),System.Security.Cryptography.CryptoStreamMode.Write );
				cStream.Write(inputByteArray,0,inputByteArray.Length);
				cStream.FlushFinalBlock();
				return Encoding.UTF8.GetString( mStream.ToArray() ); 
			}
			catch  
			{
				// A wrong key, bad padding or non-Base64 input all return decryptString as is.
				return decryptString;
			}
		}

		#endregion
	}


}
