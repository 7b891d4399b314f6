namespace Global.GUIHelp
{
    /// <summary>
    /// Bus ids of the application and its window (channel 0 unless noted).
    /// </summary>
    public enum EventId
    {
        SPLASH_READY,
        UI_READY,
        SPLASH_CLOSE,
        WindowClosing,
        APP_EXIT,
        F2,
        F3,
        F4,
        LoadSeqExternal,
        StartSyncRequest,
        StopJigRequest,
        FlashIntoRenbevia,
        START_TEST,
        TEST_END,
        SCRIPT_WARE_SAVEFILE,
        CmdRx,
        // Raw text from the OCK socket, on channel 1; CmdRx is the parsed command on channel 0.
        CommandRx
    }
}
