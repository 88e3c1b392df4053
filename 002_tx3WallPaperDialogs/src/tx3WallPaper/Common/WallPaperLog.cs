using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace tx3WallPaper.Common
{
    /// <summary>
    /// 上报到服务器的记录
    /// </summary>
    public static class WallPaperLog
    {
        /// <summary>
        /// Posts the user's suggestion to the program's server; a failure is logged.
        /// </summary>
        public static void SuggestionCommit(string text)
        {
            try
            {
                string body = JsonConvert.SerializeObject(new Dictionary<string, string> { { "suggestion", text } });
                HttpPostHelper.Post(tx3Common.GetSuggestionUrl(), body);
            }
            catch (Exception e)
            {
                LogWriter.LogWrite("suggestion commit failed: " + e.Message);
            }
        }
    }
}
