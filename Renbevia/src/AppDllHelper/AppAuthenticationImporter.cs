using System;

namespace AppDllHelper
{
    /// <summary>
    /// The licence library: ENC_VerifyKeyFile checks the files with the listed extensions in a
    /// folder against the station's key file.
    /// </summary>
    public static class AppAuthenticationImporter
    {
        public enum ENC_RET
        {
            ENC_RET_SUCCESS = 0,
            ENC_RET_FAIL = 1,
        }

        public delegate ENC_RET ENC_VerifyKeyFileProc(string dir, string extensionList);

        public static ENC_VerifyKeyFileProc ENC_VerifyKeyFile;

        public static void Import()
        {
            AppDllLoader.Bind(typeof(AppAuthenticationImporter), "Authentication.dll");
        }
    }
}
