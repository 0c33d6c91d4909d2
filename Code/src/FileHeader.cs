/*
 * Describes one stored file as an index, a bare file name and a size, and converts it to and from
 * the text line "index,name,size" followed by a newline. The full path is kept in step with the
 * name. Setting a bare name through the constructor, FileName or ParseFileInfo rebuilds the path
 * under the database folder next to the application, while setting a full path derives the bare
 * name. ReadLine pulls one such line from a stream byte by byte, and IsTextUTF8 decides whether it
 * is decoded as UTF-8 or with the system default encoding.
 */
using System;
using System.IO;
using System.Text;

namespace Code
{
    #region 压缩文件头定义--FileHeader
    ///<summary>
    ///Description:文件头
    ///Date:2008年11月16日
    ///</summary>
    public class FileHeader
    {
        #region 私有变量
        private int m_Index = 0;
        private string m_FileFullName = string.Empty;
        private string m_FileName = string.Empty;//文件名称
        private int m_FileSize = 0;
        #endregion

        #region 构造函数
        public FileHeader()
        {
        }
        /// <summary>
        /// fullFlag says whether fileName is a full path, from which the bare name is taken, or a
        /// bare name, from which the full path is built as StartupPath, then the database folder,
        /// then the name.
        /// </summary>
        public FileHeader(int index, string fileName, int fileSize, bool fullFlag)
        {
            m_Index = index;
            m_FileSize = fileSize;
            if (fullFlag)
            {
                m_FileFullName = fileName;
                m_FileName = new FileInfo(fileName).Name;
            }
            else
            {
                m_FileName = fileName;
                m_FileFullName = System.Windows.Forms.Application.StartupPath + "\\database\\" + fileName;
                // Collapses any doubled backslash produced by the concatenation into a single one.
                m_FileFullName = m_FileFullName.Replace("\\\\", "\\");
            }
        }
        #endregion

        #region 属性
        public int Index
        {
            get { return m_Index; }
            set { m_Index = value; }
        }
        public string FileFullName
        {
            get { return m_FileFullName; }
            // Setting a full path also resets the bare name to its last path segment.
            set { m_FileFullName = value; m_FileName = new FileInfo(value).Name; }
        }
        public string FileName
        {
            get { return m_FileName; }
            set
            {
                m_FileName = value;
                m_FileFullName = System.Windows.Forms.Application.StartupPath + "\\database\\" + value;
                m_FileFullName = m_FileFullName.Replace("\\\\", "\\");
            }
        }
        public int FileSize
        {
            get { return m_FileSize; }
            set { m_FileSize = value; }
        }
        #endregion

        #region 公共方法
        public byte[] GetHeadLineBytes()
        {
            // Fields are comma-separated with a trailing newline. For example, index 2, name a.db
            // and size 1024 give "2,a.db,1024" plus a newline. A name containing a comma cannot be
            // read back, because ParseFileInfo needs the split to give exactly 3 parts.
            string temps = m_Index.ToString() + "," + m_FileName + "," + m_FileSize.ToString() + "\n";//添加换行符
            return Encoding.UTF8.GetBytes(temps);
        }
        /// <summary>
        /// Returns false for null or empty input, a wrong field count, or a non-numeric index or
        /// size. Fields already assigned before a conversion fails keep their new values.
        /// </summary>
        public bool ParseFileInfo(string fileInfo)
        {
            bool flag = false;
            try
            {
                if (!string.IsNullOrEmpty(fileInfo))
                {
                    string[] st = fileInfo.Split(',');
                    if (st != null && st.Length == 3)
                    {
                        Index = Convert.ToInt32(st[0]);
                        m_FileName = st[1];
                        m_FileFullName = System.Windows.Forms.Application.StartupPath + "\\database\\" + st[1];
                        m_FileFullName = m_FileFullName.Replace("\\\\", "\\");
                        m_FileSize = Convert.ToInt32(st[2]);
                        flag = true;
                    }
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// Reads bytes until a 0x0A byte or until 4096 bytes, whichever comes first. It returns
        /// them without the last byte read, which is the newline in the normal case.
        /// </summary>
        public static string ReadLine(FileStream fs)
        {
            string msg = string.Empty;
            string msg_utf8 = string.Empty;
            byte[] bytes = new byte[4096];
            byte tmp = 0;
            byte endStr = 0x0A;
            int lenth = 0;
            while (tmp != endStr)
            {
                if (lenth >= 4096)
                    break;
                tmp = (byte)fs.ReadByte();
                bytes[lenth] = tmp;
                lenth++;
            }

            // The whole 4096-byte buffer is tested, but the unused slots stay zero, which counts
            // as ASCII and does not change the verdict. A line that is pure ASCII tests as not
            // UTF-8 and is decoded with the default encoding.
            bool nRet = IsTextUTF8(bytes);
            if (nRet)
            {
                msg_utf8 = System.Text.Encoding.UTF8.GetString(bytes, 0, lenth - 1);
                return msg_utf8;
            }
            else
            {
                msg = System.Text.Encoding.Default.GetString(bytes, 0, lenth - 1);
            }
            return msg;
        }

        //判断内容是否为UTF-8编码
        public static bool IsTextUTF8(Byte[] inputStream)
        {
            int charByteCounter = 0;
            bool bAllAscii = true;//如果全部都是ASCII, 说明不是UTF-8  

            #region  charByteCounter  for --- >Loop01

            for (int i = 0; i < inputStream.Length; i++)
            {
                byte byteValue = inputStream[i];
                if ((byteValue & 128) == 128)//判断最高位是否为1
                    bAllAscii = false;
                if (charByteCounter == 0)//当前不在多字节字符内部
                {
                    if ((byteValue & 128) == 0)
                    {
                        //最高位是0的, ascii字符  
                    }
                    else if ((byteValue & 192) == 192) // 二进制11开头  
                    {
                        // 根据高位连续的1计算后续字节数
                        charByteCounter = 1;
                        // Shifting out the leading 11 and then counting further 1 bits gives the
                        // number of continuation bytes. For 0xE4 (1110 0100) the shift gives 0x90,
                        // which adds one more, then 0x20 stops the loop, so 2 continuation bytes
                        // are expected. 0xC3 stops at once, giving 1.
                        byteValue <<= 2;
                        while ((byteValue & 128) == 128)//字节转为二进制后,从高位变到低位  
                        {
                            byteValue <<= 1;
                            charByteCounter++;
                        }
                    }
                    else
                    {
                        // A 10xxxxxx byte with no open sequence cannot start a character.
                        return false;
                    }
                }
                else
                {
                    // if the current charByteCounter > 0 then this  byteValue is a  
                    // 10xxxxxx
                    if ((byteValue & 192) == 128)//是否二进制10开头  
                        charByteCounter--;
                    else
                        return false;
                }
            }
            #endregion

            // if after processing the entire buffer charByteCounter > 0 that means  
            // that the buffer ended  with an incomplete character sequence.  
            if (charByteCounter > 0)
            {
                return false;
            }
            // if after processing the entire buffer charByteCounter = 0 and  
            // had at least one multi-byte character, then this will be valid UTF-8.  
            if (!bAllAscii)
                return true;
            else return false;
        }
        #endregion
    }
    #endregion
}
