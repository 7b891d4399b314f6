using System;

namespace Renbevia.IUI
{
    /// <summary>
    /// Marks a workspace plug-in: its place among the pages (ID, ascending), caption, version and
    /// icon (an image file name).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class WorkspaceAttb : Attribute
    {
        public WorkspaceAttb(int id, string name, string version, string icon)
        {
            ID = id;
            Name = name;
            Version = version;
            Icon = icon;
        }

        public int ID { get; private set; }
        public string Name { get; private set; }
        public string Version { get; private set; }
        public string Icon { get; private set; }
    }
}
