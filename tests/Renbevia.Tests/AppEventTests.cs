/*
 * Checks the AppEvent bus: CallEvent runs only handlers registered under the same enum type and
 * value, on the caller's thread before it returns, and a handler's change to the args' State
 * reaches the caller. A second test pins which name is printed for EventState values that share
 * one number.
 */
using System.Threading;
using Global.GUIHelp;
using Xunit;

namespace Renbevia.Tests
{
    public class AppEventTests
    {
        [Fact]
        public void CallEventRunsOnlyTheHandlersOfTheSameEnumTypeAndValueBeforeItReturns()
        {
            var bus = new AppEvent();
            string called = "";
            int thread = 0;
            // Same number (0), different enums: must stay apart.
            bus.RegistEvent(EventId.SPLASH_READY, (s, e) => { called += "ui;"; thread = Thread.CurrentThread.ManagedThreadId; e.State = EventState.Cancel; });
            bus.RegistEvent(Renbevia.Option.Language.en_US, (s, e) => called += "lang;");
            bus.RegistEvent(EventId.UI_READY, (s, e) => called += "other;");

            var args = new AppEventArgs(EventId.SPLASH_READY, null, EventState.Request);
            bus.CallEvent(this, args);

            Assert.Equal("ui;", called);
            Assert.Equal(EventState.Cancel, args.State);
            // A matching thread id shows the handler ran synchronously inside CallEvent.
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, thread);
        }

        [Fact]
        public void StatesOfOneMeaningPrintTheFirstName()
        {
            // The robot protocol prints the state's name; the controller waits for "Ready".
            Assert.Equal("Ready", EventState.Done.ToString());
            // Success and Ok compare equal, so they are one value under two names.
            Assert.Equal(EventState.Success, EventState.Ok);
        }
    }
}
