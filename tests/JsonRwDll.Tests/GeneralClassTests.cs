/*
 * Checks Classmethod helpers against fixed inputs: mask matching, splitting a '|' record into a
 * struct, merging '≡' records into a name/value list, and logging a fail line that is then posted
 * to the MES server of the shared fixture. The log test writes Json.ini and cfg/mes_config.ini
 * into the program folder before its call, so the library reads the fixture's URL from them; the
 * cfg folder exists only because MesFixture created it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeneralClass;
using MesServer;
using Newtonsoft.Json.Linq;
using Xunit;

/// <summary>
/// Being in the "MES" collection gives this class the same MesFixture as MesClientTests and keeps
/// their tests from running in parallel, so Server.Last reads this class's own request.
/// </summary>
[Collection("MES")]
public class GeneralClassTests
{
    private readonly Classmethod M = new Classmethod();
    private readonly MesFixture F;

    public GeneralClassTests(MesFixture fixture)
    {
        F = fixture;
    }

    [Fact]
    public void RegTest_Masks()
    {
        Assert.True(M.RegTest("AB12", "AB##"));
        Assert.False(M.RegTest("ABX2", "AB##"));
        // Per these cases, '#' takes one digit and the whole text must match, so "AB123" fails on
        // its extra digit.
        Assert.False(M.RegTest("AB123", "AB##"));
        // '|' separates alternatives; "BC_5" matches "BC?#" with '?' taking '_', while "BC_X"
        // fails on the place that needs a digit.
        Assert.True(M.RegTest("BC_5", "A#|BC?#"));
        Assert.False(M.RegTest("BC_X", "A#|BC?#"));
    }

    [Fact]
    public void ConvertSeqStringSeqStruct_Seq_SkipsField2AndKeepsWhatAShortRecordGives()
    {
        TestItem item = new TestItem();
        M.ConvertSeqStringSeqStruct_Seq(string.Join("|", Enumerable.Range(0, 21)), ref item);
        // Fields 0 to 20 in order: field 2 is skipped, so Function gets "3", and Time gets the
        // last field, "20".
        Assert.Equal(new[] { "0", "1", "3", "20" }, new[] { item.ID, item.DESC, item.Function, item.Time });
        TestItem shortItem = new TestItem();
        M.ConvertSeqStringSeqStruct_Seq("7|D|x|F", ref shortItem);
        // A four-field record fills fields only up to Function; Client, taken from a later field,
        // stays null.
        Assert.Equal("F", shortItem.Function);
        Assert.Null(shortItem.Client);
    }

    [Fact]
    public void AddConfigAddPrintList_ParsesRecordsAndUpdatesByName()
    {
        List<listnamevalue> list = new List<listnamevalue>();
        M.addConfigAddPrintList(true, "MES", list, "IMEI≡86≡imei≡PN1≡1≡2|MAC≡00≡mac", false);
        // The same name again updates the IMEI entry in place rather than adding one, and the true
        // last argument sets its iUpload.
        M.addConfigAddPrintList(true, "MES", list, "IMEI≡87≡imei", true);
        Assert.Equal(new[] { "<INPUT>IMEI", "<INPUT>MAC" }, list.Select(it => it.strName));
        Assert.Equal("87", list[0].strValue);
        Assert.True(list[0].iUpload);
    }

    [Fact]
    public void UpdateLogRichbox_SendsAFailLineToTheMes()
    {
        File.WriteAllText(Path.Combine(Application.StartupPath, "Json.ini"), "[JSON]\nLine=LINE1\nStation=FT\nURL=http://host/api\n");
        File.WriteAllText(Path.Combine(Application.StartupPath, "cfg", "mes_config.ini"), "[SYSTEM]\nJSONURL=" + F.Url + "\n");
        List<richboxLog> log = new List<richboxLog>();
        M.UpdateLog_richbox(log, "Volt 2.9 FAIL", false);
        JObject sent = F.Server.Last("AddClientMessage");
        Assert.Equal("Volt 2.9 FAIL", (string)sent["MESSAGE"]);
        Assert.Equal(new[] { "LINE1", "FT", "http://host/api" }, new[] { (string)sent["LINE"], (string)sent["STATION"], (string)sent["URL"] });
        // After sending, the URL key of Json.ini is expected to be written back empty.
        Assert.Contains("URL=\n", File.ReadAllText(Path.Combine(Application.StartupPath, "Json.ini")).Replace("\r", ""));
        Assert.Single(log);
    }
}
