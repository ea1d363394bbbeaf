/*
 * Drives a microcontroller bootloader over a serial port using one-character commands, reading and
 * writing flash and EEPROM page by page between the chip and a MemoryDump. It reports status text
 * and progress through two events. The expected order is connect (sync bytes and a baud change),
 * then init (name, type, signature and page size), then memory operations that rely on the page
 * size init stores. The serial port, pageSize, name and interruptFlag are shared by all methods,
 * and interruptFlag lets a caller stop long loops between steps.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace ElsaBex
{
    /// <summary>
    /// Communication and protocol failures are reported as this type, which connect catches in
    /// order to retry.
    /// </summary>
    public class BootloaderException : Exception
    {
       public BootloaderException(string message):
            base(message)
        {
        }

    }

    /// <summary>
    /// Holds values gathered from the chip and the outcome of operations; sizes start at -1 and
    /// strings start empty until they are filled in.
    /// </summary>
    public class Results
    {
        public long flashSize = -1;
        public long eepromSize = -1;
        public string signature = "";
        public long flashPageSize = -1;
        public long eepromPageSize = -1;
        public string bootloaderName = "";
        public string bootloaderVersion = "";
        public bool flashVerify;
        public bool eepromVerify;
        public bool lastOperationOK;
        public bool[] eepromVerifyMask;
        public bool[] flashVerifyMask;
    }

    /// <summary>
    /// Most commands that change state are acknowledged by the bootloader with a carriage return
    /// (13); any other reply is treated as an error.
    /// </summary>
    class AvrBootloader
    {
        /// <summary>
        /// Both events are raised without a null check, so handlers must be attached before calling
        /// any method that reports messages or progress.
        /// </summary>
        public event MessageDelegate messageEvent;
        public event progressDelegate progressEvent;
        
        /// <summary>
        /// Page size in bytes used by writeMemory and readMemory; it stays zero until init or
        /// setPageSize sets it, and a zero here makes their page count division throw.
        /// </summary>
        protected long pageSize;

        /// <summary>
        /// Holds the last name returned by readName.
        /// </summary>
        public string name = "";
        

        public delegate void MessageDelegate(string message);
        /// <summary>
        /// Progress handlers receive the total count and the zero-based index of the step just
        /// finished.
        /// </summary>
        public delegate void progressDelegate(long maxValue, long value);

        public enum Operations
        {
            connection,
            init,
            eraseChip,
            readSignature,
            writeFlash,
            readFlash,
            verifyFlash,
            writeEeprom,
            readEeprom,
            verifyEeprom,
            autoprogram
        };
        
        /// <summary>
        /// Supplied by the caller; connect changes its baud rate and eraseFlash temporarily changes
        /// its read timeout.
        /// </summary>
        private SerialPort serialPort;
        
        /// <summary>
        /// Polled between connection attempts and between pages; once set, connect, writeMemory and
        /// readMemory stop after the current step and leave the transfer partial.
        /// </summary>
        public bool interruptFlag;

        public AvrBootloader(SerialPort serialPort)
        {
            this.serialPort = serialPort;
        }

        /// <summary>
        /// Wraps any write failure, such as a timeout or a closed port, in BootloaderException so
        /// callers see one failure type.
        /// </summary>
        protected void sendByte(byte b)
        {
            byte[] buffer = new byte[1];
            buffer[0] = b;
            try {
                serialPort.Write(buffer, 0, 1);
            } catch{
                throw new BootloaderException("Ошибка связи с микроконтроллером.");
            }
        }

        /// <summary>
        /// Convert.ToByte throws OverflowException for characters above 255, so only single-byte
        /// command letters fit.
        /// </summary>
        protected void sendByte(char ch)
        {
            sendByte((byte)Convert.ToByte(ch));
        }

        /// <summary>
        /// Blocks until one byte arrives or the port's read timeout expires; the timeout becomes a
        /// BootloaderException, which is what lets connect try again.
        /// </summary>
        protected byte getByte()
        {
            byte[] buffer = new byte[1];

            try
            {
                serialPort.Read(buffer, 0, 1);
                return buffer[0];
            }
            catch (Exception)
            {
                throw new BootloaderException("Ошибка связи с микроконтроллером.");
            }
        }

        /// <summary>
        /// A reply of 'Y' means supported; any other byte means not supported.
        /// </summary>
        public bool readAutoIncrementSupport()
        {
            sendByte('a');
            if (getByte() == 'Y') return true;
            else return false;
        }

        public void setAddress(byte hiByte_address, byte lowByte_address)
        {
            sendByte('A');
            sendByte(hiByte_address);
            sendByte(lowByte_address);
            if (getByte() != 13) throw new BootloaderException("Настройки адреса выбраны неправильно. Не получен ответ на команду 'A'.");
        }

        /// <summary>
        /// Addresses below 0x10000 use the two-byte 'A' command and larger ones the three-byte 'H'
        /// command; for example 0x12345 sends 'H', 0x01, 0x23, 0x45, and bits above 24 are dropped.
        /// </summary>
        public void setAddress(long address)
        {

            if (address < 0x10000)
            {
                sendByte('A');
                sendByte((byte)((address >> 8) & 0xFF));
                sendByte((byte)(address & 0xFF));
            }
            else
            {
                sendByte('H');
                sendByte((byte)((address >> 16) & 0xFF));
                sendByte((byte)((address >> 8) & 0xFF));
                sendByte((byte)(address & 0xFF));
            }
            
            if (getByte() != 13) throw new BootloaderException("Настройки адреса выбраны неправильно. Не получен ответ на команду 'A'.");

        }
        /// <summary>
        /// Erasing can take longer than an ordinary reply, so the read timeout is raised to 5000 ms
        /// for this one command and restored on both the success path and the wrong-reply path.
        /// </summary>
        public void eraseFlash()
        {
            messageEvent(" Стирание FLASH ...");

            int defaultTimeout = serialPort.ReadTimeout;

            

            serialPort.ReadTimeout = 5000;

            sendByte('e');
            if (getByte() == 13)
            {
                serialPort.ReadTimeout = defaultTimeout;
                messageEvent(" Стирание FLASH выполнено!");
            }
            else
            {
                serialPort.ReadTimeout = defaultTimeout;
                throw new BootloaderException("Ошибка. Некорректный ответ на команду очистки FLASH.");
            }
        }
        
        /// <summary>
        /// Erases by writing one page of 0xFF bytes through writeMemoryPage for each EEPROM page of
        /// the device; progress is reported as (page count, index), so the last call reports the
        /// count minus one.
        /// </summary>
        public void eraseEeprom(Device device)
        {
            messageEvent(" Стирание EEPROM ...");
            for (int i = 0; i < device.EepromPageCount; i++)
            {
                byte[] data = new byte[device.eepromPageSize];
                for (int j = 0; j < device.eepromPageSize; j++)
                {
                    data[j] = 0xFF;
                }

                writeMemoryPage(MemoryType.eeprom, data);
                progressEvent(device.EepromPageCount, i);
            }
        }

        /// <summary>
        /// Leaves both ref bytes unchanged if the reply is not 'Y'.
        /// </summary>
        public void readPageSize(ref byte hiByte_pageSize, ref byte lowByte_pageSize)
        {
            sendByte('b');
            if (getByte() == 'Y')
            {
                hiByte_pageSize = getByte();
                lowByte_pageSize = getByte();
            }
        }

        /// <summary>
        /// For example, the reply 'Y', 0x01, 0x00 gives 256.
        /// </summary>
        public long readPageSize()
        {
            byte hiByte_pageSize = 0, lowByte_pageSize = 0;
            sendByte('b');
            if (getByte() == 'Y')
            {
                hiByte_pageSize = getByte();
                lowByte_pageSize = getByte();
                return ((hiByte_pageSize & 0xFF) << 8) + lowByte_pageSize;
            }
            throw new BootloaderException("Ошибка! Некорректный ответ на команду чтения размера страницы.");
        }

        /// <summary>
        /// Odd lengths are rejected before anything is sent, and only the low 16 bits of the length
        /// go out, high byte first, so 256 bytes are sent as 0x01, 0x00. The data follows in one
        /// write, and 13 is expected once the bootloader has taken the page.
        /// </summary>
        public void writeMemoryPage(MemoryType type, byte[] buffer)
        {
            int pSize = buffer.Length;
            if (pSize % 2 != 0) throw new BootloaderException("Ошибка! Число байтов для записи должно быть четным.");
            if (pSize > Int32.MaxValue) throw new BootloaderException("Ошибка! Размер буфера данных за пределом допустимых значений.");
            sendByte('B');
            sendByte((byte)((pSize & 0xFF00) >> 8));
            sendByte((byte)(pSize & 0xFF));
            switch (type)
            {
                case MemoryType.flash:
                    sendByte('F');
                    break;
                case MemoryType.eeprom:
                    sendByte('E');
                    break;
            }
            // This write is not wrapped, so a port failure here surfaces as the port's own
            // exception rather than as BootloaderException.
            serialPort.Write(buffer, 0, buffer.Length);

            if (getByte() != 13)
                throw new BootloaderException("Ошибка записи страницы Flash. Не получен ответ на команду 'B'.");
        }

        /// <summary>
        /// Reads byteCount bytes into data, which must be at least that long; the length bytes sent
        /// come from data.Length, so readMemory passes an array of exactly byteCount bytes.
        /// </summary>
        public void readMemoryPage(MemoryType type,ref byte[] data, long byteCount)
        {
            if (byteCount % 2 != 0) throw new BootloaderException("Ошибка! Число байтов для записи должно быть четным.");

            sendByte('g');
            if (byteCount < 0x10000)
            {
                sendByte((byte)((data.Length >> 8) & 0xFF));
                sendByte((byte)(data.Length & 0xFF));
            }
            else
            {
                sendByte((byte)((data.Length >> 16) & 0xFF));
                sendByte((byte)((data.Length >> 8) & 0xFF));
            }

            switch (type)
            {
                case MemoryType.flash:
                    sendByte('F');
                    break;
                case MemoryType.eeprom:
                    sendByte('E');
                    break;
            }

            for (uint i = 0; i < byteCount; i++)
                data[i] = getByte();
        }

        /// <summary>
        /// Sends the sync bytes at the module's rate, waits, switches to the bootloader's rate and
        /// then asks for the name up to five times. A BootloaderException, such as a read timeout,
        /// simply starts the next attempt, and only the reply AVRBOOT counts as success.
        /// </summary>
        public bool connect(int moduleBaudrate, int bootloaderBaudrate)
        {

            // Pause in milliseconds after the sync bytes before the baud rate is changed.
            const int charWindow = 50;
            //байты, закоторыми модуль AVRBoot определяет скорость обмена с хостом
            byte[] syncBytes = {(byte)'^', (byte)'Z', (byte)'*', (byte)'*', (byte)'*', (byte)'*', (byte)'\r'};

            serialPort.DiscardInBuffer();
            serialPort.BaudRate = moduleBaudrate;
            serialPort.Write(syncBytes,0,syncBytes.Length);
            Thread.Sleep(charWindow);

            serialPort.BaudRate = bootloaderBaudrate;
            messageEvent("Попытка установки соединения с загрузчиком ...");
            for (int i = 0; i < 5; i++)
            {
                // Drops stale input so the name reply is not mixed with bytes from earlier
                // attempts.
                serialPort.DiscardInBuffer();

                try
                {
                    if (interruptFlag) {
                        messageEvent("Прервана попытка установки соединения с загрузчиком ! ");
                        return false;
                    }
                    if (readName() == "AVRBOOT")
                    {
                        messageEvent("Соединение с загрузчиком установлено ...");
                        return true;
                    }
                }
                catch (BootloaderException)
                {
                    continue;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends 'E' without waiting for a reply, so it always returns true.
        /// </summary>
        public bool restartChip()
        {
            sendByte('E');
            return true;
        }

        /// <summary>
        /// Because of the short-circuit or, the second byte is read only when the first one is 'D'.
        /// </summary>
        public bool readType()
        {
            sendByte('t');
            if ((getByte() != 'D') || (getByte() != 0)) throw new BootloaderException("Ошибка. Тип загрузчика несовместим с AVRProg");
            return true;
        }

        /// <summary>
        /// Sets the type 'D' and expects a carriage return in reply.
        /// </summary>
        public bool writeType()
        {
            sendByte('T');
            sendByte((byte)'D'); //посылка байта типа загрузчика

            if (getByte() != '\r') throw new BootloaderException("Ошибка! Не присвоен тип загрузчика.");
            return true;
        }

        /// <summary>
        /// Always reads exactly seven bytes, so a shorter answer ends in a timeout and a
        /// BootloaderException.
        /// </summary>
        public string readName()
        {
            string name = "";
            sendByte('S');
            for (int i = 0; i < 7; i++) //прием семи байт с именем бутлоадера
                name += Convert.ToChar(getByte()); //сохранение в буфере

            this.name = name;
            return name; // выдача полученного имени бутлоадера
        }

        /// <summary>
        /// The two reply bytes become characters joined by a dot, so '1' and '5' give "1.5".
        /// </summary>
        public string readVersion()
        {
            string str = "";
            sendByte('V');
            str += Convert.ToChar(getByte());
            str += '.';
            str += Convert.ToChar(getByte());
            return str;
        }

        /// <summary>
        /// The three bytes are stored in reverse order of arrival, so receiving 0x01, 0x02, 0x03
        /// yields "030201". Any failure, including one thrown by the message handler, becomes a
        /// BootloaderException.
        /// </summary>
        public string readSignature()
        {
            byte[] bytes = new byte[3];
            sendByte('s');
            try
            {
                bytes[2] = getByte();
                bytes[1] = getByte();
                bytes[0] = getByte();
                string s = bytes[0].ToString("X2") + bytes[1].ToString("X2") + bytes[2].ToString("X2").ToUpper();
                messageEvent(" Сигнатура определена:" + s + " ! ");
                return s;
            }
            catch
            {
                throw new BootloaderException("Ошибка чтения сигнатуры !");
            }
        }
        // отсинхронизировать связь
        public void synchronize()
        {
            // init sends this byte four times before any other command.
            sendByte(0x1B);
        }

        /// <summary>
        /// Compares only the first three elements, so both arrays need at least three.
        /// </summary>
        public static bool checkSignature(long[] signature1, long[] signature2)
        {
            if ((signature1[0] != signature2[0]) ||
                (signature1[1] != signature2[1]) ||
                (signature1[2] != signature2[2])) return false;
            return true;
        }

        public bool writeFuseBits(long bits)
        {
            return false;
        }

        /// <summary>
        /// 'N' returns the high byte and 'F' the low one; for example 0xD9 and 0xE1 combine to
        /// 0xD9E1.
        /// </summary>
        public bool readFuseBits(out long bits)
        {
            sendByte('N');
            long hi_bite = getByte();
            sendByte('F');
            long lo_bite = getByte();
            bits = (hi_bite << 8) + lo_bite;
            return true;
        }

        public bool writeExtendedFuseBits(long bits)
        {
            return false;
        }

        /// <summary>
        /// 'Q' returns one byte, which is stored in the low bits.
        /// </summary>
        public bool readExtendedFuseBits(out long bits)
        {

            sendByte('Q');
            bits = getByte();
            return true;
        }

        /// <summary>
        /// Uses the same 'V' command as readVersion but returns the raw byte values instead of
        /// characters.
        /// </summary>
        public bool programmerSoftwareVersion(out long major, out long minor)
        {
            sendByte('V');
            major = getByte();
            minor = getByte();
            return true;
        }

        private bool programmerHardwareVersion(long major, long minor)
        {
            return false;
        }

        /// <summary>
        /// Sends the start address once and then whole pages, relying on the bootloader to advance
        /// the address after each page. The page count rounds up: a range 0..299 with 128-byte
        /// pages gives a length of 300 and 3 pages, so 384 bytes are taken from the dump, past the
        /// end of the range.
        /// </summary>
        public void writeMemory(MemoryType memoryType, MemoryDump dump)
        {
            if (memoryType == MemoryType.flash)
            {
                messageEvent("Запись страницы Flash ... ");

            }
            if (memoryType == MemoryType.eeprom)
            {
                messageEvent("Запись страницы Eeprom ...");
            }

            long fileRangeStart = dump.getRangeStart();
            long fileRangeEnd = dump.getRangeEnd();
            long length = fileRangeEnd - fileRangeStart + 1;
            int pageCount = (int)(length / pageSize);
            if ((length % pageSize) != 0) pageCount++;


            long dataPointer = fileRangeStart;

            setAddress(fileRangeStart);
            for (int i = 0; i < pageCount; i++)
            {
                byte[] data = new byte[pageSize];
                for (int j = 0; j < pageSize; j++)
                {
                    data[j] = dump.getData(dataPointer++);
                }
                writeMemoryPage(memoryType, data);
                progressEvent(pageCount, i);
                if (interruptFlag) {
                    messageEvent("Прерывание программы пользователем ! ");
                    return;
                }
            }
            messageEvent("Запись выполнена успешно !");

        }

        /// <summary>
        /// Mirrors writeMemory: one setAddress, then pageCount reads of pageSize bytes each, stored
        /// back into the dump from the range start. When the length is not a multiple of pageSize,
        /// the last page also fills addresses past the end of the range.
        /// </summary>
        public void readMemory(MemoryType memoryType, MemoryDump file)
        {

            if (memoryType == MemoryType.flash)
            {
                messageEvent("Чтение Flash ... ");
            }
            if (memoryType == MemoryType.eeprom)
            {
                messageEvent("Чтение Eeprom ... ");
            }

            long fileRangeStart = file.getRangeStart();
            long fileRangeEnd = file.getRangeEnd();
            long length = fileRangeEnd - fileRangeStart + 1;
            int pageCount = (int)(length / pageSize); 
            if ((length % pageSize) != 0) pageCount++;

           
            long dataPointer = fileRangeStart;
            setAddress(fileRangeStart);
            for (int i = 0; i < pageCount; i++)
            {
                byte[] data = new byte[pageSize];
                readMemoryPage(memoryType,ref data, pageSize);
                for (int j = 0; j < pageSize; j++)
                {
                    file.setData(dataPointer++, data.ElementAt(j));
                }
                progressEvent(pageCount, i);
                if (interruptFlag) {
                    messageEvent("Прерывание программы пользователем ! ");
                    return;
                }

            }
            messageEvent("Чтение выполнено успешно !");
        }

        /// <summary>
        /// Runs in a fixed order: four sync bytes, name and version, type 'D', then signature and
        /// page size. Each stage turns any failure into the same BootloaderException, so the
        /// original cause is not kept. An unknown name is only reported and does not stop
        /// initialisation. The page size is stored both in the field used by writeMemory and
        /// readMemory and in the ref argument.
        /// </summary>
        public bool init(ref string signature , ref string bootloaderName,ref string bootloaderVersion, ref long pageSize)
        {

            try {
                messageEvent("Синхронизация с UART ...");
                for (int i = 0; i < 4; i++) synchronize();
            } catch {
                throw new BootloaderException("Ошибка инициализации микроконтроллера !");
            }

            try {
                messageEvent("Проверка подключения загрузчика ...");
                bootloaderName = readName();
                bootloaderVersion = readVersion();
                if (bootloaderName == "AVRBOOT")
                {
                    messageEvent("Определен загрузчик AVRBOOT. ( Версия : " + bootloaderVersion + " )");
                }
                else
                {
                    messageEvent("Загрузчик не определен.");
                }

            } catch {
                throw new BootloaderException("Ошибка инициализации микроконтроллера !");
            }
            try {
                messageEvent("Установка типа загрузчика ...");
                this.writeType();
            } catch {
                throw new BootloaderException("Ошибка инициализации микроконтроллера !");
            }            	

            try {
            
                messageEvent("Чтение сигнатуры устройства ...");

                signature = readSignature();

                this.pageSize=pageSize = readPageSize();

                messageEvent(" Размер страницы FLASH, Байт : " + pageSize);
            } catch {
                throw new BootloaderException("Ошибка инициализации микроконтроллера !");
            }
    
            return true;
        }

        /// <summary>
        /// Lets callers supply the page size without running init; it must be positive before
        /// writeMemory or readMemory is called.
        /// </summary>
        public void setPageSize(long pageSize)
        {
            this.pageSize = pageSize;
        }
       
    }
}
