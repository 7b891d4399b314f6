/*
 * Runs SktClient against the shared socket server on a free loopback port and against a bare
 * TcpListener. The first test checks that a failed connect leaves the client usable, that bodies
 * pass both ways with the framing added and removed at each end, and that Close reports its
 * reason. The second writes two frames by hand, with a stray byte in front and a split inside the
 * second header, and expects each body to arrive by itself through DataArrived.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SocketServer;
using Xunit;

namespace SocketClientExe.Tests
{
    public class SktClientTests
    {
        [Fact]
        public void ConnectsOnceTheServerIsUpAndTalksInItsFraming()
        {
            string dir = Path.Combine(Path.GetTempPath(), "skt" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Setting"));
            // Port 0 lets the system pick a free port, released again and written into the config
            // file the server reads from the working folder.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            File.WriteAllText(Path.Combine(dir, "Setting", "SystemConfig.ini"), "[Remote]\r\nPort=" + port + "\r\n");
            string old = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(dir);
            var server = Server.Instance;
            var request = new ManualResetEventSlim();
            SocketServerDataArrivalEventArgs got = null;
            server.DataReceived += (s, e) => { got = e; request.Set(); };
            var client = new SktClient();
            var reply = new ManualResetEventSlim();
            string answer = null;
            client.DataArrived += (s, e) => { answer = Encoding.ASCII.GetString(e.Data); reply.Set(); };
            string reason = null;
            client.Disconnected += (s, e) => reason = e.Reason;
            var endPoint = new IPEndPoint(IPAddress.Loopback, port);
            try
            {
                // The server is not started yet, so this connect fails; the test expects no
                // exception and a state other than Connected, and the same client connects once
                // the server is up.
                client.Connect(endPoint);
                Assert.NotEqual(SocketClientExe.SocketState.Connected, client.State);

                server.start();
                client.Connect(endPoint);
                Assert.Equal(SocketClientExe.SocketState.Connected, client.State);

                // Send takes the bare body, and the server's DataReceived is expected to see it
                // without the framing.
                client.Send(Encoding.ASCII.GetBytes("1,querystatus"));
                Assert.True(request.Wait(5000));
                Assert.Equal("1,querystatus", Encoding.ASCII.GetString(got.Data));
                var gone = new ManualResetEventSlim();
                ((Client)got.Sender).Disconnected += (s, e) => gone.Set();
                server.Send(got.Sender, "1,Ready,OK");
                Assert.True(reply.Wait(5000));
                Assert.Equal("1,Ready,OK", answer);

                // Close leaves the client Closed and passes its argument to the Disconnected
                // handlers as Reason.
                client.Close("OFF");
                Assert.Equal(SocketClientExe.SocketState.Closed, client.State);
                Assert.Equal("OFF", reason);
                // stop() walks the client list by index, so the server drops this client first.
                Assert.True(gone.Wait(5000));
            }
            finally
            {
                server.stop();
                Directory.SetCurrentDirectory(old);
            }
        }

        [Fact]
        public void FramesSplitOrJoinedOnTheWireArriveOneByOne()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var client = new SktClient();
            var bodies = new System.Collections.Concurrent.BlockingCollection<string>();
            // DataArrived is raised off the test thread, so bodies go into a BlockingCollection
            // that the test takes from with a timeout.
            client.DataArrived += (s, e) => bodies.Add(Encoding.ASCII.GetString(e.Data));
            try
            {
                client.Connect((IPEndPoint)listener.LocalEndpoint);
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    byte[] wire = Concat(Frame("1,OK"), Frame("1,0: PASS, SN1"));
                    NetworkStream stream = peer.GetStream();
                    // A stray 0x55 byte comes before the first header, and the client is expected
                    // to skip it.
                    stream.Write(new byte[] { 0x55 }, 0, 1);
                    // The first frame is 8 header bytes plus a 4-byte body, so these 14 bytes hold
                    // all of it and the first 2 header bytes of the second; the pause makes the
                    // rest arrive in a later read.
                    stream.Write(wire, 0, 14);
                    stream.Flush();
                    Thread.Sleep(200);
                    stream.Write(wire, 14, wire.Length - 14);

                    string first, second;
                    Assert.True(bodies.TryTake(out first, 5000));
                    Assert.True(bodies.TryTake(out second, 5000));
                    Assert.Equal("1,OK", first);
                    Assert.Equal("1,0: PASS, SN1", second);
                }
            }
            finally
            {
                client.Close("test end");
                listener.Stop();
            }
        }

        /// <summary>
        /// Same layout as the server test's frame: four fixed bytes, the body length in
        /// BitConverter's byte order, then the body, here in ASCII.
        /// </summary>
        static byte[] Frame(string body)
        {
            byte[] data = Encoding.ASCII.GetBytes(body);
            return Concat(new byte[] { 0x01, 0x02, 0x01, 0xFF }, Concat(BitConverter.GetBytes(data.Length), data));
        }

        static byte[] Concat(byte[] a, byte[] b)
        {
            byte[] all = new byte[a.Length + b.Length];
            a.CopyTo(all, 0);
            b.CopyTo(all, a.Length);
            return all;
        }
    }
}
