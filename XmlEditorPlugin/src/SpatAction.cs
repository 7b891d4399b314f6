/*
 * Wraps a library action record. Its class name, sub-function name, version, description and rc
 * are copied into private fields once at construction, and the passed record stays reachable
 * through Self.
 */
namespace XmlEditorPlugin
{
    class SpatAction
    {
        private string _name;
        public string Name
        {
            get { return _name; }
        }

        private string _subFunctionName;
        public string SubFunctionName
        {
            get { return _subFunctionName; }
        }

        private uint _version;
        private string _description;
        private Renbevia.ServerHelp.SpatlibHelp.SpatRc _rc;
        private Renbevia.ServerHelp.SpatlibHelp.SpatAction _self;
        public Renbevia.ServerHelp.SpatlibHelp.SpatAction Self
        {
            get { return _self; }
        }

        public SpatAction(Renbevia.ServerHelp.SpatlibHelp.SpatAction spatAction)
        {
            // Name is filled from the record's className, not from a field called name.
            _name = spatAction.className;
            _subFunctionName = spatAction.subFunctionName;
            _version = spatAction.version;
            _description = spatAction.description;
            _rc = spatAction.rc;
            _self = spatAction;
        }
    }
}
