namespace OCKCommand
{
    /// <summary>
    /// Request/confirm pairs; values follow from StartRequest = 1, e.g. StopRequest is 3 and
    /// UploadConfirm is 16.
    /// </summary>
    public enum EventId
    {
        InvalidProtocol = 0,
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
    }
}
