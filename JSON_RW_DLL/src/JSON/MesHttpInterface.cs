/*
 * Sends any request object to an HTTP endpoint as JSON and reads the reply. Both methods serialize
 * the argument with nulls omitted, percent-escape eight characters, and post through one shared
 * sender. Get then deserializes the reply into R, while GetString returns the raw text.
 */
using System;
using JSONPostSendReceive_NameSpace;
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON
{
    public class MesHttpInterface
    {
        /// <summary>
        /// A single instance is shared by all calls through this class.
        /// </summary>
        static JSONPostSendReceiveClass jsonpostsendreceive = new JSONPostSendReceiveClass();
        private static string replaceIllegalChar(string text)
        {
            // The % must be replaced first: for "5% a" this gives "5%25%20a". If it were done
            // later, the % in %20 would become %2520.
            return text
                .Replace("%", "%25")
                .Replace("+", "%2B")
                .Replace(" ", "%20")
                .Replace("/", "%2F")
                .Replace("?", "%3F")
                .Replace("#", "%23")
                .Replace("&", "%26")
                .Replace("=", "%3D");
        }

        public static R Get<T, R>(T Arg, string Url, string InterfaceName)
        {
            string sJson, sRet;
            try
            {

                sJson = JsonConvert.SerializeObject(Arg, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                sRet = jsonpostsendreceive.JSON_PostData(Url, InterfaceName, replaceIllegalChar(sJson));
                return JsonConvert.DeserializeObject<R>(sRet);
            }
            catch (Exception e)
            {
                // Any failure in serializing, posting or deserializing is rethrown with the
                // interface name. Only the original message text is kept, not the exception
                // itself.
                throw new Exception(string.Format("接口({0})调用失败,Message:{1}", InterfaceName, e.Message));
            }

        }

        public static string GetString<T>(T Arg, string Url, string InterfaceName)
        {
            string sJson;
            try
            {
                sJson = JsonConvert.SerializeObject(Arg, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                return jsonpostsendreceive.JSON_PostData(Url, InterfaceName, replaceIllegalChar(sJson));

            }
            catch (Exception e)
            {
                throw new Exception(string.Format("接口({0})调用失败,Message:{1}", InterfaceName, e.Message));
            }
        }
    }
}
