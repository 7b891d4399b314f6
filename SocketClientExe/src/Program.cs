using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace SocketClientExe
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //如果已经有Simba.exe在运行，则关闭它。
            System.Diagnostics.Process[] myProcesses = GetRenbevia();

            //关闭Simba进程
            foreach (System.Diagnostics.Process myProc in myProcesses)
            {
                myProc.CloseMainWindow();
                myProc.Kill();
            }

            {
                //启动Simba.exe
                string strExeFile = System.AppDomain.CurrentDomain.BaseDirectory + @"Renbevia.exe";
                System.Diagnostics.Process.Start(strExeFile);
                {
                    // Watchdog. Every 5 s it checks for Renbevia and ends the whole process once none
                    // is found.
                    Thread thread = new Thread(new ThreadStart(threadFunc));
                    thread.Start();
                    Application.Run(new SocketClient());

                    //SocketClient退出时，关闭Simba.exe进程
                    myProcesses = GetRenbevia();
                    //关闭Simba进程
                    foreach (System.Diagnostics.Process myProc in myProcesses)
                    {
                        myProc.CloseMainWindow();
                        myProc.Kill();
                    }
                }
            }
        }

        // Under Mono a managed exe runs as "mono-sgen", so the processes whose command line names
        // Renbevia.exe count as well.
        static private System.Diagnostics.Process[] GetRenbevia()
        {
            List<System.Diagnostics.Process> found = new List<System.Diagnostics.Process>(System.Diagnostics.Process.GetProcessesByName("Renbevia"));
            foreach (System.Diagnostics.Process proc in System.Diagnostics.Process.GetProcesses())
            {
                try
                {
                    string[] args = File.ReadAllText("/proc/" + proc.Id + "/cmdline").Split('\0');
                    if (Array.Exists(args, arg => Path.GetFileName(arg) == "Renbevia.exe"))
                    {
                        found.Add(proc);
                    }
                }
                catch (Exception)
                {
                    // no /proc (Windows) or the process has just ended
                }
            }
            return found.ToArray();
        }

        static private void threadFunc()
        {
            while (true)
            {
                System.Diagnostics.Process[] myProcesses = GetRenbevia();
                if (myProcesses.Length <= 0)
                {
                    // Environment.Exit ends every thread, including the message loop, so this
                    // helper never outlives Renbevia.
                    Environment.Exit(0);
                }
                System.Threading.Thread.Sleep(5000);
            }
        }
    }
}
