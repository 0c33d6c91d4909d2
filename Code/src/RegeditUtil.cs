/*
 * Static helpers that read and write string values under HKEY_LOCAL_MACHINE, plus a substring test
 * for streaming protocol names.
 */
using Microsoft.Win32;
using System;
using System.Text.RegularExpressions;

namespace Code
{
    public class RegeditUtil
    {

        /// <summary>
        /// 读取注册表
        /// </summary>
        /// <param name="path">注册表路径</param>
        /// <param name="key">注册表key</param>
        /// <returns>注册表的值</returns>
        public static string read(string path, string key)
        {
            // Opens the key read-only and returns "" when the value is absent. A missing path
            // makes OpenSubKey return null, so the call fails. That failure and any other are
            // rethrown as a plain Exception, and the original error is discarded.
            RegistryKey rsg = null;
            string lastKey = string.Empty;
            try
            {
                rsg = Registry.LocalMachine.OpenSubKey(path, false);
                if (rsg.GetValue(key) != null)
                    lastKey = rsg.GetValue(key).ToString();
                else
                    rsg.Close();
            }
            catch
            {
                throw (new Exception("Read regedit fail！"));
            }
            return lastKey;
        }

        /// <summary>
        ///写入注册表 
        /// </summary>
        /// <param name="mainPath">主键目录</param>
        /// <param name="subPath">子目录</param>
        /// <param name="writeKey">注册表key</param>
        /// <param name="value">注册表的值</param>
        public static string write(string mainPath, string subPath, string writeKey, string value)
        {
            RegistryKey regedit = Registry.LocalMachine;
            // CreateSubKey creates mainPath if it is absent and needs write access to
            // HKEY_LOCAL_MACHINE.
            RegistryKey buildKey = regedit.CreateSubKey(mainPath);
            RegistryKey mainKey = regedit.OpenSubKey(mainPath, true);
            RegistryKey softKey = mainKey.CreateSubKey(subPath);
            try
            {
                // DeleteSubKey targets a subkey named writeKey, not a value, and its errors are
                // ignored. SetValue then overwrites any existing value of that name.
                softKey.DeleteSubKey(writeKey);//先删除key
            }
            catch
            {

            }
            softKey.SetValue(writeKey, value);
            String subKeyPath = softKey.Name;
            regedit.Close();
            softKey.Close();
            // Returns the key's full name, beginning with HKEY_LOCAL_MACHINE.
            return subKeyPath;
        }
        public static bool IsStream(string text)
        {
           return Regex.IsMatch(text, "http|rtmp|rtsp|rtp|srtp|srtcp|rtmps|mms|hls");
            
        }
    }
}
