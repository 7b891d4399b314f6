/*
 * Single shared instance that loads the authentication imports and records whether the key-file
 * check of the startup folder passed. Callers read BVerifyRet after calling VerifyFiles.
 */
using System.Windows.Forms;

namespace Renbevia.ServerHelp
{
    public class AuthenticationHelp
    {
        private AuthenticationHelp()
        {
        }

        public static readonly AuthenticationHelp Instance = new AuthenticationHelp();

        /// <summary>
        /// False until VerifyFiles runs. It becomes true only for ENC_RET_SUCCESS, and every other
        /// result sets it back to false.
        /// </summary>
        public bool BVerifyRet = false;

        public void Init()
        {
            AppDllHelper.AppAuthenticationImporter.Import();
        }

        public void VerifyFiles()
        {
            // Passes the startup path and the single string ".exe, .DLL" as they are; the native
            // call interprets that list.
            AppDllHelper.AppAuthenticationImporter.ENC_RET ret = AppDllHelper.AppAuthenticationImporter.ENC_VerifyKeyFile(Global.GUIHelp.App.StartupPath, ".exe, .DLL");
            if(ret == AppDllHelper.AppAuthenticationImporter.ENC_RET.ENC_RET_SUCCESS)
            {
                BVerifyRet = true;
            }
            else
            {
                BVerifyRet = false;
            }
        }

        public void Release()
        {
        }
    }
}
