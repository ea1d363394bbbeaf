using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace ElsaBex
{
    /// <summary>
    /// List of supported microcontrollers, read from an XML file of Device entries.
    /// </summary>
    public class DeviceList : List<Device>
    {
        /// <summary>
        /// Replaces the list with the file's entries; false when the file is missing or malformed,
        /// and the list is then left as it was.
        /// </summary>
        public bool readFromXmlFile(string fileName)
        {
            try
            {
                using (StreamReader reader = new StreamReader(fileName))
                {
                    DeviceList devices = (DeviceList)new XmlSerializer(typeof(DeviceList)).Deserialize(reader);
                    Clear();
                    AddRange(devices);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Index of the device with this signature, or -1 when no device has it.
        /// </summary>
        public int getIndex(string signature)
        {
            return FindIndex(device => device.signature == signature);
        }
    }
}
