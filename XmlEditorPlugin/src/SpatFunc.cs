/*
 * Wraps a library SpatFunc object, reading its funcName and actionList once at construction and
 * keeping the wrapped object as Self. All three values are exposed through getters only and are
 * never reassigned after the constructor.
 */
using System.Collections.Generic;
using static Renbevia.ServerHelp.SpatlibHelp;

namespace XmlEditorPlugin
{
    class SpatFunc
    {
        private string _name;
        private List<Renbevia.ServerHelp.SpatlibHelp.SpatAction> _actionList;
        private Renbevia.ServerHelp.SpatlibHelp.SpatFunc _self;

        public string Name
        {
            get { return _name; }
        }

        public List<Renbevia.ServerHelp.SpatlibHelp.SpatAction> ActionList
        {
            get { return _actionList; }
        }

        public Renbevia.ServerHelp.SpatlibHelp.SpatFunc Self
        {
            get { return _self; }
        }
        
        public SpatFunc(Renbevia.ServerHelp.SpatlibHelp.SpatFunc spatFunc)
        {
            _name = spatFunc.funcName;
            _actionList = spatFunc.actionList;
            _self = spatFunc;
        }
    }
}
