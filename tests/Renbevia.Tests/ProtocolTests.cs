/*
 * Tests the robot protocol over TCP from a line controller's side. Join runs once per process, and
 * OckTests calls it too. It writes a free port into the fixture's Setting/SystemConfig.ini under
 * [Remote], registers the UiHelp bus handlers and joins RemoteCenter. Each test's constructor
 * resets options and turns SocketServer off and on so the server restarts, and Dispose turns it
 * off. Robot frames requests, and a background thread queues every framed message it receives.
 * Next hands messages out in arrival order, whether they are replies or broadcasts.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Global.GUIHelp;
using Renbevia.Option;
using Renbevia.Remote;
using Renbevia.ServerHelp;
using Renbevia.UiSpace;
using Renbevia.XmlParse;
using Xunit;

namespace Renbevia.Tests
{
    /// <summary>
    /// The robot protocol as a line controller sees it: requests over TCP to the server that
    /// RemoteCenter joins (Remote, Server, Protocol), answered by the framework on the engine
    /// stand-in and by the main window's handlers (UiHelp).
    /// </summary>
    [Collection("Framework")]
    public class ProtocolTests : IDisposable
    {
        /// <summary>
        /// Zero means Join has not run yet; once set, the port is shared by every Robot in the
        /// process.
        /// </summary>
        private static int _port;
        private readonly FrameworkFixture _fw;

        public ProtocolTests(FrameworkFixture fw)
        {
            _fw = fw;
            // The server's port is read from Setting/SystemConfig.ini relative to the current
            // directory.
            Directory.SetCurrentDirectory(fw.Dir);
            OptionHelper.Instance.LogPath = fw.Dir;
            // LoopTest and AutoStart are off so a run starts only on the robot's START and happens
            // once.
            OptionHelper.Instance.LoopTest = false;
            OptionHelper.Instance.AutoStart = false;
            Join(fw);
            // Remote starts and stops the server when the option changes.
            OptionHelper.Instance.SocketServer = false;
            OptionHelper.Instance.SocketServer = true;
        }

        /// <summary>
        /// Once per process, as the program at its start: the main window's bus handlers
        /// (UiHelp.Init) and the protocol server's join (RemoteCenter.Init), the server's port in
        /// the fixture's Setting/SystemConfig.ini.
        /// </summary>
        internal static void Join(FrameworkFixture fw)
        {
            if (_port != 0)
                return;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            _port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Directory.CreateDirectory(Path.Combine(fw.Dir, "Setting"));
            // The Remote section's Port is where the server listens and where every Robot
            // connects.
            File.WriteAllText(Path.Combine(fw.Dir, "Setting", "SystemConfig.ini"), "[Remote]\r\nPort=" + _port + "\r\n");
            UiHelp.Instance.Init();
            Assert.True(RemoteCenter.Instance.Init(new string[0]));
        }

        public void Dispose()
        {
            OptionHelper.Instance.SocketServer = false;
        }

        /// <summary>
        /// A line controller: sends framed requests (01 02 01 FF, length, text) and collects every
        /// framed message it gets.
        /// </summary>
        private sealed class Robot : IDisposable
        {
            private readonly TcpClient _client = new TcpClient();
            private readonly BlockingCollection<string> _got = new BlockingCollection<string>();

            public Robot()
            {
                _client.Connect(IPAddress.Loopback, _port);
                // The reader takes an 8-byte header and reads the body length from bytes 4 to 7,
                // in the machine's byte order, as Ask writes it. The first four bytes are not
                // checked. The loop ends when a read throws, for example after Dispose closes the
                // client. The thread is background, so it does not keep the process alive.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                            _got.Add(Encoding.UTF8.GetString(Read(BitConverter.ToInt32(Read(8), 4))));
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
            }

            private byte[] Read(int count)
            {
                byte[] buffer = new byte[count];
                // Stream.Read may return fewer bytes than asked, so the loop repeats; a return of
                // zero means the server closed the connection.
                for (int read = 0, n; read < count; read += n)
                {
                    if ((n = _client.GetStream().Read(buffer, read, count - read)) == 0)
                        throw new IOException("closed");
                }
                return buffer;
            }

            public string Next()
            {
                string message;
                // Fails the test if nothing arrives within 60 seconds.
                Assert.True(_got.TryTake(out message, 60000), "no message");
                return message;
            }

            public string Ask(string request)
            {
                byte[] body = Encoding.UTF8.GetBytes(request);
                // For "1,Help" (6 bytes) the frame is 14 bytes: 01 02 01 FF, then 06 00 00 00 on a
                // little-endian machine, then the text.
                byte[] frame = new byte[8 + body.Length];
                new byte[] { 0x01, 0x02, 0x01, 0xFF }.CopyTo(frame, 0);
                BitConverter.GetBytes(body.Length).CopyTo(frame, 4);
                body.CopyTo(frame, 8);
                _client.GetStream().Write(frame, 0, frame.Length);
                return Next();
            }

            public void Dispose()
            {
                _client.Close();
            }
        }

        private void Load(string seq)
        {
            string msg = "";
            Assert.True(SeqParserHelper.Instance.LoadSeq(seq, ref msg), msg);
            // The sequence must both parse and load into the DUT manager with the fixture's
            // SpatLib for START to be accepted.
            Assert.True(DutManagerHelper.Instance.LoadSeqFile(_fw.SpatLib, seq));
        }

        /// <summary>
        /// Sends START for DUT 1 and waits until its engine run is under way.
        /// </summary>
        private static void Start(Robot robot)
        {
            var started = new ManualResetEventSlim();
            // The handler is registered before START is sent, so the start event cannot arrive
            // unseen. The request's DUT 1 appears as SubId 0.
            App.Instance.AppEvent[EventType.Framework].RegistEvent(Renbevia.ServerHelp.EventId.AppFrameworkStatus, (s, e) =>
            {
                if (Equals(e.SubId, 0) && e.State == EventState.AppFrameworkStatusStart)
                    started.Set();
            });
            Assert.Equal("1,OK", robot.Ask("1,START,1,0,0,0"));
            Assert.True(started.Wait(60000), "the test did not start");
        }

        [Fact]
        public void HelpFlashStopAndAnUnknownRequestAreAnsweredAndPageChangesBroadcast()
        {
            using (var robot = new Robot())
            using (var desktop = new FrmMain())
            {
                Assert.Equal("1,Version:0001\r\n\"1,Help\"\r\n\"1,Start,[0],[1],[2],[3]\"\r\n\"1,QueryResult\"\r\n\"1,QueryStatus\"\r\n"
                    + "\"1,Stop,[0],[1],[2],[3]\"\r\n\"1,SetSN,[0]\"\r\n\"1,FlashIntoRenbevia\"\r\n", robot.Ask("1,Help"));
                Assert.Equal("1,OK", robot.Ask("1,FlashIntoRenbevia"));
                Assert.Equal("1,OK", robot.Ask("1,stop,1,0,0,0"));
                // An unknown request comes back with -1, its own text quoted and "Invalid
                // Request!".
                Assert.Equal("-1,\"1,bogus\",Invalid Request!", robot.Ask("1,bogus"));

                // Page changes are broadcast with a leading 0: showing page 1 (SEQ) closes the
                // home page and then opens SEQ.
                desktop.Init();
                desktop.AddPage("SEQ", new System.Windows.Forms.Panel());
                desktop.ShowPage(1);
                Assert.Equal("0,UI_HOME Close..", robot.Next());
                Assert.Equal("0,UI_SEQ open..", robot.Next());
            }
        }

        [Fact]
        public void WithoutASequenceTheStationFailsItsStatusAndRefusesStart()
        {
            // Loading a missing file fails and leaves the station without a ready sequence.
            Assert.False(DutManagerHelper.Instance.LoadSeqFile(_fw.SpatLib, Path.Combine(_fw.Dir, "missing.SEQ")));
            using (var robot = new Robot())
            {
                // The lowercase request still matches the QueryStatus command listed by Help.
                Assert.Equal("1,Fail,Seq is not set right..", robot.Ask("1,querystatus"));
                Assert.Equal("1,NG,Seq is not ready..", robot.Ask("1,START,1,0,0,0"));
                Assert.False(DutManagerHelper.Instance.IsRunning(0));
            }
        }

        [Fact]
        public void ATestStartedByTheRobotRunsWithItsSnAndEndsInTheNotification()
        {
            Load(_fw.DefaultSeq);
            // Ticks make the SN different on every run, so the match below cannot pass on a stale
            // value.
            string sn = "QR" + DateTime.Now.Ticks;
            using (var robot = new Robot())
            {
                try
                {
                    Assert.Equal("1,Ready,OK", robot.Ask("1,querystatus"));
                    Assert.Equal("1,OK", robot.Ask("1,SetSN," + sn));
                    Assert.Equal(sn, OptionHelper.Instance.SNFromRobot);

                    Start(robot);
                    // While a test runs, the status is Reject instead of Ready.
                    Assert.Equal("1,Reject,OK", robot.Ask("1,querystatus"));
                    // The end of the test is broadcast; the engine took the robot's SN from its
                    // shared memory.
                    Assert.Matches("^0,0: PASS, " + sn + ", 0, N/A, .+, .+, N/A$", robot.Next());
                    Assert.Equal("1,Ready,OK", robot.Ask("1,querystatus"));
                    // One line per configured DUT (one here).
                    Assert.Matches("^1,0: PASS, " + sn + ", 0, N/A, .+, .+, N/A$", robot.Ask("1,queryResult"));

                    // stop ends a running test as failed.
                    Start(robot);
                    Assert.Equal("1,OK", robot.Ask("1,stop,1,0,0,0"));
                    // A stopped run is reported as FAIL with code 9 and S0009.
                    Assert.Matches("^0,0: FAIL, [^,]*, 9, S0009, ", robot.Next());
                }
                finally
                {
                    // The robot's SN is cleared so later tests do not start with it.
                    OptionHelper.Instance.SNFromRobot = "";
                }
            }
        }
    }
}
