/*
 * Holds the serial port parameters, with defaults of COM1, 19200 baud, 8 data bits, one stop bit,
 * no parity or handshake and 1000 for both timeouts, and copies them to and from one XML file with
 * XmlSerializer. readFromXmlFile takes every value from a freshly deserialized instance, so a
 * value missing from the file becomes its property default rather than keeping the current one.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Xml.Serialization;

namespace ElsaBex
{
    /// <summary>
    /// Serial port parameters, kept in one XML file in the working folder.
    /// </summary>
    public class SerialPortSettings
    {
        /// <summary>
        /// A relative path, so it is resolved against the process's current directory at each call.
        /// </summary>
        const string fileName = "SerialPortSettings.xml";

        public string PortName { get; set; } = "COM1";
        public int Baudrate { get; set; } = 19200;
        public int DataBits { get; set; } = 8;
        public StopBits StopBits { get; set; } = StopBits.One;
        public Parity Parity { get; set; } = Parity.None;
        public Handshake Handshake { get; set; } = Handshake.None;
        public int WriteTimeout { get; set; } = 1000;
        public int ReadTimeout { get; set; } = 1000;

        /// <summary>
        /// False when the file is missing or malformed; the current values are then kept.
        /// </summary>
        public bool readFromXmlFile()
        {
            try
            {
                using (StreamReader reader = new StreamReader(fileName))
                {
                    // The file's root must be a SerialPortSettings element; any open or parse
                    // error lands in the catch before a single property is changed.
                    SerialPortSettings settings = (SerialPortSettings)new XmlSerializer(typeof(SerialPortSettings)).Deserialize(reader);
                    // Values are copied onto this instance instead of replacing it, so a caller
                    // holding this object sees them.
                    PortName = settings.PortName;
                    Baudrate = settings.Baudrate;
                    DataBits = settings.DataBits;
                    StopBits = settings.StopBits;
                    Parity = settings.Parity;
                    Handshake = settings.Handshake;
                    WriteTimeout = settings.WriteTimeout;
                    ReadTimeout = settings.ReadTimeout;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void writeToXmlFile()
        {
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                // StreamWriter creates or overwrites the whole file, and nothing here catches an
                // IO error, so it reaches the caller.
                new XmlSerializer(typeof(SerialPortSettings)).Serialize(writer, this);
            }
        }
    }
}
