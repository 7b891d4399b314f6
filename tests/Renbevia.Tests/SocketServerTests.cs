/*
 * Starts the shared socket server on a free loopback port given through a config file in a
 * temporary working folder and sends it one framed request over a plain TcpClient. The test checks
 * that DataReceived carries the body alone, then reads frames back, checking the same four header
 * bytes on each, until the expected reply arrives. The finally block stops the server and restores
 * the folder even when an assertion fails.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SocketServer;
using Xunit;

namespace Renbevia.Tests
{
    public class SocketServerTests
    {
        static byte[] Frame(string body)
        {
            // Eight header bytes, four fixed ones and the body length as an int in BitConverter's
            // byte order, then the UTF-8 body; "1,querystatus" is 13 bytes, so its frame is 21
            // bytes long.
            byte[] data = Encoding.UTF8.GetBytes(body);
            byte[] frame = new byte[8 + data.Length];
            frame[0] = 0x01; frame[1] = 0x02; frame[2] = 0x01; frame[3] = 0xFF;
            BitConverter.GetBytes(data.Length).CopyTo(frame, 4);
            data.CopyTo(frame, 8);
            return frame;
        }

        static byte[] ReadExactly(NetworkStream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            // Read may return fewer bytes than asked, so it repeats until count bytes are in; a
            // zero return means the peer closed, which throws instead of looping forever.
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0) throw new IOException("closed");
                read += n;
            }
            return buffer;
        }

        [Fact]
        public void ServerListensOnTheConfiguredPortAndAnswersInTheSameFraming()
        {
            string dir = Path.Combine(Path.GetTempPath(), "srv" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Setting"));
            // Port 0 lets the system pick a free port, which is released again so the server can
            // listen on it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The server is expected to take its port from the Remote section of
            // Setting/SystemConfig.ini under the working folder set just below.
            File.WriteAllText(Path.Combine(dir, "Setting", "SystemConfig.ini"), "[Remote]\r\nPort=" + port + "\r\n");
            string old = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(dir);
            var server = Server.Instance;
            var received = new ManualResetEventSlim();
            SocketServerDataArrivalEventArgs got = null;
            var gone = new ManualResetEventSlim();
            server.DataReceived += (s, e) => { got = e; received.Set(); };
            try
            {
                server.start();
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    NetworkStream stream = client.GetStream();
                    byte[] request = Frame("1,querystatus");
                    stream.Write(request, 0, request.Length);
                    // DataReceived is raised on another thread, so the test waits up to five
                    // seconds on the event before reading got.
                    Assert.True(received.Wait(5000));
                    Assert.Equal("1,querystatus", Encoding.UTF8.GetString(got.Data));
                    ((Client)got.Sender).Disconnected += (s, e) => gone.Set();

                    // When the protocol is joined to this server (other tests), it answers too:
                    // the reply sent here is the one whose text is "1,Ready,OK".
                    server.Send(got.Sender, "1,Ready,OK");
                    stream.ReadTimeout = 5000;
                    string reply;
                    do
                    {
                        // Each pass reads one whole frame: the header, then exactly as many body
                        // bytes as it declares.
                        byte[] head = ReadExactly(stream, 8);
                        Assert.Equal(new byte[] { 1, 2, 1, 0xFF }, new[] { head[0], head[1], head[2], head[3] });
                        reply = Encoding.UTF8.GetString(ReadExactly(stream, BitConverter.ToInt32(head, 4)));
                    } while (reply != "1,Ready,OK");
                }
                // stop() walks the client list by index, so the server drops this client first.
                Assert.True(gone.Wait(5000));
            }
            finally
            {
                server.stop();
                Directory.SetCurrentDirectory(old);
            }
        }
    }
}
