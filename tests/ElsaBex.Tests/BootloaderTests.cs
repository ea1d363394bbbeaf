/*
 * Tests the bootloader client in two ways. BootloaderTests talks through the shared DeviceFixture
 * to the AvrBootDevice emulator and checks its memory afterwards. BootloaderProtocolTests opens
 * its own socat pair and plays the device by hand: each test queues the reply bytes on deviceEnd
 * before the call that reads them, then reads back what the client sent.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using AvrBootStub;
using ElsaBex;
using Xunit;

namespace ElsaBex.Tests
{
    /// <summary>
    /// The fixture's emulator keeps FLASH and EEPROM across tests, so each test presets the bytes
    /// it checks.
    /// </summary>
    [Collection("device")]
    public class BootloaderTests : IDisposable
    {
        readonly AvrBootDevice device;
        readonly Device chip;
        readonly AvrBootloader bootloader;
        readonly SerialPort serialPort;

        /// <summary>
        /// xUnit builds a new instance for each test, so each one connects afresh; an unknown
        /// signature gives index -1 and the indexer throws here.
        /// </summary>
        public BootloaderTests(DeviceFixture fixture)
        {
            string signature;
            device = fixture.Device;
            bootloader = fixture.connect(out serialPort, out signature);
            chip = fixture.DeviceList[fixture.DeviceList.getIndex(signature)];
        }

        public void Dispose()
        {
            serialPort.Close();
        }

        [Fact]
        public void connectFindsTheBootloaderAndTheChip()
        {
            Assert.True(bootloader.connect(19200, 19200));

            string name = "", version = "", readSignature = "";
            long pageSize = 0;
            Assert.True(bootloader.init(ref readSignature, ref name, ref version, ref pageSize));
            Assert.Equal("AVRBOOT", name);
            Assert.Equal("1.0", version);
            // This is the FLASH page size the emulator reports for the chip from chips.xml.
            Assert.Equal(128, pageSize);
            Assert.Equal("ATmega328P", chip.name);
        }

        [Fact]
        public void flashImageIsProgrammedPageByPage()
        {
            // 0x55 sits outside the image, so reading 0xFF there proves the erase ran and the
            // write left that byte alone.
            device.Flash[0x100] = 0x55;
            MemoryDump image = new MemoryDump(0x20000, 0xFF);
            image.readFile(MemoryDumpTests.writeHex(MemoryDumpTests.FlashHex));
            // The image ends at 0x27, inside one 128-byte page, so exactly one progress event is
            // expected.
            int pages = 0;
            bootloader.progressEvent += (maxValue, value) => pages++;

            bootloader.eraseFlash();
            bootloader.writeMemory(MemoryType.flash, image);

            Assert.Equal(1, pages);
            Assert.Equal(0x0C, device.Flash[0]);
            Assert.Equal((byte)'!', device.Flash[0x27]);
            Assert.Equal(0xFF, device.Flash[0x28]);
            Assert.Equal(0xFF, device.Flash[0x100]);
        }

        [Fact]
        public void programmedEepromReadsBackAndVerifies()
        {
            // EEPROM is zeroed first so that any 0xFF found afterwards can only come from the
            // erase.
            Array.Clear(device.Eeprom, 0, device.Eeprom.Length);
            MemoryDump image = new MemoryDump(0x1000, 0xFF);
            // Eight bytes 01..08 at address 0, then the end record; checksum 0x100 - (0x08 + 0x24)
            // = 0xD4.
            image.readFile(MemoryDumpTests.writeHex(":080000000102030405060708D4", ":00000001FF"));

            // EEPROM pages differ in size from FLASH pages, so the page size is switched before
            // erasing and writing.
            bootloader.setPageSize(chip.eepromPageSize);
            bootloader.eraseEeprom(chip);
            bootloader.writeMemory(MemoryType.eeprom, image);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 0xFF }, device.Eeprom.Take(9));
            Assert.Equal(0xFF, device.Eeprom[chip.eeprom_size - 1]);

            bool[] mask;
            MemoryDump verify = new MemoryDump(image.Size, 0xFF);
            // The same used range makes readMemory fetch only the bytes the image holds, and
            // compareData then fills mask.
            verify.setUsedRange(image.getRangeStart(), image.getRangeEnd());
            bootloader.readMemory(MemoryType.eeprom, verify);
            Assert.True(MemoryDump.compareData(image, verify, out mask));
        }
    }

    public class BootloaderProtocolTests : IDisposable
    {
        readonly VirtualPortPair ports = new VirtualPortPair("/tmp/elsabex-protocol-tests");
        readonly SerialPort serialPort;
        readonly FileStream deviceEnd;
        readonly AvrBootloader bootloader;

        public BootloaderProtocolTests()
        {
            serialPort = new SerialPort(ports.ProgramPort, 19200);
            serialPort.ReadTimeout = 500;
            serialPort.Open();
            // A one-byte buffer makes each ReadByte and Write reach the pseudo-terminal at once.
            deviceEnd = new FileStream(ports.DevicePort, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            bootloader = new AvrBootloader(serialPort);
            bootloader.messageEvent += message => { };
        }

        public void Dispose()
        {
            serialPort.Close();
            deviceEnd.Dispose();
            ports.Dispose();
        }

        void reply(params byte[] bytes)
        {
            deviceEnd.Write(bytes, 0, bytes.Length);
            deviceEnd.Flush();
        }

        [Fact]
        public void wrongReplyRaisesBootloaderException()
        {
            // The reply is queued before the call because the call blocks reading it.
            reply((byte)'?');
            Assert.Throws<BootloaderException>(() => bootloader.setAddress(0x100));
            reply((byte)'N');
            Assert.Throws<BootloaderException>(() => bootloader.readPageSize());
            reply((byte)'?');
            Assert.Throws<BootloaderException>(() => bootloader.eraseFlash());
            // Nothing is queued, so this read runs into the 500 ms timeout and must also end in
            // BootloaderException.
            Assert.Throws<BootloaderException>(() => bootloader.readName());
        }

        [Fact]
        public void addressesFrom64KAreSentWithTheThreeByteCommand()
        {
            reply(13);
            // 0x012345 is above 0xFFFF, so the three-byte 'H' form goes out, high byte first: 01
            // 23 45.
            bootloader.setAddress(0x012345);
            Assert.Equal(new[] { 'H', 0x01, 0x23, 0x45 }, new[] { deviceEnd.ReadByte(), deviceEnd.ReadByte(), deviceEnd.ReadByte(), deviceEnd.ReadByte() });
        }

        [Fact]
        public void extendedFuseByteReachesTheCaller()
        {
            reply(0xFD);
            long bits;
            Assert.True(bootloader.readExtendedFuseBits(out bits));
            // The request is the single byte 'Q', and the reply byte 0xFD comes back unchanged.
            Assert.Equal('Q', deviceEnd.ReadByte());
            Assert.Equal(0xFD, bits);
        }

        [Fact]
        public void oddByteCountIsRefusedBeforeAnythingIsSent()
        {
            byte[] data = new byte[3];
            Assert.Throws<BootloaderException>(() => bootloader.writeMemoryPage(MemoryType.flash, data));
            // Three bytes is odd, so both calls must throw before writing anything to the port.
            Assert.Throws<BootloaderException>(() => bootloader.readMemoryPage(MemoryType.eeprom, ref data, 3));

            reply(13);
            bootloader.setAddress(0);
            // The first bytes the device end sees belong to setAddress(0), which shows nothing was
            // sent by the refused calls.
            Assert.Equal(new[] { 'A', 0, 0 }, new[] { deviceEnd.ReadByte(), deviceEnd.ReadByte(), deviceEnd.ReadByte() });
        }
    }
}
