/*
 * Checks that port settings survive a save and read through SerialPortSettings.xml, and that a
 * malformed file leaves the defaults in place. It also checks chip lookup by signature in the
 * shipped chips.xml, and that a missing or broken chip list is reported and leaves the list empty.
 */
using System;
using System.IO;
using ElsaBex;
using Xunit;

namespace ElsaBex.Tests
{
    public class SettingsTests
    {
        public SettingsTests()
        {
            // The settings file is read and written in the current directory, so every test works
            // in the output folder, as Ui.open does.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        [Fact]
        public void portSettingsSavedAreReadBack()
        {
            SerialPortSettings settings = new SerialPortSettings();
            settings.PortName = "/dev/ttyUSB3";
            settings.Baudrate = 57600;
            settings.writeToXmlFile();

            SerialPortSettings read = new SerialPortSettings();
            Assert.True(read.readFromXmlFile());
            Assert.Equal("/dev/ttyUSB3", read.PortName);
            Assert.Equal(57600, read.Baudrate);
        }

        [Fact]
        public void malformedPortSettingsFileKeepsTheDefaults()
        {
            // Unterminated XML with a baud rate that is not a number.
            File.WriteAllText("SerialPortSettings.xml", "<SerialPortSettings><Baudrate>fast</Baudrate>");

            SerialPortSettings settings = new SerialPortSettings();
            Assert.False(settings.readFromXmlFile());
            // A failed read keeps the defaults, 19200 baud and a 1000 ms read timeout.
            Assert.Equal(19200, settings.Baudrate);
            Assert.Equal(1000, settings.ReadTimeout);
        }

        [Fact]
        public void shippedChipListFindsChipsBySignature()
        {
            DeviceList deviceList = new DeviceList();
            Assert.True(deviceList.readFromXmlFile(@".\chips.xml"));

            Device chip = deviceList[deviceList.getIndex("1E950F")];
            Assert.Equal("ATmega328P", chip.name);
            Assert.Equal(32768, chip.flash_size);
            // 256 flash pages over 32768 bytes gives 128 bytes per page.
            Assert.Equal(256, chip.flash_pageCount);
            Assert.Equal(256, chip.EepromPageCount);
            // An unknown signature gives -1, not an exception.
            Assert.Equal(-1, deviceList.getIndex("1E0000"));
        }

        [Fact]
        public void missingOrMalformedChipListIsReported()
        {
            string malformed = Path.GetTempFileName();
            File.WriteAllText(malformed, "<ArrayOfDevice><Device>");

            DeviceList deviceList = new DeviceList();
            Assert.False(deviceList.readFromXmlFile("no-such-chips.xml"));
            Assert.False(deviceList.readFromXmlFile(malformed));
            // Neither failed read adds any entry to the list.
            Assert.Empty(deviceList);
        }
    }
}
