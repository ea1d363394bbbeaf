/*
 * Sets up one simulated ATmega328P that every test in the "device" collection shares. The
 * constructor loads chips.xml from the output folder, opens a virtual port pair, and starts an
 * AvrBootDevice for chip 1E950F on the device end of that pair. connect then opens the program end
 * and runs the bootloader's init handshake. Dispose closes the port pair.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using AvrBootStub;
using ElsaBex;
using Xunit;

namespace ElsaBex.Tests
{
    /// <summary>
    /// The stand-in chip, an ATmega328P from the shipped chips.xml, on a virtual port pair of its
    /// own.
    /// </summary>
    public class DeviceFixture : IDisposable
    {
        public readonly VirtualPortPair Ports;
        public readonly AvrBootDevice Device;
        public readonly DeviceList DeviceList = new DeviceList();

        public DeviceFixture()
        {
            DeviceList.readFromXmlFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "chips.xml"));
            // Adding the process id gives each test process its own port path.
            Ports = new VirtualPortPair("/tmp/elsabex-tests-" + Process.GetCurrentProcess().Id);
            // getIndex returns -1 for an unknown signature, so this line relies on 1E950F being in
            // the shipped list.
            Device = new AvrBootDevice(DeviceList[DeviceList.getIndex("1E950F")]);
            Device.start(Ports.DevicePort);
        }

        /// <summary>
        /// Opens the port and initialises the bootloader as MainWindow's worker does.
        /// </summary>
        internal AvrBootloader connect(out SerialPort serialPort, out string signature)
        {
            SerialPortSettings settings = new SerialPortSettings();
            // The baud rate is fixed at 19200. Parity, data bits, stop bits and both timeouts come
            // from a new SerialPortSettings.
            serialPort = new SerialPort(Ports.ProgramPort, 19200, settings.Parity, settings.DataBits, settings.StopBits);
            serialPort.ReadTimeout = settings.ReadTimeout;
            serialPort.WriteTimeout = settings.WriteTimeout;
            serialPort.Open();
            // Drops any bytes already waiting, so init reads only the device's reply.
            serialPort.DiscardInBuffer();

            AvrBootloader bootloader = new AvrBootloader(serialPort);
            // Empty handlers subscribe to both events, so messages and progress reports are
            // ignored.
            bootloader.messageEvent += message => { };
            bootloader.progressEvent += (maxValue, value) => { };
            signature = "";
            string name = "", version = "";
            long pageSize = 0;
            // Only the signature is passed back to the caller. The name, version and page size
            // that init fills in are dropped.
            bootloader.init(ref signature, ref name, ref version, ref pageSize);
            return bootloader;
        }

        public void Dispose()
        {
            // Only the port pair is disposed here; the fixture holds no other resource.
            Ports.Dispose();
        }
    }

    /// <summary>
    /// xUnit builds one DeviceFixture for this collection and does not run its tests in parallel.
    /// That matters because they all share the same Device and port.
    /// </summary>
    [CollectionDefinition("device")]
    public class DeviceCollection : ICollectionFixture<DeviceFixture>
    {
    }
}
