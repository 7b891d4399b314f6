namespace Renbevia.Option
{
    public enum Language
    {
        en_US,
        zh_CN,
        English = en_US
    }

    /// <summary>
    /// The pages whose fonts the font settings list, in the order of that page list.
    /// </summary>
    public enum Page
    {
        General,
        View,
        Home,
        Setting
    }
}
