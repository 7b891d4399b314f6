namespace Renbevia.IUI
{
    /// <summary>
    /// A trace view plug-in.
    /// </summary>
    public interface IUiTrace
    {
    }
}
