/*
 * Converts counter and object names to and from SQL-safe identifiers by plain substring
 * replacement, applied in the order each table enumerates its keys. The reverse is not exact:
 * every underscore becomes a space, so punctuation that was mapped to an underscore comes back as
 * a space.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace RALMEDEX.Common.PerformanceData
{
    public class SQLIdentifierTransformer
    {
        private static Dictionary<string, string> transformsToSQL =
            new Dictionary<string, string>()
            {
                {" ", "_"},
                {"\'", "_"},
                {".", "_"},
                {":", "_"},
                {",", "_"},
                {"/", "_"},
                {"\\", "_"},
                {"(", "_"},
                {")", "_"},
                {"[", "_"},
                {"]", "_"},
                {"{", "_"},
                {"}", "_"},
                {"-", "_"},
                {"__", "_"},
                {"==>", "_"},
                {"*", "_"},
                {"?", "_"},
                {"!", "_"},
                {"%", "PCT"},
                {">", "GT"},
                {"<", "LT"},
                {"=", "EQ"},
                {"&", "_AND_"},
                {"#", "NUM"},
                {"+", "PLUS"}
            };

        private static Dictionary<string, string> transformsFromSQL =
            new Dictionary<string, string>()
            {
                {"_AND_", "&"},
                {"_", " "},
                {"PCT", "%"},
                {"GT", ">"},
                {"LT", "<"},
                {"EQ", "="},
                {"NUM", "#"},
                {"PLUS", "+"}
                
            };
        public SQLIdentifierTransformer()
        { }

        public static string TransformToSQLCompliant(string Text)
        {
            string result = Text;
            // A null Text is returned as null.
            if (Text != null)
            {
                // The general path would turn this into Target_Server_Memory_KB_, because ( and )
                // become underscores and __ then merges the two; this case keeps the double
                // underscore.
                if (Text == "Target Server Memory (KB)")
                    result = "Target_Server_Memory__KB_";
                else
                {
                    StringBuilder newText = new StringBuilder(Text, Text.Length * 2);
                    foreach (string s in transformsToSQL.Keys)
                    {
                        newText.Replace(s, transformsToSQL[s]);
                        // A second pass on __ shortens longer runs, so four underscores become two
                        // and then one.
                        if (s == "__") newText.Replace(s, transformsToSQL[s]);
                    }
                    result = newText.ToString();
                    // References is renamed outright, and a name that starts with a digit gains a
                    // leading underscore, so 2Pages becomes _2Pages.
                    if (result == "References")
                        result = "Print_Job_References";
                    else if ((result.Length > 0) && Char.IsNumber(result[0]))
                        result = "_" + result;
                }
            }
            return result;
        }

        public static string TransformFromSQLCompliant(string Text)
        {
            // Text must be non-null. Because _AND_ is replaced before single underscores,
            // A__AND__B comes back as A & B.
            StringBuilder s = new StringBuilder(Text, Text.Length * 2);
            foreach (string k in transformsFromSQL.Keys)
                s.Replace(k, transformsFromSQL[k]);
            return s.ToString();
        }
    }
}
