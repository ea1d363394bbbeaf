/*
 * Covers MemoryDump's Intel HEX reading and writing: ordinary and extended-address records, round
 * trips that cross 64 KB and 1 MB, refusal of malformed records and out-of-range used ranges, and
 * byte-by-byte comparison. Each helper writes its lines to a new temporary file. Dumps are filled
 * with 0xFF, so bytes the file does not cover read back as 0xFF.
 */
using System.IO;
using ElsaBex;
using Xunit;

namespace ElsaBex.Tests
{
    public class MemoryDumpTests
    {
        /// <summary>
        /// 128 KB. The flash tests use this buffer size, and so does MainWindowDeviceTests.
        /// </summary>
        const long FLASH_MAX_SIZE = 0x20000;

        /// <summary>
        /// Three data records (16 bytes at 0x0000, 12 at 0x0010 and 8 at 0x0020) and an end record,
        /// so the data runs from 0 to 0x27. MainWindowDeviceTests also uses this image.
        /// </summary>
        public static readonly string[] FlashHex =
        {
            ":100000000C9434000C9446000C9446000C9446006A",
            ":0C00100011241FBECFEFD8E0DEBFCDBF33",
            ":08002000456C73614265782113",
            ":00000001FF",
        };

        /// <summary>
        /// Each call creates a new temporary file. The other test files use it to build images too.
        /// </summary>
        public static string writeHex(params string[] lines)
        {
            string fileName = Path.GetTempFileName();
            File.WriteAllLines(fileName, lines);
            return fileName;
        }

        static MemoryDump readHex(long size, params string[] lines)
        {
            MemoryDump dump = new MemoryDump(size, 0xFF);
            dump.readFile(writeHex(lines));
            return dump;
        }

        [Fact]
        public void hexFileOpensAndSavesToAFileWithTheSameBytes()
        {
            MemoryDump dump = readHex(FLASH_MAX_SIZE, FlashHex);

            Assert.Equal(0, dump.getRangeStart());
            // The used range runs from the first to the last byte the file wrote.
            Assert.Equal(0x27, dump.getRangeEnd());
            Assert.Equal(0x0C, dump.getData(0));
            Assert.Equal((byte)'!', dump.getData(0x27));
            // The first byte past the data keeps the 0xFF fill.
            Assert.Equal(0xFF, dump.getData(0x28));

            string saved = Path.GetTempFileName();
            dump.writeFile(saved);
            MemoryDump reopened = new MemoryDump(FLASH_MAX_SIZE, 0xFF);
            reopened.readFile(saved);

            bool[] mask;
            // compareData returns true only when every byte in the used range matches, so the
            // round trip changed nothing.
            Assert.True(MemoryDump.compareData(dump, reopened, out mask));
        }

        [Theory]
        [InlineData(":100000000C9434000C9446000C9446000C9446006B")]   // checksum off by one
        [InlineData("100000000C9434000C9446000C9446000C9446006A")]    // no colon
        [InlineData(":0000000")]                                       // fields missing
        [InlineData(":100000000C943400")]                              // shorter than its length
        [InlineData(":00000006FA")]                                    // unsupported record type
        [InlineData(":02FFFF0001FE01")]                                // past a 64 KB buffer
        public void malformedRecordIsRefused(string record)
        {
            MemoryDump dump = new MemoryDump(0x10000, 0xFF);

            // Every kind of bad record is reported with the same exception message.
            BootloaderException e = Assert.Throws<BootloaderException>(() => dump.readFile(writeHex(record, ":00000001FF")));
            Assert.Equal("Ошибка чтения файла", e.Message);
        }

        [Fact]
        public void extendedAddressRecordsReachBeyond64K()
        {
            // A type 04 record sets the upper 16 address bits to 0x0001, so data at offset 0x0010
            // lands at 0x10010.
            MemoryDump linear = readHex(FLASH_MAX_SIZE, ":020000040001F9", ":02001000A55AEF", ":00000001FF");
            Assert.Equal(0x10010, linear.getRangeStart());
            Assert.Equal(0xA5, linear.getData(0x10010));

            // A type 02 record gives segment 0x1000, and 0x1000 × 16 = 0x10000, so the second data
            // byte lands at 0x10011.
            MemoryDump segment = readHex(FLASH_MAX_SIZE, ":020000021000EC", ":02001000A55AEF", ":00000001FF");
            Assert.Equal(0x5A, segment.getData(0x10011));

            // A range that crosses 64 KB is saved with a segment record and reads back the same.
            MemoryDump crossing = new MemoryDump(FLASH_MAX_SIZE, 0xFF);
            crossing.setData(0xFFFF, 0x12);
            crossing.setData(0x10000, 0x34);
            // A range from 0xFFF8 to 0x10007 puts eight bytes on each side of 0x10000.
            crossing.setUsedRange(0xFFF8, 0x10007);
            string saved = Path.GetTempFileName();
            crossing.writeFile(saved);
            MemoryDump reopened = new MemoryDump(FLASH_MAX_SIZE, 0xFF);
            reopened.readFile(saved);

            Assert.Equal(0xFFF8, reopened.getRangeStart());
            Assert.Equal(0x10007, reopened.getRangeEnd());
            Assert.Equal(0x12, reopened.getData(0xFFFF));
            Assert.Equal(0x34, reopened.getData(0x10000));

            // A segment record reaches below 1 MB only; data from there on keeps its address too.
            MemoryDump high = new MemoryDump(0x100100, 0xFF);
            // 0x100010 is just above 1 MB (0x100000), inside a 0x100100-byte buffer.
            high.setData(0x100010, 0x56);
            high.setUsedRange(0x100010, 0x100011);
            high.writeFile(saved);
            reopened = new MemoryDump(0x100100, 0xFF);
            reopened.readFile(saved);

            Assert.Equal(0x100010, reopened.getRangeStart());
            Assert.Equal(0x56, reopened.getData(0x100010));
        }

        [Fact]
        public void imageWithNoDataIsNotSavedAsIfWritten()
        {
            // A file with only the end record loads no data.
            MemoryDump empty = readHex(FLASH_MAX_SIZE, ":00000001FF");

            Assert.Throws<BootloaderException>(() => empty.writeFile(Path.GetTempFileName()));
        }

        [Theory]
        [InlineData(256, 256)]    // start left at size by a file with no data
        [InlineData(-1, 10)]
        [InlineData(0, 257)]
        [InlineData(10, 5)]
        public void setUsedRangeRefusesRangesOutsideTheData(long start, long end)
        {
            // Valid indexes are 0 to 255. Each case breaks one rule: start equal to the size, a
            // negative start, an end past 255, or a start after the end.
            MemoryDump dump = new MemoryDump(256, 0xFF);

            Assert.Throws<BootloaderException>(() => dump.setUsedRange(start, end));
        }

        [Fact]
        public void compareDataMarksDifferingBytesAndRefusesOtherRanges()
        {
            MemoryDump file = readHex(FLASH_MAX_SIZE, FlashHex);
            MemoryDump read = readHex(FLASH_MAX_SIZE, FlashHex);
            read.setData(0x10, 0x00);

            bool[] mask;
            Assert.False(MemoryDump.compareData(file, read, out mask));
            // In the mask, false marks the changed byte 0x10 and true marks bytes that match.
            Assert.False(mask[0x10]);
            Assert.True(mask[0x11]);

            // The two dumps now cover different ranges (0 to 0x30 against 0 to 0x27), so comparing
            // them throws instead of returning false.
            read.setUsedRange(0, 0x30);
            Assert.Throws<BootloaderException>(() => MemoryDump.compareData(file, read, out mask));
        }
    }
}
