/*
 * Looks up interface texts in one INI file and applies them to forms. The file is loaded once,
 * when the class is first used. Each key looked up, found or not, is cached, and the cache is
 * emptied whenever LANG changes to a different value. SetLang sets the language and then walks the
 * form's control tree, tool strips and context menus, giving each named control the text stored
 * under "FormClass.ControlName".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Code
{
    /// <summary>
    /// 界面语言：文本在程序目录下 Language\lang.ini，每种语言一节（[zh-CN]、[en-US]），
    /// 当前语言缺少的键取中文，中文也没有时返回键名本身。
    /// </summary>
    public static class LanguageHelper
    {
        /// <summary>
        /// 默认语言，也是缺省文本所在的节
        /// </summary>
        public const string DefaultLang = "zh-CN";

        /// <summary>
        /// INIFile reads the file only in its constructor, so later edits to lang.ini are not seen
        /// until the program restarts.
        /// </summary>
        private static readonly INIFile langFile = new INIFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", "lang.ini"));

        private static readonly Dictionary<string, string> cache = new Dictionary<string, string>();

        private static string lang = DefaultLang;

        /// <summary>
        /// 当前语言（区域名，如 zh-CN、en-US）
        /// </summary>
        public static string LANG
        {
            get { return lang; }
            set
            {
                lock (cache)
                {
                    // Setting the same language again keeps the cache.
                    if (lang != value)
                    {
                        lang = value;
                        cache.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// 取当前语言的文本
        /// </summary>
        public static string get(string key)
        {
            return Find(key) ?? key;
        }

        /// <summary>
        /// 在当前语言（其次中文）中查找，找不到返回null
        /// </summary>
        internal static string Find(string key)
        {
            lock (cache)
            {
                string text;
                if (!cache.TryGetValue(key, out text))
                {
                    text = langFile.IniReadValue(lang, key);
                    // An empty value counts as missing, so an empty translation falls back to the
                    // Chinese text.
                    if (text.Length == 0)
                    {
                        text = langFile.IniReadValue(DefaultLang, key);
                    }
                    if (text.Length == 0)
                    {
                        text = null;
                    }
                    // Misses are cached as null too, so a missing key is looked up in the file
                    // only once per language.
                    cache[key] = text;
                }
                return text;
            }
        }

        /// <summary>
        /// 切换语言并翻译窗体上的控件：控件文本取键"窗体类名.控件名"，菜单、工具栏的项同样处理；
        /// isSetForm为true时窗体标题取键"窗体类名"。文件中没有对应键的控件保持原文本。
        /// </summary>
        public static void SetLang(string lang, Control form, Type formType, bool isSetForm = true)
        {
            LANG = lang;
            if (isSetForm)
            {
                // The title key is the bare class name, for example "UserAuthentication".
                SetText(form, Find(formType.Name));
            }
            SetControls(form.Controls, formType.Name);
            if (form.ContextMenuStrip != null)
            {
                SetItems(form.ContextMenuStrip.Items, formType.Name);
            }
        }

        private static void SetControls(Control.ControlCollection controls, string formName)
        {
            foreach (Control c in controls)
            {
                SetText(c, FindText(formName, c.Name));
                if (c is ToolStrip)
                {
                    SetItems(((ToolStrip)c).Items, formName);
                }
                if (c.ContextMenuStrip != null)
                {
                    SetItems(c.ContextMenuStrip.Items, formName);
                }
                // Nested controls still use the top form's name, so a button inside a panel is
                // looked up as "Form.buttonName" and not under the panel's name.
                SetControls(c.Controls, formName);
            }
        }

        private static void SetItems(ToolStripItemCollection items, string formName)
        {
            foreach (ToolStripItem item in items)
            {
                string text = FindText(formName, item.Name);
                if (text != null)
                {
                    item.Text = text;
                }
                if (item is ToolStripDropDownItem)
                {
                    // Submenus are walked to any depth, using the same form name.
                    SetItems(((ToolStripDropDownItem)item).DropDownItems, formName);
                }
            }
        }

        /// <summary>
        /// 只在找到文本时赋值，以免重设文本框等控件的内容
        /// </summary>
        private static void SetText(Control c, string text)
        {
            if (text != null)
            {
                c.Text = text;
            }
        }

        private static string FindText(string formName, string name)
        {
            // Unnamed controls and items are skipped. For example, buttonOK on UserAuthentication
            // is looked up as "UserAuthentication.buttonOK".
            return string.IsNullOrEmpty(name) ? null : Find(formName + "." + name);
        }
    }
}
