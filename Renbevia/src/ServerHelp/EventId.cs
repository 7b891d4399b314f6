/*
 * Event ids used on the App and Framework event channels. LoadSeqFileStatus through
 * EPOUTPUT_REGIST take consecutive values from 0, so AppFrameworkStart is 2. The last six members
 * are aliases that share the values of earlier members.
 */
using System.Windows.Forms;

namespace Renbevia.ServerHelp
{
    public enum EventId
    {
        LoadSeqFileStatus,
        InitEnvironmentStatus,
        AppFrameworkStart,
        AppFrameworkStartStatus,
        AppFrameworkWorking,
        AppFrameworkItem,
        AppFrameworkStatus,
        AppFrameworkResult,
        AppFrameworkReset,
        AppFrameworkEnd,
        AppFrameworkEndEnd,
        AppFrameworkClearData,
        AppFrameworkPopup,
        AppFrameworkPort,
        AppFrameworkAssert,
        AppFrameworkLossUpdate,
        AppMesConnected,
        AppFrameworkDutInfo,
        AppUpdateSetting,
        None,
        EPOUTPUT_REGIST,
        // The names other parts use for the same events.
        TEST_START = AppFrameworkStart,
        /// <summary>
        /// Working equals AppFrameworkStart (2), not AppFrameworkWorking (4). Because aliases share
        /// values, ToString on a value may return either of its names.
        /// </summary>
        Working = AppFrameworkStart,
        TASKSTATUS = AppFrameworkStatus,
        TASKRESULT = AppFrameworkResult,
        AppFramework = AppFrameworkEnd,
        ENDSESSION = AppFrameworkEndEnd
    }
}
