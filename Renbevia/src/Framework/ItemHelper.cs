/*
 * UIITem is a flat, UI-facing copy of one test item. ItemHelper collects the native test item
 * callback records for one DUT through Write and returns them by index through Read, which
 * converts a record into a single reused UIITem. Write and Read share one lock. Clear raises a
 * Reset event for this DUT on the framework channel, empties the list and drops the cached index.
 */
using System;
using System.Collections.Generic;
using Global.GUIHelp;
using AppDllHelper;

namespace Renbevia.Framework
{
    public class UIITem
    {
        public string Name;
        public string Band;
        public int Channel;
        public string Unit;
        public string Condition;
        public double lower;
        public double value;
        public double upper;
        public bool result;
    }

    internal class ItemHelper
    {
        private Int32 _id;
        public Int32 Count { get { return _itemList.Count; } }

        private Object _lock = new Object();
        private List<AppFrameworkImporter.CALLBACKDATA_TEST_ITEM> _itemList = new List<AppFrameworkImporter.CALLBACKDATA_TEST_ITEM>();
        private UIITem _output = new UIITem();
        /// <summary>
        /// Index of the item currently copied into _output; -1 means none, so the next Read
        /// converts afresh.
        /// </summary>
        private Int32 _lastIndex = -1;

        internal ItemHelper(Int32 id)
        {
            _id = id;
        }

        internal void Clear()
        {
            App.Instance.AppEvent[(int)EventChannel.Framework].CallEvent(this, new AppEventArgs(Renbevia.ServerHelp.EventId.AppFrameworkItem, _id, EventState.Reset, 0, null));
            _itemList.Clear();
            // Without this reset, reading the old index after new items arrive would return the
            // stale copy.
            _lastIndex = -1;
        }

        internal void Write(AppFrameworkImporter.CALLBACKDATA_TEST_ITEM data)
        {
            lock (_lock)
            {
                _itemList.Add(data);
            }
        }

        /// <summary>
        /// Returns the same UIITem object every time, so a later Read overwrites what an earlier
        /// caller holds; callers must copy fields they need to keep.
        /// </summary>
        internal UIITem Read(Int32 index)
        {
            // Checked before the lock is taken, so repeated reads of one index skip the copy:
            // Read(2) followed by Read(2) copies only once.
            if (_lastIndex == index)
            {
                return _output;
            }
            lock (_lock)
            {
                // An index at or past the end, such as 5 when there are 5 items, returns null
                // instead of throwing.
                if (index >= _itemList.Count)
                {
                    return null;
                }
                _output.Name = _itemList[index].lpName;
                _output.Band = _itemList[index].lpBand;
                _output.Channel = _itemList[index].nChannel;
                _output.Unit = _itemList[index].lpUnit;
                _output.Condition = _itemList[index].lpCond;
                _output.lower = _itemList[index].Value.low;
                _output.value = _itemList[index].Value.val;
                _output.upper = _itemList[index].Value.upp;
                // Only a native result of 1 counts as a pass; 0 or any other value gives false.
                _output.result = _itemList[index].result == 1 ? true : false;
                _lastIndex = index;
            }
            return _output;
        }
    }
}
