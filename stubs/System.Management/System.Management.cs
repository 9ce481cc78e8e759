// Stand-in for System.Management (WMI, a Windows service; Mono's assembly throws NotImplementedException).
// It answers from a plain text file of this machine's hardware values that the environment variable
// ALVOVEL_WMI_FILE names, one value a line: "<class> <property> <value>" (blank lines and '#' lines are skipped).
// All lines of one class make its single instance; without the file a query finds no instances.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            var instance = new ManagementObject();
            string file = Environment.GetEnvironmentVariable("ALVOVEL_WMI_FILE");
            if (!string.IsNullOrEmpty(file) && File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] parts = line.Trim().Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length > 1 && !parts[0].StartsWith("#") && string.Equals(parts[0], className, StringComparison.OrdinalIgnoreCase))
                        instance.Values[parts[1]] = parts.Length > 2 ? parts[2].Trim() : "";
                }
            }
            return new ManagementObjectCollection(instance.Values.Count > 0 ? new List<ManagementObject> { instance } : new List<ManagementObject>());
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        // 只取 FROM 后的类名
        public ManagementObjectCollection Get()
        {
            return new ManagementClass(Regex.Match(query, @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value).GetInstances();
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> instances;

        internal ManagementObjectCollection(List<ManagementObject> instances)
        {
            this.instances = instances;
        }

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(instances.GetEnumerator());
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private List<ManagementObject>.Enumerator inner;

            internal ManagementObjectEnumerator(List<ManagementObject>.Enumerator inner)
            {
                this.inner = inner;
            }

            public object Current => inner.Current;

            public bool MoveNext()
            {
                return inner.MoveNext();
            }

            public void Reset()
            {
                throw new NotSupportedException();
            }

            public void Dispose()
            {
                inner.Dispose();
            }
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public PropertyDataCollection Properties => new PropertyDataCollection(this);

        public object this[string propertyName] => Properties[propertyName].Value;
    }

    public class PropertyDataCollection
    {
        private readonly ManagementObject owner;

        internal PropertyDataCollection(ManagementObject owner)
        {
            this.owner = owner;
        }

        // 文件中没有的属性：值为 null
        public PropertyData this[string propertyName]
        {
            get
            {
                string value;
                return new PropertyData(owner.Values.TryGetValue(propertyName, out value) ? value : null);
            }
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
