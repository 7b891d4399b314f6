namespace Global.GUIHelp
{
    public enum BusState
    {
        INVALID
    }

    /// <summary>
    /// Jig flags of the robot's START/stop requests: 1 means "test this jig".
    /// </summary>
    public enum JigStatus
    {
        Testing = 1
    }
}
