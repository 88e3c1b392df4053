/*
 * Sends a UTF-8 JSON body with a blocking POST and returns the whole reply as text. Errors from
 * the connection or the server are not caught here, so callers such as WallPaperLog handle them.
 */
using System.IO;
using System.Net;
using System.Text;

namespace tx3WallPaper.Common
{
    public static class HttpPostHelper
    {
        /// <summary>
        /// Posts body as JSON to url and answers the response's text.
        /// </summary>
        public static string Post(string url, string body)
        {
            byte[] data = Encoding.UTF8.GetBytes(body);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json";
            // The request stream is closed before GetResponse so the full body is sent before the
            // reply is awaited.
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
