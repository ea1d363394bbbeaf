// Stand-in for an AVR microcontroller running the AVRBOOT bootloader, reached through a virtual
// serial port: a pair of linked pseudo-terminals made by socat. It answers only the commands that
// src/Bootloader.cs sends, and keeps its FLASH and EEPROM for as long as it runs.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using ElsaBex;

namespace AvrBootStub
{
    /// <summary>
    /// Two linked pseudo-terminals: the program opens ProgramPort, the device stand-in DevicePort.
    /// </summary>
    public class VirtualPortPair : IDisposable
    {
        Process socat;

        public readonly string ProgramPort;
        public readonly string DevicePort;

        public VirtualPortPair(string folder)
        {
            Directory.CreateDirectory(folder);
            ProgramPort = Path.Combine(folder, "ttyElsaBex");
            DevicePort = Path.Combine(folder, "ttyAvrBoot");
            // Links left by an earlier run would be taken for the new ones.
            File.Delete(ProgramPort);
            File.Delete(DevicePort);

            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + ProgramPort + " pty,raw,echo=0,link=" + DevicePort) { UseShellExecute = false });

            for (int i = 0; i < 100 && !(File.Exists(ProgramPort) && File.Exists(DevicePort)); i++)
                Thread.Sleep(50);
            if (!File.Exists(ProgramPort) || !File.Exists(DevicePort))
                throw new IOException("socat не создал виртуальный порт в " + folder);
        }

        public void Dispose()
        {
            if (!socat.HasExited)
                socat.Kill();
            socat.WaitForExit();
        }
    }

    /// <summary>
    /// The bootloader side of the AVRBOOT protocol. The address counts bytes and wraps at the size
    /// of the memory it is used on, as a chip's address register does.
    /// </summary>
    public class AvrBootDevice
    {
        public readonly Device Chip;
        public readonly byte[] Flash;
        public readonly byte[] Eeprom;

        long address;
        Stream input;
        Stream output;

        public AvrBootDevice(Device chip)
        {
            Chip = chip;
            Flash = new byte[chip.flash_size];
            Eeprom = new byte[chip.eeprom_size];
            fill(Flash, 0xFF);
            fill(Eeprom, 0xFF);
        }

        static void fill(byte[] memory, byte value)
        {
            for (int i = 0; i < memory.Length; i++)
                memory[i] = value;
        }

        /// <summary>
        /// Opens the device end of the port and answers commands on a background thread until the
        /// port goes away.
        /// </summary>
        public Thread start(string devicePort)
        {
            input = new FileStream(devicePort, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            output = new FileStream(devicePort, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            Thread thread = new Thread(run) { IsBackground = true };
            thread.Start();
            return thread;
        }

        void run()
        {
            try
            {
                int command;
                while ((command = input.ReadByte()) != -1)
                    answer((char)command);
            }
            catch (IOException)
            {
            }
        }

        int read()
        {
            int value = input.ReadByte();
            if (value == -1)
                throw new IOException("Порт закрыт.");
            return value;
        }

        void send(params byte[] bytes)
        {
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }

        byte[] memory()
        {
            return read() == 'F' ? Flash : Eeprom;
        }

        /// <summary>
        /// ESC, the module's sync bytes and anything else not listed get no reply.
        /// </summary>
        void answer(char command)
        {
            int count;
            byte[] memoryBytes;

            switch (command)
            {
                case 'S':
                    send(Encoding.ASCII.GetBytes("AVRBOOT"));
                    break;
                case 'V':
                    send((byte)'1', (byte)'0');
                    break;
                case 'T':
                    read();
                    send(13);
                    break;
                case 's':
                    // Sent last byte first: readSignature stores them from index 2 down.
                    send(Convert.ToByte(Chip.signature.Substring(4, 2), 16),
                         Convert.ToByte(Chip.signature.Substring(2, 2), 16),
                         Convert.ToByte(Chip.signature.Substring(0, 2), 16));
                    break;
                case 'b':
                    send((byte)'Y', (byte)(Chip.flash_pageSize >> 8), (byte)Chip.flash_pageSize);
                    break;
                case 'A':
                    address = (read() << 8) | read();
                    send(13);
                    break;
                case 'H':
                    address = (read() << 16) | (read() << 8) | read();
                    send(13);
                    break;
                case 'e':
                    fill(Flash, 0xFF);
                    send(13);
                    break;
                case 'B':
                    count = (read() << 8) | read();
                    memoryBytes = memory();
                    for (int i = 0; i < count; i++)
                    {
                        address %= memoryBytes.Length;
                        memoryBytes[address++] = (byte)read();
                    }
                    send(13);
                    break;
                case 'g':
                    count = (read() << 8) | read();
                    memoryBytes = memory();
                    byte[] data = new byte[count];
                    for (int i = 0; i < count; i++)
                    {
                        address %= memoryBytes.Length;
                        data[i] = memoryBytes[address++];
                    }
                    send(data);
                    break;
            }
        }

        /// <summary>
        /// AvrBootDevice.exe [chip name from chips.xml] [folder for the port pair]
        /// </summary>
        static int Main(string[] args)
        {
            string chipName = args.Length > 0 ? args[0] : "ATmega328P";
            string folder = args.Length > 1 ? args[1] : "/tmp/elsabex";

            DeviceList deviceList = new DeviceList();
            deviceList.readFromXmlFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "chips.xml"));
            Device chip = deviceList.Find(device => device.name == chipName);
            if (chip == null)
            {
                Console.Error.WriteLine("Микроконтроллер " + chipName + " не найден в chips.xml");
                return 1;
            }

            using (VirtualPortPair ports = new VirtualPortPair(folder))
            {
                Console.CancelKeyPress += (sender, e) => ports.Dispose();
                AvrBootDevice device = new AvrBootDevice(chip);
                Thread thread = device.start(ports.DevicePort);
                Console.WriteLine(chip.name + " (" + chip.signature + ") ждет команд загрузчика.");
                Console.WriteLine("Порт для настроек программы: " + ports.ProgramPort);
                thread.Join();
            }
            return 0;
        }
    }
}
