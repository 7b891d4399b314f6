/*
 * Drives the OCK remote path from the controller's side. Each test builds a script of
 * newline-ended JSON commands and wait lines, and runs OckController.exe under mono on a free
 * loopback port. It then points the station's OCKSocketClient at that port through a
 * Setting/SystemConfig.ini in a per-port directory, and checks the controller's printed "<<"
 * lines. The constructor joins the shared framework through ProtocolTests.Join, joins RemoteCenter
 * once in OCK mode, and reloads the default sequence before every test. Controller switches the
 * process's current directory around the connect, which is why these tests share the "Framework"
 * collection and run one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Renbevia.Option;
using Renbevia.Remote;
using Renbevia.ServerHelp;
using Renbevia.XmlParse;
using Xunit;

namespace Renbevia.Tests
{
    /// <summary>
    /// OCK remote control as the controller sees it: the controller stand-in (OckController.exe,
    /// run on a free port with a script) commands the station through OCKSocketClient, CmdManager
    /// and OCKRemote, which run the framework on the engine stand-in.
    /// </summary>
    [Collection("Framework")]
    public class OckTests
    {
        /// <summary>
        /// Static because xUnit creates a new instance for every test, while RemoteCenter.Init with
        /// OckRemote set must run only once per process.
        /// </summary>
        private static bool _joined;
        private readonly FrameworkFixture _fw;

        public OckTests(FrameworkFixture fw)
        {
            _fw = fw;
            // The main window's bus handlers (UiHelp.Init) are registered once per process, by the
            // protocol tests' Join.
            ProtocolTests.Join(fw);
            if (!_joined)
            {
                _joined = true;
                // OckRemote is true only while Init runs and is set back to false right after, so
                // the option does not stay on for the other tests in the collection.
                OptionHelper.Instance.OckRemote = true;
                Assert.True(RemoteCenter.Instance.Init(new string[0]));
                OptionHelper.Instance.OckRemote = false;
            }
            string msg = "";
            // Every test starts from the fixture's default sequence, since another test in the
            // collection may have loaded a different one.
            Assert.True(SeqParserHelper.Instance.LoadSeq(fw.DefaultSeq, ref msg), msg);
        }

        /// <summary>
        /// Builds one Configure line with a Dummy instrument and a Dummy power supply, a dut array
        /// holding duts copies of the same entry, and the default sequence JSON-escaped by
        /// JsonConvert.ToString. The first entry is always written, so duts of 0 or 1 both give one
        /// entry and duts of 3 gives three.
        /// </summary>
        private string Configure(int duts)
        {
            string dut = "{\"port\":1,\"GPIB\":{\"Card\":0,\"Addr\":20,\"IP\":\"\",\"SubAddr\":0,\"voltage\":0},\"GPIB1\":null}";
            string list = dut;
            for (int i = 1; i < duts; i++)
                list += "," + dut;
            return "{\"cmd\":\"Configure\",\"instrument\":{\"name\":\"CMW500\",\"type\":[\"Dummy\"]},\"powersupply\":{\"name\":\"PS\",\"type\":[\"Dummy\"]},"
                + "\"dut\":[" + list + "],\"seq\":" + Newtonsoft.Json.JsonConvert.ToString(_fw.DefaultSeq) + "}\n";
        }

        /// <summary>
        /// Starts DUT id 0 on port 1; the trailing newline ends the script line.
        /// </summary>
        private const string Start = "{\"cmd\":\"Start\",\"dut\":[{\"id\":0,\"port\":1}]}\n";

        /// <summary>
        /// Runs the controller stand-in with the script, has the station connect to it and returns
        /// what the controller printed by the time it ended.
        /// </summary>
        private string Controller(string script, string power = "pass")
        {
            // Binding to port 0 lets the OS choose a free port, which is read back and released so
            // the controller can listen on it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The directory is named after the port, so each run gets its own config and script
            // files.
            string dir = Path.Combine(_fw.Dir, "ock" + port);
            Directory.CreateDirectory(Path.Combine(dir, "Setting"));
            File.WriteAllText(Path.Combine(dir, "Setting", "SystemConfig.ini"), "[OCK]\r\nIP=127.0.0.1\r\nPort=" + port + "\r\n");
            File.WriteAllText(Path.Combine(dir, "script.txt"), script);

            // The power argument sets how the controller answers power-on: "pass" by default,
            // "fail" in AFailedPowerOnEndsTheTestWithItsUpload.
            var info = new ProcessStartInfo("mono", string.Format("\"{0}\" --port {1} --power {2} --timeout 30 --script \"{3}\"",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OckController.exe"), port, power, Path.Combine(dir, "script.txt")));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process controller = Process.Start(info))
            {
                // The first line is read synchronously, so the station connects only after the
                // controller has printed it. The rest is read asynchronously so the redirected
                // pipe keeps draining while the test waits for the exit.
                string output = controller.StandardOutput.ReadLine() + "\n";
                Task<string> rest = controller.StandardOutput.ReadToEndAsync();
                // The station reads the controller's address from Setting\SystemConfig.ini.
                Directory.SetCurrentDirectory(dir);
                OCKSocketClient.OCKSocketClient.Instance.client_connect();
                // The current directory is put back to the fixture's, which the other tests
                // resolve their relative paths against.
                Directory.SetCurrentDirectory(_fw.Dir);
                try
                {
                    // Waits up to 90 seconds and kills the controller if it has not exited;
                    // rest.Result completes once its output closes.
                    if (!controller.WaitForExit(90000))
                        controller.Kill();
                    output += rest.Result;
                    // The whole transcript is the failure message, so a non-zero exit shows what
                    // the controller saw.
                    Assert.True(controller.ExitCode == 0, output);
                }
                finally
                {
                    // Disconnects and waits up to 10 seconds for DUT 0 to stop running, so the
                    // next test does not start during a run.
                    OCKSocketClient.OCKSocketClient.Instance.client_disconnect();
                    Assert.True(SpinWait.SpinUntil(() => !DutManagerHelper.Instance.IsRunning(0), 10000));
                }
                return output;
            }
        }

        [Fact]
        public void ConfigureThenStartRunsTheTestToItsResultUpload()
        {
            string output = Controller(Configure(1) + Start + "wait \"status\":\"pass\",\"progress\":100\n");

            // Contains checks that each reply is present, not the order of the replies. The Upload
            // lines are prefixes, because each message goes on past the matched text.
            Assert.Contains("<< {\"cmd\":\"Configure\",\"status\":\"pass\"}", output);
            Assert.Contains("<< {\"cmd\":\"Start\",\"status\":\"pass\"}", output);
            Assert.Contains("<< {\"cmd\":\"PowerOn\",\"dut\":[0]}", output);
            Assert.Contains("<< {\"cmd\":\"Upload\",\"dut\":[{\"id\":0,\"status\":\"working\",\"progress\":25,", output);
            Assert.Contains("<< {\"cmd\":\"PowerOff\",\"dut\":[0]}", output);
            Assert.Contains("<< {\"cmd\":\"Upload\",\"dut\":[{\"id\":0,\"status\":\"pass\",\"progress\":100,\"error\":\"\",", output);
            // The Configure command's seq ends up as the station's SeqPath.
            Assert.Equal(_fw.DefaultSeq, OptionHelper.Instance.SeqPath);
        }

        [Fact]
        public void ConfigureIsRefusedForMoreDutsThanTheStationHas()
        {
            // One DUT more than MaxDutCount must get a fail status.
            string output = Controller(Configure(OptionHelper.Instance.MaxDutCount + 1));

            Assert.Contains("<< {\"cmd\":\"Configure\",\"status\":\"fail\"}", output);
        }

        [Fact]
        public void ExitIsRefusedWhileATestRuns()
        {
            // Exit is sent only after PowerOn shows the test is running. Stop then ends the run,
            // which finishes with a fail upload at progress 100.
            string output = Controller(Configure(1) + Start + "wait PowerOn\nExit\nStop\nwait \"status\":\"fail\",\"progress\":100\n");

            Assert.Contains("<< {\"cmd\":\"Exit\",\"status\":\"fail\"}", output);
            Assert.Contains("<< {\"cmd\":\"Stop\",\"status\":\"pass\"}", output);
        }

        [Fact]
        public void AFailedPowerOnEndsTheTestWithItsUpload()
        {
            // With power "fail", the run must end with a fail upload carrying the power-on error
            // and never with a pass at progress 100.
            string output = Controller(Configure(1) + Start + "wait Circuit Shorting\nwait \"status\":\"fail\",\"progress\":100\n", "fail");

            Assert.Contains("<< {\"cmd\":\"Upload\",\"dut\":[{\"id\":0,\"status\":\"fail\",\"progress\":100,\"error\":\"Circuit Shorting\",", output);
            Assert.DoesNotContain("\"status\":\"pass\",\"progress\":100", output);
        }
    }
}
