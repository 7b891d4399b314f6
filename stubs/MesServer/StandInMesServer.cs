// STAND-IN: this is not the real MES server. The MES server of the maker's customer cannot be had,
// so this small HTTP server on 127.0.0.1 answers the MES client library (JSON_RW_DLL) well
// enough to run it: POST {url}/{interface name} with the JSON object as the body (percent-encoded
// or not). It checks the request keys named in interfaces.txt and answers RESULT FAIL with a
// MESSAGE naming a missing one, or RESULT PASS with the reply keys of that interface, built from
// the request's values (nested shapes follow the library's reply types JSON_RW_DLL.JSON.RET.*).
// It stores nothing between calls but the list of requests received (which the tests read).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace MesServer
{
    public class StandInMesServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string[][]> interfaces = new Dictionary<string, string[][]>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Every request received, in order: interface name and decoded body.
        /// </summary>
        public readonly List<KeyValuePair<string, JObject>> Received = new List<KeyValuePair<string, JObject>>();

        public StandInMesServer(int port)
        {
            using (StreamReader reader = new StreamReader(typeof(StandInMesServer).Assembly.GetManifestResourceStream("interfaces.txt")))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] parts = line.Split('|');
                    if (!line.StartsWith("#") && parts.Length == 3)
                    {
                        interfaces[parts[0]] = new[] { Words(parts[1]), Words(parts[2]) };
                    }
                }
            }
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static void Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"]);
            StandInMesServer server = new StandInMesServer(port);
            server.Start();
            Console.WriteLine("Stand-in MES server on http://127.0.0.1:" + port + "/ (Ctrl+C ends it)");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>
        /// The last request received for that interface, or null.
        /// </summary>
        public JObject Last(string name)
        {
            lock (Received)
            {
                return Received.LastOrDefault(it => it.Key == name).Value;
            }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string name = context.Request.Url.AbsolutePath.TrimEnd('/');
                name = name.Substring(name.LastIndexOf('/') + 1);
                byte[] reply = Encoding.UTF8.GetBytes(Answer(name, body).ToString(Newtonsoft.Json.Formatting.None));
                Console.WriteLine("CALL " + name + " " + Uri.UnescapeDataString(body));
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }

        private JObject Answer(string name, string body)
        {
            JObject request;
            try
            {
                request = JObject.Parse(Uri.UnescapeDataString(body));
            }
            catch (Exception)
            {
                return Fail(name + ": the body is not a JSON object");
            }
            lock (Received)
            {
                Received.Add(new KeyValuePair<string, JObject>(name, request));
            }
            string[][] keys;
            if (!interfaces.TryGetValue(name, out keys))
            {
                return Fail("unknown interface " + name);
            }
            foreach (string key in keys[0])
            {
                if (string.IsNullOrEmpty((string)request[key]))
                {
                    return Fail(name + ": " + key + " is missing");
                }
            }
            JObject reply = new JObject { ["RESULT"] = "PASS", ["MESSAGE"] = name + " OK", ["CODE"] = "0" };
            string shortName = name.Substring(name.LastIndexOf('.') + 1);
            Type type = typeof(JSON_RW_DLL.JSON_RW_Class).Assembly.GetType("JSON_RW_DLL.JSON.RET." + shortName)
                ?? typeof(JSON_RW_DLL.JSON_RW_Class_New).GetMethods().Where(it => it.Name == shortName).Select(it => it.ReturnType).FirstOrDefault(it => it.Namespace == "JSON_RW_DLL.JSON.RET");
            IEnumerable<string> replyKeys = type == null ? keys[1] : type.GetProperties().Select(it => it.Name);
            foreach (string key in replyKeys)
            {
                PropertyInfo property = type == null ? null : type.GetProperty(key);
                if (reply[key] == null || (property != null && property.PropertyType != typeof(string)))
                {
                    reply[key] = Special(key, request) ?? (property == null ? Value(key, request) : Build(property.PropertyType, key, request, 0));
                }
            }
            return reply;
        }

        private static JObject Fail(string message)
        {
            return new JObject { ["RESULT"] = "FAIL", ["MESSAGE"] = message, ["CODE"] = "1" };
        }

        /// <summary>
        /// Replies whose shape the callers take apart by hand.
        /// </summary>
        private static JToken Special(string key, JObject request)
        {
            switch (key)
            {
                case "SFC_SS_COUNT":
                    return new JObject { ["IN_QTY"] = "1", ["OUT_QTY"] = "1", ["FAIL_QTY"] = "0", ["WASTE_QTY"] = "0", ["BINDING_QTY"] = "0" };
                case "LABELS":
                    string label = (string)request["LABEL_NAME"] ?? (string)request["LABEL_REMARK"] ?? (string)request["STATION_ID"];
                    return new JArray(new JObject { ["FILE_NAME"] = label + ".btw", ["DATA"] = new JArray(65, 66, -1) });
                default:
                    return null;
            }
        }

        /// <summary>
        /// A value of the request's key of that name, a count of 1, the server time, or a text made
        /// from the key and the request's SFC (or user).
        /// </summary>
        private static JToken Value(string key, JObject request)
        {
            string upper = key.ToUpperInvariant();
            if (request[key] != null && request[key].Type != JTokenType.Object && request[key].Type != JTokenType.Array)
            {
                return request[key];
            }
            if (upper.EndsWith("QTY") || upper.EndsWith("COUNT") || upper.EndsWith("NUM"))
            {
                return "1";
            }
            if (upper.EndsWith("TIME") || upper.EndsWith("DATE"))
            {
                return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            return key + "-" + ((string)request["SFC"] ?? (string)request["USER"] ?? (string)request["LOGIN_ID"]);
        }

        private static JToken Build(Type type, string key, JObject request, int depth)
        {
            if (type == typeof(string) || type == typeof(object))
            {
                return Value(key, request);
            }
            if (depth > 4)
            {
                return JValue.CreateNull();
            }
            if (type.IsValueType)
            {
                return JToken.FromObject(Activator.CreateInstance(type));
            }
            if (typeof(IDictionary).IsAssignableFrom(type))
            {
                return new JObject();
            }
            Type item = type.IsArray ? type.GetElementType() : type.IsGenericType && typeof(IList).IsAssignableFrom(type) ? type.GetGenericArguments()[0] : null;
            if (item != null)
            {
                return new JArray(Build(item, key, request, depth + 1));
            }
            JObject obj = new JObject();
            foreach (PropertyInfo property in type.GetProperties())
            {
                obj[property.Name] = Build(property.PropertyType, property.Name, request, depth + 1);
            }
            return obj;
        }

        private static string[] Words(string text)
        {
            return text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
