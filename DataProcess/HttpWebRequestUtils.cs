/*
 * Sends one synchronous HTTP request with HttpWebRequest and returns the response body as text,
 * turning any exception into a log entry and an empty result.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace DataProcess
{
    /// <summary>
    /// 简单的HTTP请求
    /// </summary>
    public class HttpWebRequestUtils
    {
        /// <summary>
        /// 发出GET或POST请求, 返回应答正文; 失败时记入error.log并返回空串。
        /// POST正文以"{"或"["开头时按JSON发送, 否则按表单发送。
        /// </summary>
        public static string Request(string url, string method, string body, Encoding encoding)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method.ToUpper();
                // Both the connect timeout and the read/write timeout are 30 seconds.
                request.Timeout = 30000;
                request.ReadWriteTimeout = 30000;
                // Any method other than POST sends no body.
                if (request.Method == "POST")
                {
                    // Leading whitespace is skipped only to choose the content type; the body
                    // itself is sent unchanged.
                    string text = (body ?? "").TrimStart();
                    request.ContentType = (text.StartsWith("{") || text.StartsWith("[")) ? "application/json; charset=" + encoding.WebName : "application/x-www-form-urlencoded; charset=" + encoding.WebName;
                    // One encoding converts the body to bytes, names the charset, and decodes the
                    // response.
                    byte[] data = encoding.GetBytes(body ?? "");
                    request.ContentLength = data.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // Server error statuses also throw in GetResponse and end up here, so an empty
                // string can mean a failure or an empty reply.
                BaseProcess.DebugLog("request " + method + " " + url + " failed:" + ex.Message, "error.log");
                return "";
            }
        }
    }
}
