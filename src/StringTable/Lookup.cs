using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace StringTable
{
    // 字符串表：StringTable.txt（嵌入资源）每行一个 偏移<Tab>字符串，字符串中的 \n、\r 为转义
    internal static class Lookup
    {
        private static Dictionary<int, string> table;

        internal static void Load()
        {
            if (table != null)
                return;
            var loaded = new Dictionary<int, string>();
            using (var reader = new StreamReader(typeof(Lookup).Assembly.GetManifestResourceStream("StringTable.txt")))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int tab = line.IndexOf('\t');
                    loaded[int.Parse(line.Substring(0, tab))] = Regex.Unescape(line.Substring(tab + 1));
                }
            }
            table = loaded;
        }

        public static string Decode(int offset)
        {
            Load();
            return table[offset];
        }
    }
}
