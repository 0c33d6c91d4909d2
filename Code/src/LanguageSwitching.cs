/*
 * Uses the trimmed Chinese text as the language-file key and puts its translation in place of that
 * text inside the original string.
 */
namespace Code
{
    /// <summary>
    /// 以中文原文为键的翻译（文本在 Language\lang.ini 各语言节中，键为中文原文）
    /// </summary>
    public static class LanguageSwitching
    {
        /// <summary>
        /// 返回中文原文在当前语言下的文本；没有译文时返回原文。原文首尾的空格保留。
        /// </summary>
        public static string ObtainTranslation(string chinese)
        {
            string key = chinese.Trim();
            string text = LanguageHelper.Find(key);
            return text == null ? chinese : chinese.Replace(key, text);
        }
    }
}
