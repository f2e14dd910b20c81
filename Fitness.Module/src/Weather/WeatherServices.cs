/*
 * Builds a GET URL from the WeatherServiceUrl setting with any trailing slash trimmed and
 * URL-encodes the city code and user ID. It downloads the reply as UTF-8 and returns the text of
 * each child of the XML root in document order. Network and XML parse errors pass straight to the
 * caller.
 */
using System.Configuration;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Fitness.Module.Weather
{
    /// <summary>
    /// 天气预报 Web 服务客户端：以 HTTP GET 调用 getWeather，服务地址为配置项 WeatherServiceUrl
    /// </summary>
    public class WeatherServices
    {
        /// <summary>
        /// 获取城市的天气，返回服务的字符串数组（正常为 32 项，出错时为 1 项说明）
        /// </summary>
        public string[] getWeather(string theCityCode, string theUserID)
        {
            string url = string.Format("{0}/getWeather?theCityCode={1}&theUserID={2}", ConfigurationManager.AppSettings["WeatherServiceUrl"].TrimEnd('/'), WebUtility.UrlEncode(theCityCode), WebUtility.UrlEncode(theUserID));
            using (WebClient client = new WebClient())
            {
                client.Encoding = System.Text.Encoding.UTF8;
                XDocument doc = XDocument.Parse(client.DownloadString(url));
                // XElement.Value joins all descendant text, so a nested element yields one
                // combined string.
                return doc.Root.Elements().Select(e => e.Value).ToArray();
            }
        }
    }
}
