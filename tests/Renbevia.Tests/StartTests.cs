/*
 * Covers three start-up rules: which command lines RemoteCenter accepts, and how a single .SEQ
 * argument holds back its loading until the UI reports ready; how LanguageHelp falls back when a
 * language has no table; and that a named single-instance check admits only its first caller.
 */
using System;
using System.IO;
using Global.GUIHelp;
using Renbevia.Remote;
using Xunit;

namespace Renbevia.Tests
{
    public class StartTests
    {
        [Fact]
        public void CommandLineTakesNothingOrAnExistingSeqFileAndRefusesTheRest()
        {
            // Fresh options: no protocol server, no OCK remote.
            string dir = Path.Combine(Path.GetTempPath(), "cmd" + Guid.NewGuid().ToString("N"));
            // Options are initialised in a temporary folder and the working folder is restored at
            // once; the sequence file goes into the same folder.
            Directory.CreateDirectory(dir);
            string old = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(dir);
            string skin = "";
            Renbevia.Option.OptionHelper.Instance.Init(ref skin);
            Directory.SetCurrentDirectory(old);
            string seq = Path.Combine(dir, "My.SEQ");
            File.WriteAllText(seq, "<Sequence/>");
            // No arguments is accepted; a word that is not a file, a missing .SEQ path and two
            // paths are each refused.
            Assert.True(RemoteCenter.Instance.Init(new string[0]));
            Assert.False(RemoteCenter.Instance.Init(new[] { "bogus" }));
            Assert.False(RemoteCenter.Instance.Init(new[] { seq + ".missing.SEQ" }));
            Assert.False(RemoteCenter.Instance.Init(new[] { seq, seq }));

            string loaded = null;
            App.Instance.AppEvent[0].RegistEvent(EventId.LoadSeqExternal, (s, e) => loaded = (string)e.Data);
            // As Program sets it: LoadSeqFile then reports on the DUT panel, not in a message box.
            App.CmdLine = true;
            // A valid path switches on sequence-file mode, but LoadSeqExternal is raised with the
            // path only once UI_READY is raised.
            Assert.True(RemoteCenter.Instance.Init(new[] { seq }));
            Assert.True(App.SeqFileMode);
            Assert.Null(loaded);
            App.Instance.AppEvent[0].CallEvent(this, new AppEventArgs(EventId.UI_READY));
            Assert.Equal(seq, loaded);

            // Starting again with no arguments switches sequence-file mode off.
            Assert.True(RemoteCenter.Instance.Init(new string[0]));
            Assert.False(App.SeqFileMode);
        }

        [Fact]
        public void ALanguageWithoutATableFallsBackToEnglishAndAnUnknownKeyStaysAsItIs()
        {
            LanguageHelp.Instance.Language = Renbevia.Option.Language.zh_CN;
            LanguageHelp.Instance.Init();
            Assert.Equal("Save", LanguageHelp.GetString("save"));
            Assert.Equal("no_such_key", LanguageHelp.GetString("no_such_key"));
        }

        [Fact]
        public void ASecondInstanceIsRefused()
        {
            // A fresh name per run keeps an earlier or parallel run from already holding it.
            string name = "RenbeviaTest" + Guid.NewGuid().ToString("N");
            Assert.True(Instance.IsFirst(name));
            Assert.False(Instance.IsFirst(name));
        }
    }
}
