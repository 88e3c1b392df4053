using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace BRAREVAN.Common
{
    /// <summary>
    /// 日志上报
    /// </summary>
    public static class LogReport
    {
        /// <summary>
        /// Posts the dictionary as JSON to the log server and waits for its answer. It never
        /// throws, since the exception handlers call it.
        /// </summary>
        public static void Report(Dictionary<string, string> dict)
        {
            try
            {
                byte[] body = Encoding.UTF8.GetBytes(dict.ParseToJsonStr());
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(InstallerConfig.Config.LogReportURL);
                request.Method = "POST";
                request.ContentType = "application/json";
                request.Timeout = 5000;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                request.GetResponse().Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
