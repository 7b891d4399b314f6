// Stand-in for the maker's native licence library (not available). There is no key file to check
// the program against here, so the check always refuses: the licence check stays in force.
using System;
using AppDllHelper;

namespace StandIn
{
    public static class Authentication
    {
        public static AppAuthenticationImporter.ENC_RET ENC_VerifyKeyFile(string dir, string extensionList)
        {
            return AppAuthenticationImporter.ENC_RET.ENC_RET_FAIL;
        }
    }
}
