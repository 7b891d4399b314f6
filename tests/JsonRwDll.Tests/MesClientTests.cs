/*
 * Runs the library's MES client calls, through JSON_RW_Class and JSON_RW_Class_New, against a
 * local HTTP server and checks both each reply and the request body the server recorded.
 * MesFixture picks a free loopback port, starts the server there, sets Application.StartupPath to
 * the test assembly's folder and writes cfg/localConfig.ini with two print ports. xUnit builds
 * that fixture once for every class in the "MES" collection and disposes it after the last of
 * their tests. Each test makes a call and then reads S.Last(operation) to see the fields actually
 * sent, which works because the collection's tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JSON_RW_DLL;
using MesServer;
using Newtonsoft.Json.Linq;
using Xunit;
using Batch = JSON_RW_DLL.JSON.ARG.CompleteAndTestDataCollectBatch;
using N = JSON_RW_DLL.JSON_RW_Class_New;

/// <summary>
/// Starts the stand-in MES server on a free port of 127.0.0.1 and makes the test folder the
/// program folder (Application.StartupPath) that the library reads and writes.
/// </summary>
public class MesFixture : IDisposable
{
    // Mono takes Application.StartupPath from the command line, which names the shared test host;
    // setting it to a file of this folder gives the library the folder a program would have.
    [DllImport("__Internal")]
    private static extern int mono_runtime_set_main_args(int argc, string[] argv);

    public readonly StandInMesServer Server;
    public readonly string Url;

    public MesFixture()
    {
        // argv[0] becomes this assembly's path, so Application.StartupPath resolves to its folder.
        mono_runtime_set_main_args(1, new[] { typeof(MesFixture).Assembly.Location });
        // Port 0 lets the OS choose a free port; the probe is stopped at once so the server can
        // bind that port itself.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Server = new StandInMesServer(port);
        Server.Start();
        Url = "http://127.0.0.1:" + port + "/";
        // The cfg folder must exist before any ini file is written into it, here or in
        // GeneralClassTests.
        Directory.CreateDirectory(Path.Combine(Application.StartupPath, "cfg"));
        // PrintPort1 is the value the label test expects in front of its file name, as in
        // "LPT1#P-S1.btw".
        File.WriteAllText(Path.Combine(Application.StartupPath, "cfg", "localConfig.ini"), "[SYSTEM]\nPrintPort1=LPT1\nPrintPort2=LPT2\n");
    }

    public void Dispose()
    {
        Server.Stop();
    }
}

/// <summary>
/// Binds the name "MES" to MesFixture, so every class marked [Collection("MES")] receives the one
/// instance.
/// </summary>
[CollectionDefinition("MES")]
public class MesCollection : ICollectionFixture<MesFixture>
{
}

[Collection("MES")]
public class MesClientTests
{
    /// <summary>
    /// Fixed arguments for every call; expected replies such as "oldSfc-L1" and "version-SFC1" show
    /// the server building its answers from them.
    /// </summary>
    private const string L = "L1", K = "C1", SFC = "SFC1";
    private readonly string U;
    private readonly StandInMesServer S;
    private readonly JSON_RW_Class C = new JSON_RW_Class();
    /// <summary>
    /// Ref outputs of the ref-style calls, shared by all calls of a test, so each assertion reads
    /// the latest call's values.
    /// </summary>
    private string msg, data, a, b;

    public MesClientTests(MesFixture fixture)
    {
        U = fixture.Url;
        S = fixture.Server;
    }

    private static void Pass(object reply)
    {
        Type type = reply.GetType();
        // RESULT and MESSAGE are read through reflection, so one helper serves any reply type;
        // MESSAGE becomes the failure text when RESULT is not "PASS".
        Assert.True((string)type.GetProperty("RESULT").GetValue(reply) == "PASS", type.GetProperty("MESSAGE").GetValue(reply) + "");
    }

    private static string Dir(string name)
    {
        // Files the library reads or writes by bare name lie in the folder the fixture gave
        // Application.StartupPath.
        return Path.Combine(Application.StartupPath, name);
    }

    [Fact]
    public void Session_ServerTimeLoginAccountCheckAndClientMessage()
    {
        // Only that TIME parses as a date is checked, not its value.
        Assert.True(DateTime.TryParse(N.GetServerTime(U).TIME, out DateTime time));
        Assert.Contains("op1", N.Login(U, "op1", "pw").LOGIN_ID);
        Assert.True(C.CheckPrivilege(U, "op1", "pw", "TEST", ref msg), msg);
        Pass(N.AddClientMessage(U, L, "FAIL Volt", "10.0.0.9", null, null, "LINE1", "SO1", "FT"));
        Assert.Equal("FAIL Volt", (string)S.Last("AddClientMessage")["MESSAGE"]);
    }

    [Fact]
    public void MasterData_ShoporderAndStation()
    {
        Pass(N.GetShoporderInfo(U, L, K, "SO1", "LINE1"));
        Assert.True(C.GetShoporderObject(U, L, K, "SO1", ref data, ref msg), msg);
        Assert.Equal("SO1", (string)S.Last("GetShoporderInfo")["SHOPORDER"]);
    }

    [Fact]
    public void SfcRouting_StartCompleteNcSplitReworkAndJump()
    {
        Assert.True(C.Start(U, L, K, "ST1", "FT", "SCH1", "SO1", "LINE1", SFC, "1", "op1", ref a, ref b, ref data, ref msg), msg);
        Assert.Equal("1", a);
        // A null SFC is refused, with exactly the message "Start: SFC is missing".
        Assert.False(C.Start(U, L, K, "ST1", "FT", "SCH1", "SO1", "LINE1", null, "1", "op1", ref a, ref b, ref data, ref msg));
        Assert.Equal("Start: SFC is missing", msg);
        // Nothing listens on loopback port 1, so the call fails on the connection and msg must
        // carry some text.
        Assert.False(C.Start("http://127.0.0.1:1/", L, K, "ST1", "FT", "SCH1", "SO1", "LINE1", SFC, "1", "op1", ref a, ref b, ref data, ref msg));
        Assert.NotEmpty(msg);
        Pass(N.Complete(U, L, K, SFC, "SCH1", "ST1", "FT", "12", null, null, "1", null));
        Assert.Equal("12", (string)S.Last("Complete")["TEST_TIME"]);
        Pass(N.NcComplete(U, L, K, SFC, "SCH1", "ST1", "FT", "NC1", "Volt low", "1", "12", "Volt", "2.9", null, "1", null, null, null, null, null, null));
        // The ref-style call passes "13" as test time; the recorded NcComplete body must carry it.
        Assert.True(C.NC_Complete(U, L, K, "ST1", null, "SCH1", SFC, "1", "NC1", "Volt low", "Volt", "2.9", "13", "op1", "2", ref a, ref b, ref data, ref msg), msg);
        Assert.Equal("13", (string)S.Last("NcComplete")["TEST_TIME"]);
        Pass(N.SplitStart(U, L, K, SFC, "ST1", "FT", "LINE1", "SO1", "SCH1", "2", "op1", null, null, null, null));
        Pass(N.ReworkToStation(U, L, K, SFC, "ST1", "FT", "REWORK", "1", "1", null, "ST0"));
        Pass(N.StationJumpJudge(U, L, K, SFC, "FT2", "1"));
        Assert.Equal("FT2", (string)S.Last("StationJumpJudge")["TO_STATION"]);
    }

    [Fact]
    public void TestDataUpload_FromTxtAndXmlFiles()
    {
        // INI-style report: [HEAD] supplies the SN, and each [TEST_DATA] line is expected as a
        // TEST_DATA_LIST entry keyed by its name.
        File.WriteAllText(Dir("t.txt"), "[HEAD]\nOP_ID=op1\nProject_Name=PRJ\nTest_Station=FT\nSN=SN1\n[TEST_RESULT]\nTest_Result=PASS\n[TEST_DATA]\nVolt=3.3\nCurr=0.1\n");
        Assert.True(C.TestDataCollect_txt(U, L, K, "PRJ", "PRD", "SO1", "t.txt", ref msg), msg);
        JObject sent = S.Last("TestDataCollect");
        Assert.Equal("SN1", (string)sent["SN"]);
        Assert.Equal("3.3", (string)sent["TEST_DATA_LIST"]["Volt"]);
        Assert.True(C.TestDataCollect(U, L, K, "PRJ", "PRD", "SO1", "op1", "FT", "LINE1", SFC, "PASS", "", "", "", ref msg), msg);
        // ORDER_NO is expected to carry the value passed in the operator position, "op1".
        Assert.Equal("op1", (string)S.Last("TestDataCollect")["ORDER_NO"]);
        var boards = new List<Batch.DATALIST> { new Batch.DATALIST { SFC = SFC } };
        Pass(N.CompleteAndTestDataCollectBatch(U, L, K, "SCH1", "ST1", null, null, null, null, "op1", "ORD1", null, "1", "FT", "PRJ", null, "SO1", "PRD", "LINE1", null, null, null, null, "PASS", boards));
        Assert.Equal("ORD1", (string)S.Last("CompleteAndTestDataCollectBatch")["ORDER_NO"]);
        // This variant takes the full path that Dir builds, unlike the bare name given to
        // TestDataCollect_txt.
        Assert.True(N.testDataCollect_txt(U, L, K, Dir("t.txt"), "PRD", "SO1", "0", ref msg), msg);
        string xml = "<testRecord operatorId=\"op1\" testStep=\"FT\" stationNo=\"S1\" testStatus=\"PASS\"><uutInfo serialNoFactory=\"SFC1\"/>"
            + "<testElements><booleanTest name=\"Boot\" status=\"PASS\"/><test name=\"Volt\" value=\"3.3\"/></testElements></testRecord>";
        File.WriteAllText(Dir("t.xml"), xml);
        // The xml path is a separator plus the name; the second test element, Volt, is expected
        // under key V0002 as "name:value".
        Assert.True(C.TestDataCollect_xml(U, L, K, "PRJ", "PRD", "SO1", "", Path.DirectorySeparatorChar + "t.xml", ref msg), msg);
        Assert.Equal("Volt:3.3", (string)S.Last("TestDataCollect")["TEST_DATA_LIST"]["V0002"]);
        File.Delete(Dir("temp.xml"));
        string cwd = Environment.CurrentDirectory;
        Environment.CurrentDirectory = Path.GetTempPath();
        // The XML goes in as text with 3.3 changed to 3.4, so the "Volt:3.4" assertion shows the
        // text, not t.xml, was sent; the working directory is moved only around this call.
        Assert.True(N.testDataCollect_xml(U, L, K, null, xml.Replace("3.3", "3.4"), "PRJ", "PRD", "SO1", "0", ref msg), msg);
        Environment.CurrentDirectory = cwd;
        Assert.Equal("Volt:3.4", (string)S.Last("TestDataCollect")["TEST_DATA_LIST"]["V0002"]);
    }

    [Fact]
    public void KeyParts_ConfigAndUpload()
    {
        Pass(N.GetKeypartConfig(U, L, K, SFC, "SO1", "ST1", "FT", null));
        // The reply of this call is not asserted; only the STATION_NAME it sent is checked.
        C.getScanDatabyStationName_New(U, L, K, SFC, "FT", "SO1", ref data, ref msg);
        Assert.Equal("FT", (string)S.Last("GetKeypartConfig")["STATION_NAME"]);
        Assert.True(C.UploadSFCKey(U, L, K, "FT", "SO1", SFC, "IMEI", "860000000000001", "1", ref msg), msg);
        Assert.Equal("860000000000001", (string)S.Last("AddSfcKey")["DATA_VALUE"]);
        Assert.Equal("version-SFC1", N.ExternalKey(U, L, K, SFC, "RSA").DATA.list[0].version);
    }

    [Fact]
    public void CustomData_BySfc()
    {
        Assert.True(C.getCustomDatabySFC(U, L, K, SFC, ref data, ref msg), msg);
        // Name, value and remark arrive joined by '≡' in that order.
        Assert.Equal("NAME-SFC1≡VALUE-SFC1≡REMARK-SFC1", data);
    }

    [Fact]
    public void SerialNumbers_NewToOldSfc()
    {
        Assert.Equal("oldSfc-L1", N.GetNewSfcSerialze(U, L, K, "NEW1").DATA[0].oldSfc);
        Assert.True(C.GetNewSfcSerialze(U, L, K, "NEW1", ref data, ref msg), msg);
        Assert.Equal("oldSfc-L1", data);
    }

    [Fact]
    public void Labels_WrittenInsideTheFolder_NameLeavingItRefused()
    {
        Assert.True(C.getPortLabelbyStationID(U, L, K, "S1", "P", "", ref data, ref msg), msg);
        // data is the print port from localConfig.ini, '#', then the label file name built from
        // prefix and station id.
        Assert.Equal("LPT1#P-S1.btw", data);
        // The file must hold exactly the bytes the server returned.
        Assert.Equal(new byte[] { 65, 66, 255 }, File.ReadAllBytes(Dir("P-S1.btw")));
        Assert.True(N.getPortLabelbyStationID(U, L, K, "S2", "P", ref data, ref msg), msg);
        Assert.True(File.Exists(Dir("P-S2.btw")));
        // A station id with "../" would put the file above the folder; the call must refuse it
        // with a message starting "标签文件名无效" and leave no evil.btw above the folder.
        Assert.False(N.getPortLabelbyStationID(U, L, K, "x/../../evil", "P", ref data, ref msg));
        Assert.StartsWith("标签文件名无效", msg);
        Assert.False(File.Exists(Path.Combine(Application.StartupPath, "..", "evil.btw")));
    }

    [Fact]
    public void Containers_CreatePackOpen()
    {
        Pass(N.CreateContainer(U, L, K, "CT1", "T1", "SO1"));
        Pass(N.ContainerPacking(U, L, K, "CT1", SFC, null));
        Assert.True(C.OpenContainer(U, L, K, "CT1", ref msg), msg);
    }

    [Fact]
    public void QualityBatches_AddAndGet()
    {
        Pass(N.AddQuality(U, L, K, "ST1", "ST2", "B1", "PRJ", "PRD", "SO1", "LINE1", "SCH1", "OQC", "10", "2", "PASS"));
        Pass(N.GetQualityBatch(U, L, K, "SO1", "LINE1", "ST1"));
    }

    [Fact]
    public void MaterialsAndMsd_JudgeOpenBind()
    {
        Pass(N.JudgeMsd(U, L, K, "PN1"));
        Pass(N.MsdOpen(U, L, K, "DID1", "LINE1"));
        Assert.True(C.BindingMeteriel(U, L, K, "PRJ", "SO1", "SCH1", "FT", "LOAD1", "LINE1", SFC, "1", ref msg), msg);
    }

    [Fact]
    public void Repair_NcCodeAndRepairIn()
    {
        Pass(N.GetNcCode(U, L, K, "PRJ", "FT"));
        Pass(N.SfcRepairToR(U, L, K, SFC));
    }

    [Fact]
    public void EquipmentAndLineLoss()
    {
        Pass(N.LineLossFixtureCheck(U, L, K, "FX1", "PC1", "RF1", "CMW"));
        Assert.True(C.EquipmentUse(U, L, K, "ST1", "SO1", "LINE1", SFC, ref a, ref b, ref data, ref msg), msg);
    }

    [Fact]
    public void SfcInformation()
    {
        Assert.True(C.GetSFCInfo(U, L, K, SFC, ref data, ref msg), msg);
        Assert.Contains("SFC1", data);
        Pass(N.GetSfcInfo(U, L, K, SFC));
    }
}
