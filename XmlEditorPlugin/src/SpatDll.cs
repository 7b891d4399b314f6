/*
 * Wraps a SpatInfo so that its library name, path and data are exposed as read-only properties,
 * and Self returns the wrapped object.
 */
using Global.GUIHelp;
using System.IO;

using Renbevia.ServerHelp;
using static Renbevia.ServerHelp.SpatlibHelp;


namespace XmlEditorPlugin
{
    /// <summary>
    ///     动态连接库实体类
    /// </summary>
    class SpatDll
    {
        string _name;

        public string Name
        {
            get { return _name; }
        }
        string _path;

        public string Path
        {
            get { return _path; }
        }
        SpatData _data;

        public SpatData Data
        {
            get { return _data; }
        }

        SpatInfo _self;

        public SpatInfo Self
        {
            get { return _self; }
        }

        /// <summary>
        /// Name, Path and Data are read from spatInfo's fields at construction, and Self keeps
        /// spatInfo itself.
        /// </summary>
        public SpatDll(SpatInfo spatInfo)
        {
            _name = spatInfo.LibaryName;
            _path = spatInfo.LibaryPath;
            _data = spatInfo.data;
            _self = spatInfo;
        }
    }
}
