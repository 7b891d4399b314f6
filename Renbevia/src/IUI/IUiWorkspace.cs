namespace Renbevia.IUI
{
    /// <summary>
    /// A workspace plug-in (a class in UI/Plugin/*.dll with a WorkspaceAttb): the host shows it as
    /// a page of the main window, named and drawn from Attb, and calls Init once.
    /// </summary>
    public interface IUiWorkspace
    {
        WorkspaceAttb Attb { get; set; }

        void Init();
    }
}
