using System.Collections.Generic;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Text;
using System.Web;

namespace BRAREVAN.Common
{
    public static class DictionaryExtern
    {
        public static string ParseToJsonStr(this Dictionary<string, string> dict)
        {
            // Copying into a SortedDictionary emits the keys in sorted order. Pairs with a null or
            // empty key or value are skipped. Keys and values are escaped as JSON strings, so a
            // path such as C:\a is written as "C:\\a".
            IEnumerator<KeyValuePair<string, string>> it =  new SortedDictionary<string, string>(dict).GetEnumerator();
            StringBuilder jsonStrBuilder = new StringBuilder("{");
            while (it.MoveNext())
            {
                KeyValuePair<string, string> p = it.Current;
                string jkey = p.Key;
                string jvalue = p.Value;
                if (!string.IsNullOrEmpty(jkey) && !string.IsNullOrEmpty(jvalue))
                {
                    jsonStrBuilder.Append("\"").Append(HttpUtility.JavaScriptStringEncode(jkey)).Append("\"").Append(":").Append("\"").Append(HttpUtility.JavaScriptStringEncode(jvalue)).Append("\"").Append(",");
                }
            }
            string content = jsonStrBuilder.ToString();
            // Drops the trailing comma. If nothing was appended, the length stays 1, so the result
            // is "{}". Example: {"a":"1"}.
            int length = jsonStrBuilder.Length > 1 ? jsonStrBuilder.Length - 1 : jsonStrBuilder.Length;
            return content.Substring(0, length) + "}";
        }
    }
}
