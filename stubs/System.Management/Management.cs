// Stand-in for the WMI classes of System.Management (Mono's System.Management throws
// NotImplementedException): the classes Renbevia's Program.Main uses to ask
// "select AddressWidth from Win32_Processor", answered from the running machine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ConnectionOptions
    {
    }

    public class ManagementScope
    {
        public ManagementScope(string path, ConnectionOptions options)
        {
            Path = path;
            Options = options;
        }

        public string Path { get; private set; }

        public ConnectionOptions Options { get; private set; }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; private set; }
    }

    public class ManagementObject
    {
        readonly Dictionary<string, object> _properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        /// <summary>A property of the object; an unknown name throws, as WMI's "Not found" does.</summary>
        public object this[string propertyName]
        {
            get
            {
                object value;
                if (!_properties.TryGetValue(propertyName, out value))
                {
                    throw new ArgumentException("Not found", "propertyName");
                }
                return value;
            }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public int Count
        {
            get { return _objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        readonly ObjectQuery _query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            Scope = scope;
            _query = query;
        }

        public ManagementScope Scope { get; private set; }

        /// <summary>
        /// Runs "select ... from Class": Win32_Processor gives one processor object whose
        /// AddressWidth is this machine's (64 on a 64-bit system, else 32); other classes give none.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            var objects = new List<ManagementObject>();
            Match m = Regex.Match(_query.QueryString ?? "", @"^\s*select\s+.+?\s+from\s+(\w+)", RegexOptions.IgnoreCase);
            if (m.Success && string.Equals(m.Groups[1].Value, "Win32_Processor", StringComparison.OrdinalIgnoreCase))
            {
                var processor = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                processor["AddressWidth"] = (ushort)(Environment.Is64BitOperatingSystem ? 64 : 32);
                objects.Add(new ManagementObject(processor));
            }
            return new ManagementObjectCollection(objects);
        }
    }
}
