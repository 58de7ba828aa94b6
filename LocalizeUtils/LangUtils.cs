/*
 * Resolves the interface language from lng.dat and loads tab-separated translation tables from the
 * lang folder; zh-cn is built in and needs no table, so GetDict returns null for it.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using FuncUtility;

namespace LocalizeUtils
{
    /// <summary>
    /// 界面语言: 程序自身为简体中文(zh-cn); 其他语言的翻译表放在程序目录的 lang\&lt;key&gt;.txt,
    /// 第一行为语言的显示名, 其后每行为 "原文\t译文"。当前语言记在程序目录的 lng.dat。
    /// </summary>
    public static class LangUtils
    {
        private const string DefaultLng = "zh-cn";

        /// <summary>
        /// 当前语言的键(lng.dat), 没有设置时为简体中文
        /// </summary>
        public static string GetCurrentLng()
        {
            string file = Utils.GetMapPath("lng.dat");
            if (File.Exists(file))
            {
                // Trimmed and lowercased, so a file holding " EN-US" gives "en-us"; an empty file
                // falls back to zh-cn.
                string key = File.ReadAllText(file, Encoding.UTF8).Trim().ToLower();
                if (key != "")
                {
                    return key;
                }
            }
            return DefaultLng;
        }

        /// <summary>
        /// 程序具有的语言: 键 -> 显示名
        /// </summary>
        public static Dictionary<string, string> GetLngList()
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            // Added first, so a lang file named zh-cn.txt is skipped by the ContainsKey check
            // below.
            list.Add(DefaultLng, "简体中文");
            string dir = Utils.GetMapPath("lang");
            if (Directory.Exists(dir))
            {
                foreach (string file in Directory.GetFiles(dir, "*.txt"))
                {
                    // Keys are lowercased, so of two files whose names differ only by case, the
                    // first one returned by GetFiles wins.
                    string key = Path.GetFileNameWithoutExtension(file).ToLower();
                    if (!list.ContainsKey(key))
                    {
                        string[] lines = File.ReadAllLines(file, Encoding.UTF8);
                        // The display name is the trimmed first line, or the key itself when the
                        // file is empty or that line is blank.
                        list.Add(key, lines.Length > 0 && lines[0].Trim() != "" ? lines[0].Trim() : key);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 当前语言的翻译表; 简体中文或没有翻译表时为null
        /// </summary>
        public static Dictionary<string, string> GetDict()
        {
            string key = GetCurrentLng();
            string file = Path.Combine(Utils.GetMapPath("lang"), key + ".txt");
            if (key == DefaultLng || !File.Exists(file))
            {
                return null;
            }
            Dictionary<string, string> dict = new Dictionary<string, string>();
            string[] lines = File.ReadAllLines(file, Encoding.UTF8);
            // Starts at 1 to skip the display-name line. A line needs a tab after at least one
            // character; everything after the first tab, further tabs included, is the
            // translation, and a repeated source line overwrites the earlier one.
            for (int i = 1; i < lines.Length; i++)
            {
                int tab = lines[i].IndexOf('\t');
                if (tab > 0)
                {
                    dict[lines[i].Substring(0, tab)] = lines[i].Substring(tab + 1);
                }
            }
            return dict;
        }
    }
}
