/*
 * Each DUT's values are fetched and stored through the owning OptionHelper on every access; only
 * the loop counter is held in this object. Every change, whether saved or kept in memory, goes out
 * through one static event shared by all DUTs, so a subscriber tells them apart by the Id in the
 * arguments.
 */
using System;

namespace Renbevia.Option
{
    public delegate void DutPropertyChangedEventHandler(object sender, DutPropertyChangedEventArgs e);

    public class DutPropertyChangedEventArgs : EventArgs
    {
        public DutPropertyChangedEventArgs(int id, string propertyName)
        {
            Id = id;
            PropertyName = propertyName;
        }

        public int Id { get; private set; }
        public string PropertyName { get; private set; }
    }

    /// <summary>
    /// The options of one DUT (OptionHelper.DutOption[id]), kept in the [Dut&lt;id&gt;] section of
    /// the settings file. Setters raise the static DutPropertyChanged with the DUT id and the
    /// property's name. LoopCount counts the runs of the current loop and is not saved.
    /// </summary>
    public class DutOptionHelper
    {
        /// <summary>
        /// Static, so one subscription hears every DUT; handlers run on the thread that set the
        /// property.
        /// </summary>
        public static event DutPropertyChangedEventHandler DutPropertyChanged;

        private readonly OptionHelper _owner;
        private readonly string _section;
        private int _loopCount;

        internal DutOptionHelper(OptionHelper owner, int id)
        {
            _owner = owner;
            Id = id;
            _section = OptionHelper.DutSection(id);
        }

        public int Id { get; private set; }

        public int PassCount
        {
            get { return (int)_owner.Read(_section, "PassCount", 0); }
            set { Write("PassCount", value); }
        }

        public int TestCount
        {
            get { return (int)_owner.Read(_section, "TestCount", 0); }
            set { Write("TestCount", value); }
        }

        public bool ArmLogelEnable
        {
            get { return (bool)_owner.Read(_section, "ArmLogelEnable", false); }
            set { Write("ArmLogelEnable", value); }
        }

        public uint SocketPort
        {
            // The default follows the id: DUT 3 uses 36003 until a value is saved.
            get { return (uint)_owner.Read(_section, "SocketPort", (uint)(36000 + Id)); }
            set { Write("SocketPort", value); }
        }

        public int LoopCount
        {
            get { return _loopCount; }
            set
            {
                // Setting the same count again raises no event.
                if (_loopCount == value)
                    return;
                _loopCount = value;
                OnDutPropertyChanged("LoopCount");
            }
        }

        private void Write(string name, object value)
        {
            // The event fires only when the owner's Write returns true.
            if (_owner.Write(_section, name, value))
                OnDutPropertyChanged(name);
        }

        private void OnDutPropertyChanged(string name)
        {
            // Copied to a local first, so removing the last handler after the null check cannot
            // cause a NullReferenceException.
            DutPropertyChangedEventHandler handler = DutPropertyChanged;
            if (handler != null)
                handler(this, new DutPropertyChangedEventArgs(Id, name));
        }
    }
}
