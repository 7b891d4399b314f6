/*
 * Logs in to an MES server through JSON_RW_Class_New, then asks for the server time and uploads
 * one test record, printing each reply; the login's LOGIN_ID and client ID feed the upload, and
 * the exit code shows whether every call passed.
 */
using System;
using System.Collections.Generic;
using JSON_RW_DLL;
using JSON_RW_DLL.JSON.RET;

namespace MesExample
{
    /// <summary>
    /// Usage: MesExample.exe [MES URL] [user] [password]; the URL defaults to the stand-in server.
    /// Exits with 0 when all three calls pass.
    /// </summary>
    internal class Program
    {
        private static int Main(string[] args)
        {
            string strURL = args.Length > 0 ? args[0] : "http://127.0.0.1:18090/";
            string strUser = args.Length > 1 ? args[1] : "op1";
            string strPwd = args.Length > 2 ? args[2] : "op1";

            Login login = JSON_RW_Class_New.Login(strURL, strUser, strPwd);
            Console.WriteLine("Login: " + login.RESULT + " " + login.MESSAGE + " LOGIN_ID=" + login.LOGIN_ID);
            // A failed login ends the run at once with exit code 1, so the time and upload calls
            // are skipped.
            if (login.RESULT != "PASS")
            {
                return 1;
            }
            // The first client's id from the login reply is used; with no clients listed, the user
            // name is used instead, for example op1 when no arguments are given.
            string strClientID = login.CLIENTS != null && login.CLIENTS.Count > 0 ? login.CLIENTS[0].id : strUser;

            GetServerTime time = JSON_RW_Class_New.GetServerTime(strURL);
            Console.WriteLine("Server time: " + time.RESULT + " " + time.TIME);

            Dictionary<string, string> testData = new Dictionary<string, string>() { { "V0001", "TxPower:23.1" }, { "V0002", "Sensitivity:-108.5" } };
            TestDataCollect upload = JSON_RW_Class_New.TestDataCollect(strURL, login.LOGIN_ID, strClientID, "RF_TEST", "PROJECT1", null, strUser, "ST01",
                                                                       "SN0001", "SO0001", "PRODUCT1", "LINE1", "FX01", "1.0", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "1.0",
                                                                       "A", "PASS", null, null, null, "35", "0", testData);
            Console.WriteLine("Test result upload: " + upload.RESULT + " " + upload.MESSAGE);
            // Login has already passed here, so exit code 0 needs only the time and upload replies
            // to be PASS; any other RESULT gives 1.
            return time.RESULT == "PASS" && upload.RESULT == "PASS" ? 0 : 1;
        }
    }
}
