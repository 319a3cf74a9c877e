using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Tools
{
    /// <summary>
    /// HTTP/JSON helper of the book-site client: a failure is logged and returned as null.
    /// </summary>
    public static class WebHelper
    {
        public static T GetJson<T>(string url) where T : class
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Proxy = null;
                req.Timeout = 5000;
                req.ReadWriteTimeout = 5000;
                using (WebResponse resp = req.GetResponse())
                using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                    return JsonConvert.DeserializeObject<T>(sr.ReadToEnd());
            }
            catch (Exception e)
            {
                LorlaLix.Utils.ReportWarning("OnlineGet", url + " " + YouData.LocalManage.ErrorMessage(e));
                return null;
            }
        }
    }
}
