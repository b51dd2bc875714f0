using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>
    /// Stand-in for WMI on machines without it. Answers the two queries that the device detection
    /// sends, from the device list usbdevices.txt beside the program (one device a line:
    /// DeviceID,ClassGuid,Name; the ClassGuid may be empty):
    ///   SELECT * FROM Win32_USBControllerDevice: each device, with "Dependent" the object path of
    ///   its Win32_PnPEntity;
    ///   SELECT * FROM Win32_PnPEntity WHERE DeviceID="...": that device.
    /// The file is read at every query.
    /// </summary>
    public class ManagementObjectSearcher
    {
        private readonly string m_query;

        public ManagementObjectSearcher(string queryString)
        {
            m_query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> result = new List<ManagementObject>();
            string list = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usbdevices.txt");
            Match where = Regex.Match(m_query, "WHERE\\s+DeviceID\\s*=\\s*\"(.*)\"", RegexOptions.IgnoreCase);
            bool controllerDevices = m_query.IndexOf("Win32_USBControllerDevice", StringComparison.OrdinalIgnoreCase) >= 0;
            foreach (string line in File.Exists(list) ? File.ReadAllLines(list) : new string[0])
            {
                string[] fields = line.Split(new char[] { ',' }, 3);
                if (line.StartsWith("#") || fields.Length < 3)
                {
                    continue;
                }
                string id = fields[0].Trim();
                string escaped = id.Replace("\\", "\\\\");
                ManagementObject device = new ManagementObject();
                if (controllerDevices)
                {
                    device.Properties["Dependent"] = "\\\\" + Environment.MachineName + "\\root\\cimv2:Win32_PnPEntity.DeviceID=\"" + escaped + "\"";
                }
                else if (!where.Success || where.Groups[1].Value == escaped)
                {
                    string guid = fields[1].Trim();
                    device.Properties["DeviceID"] = id;
                    device.Properties["PNPDeviceID"] = id;
                    device.Properties["ClassGuid"] = guid.Length == 0 ? null : guid;
                    device.Properties["Name"] = fields[2].Trim();
                }
                else
                {
                    continue;
                }
                result.Add(device);
            }
            return new ManagementObjectCollection(result);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> m_objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            m_objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return m_objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get
            {
                object value;
                return Properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }
    }
}
