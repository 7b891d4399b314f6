/*
 * Command event ids for the Framework channel. Inside this namespace, the bare name EventId
 * resolves to this enum rather than Global.GUIHelp.EventId.
 */
namespace OCKCommand
{
    public enum EventId
    {
        InvalidProtocol = 0,
        /// <summary>
        /// Later members count up from here in order: StartConfirm is 2 and UploadConfirm is 16.
        /// Inserting a member shifts every value after it.
        /// </summary>
        StartRequest = 1,
        StartConfirm,
        StopRequest,
        StopConfirm,
        CheckStatusRequest,
        CheckStatusConfirm,
        ConfigureRequest,
        ConfigureConfirm,
        ExitRequest,
        ExitConfirm,
        PowerOffRequest,
        PowerOffConfirm,
        PowerOnRequest,
        PowerOnConfirm,
        UploadRequest,
        UploadConfirm,

        // The names OCKRemote uses for the same ids.
        START_REQ = StartRequest,
        /// <summary>
        /// Each alias shares its value with a member above, so Enum.ToString on such a value may
        /// return either name.
        /// </summary>
        START_CNF = StartConfirm,
        STOP_REQ = StopRequest,
        STOP_CNF = StopConfirm,
        CHECK_STATUS_REQ = CheckStatusRequest,
        CHECK_STATUS_CNF = CheckStatusConfirm,
        CONFIGURE_REQ = ConfigureRequest,
        CONFIGURE_CNF = ConfigureConfirm,
        EXIT_REQ = ExitRequest,
        EXIT_CNF = ExitConfirm,
        POWER_OFF_REQ = PowerOffRequest,
        POWER_OFF_CNF = PowerOffConfirm,
        POWER_ON_REQ = PowerOnRequest,
        POWER_ON_CNF = PowerOnConfirm,
        UPLOAD_NTF = UploadRequest,
    }
}
