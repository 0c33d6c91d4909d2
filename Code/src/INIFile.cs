/*
 * Keeps an INI file as a list of lines in memory. The constructor reads the file once; a lookup
 * scans for the section header and then for a key line up to the next header. Each write edits the
 * list and rewrites the whole file. Comment lines and blank lines are kept as they are, so a write
 * changes or adds exactly one line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Code
{
    /// <summary>
    /// ini文件读写（直接解析文本，UTF-8）：[节] 下为 键=值，以 ; 或 # 开头的行为注释。
    /// 节名与键名不区分大小写，值去掉首尾空白。
    /// </summary>
    public class INIFile
    {
        public string path;

        private readonly List<string> lines = new List<string>();

        public INIFile(string INIPath)
        {
            path = INIPath;
            if (File.Exists(path))
            {
                // A missing file leaves the list empty, and the first write creates the file.
                lines.AddRange(File.ReadAllLines(path, Encoding.UTF8));
            }
        }

        /// <summary>
        /// 读取值，节或键不存在时返回空字符串
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            int index = FindKey(Section, Key);
            if (index < 0)
            {
                return string.Empty;
            }
            string line = lines[index];
            // The value is everything after the first '=', so "a=b=c" reads as "b=c".
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// 写入值并保存文件；节或键不存在时添加
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            lock (lines)
            {
                int index = FindKey(Section, Key);
                if (index >= 0)
                {
                    // The line is rebuilt as Key=Value, so the key takes the caller's casing and
                    // the original spacing is lost.
                    lines[index] = Key + "=" + Value;
                }
                else
                {
                    int section = FindSection(Section);
                    if (section < 0)
                    {
                        lines.Add("[" + Section + "]");
                        lines.Add(Key + "=" + Value);
                    }
                    else
                    {
                        // 插在该节最后一个非空行之后
                        int end = section;
                        // Example: for lines "[a]", "x=1", "", "[b]", writing y=2 under a finds
                        // end = 1 and inserts at index 2, before the blank line.
                        for (int i = section + 1; i < lines.Count && !IsSection(lines[i]); i++)
                        {
                            if (lines[i].Trim().Length > 0)
                            {
                                end = i;
                            }
                        }
                        lines.Insert(end + 1, Key + "=" + Value);
                    }
                }
                // The file is saved after every change while the lock is still held.
                File.WriteAllLines(path, lines, Encoding.UTF8);
            }
        }

        private static bool IsSection(string line)
        {
            string s = line.Trim();
            return s.StartsWith("[") && s.EndsWith("]");
        }

        private int FindSection(string Section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string s = lines[i].Trim();
                // Text inside the brackets is trimmed, so "[ zh-CN ]" matches "zh-CN", and only
                // the first matching header counts.
                if (IsSection(s) && string.Equals(s.Substring(1, s.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private int FindKey(string Section, string Key)
        {
            int section = FindSection(Section);
            if (section < 0)
            {
                return -1;
            }
            for (int i = section + 1; i < lines.Count && !IsSection(lines[i]); i++)
            {
                string s = lines[i].TrimStart();
                int eq = s.IndexOf('=');
                // eq > 0 skips lines that start with '=', and lines starting with ; or # are
                // treated as comments even when they contain '='.
                if (eq > 0 && !s.StartsWith(";") && !s.StartsWith("#")
                    && string.Equals(s.Substring(0, eq).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
