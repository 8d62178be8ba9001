// Stand-in for WMI as System.Management shows it (Mono's Get() throws NotImplementedException).
// Referenced instead of the framework's System.Management by TelsaRex. It answers
// "SELECT * FROM Win32_Product" from the installed-products list in the registry,
// HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\<product>, whose DisplayName,
// DisplayVersion and InstallLocation values give Name, Version and InstallLocation, as on Windows.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        private readonly string _query;

        public ManagementObjectSearcher(string queryString)
        {
            _query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            var match = Regex.Match(_query, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            // Any other query, even one with a WHERE clause or a column list, throws here, whereas
            // System.Management hands every WQL query to WMI.
            if (!match.Success || !match.Groups[1].Value.Equals("Win32_Product", StringComparison.OrdinalIgnoreCase))
            {
                throw new ManagementException("Only SELECT * FROM Win32_Product is answered: " + _query);
            }
            var products = new List<ManagementBaseObject>();
            using (var uninstall = Registry.LocalMachine.OpenSubKey(UninstallKey))
            {
                foreach (var name in uninstall?.GetSubKeyNames() ?? new string[0])
                {
                    using (var product = uninstall.OpenSubKey(name))
                    {
                        products.Add(new ManagementBaseObject(new PropertyDataCollection(new Dictionary<string, object>
                        {
                            ["IdentifyingNumber"] = name,
                            ["Name"] = product.GetValue("DisplayName"),
                            ["Version"] = product.GetValue("DisplayVersion"),
                            ["InstallLocation"] = product.GetValue("InstallLocation")
                        })));
                    }
                }
            }
            return new ManagementObjectCollection(products);
        }
    }

    /// <summary>
    /// Unlike the collection in System.Management, this one can only be enumerated: it has no Count
    /// and is not IDisposable.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementBaseObject> _objects;

        internal ManagementObjectCollection(List<ManagementBaseObject> objects)
        {
            _objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }
    }

    public class ManagementBaseObject
    {
        internal ManagementBaseObject(PropertyDataCollection properties)
        {
            Properties = properties;
        }

        public PropertyDataCollection Properties { get; }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> _properties;

        internal PropertyDataCollection(Dictionary<string, object> values)
        {
            _properties = values.ToDictionary(v => v.Key, v => new PropertyData(v.Value), StringComparer.OrdinalIgnoreCase);
        }

        public PropertyData this[string propertyName] =>
            _properties.TryGetValue(propertyName, out var property) ? property : throw new ManagementException("Not found");
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}
