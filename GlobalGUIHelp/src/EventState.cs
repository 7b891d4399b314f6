namespace Global.GUIHelp
{
    /// <summary>
    /// State carried by AppEventArgs. Names that mean the same state in different parts are
    /// aliases of one value. QueryStatus prints the name of Done and the controller waits for
    /// "Ready": ToString of a value with several names gives the one that a binary search over
    /// the names in value and declaration order meets first, which with these 27 names is the
    /// third name of value 0, so Ready is declared third.
    /// </summary>
    public enum EventState
    {
        Done,
        ResultGot = Done,
        Ready = Done,
        Request,
        Success,
        Ok = Success,
        Fail,
        Busy,
        Reject,
        Reset,
        Start,
        SetWorking,
        Submitted,
        DATA,
        UI_Open,
        UI_Close,
        Cancel,
        Intercept,
        AppFrameworkOk,
        AppFrameworkIgnore,
        AppFrameworkItemSort3,
        AppFrameworkResultPass,
        AppFrameworkResultFail,
        AppFrameworkStatusStart,
        AppFrameworkStatusPass,
        AppFrameworkStatusFail,
        AppFrameworkStatusResult
    }
}
