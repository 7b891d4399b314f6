/*
 * Opens the SocketClient form on a UI thread of its own and drives its status handshake by calling
 * its private Log handler with server replies, reading the log box and polling timer through
 * reflection. The test checks that a result is sent only after a Ready reply, that sending it
 * stops the polling, and that one reply holding several lines is handled line by line.
 */
using System;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SocketClientExe.Tests
{
    public class SocketClientTests
    {
        // The form lives on a UI thread of its own for the rest of the run: its handshake thread
        // logs into it for a while after the test.
        static SocketClient OpenForm()
        {
            SocketClient form = null;
            var shown = new ManualResetEventSlim();
            var ui = new Thread(() =>
            {
                form = new SocketClient();
                form.Shown += (s, e) => shown.Set();
                Application.Run(form);
            });
            // Application.Run needs a single-threaded apartment; a background thread does not keep
            // the process alive, and the wait makes sure the form exists before it is returned.
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.Wait(10000));
            return form;
        }

        static T Field<T>(SocketClient form, string name)
        {
            return (T)typeof(SocketClient).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Reply(SocketClient form, string text)
        {
            // Log is called as the data-arrival handler, with a null sender and the reply's ASCII
            // bytes, on the test thread rather than the form's.
            typeof(SocketClient).GetMethod("Log", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, new NetSockDataArrivalEventArgs(Encoding.ASCII.GetBytes(text)) });
        }

        static int Count(string text, string part)
        {
            // Splitting gives one more piece than there are matches: "a,b,a" split on "a" gives
            // three pieces, so the count is 2.
            return text.Split(new[] { part }, StringSplitOptions.None).Length - 1;
        }

        [Fact]
        public void ResultAfterReadyIsSentAndASecondStartTestIsPolledAgain()
        {
            SocketClient form = OpenForm();
            TextBox log = Field<TextBox>(form, "Text_Log");
            Button startTest = Field<Button>(form, "Btn_StartTest");
            var pollTimer = Field<System.Timers.Timer>(form, "m_QueryStatusTimer");

            // Invoke runs the click on the form's own thread.
            form.Invoke((MethodInvoker)startTest.PerformClick);
            Reply(form, "1,0: PASS, SN1, 0, , t1, t2, ");
            // A result that comes before any Ready reply is not sent.
            Assert.Equal(0, Count(log.Text, "Send Result"));

            Reply(form, "1,Ready,OK");
            Reply(form, "1,0: PASS, SN1, 0, , t1, t2, ");
            Assert.Equal(1, Count(log.Text, " Send Result Pass to Server!"));
            Assert.False(pollTimer.Enabled);

            form.Invoke((MethodInvoker)startTest.PerformClick);
            Assert.True(pollTimer.Enabled);
            // Both lines arrive in one reply separated by CRLF; the Ready line is expected to be
            // handled before the FAIL result is sent.
            Reply(form, "1,Ready,OK\r\n1,0: FAIL, SN2, 7, R1, t3, t4, Item");
            Assert.Equal(1, Count(log.Text, " Send Result Fail to Server!"));
        }
    }
}
