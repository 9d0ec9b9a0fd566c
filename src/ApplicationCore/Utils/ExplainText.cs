/*
 * Looks up the explain text Windows keeps in the Perflib registry lists for a performance object
 * or counter name, and word-wraps it. The name's index in the Counter list, plus one, selects the
 * Help entry. Wrap breaks that text into lines of at most 60 characters where the words allow.
 */
using System;
using System.Text;
using Microsoft.Win32;

namespace RALMEDEX.Common.Utils
{
    public class ExplainText
    {
        private const string PerflibKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Perflib\009";
        private const int LineWidth = 60;

        // The explain text that Windows keeps for a performance object or counter, wrapped for a tooltip;
        // "" for a name that has none.
        public static string GetFormattedHelpText(string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(PerflibKey))
            {
                if (key == null || name == null)
                    return "";
                string[] counters = key.GetValue("Counter") as string[];
                string[] help = key.GetValue("Help") as string[];
                if (counters == null || help == null)
                    return "";
                // Counter holds index, name pairs. The i + 1 < Length test skips an unpaired last
                // entry, and a matching name with no help text lets the search go on.
                for (int i = 0; i + 1 < counters.Length; i += 2)
                {
                    if (String.Compare(counters[i + 1], name, StringComparison.OrdinalIgnoreCase) != 0)
                        continue;
                    // Help text is keyed one past its counter, so index 6 reads Help entry 7. A
                    // non-numeric index throws FormatException.
                    string helpIndex = (int.Parse(counters[i]) + 1).ToString();
                    for (int j = 0; j + 1 < help.Length; j += 2)
                    {
                        if (help[j] == helpIndex)
                            return Wrap(help[j + 1]);
                    }
                }
            }
            return "";
        }

        private static string Wrap(string text)
        {
            StringBuilder result = new StringBuilder();
            int lineLength = 0;
            foreach (string word in text.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Lines are filled greedily: at 58 characters, a 2-letter word needs 58 + 1 + 2 =
                // 61 > 60, so it starts a new line. A word longer than 60 is never split.
                if (lineLength > 0 && lineLength + 1 + word.Length > LineWidth)
                {
                    result.Append("\r\n");
                    lineLength = 0;
                }
                else if (lineLength > 0)
                {
                    result.Append(' ');
                    lineLength++;
                }
                result.Append(word);
                lineLength += word.Length;
            }
            return result.ToString();
        }
    }
}
