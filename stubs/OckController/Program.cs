// Stand-in for the OCK controller, the outside peer that drives the test station when the
// station's OckRemote option is on. The real controller is not available; this console program
// takes its place on 127.0.0.1 only. It listens, takes the station's connection, sends the
// commands it is given (arguments, then a script file, or "-" for lines typed on stdin) and prints
// every message it gets. It answers the station's PowerOn and PowerOff requests with "pass", or
// with what --power says (e.g. "fail"). Framing: 01 02 01 FF, Int32 little-endian length, UTF-8.
//
// A command is a JSON line or a bare name (CheckStatus, Stop, Exit become {"cmd":"<name>"}); after
// sending it waits for the station's answer with that cmd. Script lines "wait <text>" wait for a
// message containing <text>, "sleep <ms>" pauses, and "#" starts a comment. The program ends after
// the last command, on a timeout (exit code 1) or when the station disconnects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OckController
{
    static class Program
    {
        static readonly byte[] Header = new byte[] { 0x01, 0x02, 0x01, 0xFF };
        static readonly object Sync = new object();
        static readonly List<string> Received = new List<string>();
        static int _cursor;
        static bool _closed;
        static NetworkStream _stream;
        static string _power = "pass";

        static int Main(string[] args)
        {
            int port = 5555;
            int timeout = 60;
            string script = null;
            List<string> commands = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--power": _power = args[++i]; break;
                    case "--script": script = args[++i]; break;
                    case "--timeout": timeout = int.Parse(args[++i]); break;
                    case "--help":
                        Console.WriteLine("OckController [--port 5555] [--power pass|fail] [--timeout 60] [--script FILE|-] [COMMAND ...]");
                        return 0;
                    default: commands.Add(args[i]); break;
                }
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Print("OCK controller stand-in listening on 127.0.0.1:" + port);
            TcpClient station = listener.AcceptTcpClient();
            listener.Stop();
            Print("station connected from " + station.Client.RemoteEndPoint);
            _stream = station.GetStream();
            Thread reader = new Thread(Receive);
            reader.IsBackground = true;
            reader.Start();

            int rc = 0;
            foreach (string raw in Lines(commands, script))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                if (line.StartsWith("sleep "))
                {
                    Thread.Sleep(int.Parse(line.Substring(6).Trim()));
                    continue;
                }
                if (line.StartsWith("wait "))
                {
                    string text = line.Substring(5).Trim();
                    if (!WaitFor(m => m.Contains(text), timeout, true))
                    {
                        Print("no message with " + text);
                        rc = 1;
                        break;
                    }
                    continue;
                }
                string json = line.StartsWith("{") ? line : new JObject(new JProperty("cmd", line)).ToString(Formatting.None);
                lock (Sync)
                {
                    _cursor = Received.Count;
                }
                Send(json);
                // Text that is not JSON goes out as it is, with no answer to wait for.
                string cmd = null;
                try
                {
                    cmd = (string)JObject.Parse(json)["cmd"];
                }
                catch (JsonException)
                {
                    continue;
                }
                if (!WaitFor(m => IsAnswer(m, cmd), timeout, false))
                {
                    Print("no answer to " + cmd);
                    rc = 1;
                    break;
                }
            }
            station.Close();
            return rc;
        }

        static IEnumerable<string> Lines(List<string> commands, string script)
        {
            foreach (string c in commands)
            {
                yield return c;
            }
            if (script == null)
            {
                yield break;
            }
            TextReader input = script == "-" ? Console.In : new StreamReader(script);
            string line;
            while ((line = input.ReadLine()) != null)
            {
                yield return line;
            }
        }

        static bool IsAnswer(string message, string cmd)
        {
            JObject o = JObject.Parse(message);
            return (string)o["cmd"] == cmd && o["status"] != null;
        }

        // Looks at the messages since the last command was sent; a "wait" moves past its match.
        static bool WaitFor(Func<string, bool> match, int timeout, bool consume)
        {
            DateTime end = DateTime.Now.AddSeconds(timeout);
            lock (Sync)
            {
                while (true)
                {
                    for (int i = _cursor; i < Received.Count; i++)
                    {
                        if (match(Received[i]))
                        {
                            if (consume)
                            {
                                _cursor = i + 1;
                            }
                            return true;
                        }
                    }
                    TimeSpan left = end - DateTime.Now;
                    if (_closed || left <= TimeSpan.Zero)
                    {
                        return false;
                    }
                    Monitor.Wait(Sync, left);
                }
            }
        }

        static void Receive()
        {
            try
            {
                byte[] head = new byte[8];
                while (ReadAll(head, 8))
                {
                    byte[] body = new byte[BitConverter.ToInt32(head, 4)];
                    if (!ReadAll(body, body.Length))
                    {
                        break;
                    }
                    string message = Encoding.UTF8.GetString(body);
                    Print("<< " + message);
                    JObject o = JObject.Parse(message);
                    string cmd = (string)o["cmd"];
                    if ((cmd == "PowerOn" || cmd == "PowerOff") && o["status"] == null)
                    {
                        o["status"] = _power;
                        Send(o.ToString(Formatting.None));
                    }
                    lock (Sync)
                    {
                        Received.Add(message);
                        Monitor.PulseAll(Sync);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            Print("station disconnected");
            lock (Sync)
            {
                _closed = true;
                Monitor.PulseAll(Sync);
            }
        }

        static bool ReadAll(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = _stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        static void Send(string json)
        {
            byte[] body = Encoding.UTF8.GetBytes(json);
            byte[] frame = new byte[8 + body.Length];
            Header.CopyTo(frame, 0);
            BitConverter.GetBytes(body.Length).CopyTo(frame, 4);
            body.CopyTo(frame, 8);
            lock (Header)
            {
                Print(">> " + json);
                _stream.Write(frame, 0, frame.Length);
            }
        }

        static void Print(string text)
        {
            lock (Console.Out)
            {
                Console.WriteLine(text);
            }
        }
    }
}
