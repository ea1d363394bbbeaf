/*
 * Holds a byte image of device memory and moves it to and from Intel HEX text. readFile parses
 * each line through parseRecord, tracks the current base address from segment and extended linear
 * address records, copies data records into the buffer and records the lowest and highest bytes
 * written as start and end. writeFile walks that same start..end range back out in data records of
 * up to sixteen bytes, emits a new address record at each 64 KB boundary, and passes every line
 * through writeRecord. Callers can also read, patch, resize or compare the buffer, and comparison
 * requires both dumps to share range and size.
 */
using System;
using System.Linq;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace ElsaBex
{
    public class MemoryDump
    {
        /// <summary>
        /// Indexed directly by absolute address: readFile stores each byte at base plus record
        /// offset.
        /// </summary>
        protected byte[] data;

        /// <summary>
        /// start and end bound the used range inclusively; readFile and setUsedRange set them, and
        /// writeFile and compareData rely on them.
        /// </summary>
        protected long start;
        protected long end;
        protected long size;

        public MemoryDump()
        {
        }

        /// <summary>
        /// Allocates the buffer and fills every byte with the low byte of value, 0xFF by default.
        /// </summary>
        public MemoryDump(long buffersize, long value = 0xFF)
        {
            if (buffersize <= 0)
                throw new BootloaderException("Размер буфера не может быть нулевым!");

            data = new byte[buffersize];
            this.size = buffersize;

            clearAll(value);
        }

        public long Size
        {
            get { return size; }
        }

        public struct HexRecord
        {
            public byte length;
            public long offset;
            public byte type;
            public byte[] data;
        }

        protected void parseRecord(string hexLine, ref HexRecord recp)
        {
            // Eleven characters is the shortest record: colon, length, four offset digits, type
            // and checksum, with no data.
            if (hexLine.Length < 11)
                throw new BootloaderException("Неправильный формат HEX-файла, отсутствуют поля! Строка: (" + hexLine + ").");

            if (hexLine[0] != ':')
                throw new BootloaderException("Неправильный формат HEX-файла! Строка: (" + hexLine + ").");

            // Fields sit in fixed hexadecimal columns: length at 1, offset at 3, type at 7, data
            // from 9.
            recp.length = byte.Parse(hexLine.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
            recp.offset = uint.Parse(hexLine.Substring(3, 4), System.Globalization.NumberStyles.HexNumber);
            recp.type = byte.Parse(hexLine.Substring(7, 2), System.Globalization.NumberStyles.HexNumber);

            // Each data byte takes two characters, so a 16-byte record needs at least 43.
            if (hexLine.Length < 11 + recp.length * 2)
                throw new BootloaderException("Не правильный формат HEX-файла! Строка:(" + hexLine + ").");


            // Every byte of the record, checksum included, is summed modulo 256 and must come to
            // zero; for :020000040001F9 the bytes 02+00+00+04+00+01+F9 wrap to 00.
            byte checksum = (byte)recp.length;
            checksum += (byte)((recp.offset >> 8) & 0xFF);
            checksum += (byte)(recp.offset & 0xFF);
            checksum += recp.type;

            if (recp.length > 0)
            {
                recp.data = new byte[recp.length];

                for (long i = 0; i < recp.length; i++)
                {
                    recp.data[i] = byte.Parse(hexLine.Substring(9 + (int)(2 * i), 2), System.Globalization.NumberStyles.HexNumber);
                    checksum += recp.data[i];
                }
            }

            checksum += byte.Parse(hexLine.Substring(9 + recp.length * 2, 2), System.Globalization.NumberStyles.HexNumber);

            if (checksum != 0)
                throw new BootloaderException("Некорректная контрольная сумма записи в HEX-файле! Строка: (" + hexLine + ").");

        }

        public void readFile(string filename)
        {
            string tmpstr;
            HexRecord tmpRecp = new HexRecord();
            long tempOffset = 0;

            // start begins at size and end at 0 so the first data record sets both; if no data
            // record appears, start stays at size, which setUsedRange rejects as empty.
            start = size;
            end = 0;

            StreamReader sr = null;
            try
            {
                sr = new StreamReader(filename);

                while (!sr.EndOfStream)
                {
                    tmpstr = sr.ReadLine();
                    parseRecord(tmpstr, ref tmpRecp);

                    switch (tmpRecp.type)
                    {
                        case 0:
                            //чтение данных в буфер
                            if (tempOffset + tmpRecp.offset + tmpRecp.length > size)
                                throw new BootloaderException("Размер буфера недостаточен для считывания данных из HEX-файла! Строка:  (" + tmpstr + ").");

                            for (uint i = 0; i < tmpRecp.length; i++)
                                data[tempOffset + tmpRecp.offset + i] = tmpRecp.data[i];

                            // The range only grows, so gaps between records stay inside start..end
                            // and keep their fill value.
                            if (tempOffset + tmpRecp.offset < start) start = tempOffset + tmpRecp.offset;
                            if (tempOffset + tmpRecp.offset + tmpRecp.length - 1 > end) end = tempOffset + tmpRecp.offset + tmpRecp.length - 1;

                            break;
                        // The end-of-file record stops parsing, and any later lines are never
                        // read.
                        case 1:
                            //закрываем файл
                            sr.Close();
                            return;

                        case 2:
                            //начало сегмента
                            tempOffset = (((long)tmpRecp.data[0] << 8) | tmpRecp.data[1]);
                            tempOffset = tempOffset << 4;
                            break;
                        case 3:
                            //запись закрывающего адреса программы -> пока не используем
                            break;
                        case 4:
                            // Extended linear address: the value shifted by 16, so data 00 01
                            // gives base 0x10000.
                            tempOffset = (((long)tmpRecp.data[0] << 8) | tmpRecp.data[1]);
                            tempOffset = tempOffset << 16;
                            break;
                        case 5:
                            break;
                        default:
                            //неподдерживаемый тип
                            throw new BootloaderException("Неподдерживаемый формат файла! Строка:  (" + tmpstr + ").");


                    }

                }
            }
            catch (Exception)
            {
                // Every failure, including the specific format messages above, surfaces as this
                // one general read error.
                throw new BootloaderException("Ошибка чтения файла");
            }
            finally
            {
                if (sr != null) sr.Close();
            }
        }

        /// <summary>
        /// Builds one line from the record fields and appends the two's-complement checksum, so the
        /// sum parseRecord computes on read-back is zero; the offset prints as four digits, so it
        /// must stay below 0x10000.
        /// </summary>
        protected void writeRecord(System.IO.StreamWriter writer, HexRecord recp)
        {
            byte checksum = 0;
            checksum += recp.length;
            checksum += (byte)((recp.offset >> 8) & 0xFF);
            checksum += (byte)(recp.offset & 0xFF);
            checksum += recp.type;

            string data = ":";
            data += recp.length.ToString("X2");
            data += recp.offset.ToString("X4");
            data += recp.type.ToString("X2");

            for (long i = 0; i < recp.length; i++)
            {
                checksum += recp.data[i];
                data += recp.data[i].ToString("X2");
            }

            checksum = (byte)(0 - checksum);

            data += checksum.ToString("X2");

            writer.WriteLine(data);
        }

        private enum Status { first, writing, passed64k };

        public void writeFile(string filename)
        {
            HexRecord recp;

            // start is split into a 64 KB-aligned base and an offset within it, so 0x1FFF8 gives
            // base 0x10000 and offset 0xFFF8.
            long tempoffset = start & ~0xFFFFL;
            long offset = start & 0xFFFF;
            long i = 0;

            // Sixteen bytes is the longest data record written, matching the i >= 16 flush below.
            recp.data = new byte[16];


            StreamWriter writer = null;
            try
            {
                writer = new StreamWriter(filename);

                recp.length = 2;
                recp.offset = 0;
                // Segment record value is base >> 4, and its high byte is base >> 12; data[1]
                // stays 0 because the base is a multiple of 64 KB. A segment reaches only below
                // 1 MB, so from there on an extended linear address record carries base >> 16.
                recp.type = (byte)(tempoffset < 0x100000 ? 2 : 4);
                recp.data[1] = (byte)(tempoffset >> (recp.type == 2 ? 4 : 16));
                recp.data[0] = (byte)(tempoffset >> (recp.type == 2 ? 12 : 24));

                writeRecord(writer, recp);

                // Bytes gather in recp.data and are flushed as a data record once 16 are held, the
                // 64 KB window is full, or the byte just taken was end.
                do
                {
                    recp.data[i] = data[tempoffset + offset + i];
                    i++;

                    if (offset + i >= 65536 || i >= 16 || (tempoffset + offset + i) > end)
                    {

                        recp.length = (byte)i;
                        recp.offset = offset;
                        recp.type = 0;

                        writeRecord(writer, recp);

                        offset += i;
                        i = 0;

                    }

                    // After a flush at the window edge, offset reaches 65536, so the window moves
                    // up and a new address record follows. For start 0x1FFF8 and end 0x20007 this
                    // writes eight bytes at offset FFF8, a segment record with data 20 00, then
                    // eight bytes at offset 0000.
                    if ((offset + i) >= 65536)
                    {
                        offset -= 65536;
                        tempoffset += 65536;

                        recp.length = 2;
                        recp.offset = 0;
                        recp.type = (byte)(tempoffset < 0x100000 ? 2 : 4);
                        recp.data[0] = (byte)(tempoffset >> (recp.type == 2 ? 12 : 24));
                        recp.data[1] = (byte)(tempoffset >> (recp.type == 2 ? 4 : 16));

                        writeRecord(writer, recp);
                    }

                } while (tempoffset + offset + i <= end);

                // The output closes with the end-of-file record: type 1 and no data.
                recp.length = 0;
                recp.offset = 0;
                recp.type = 1;

                writeRecord(writer, recp);

                writer.Close();
            }
            catch (Exception)
            {
                // Every failure surfaces as this one general write error.
                throw new BootloaderException("Ошибка записи файла");
            }
            finally
            {
                if (writer != null) writer.Close();
            }
        }

        public void setUsedRange(long start, long end)
        {
            // start equal to size is the empty marker that readFile leaves; any other range must
            // satisfy 0 <= start <= end <= size.
            if (start == size)
                throw new BootloaderException("Данные в текущем файле отсутствуют!");

            if (start < 0 || end > size || start > end)
                throw new BootloaderException("Неправильный диапазон или формат данных!");

            this.start = start;
            this.end = end;
        }

        public void clearAll(long value)
        {
            // Only the low byte of value is stored.
            for (long i = 0; i < size; i++)
                data[i] = (byte)(value & 0xff);
        }

        public byte getData(long address)
        {
            if (address < 0 || address >= size)
                throw new BootloaderException("Адрес находится за пределом адресного пространства!");

            return data[address];
        }

        public void setData(long address, byte value)
        {
            if (address < 0 || address >= size)
                throw new BootloaderException("Адрес находится за пределом адресного пространства!");

            data[address] = (byte)(value & 0xFF);
        }

        public long getRangeStart()
        {
            return start;
        }

        public long getRangeEnd()
        {
            return end;
        }

        public void resize(long newSize)
        {
            long oldSize = size;
            size = newSize;

            // The int cast limits size to the Int32 range; growing fills new bytes with 0xFF,
            // shrinking drops the tail, and start and end stay as they were.
            Array.Resize<byte>(ref data, (int)newSize);

            for (long i = oldSize; i < newSize; i++)
                data[i] = 0xFF;
        }

        /// <summary>
        /// Throws unless start, end and size all match. Otherwise mask marks each matching byte
        /// across the whole buffer, not just the used range, and the result is true only when every
        /// byte matches.
        /// </summary>
        public static bool compareData(MemoryDump ob1, MemoryDump ob2, out bool[] mask)
        {
            bool result = false;

            if (ob1.start == ob2.start && ob1.end == ob2.end && ob1.size == ob2.size)
            {

                result = true;
                mask = new bool[ob1.size];

                for (int i = 0; i < ob1.size; i++)
                {
                    mask[i] = (ob1.data.ElementAt<byte>(i) == ob2.data.ElementAt<byte>(i));
                    result = result && mask[i];
                }

                return result;
            }

            else throw new BootloaderException("Ошибка! Адресные пространства не совпадают.");
        }
    }
}
