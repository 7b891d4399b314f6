namespace XmlEditorPlugin
{
    /// <summary>
    /// IDs of FrmSeq's buttons as the designer sets them: btn_load is 0, btn_save is 2.
    /// </summary>
    enum UsrBtnEvKind
    {
        Load = 0,
        Save = 2,
    }
}
