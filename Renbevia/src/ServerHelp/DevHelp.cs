/*
 * Returns the product version of sprdvcom.sys in the system drivers folder, or an empty string
 * when that file is absent. File redirection is turned off for the lookup and turned back on in
 * the finally block.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace Renbevia.ServerHelp
{
    public class DevHelp
    {
        public static String GetUSBDriverInfo()
        {
            Global.GUIHelp.Func.EnableFileRedirection(false);
            try
            {
                string sys32 = System.Environment.SystemDirectory;
                string sprddevfile = sys32 + @"\drivers\sprdvcom.sys";
                if (!File.Exists(sprddevfile))
                {
                    return "";
                }
                FileVersionInfo sprddevinfo = FileVersionInfo.GetVersionInfo(sprddevfile);
                return sprddevinfo.ProductVersion;
            }
            finally
            {
                // Runs on every exit path, including the early empty return and any exception from
                // reading the version.
                Global.GUIHelp.Func.EnableFileRedirection(true);
            }
        }

    }
}
