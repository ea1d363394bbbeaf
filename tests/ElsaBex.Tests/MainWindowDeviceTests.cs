/*
 * Drives the real MainWindow against the shared simulated chip by calling its button handlers.
 * Each test checks the window's result label and log, and also reads the chip's Flash and Eeprom
 * arrays directly. Each test opens a fresh window on the fixture's program port and disposes it
 * afterwards. The device and its memory carry over from test to test, so a test that depends on
 * memory contents clears or sets them first. Long jobs run on the window's background worker, and
 * run waits for that worker before anything is checked.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AvrBootStub;
using ElsaBex;
using Xunit;

namespace ElsaBex.Tests
{
    /// <summary>
    /// The real MainWindow against the stand-in chip, each job started from its button.
    /// </summary>
    [Collection("device")]
    public class MainWindowDeviceTests : IDisposable
    {
        readonly AvrBootDevice device;
        readonly MainWindow window;

        /// <summary>
        /// Ui.open first saves the program port and 19200 baud to the settings file, so the window
        /// connects to this fixture's chip.
        /// </summary>
        public MainWindowDeviceTests(DeviceFixture fixture)
        {
            device = fixture.Device;
            window = Ui.open(fixture.Ports.ProgramPort);
        }

        public void Dispose()
        {
            window.Dispose();
        }

        /// <summary>
        /// A job handler returns as soon as it starts the worker. Pumping messages until the worker
        /// is idle (for at most 60 seconds) lets the completion code set the labels before the test
        /// asserts.
        /// </summary>
        void run(string button)
        {
            Ui.click(window, button);
            Ui.waitForWorker(window);
        }

        /// <summary>
        /// Covers all eight autoprogram checkboxes, named checkBox_&lt;step&gt;Flash and
        /// checkBox_&lt;step&gt;Eeprom, for the steps erase, reload, program and verify.
        /// </summary>
        void checkAutoprogramSteps(bool flash, bool eeprom)
        {
            foreach (string step in new[] { "erase", "reload", "program", "verify" })
            {
                Ui.get<CheckBox>(window, "checkBox_" + step + "Flash").Checked = flash;
                Ui.get<CheckBox>(window, "checkBox_" + step + "Eeprom").Checked = eeprom;
            }
        }

        [Fact]
        public void connectThenAutoprogramWritesAndVerifiesBothMemories()
        {
            // Both arrays start at zero, so any 0xFF found past an image's end below was written
            // during this run, not left behind by an earlier test.
            Array.Clear(device.Flash, 0, device.Flash.Length);
            Array.Clear(device.Eeprom, 0, device.Eeprom.Length);

            run("button_connect_Click");
            Assert.Equal("Выполнено успешно !", Ui.text(window, "label_result"));
            Assert.Equal("AVRBOOT", Ui.text(window, "textBox_bootLoader"));
            Assert.Equal("1.0", Ui.text(window, "textBox_bootLoaderVersion"));
            Assert.Equal("ATmega328P", Ui.text(window, "textBox_devices"));
            // The 32768 shown here is the ATmega328P flash size from chips.xml.
            Assert.Equal("Oбъем памяти: 32768 Байт", Ui.text(window, "label_flashSize"));
            Assert.Contains("Определен загрузчик AVRBOOT. ( Версия : 1.0 )", Ui.text(window, "richTextBox_messages"));

            Ui.get<TextBox>(window, "textBox_flashFileName").Text = MemoryDumpTests.writeHex(MemoryDumpTests.FlashHex);
            // An Intel HEX data record of eight bytes, 01 to 08, at address 0, followed by the end
            // record. So Eeprom[7] should become 8 and Eeprom[8] is the first byte past the image.
            Ui.get<TextBox>(window, "textBox_eepromFileName").Text = MemoryDumpTests.writeHex(":080000000102030405060708D4", ":00000001FF");
            checkAutoprogramSteps(true, true);
            run("button_autoprogram_Click");

            string log = Ui.text(window, "richTextBox_messages");
            Assert.Equal("Выполнено успешно !", Ui.text(window, "label_result"));
            Assert.Contains("Верификация FLASH выполнена успешно !", log);
            Assert.Contains("Верификация EEPROM выполнена успешно !", log);
            // FlashHex ends at address 0x27, so 0x28 is the first flash byte the image does not
            // cover.
            Assert.Equal(0x0C, device.Flash[0]);
            Assert.Equal(0xFF, device.Flash[0x28]);
            Assert.Equal(8, device.Eeprom[7]);
            Assert.Equal(0xFF, device.Eeprom[8]);
            // The worker's completion turns the job buttons back on.
            Assert.True(Ui.get<Button>(window, "button_autoprogram").Enabled);
        }

        [Fact]
        public void autoprogramSkipsTheUncheckedSteps()
        {
            // Only the EEPROM is zeroed. Its first and last bytes still being 0 afterwards shows
            // that no EEPROM step touched it.
            Array.Clear(device.Eeprom, 0, device.Eeprom.Length);
            Ui.get<TextBox>(window, "textBox_flashFileName").Text = MemoryDumpTests.writeHex(MemoryDumpTests.FlashHex);
            // Flash steps on, every EEPROM step off.
            checkAutoprogramSteps(true, false);

            run("button_autoprogram_Click");

            Assert.Equal("Выполнено успешно !", Ui.text(window, "label_result"));
            Assert.Equal(0x0C, device.Flash[0]);
            Assert.Equal(0, device.Eeprom[0]);
            Assert.Equal(0, device.Eeprom[device.Eeprom.Length - 1]);
        }

        [Fact]
        public void chipEraseAsksFirstAndSendsNothingOnCancel()
        {
            // Zeroed so that an erase, which leaves 0xFF, can be told apart from no erase.
            device.Flash[5] = 0;
            device.Eeprom[5] = 0;

            // Answering Cancel must start no job. The wait below confirms nothing is running
            // before the bytes are checked.
            Assert.Equal("Очистить память микроконтроллера?", Ui.messageShownBy(() => Ui.click(window, "button_chipErase_Click"), DialogResult.Cancel));
            Ui.waitForWorker(window);
            Assert.Equal(0, device.Flash[5]);
            Assert.Equal(0, device.Eeprom[5]);

            // With the default OK answer the erase runs. Passing run as the action means the
            // worker is waited for before messageShownBy returns.
            Ui.messageShownBy(() => run("button_chipErase_Click"));
            Assert.Equal("Выполнено успешно !", Ui.text(window, "label_result"));
            Assert.Equal(0xFF, device.Flash[5]);
            Assert.All(device.Eeprom, value => Assert.Equal(0xFF, value));
        }

        [Fact]
        public void flashImageBeyondTheChipIsRefused()
        {
            device.Flash[0] = 0;
            // Two bytes at 0x8000 (32768), one address past the last flash byte, 32767.
            Ui.get<TextBox>(window, "textBox_flashFileName").Text = MemoryDumpTests.writeHex(":0280000001027B", ":00000001FF");
            // Reload loads the file into the flash image straight away, without the worker.
            Ui.click(window, "button_reloadFlash_Click");

            run("button_programFlash_Click");

            Assert.Equal("Выполнено с ошибками !", Ui.text(window, "label_result"));
            Assert.Contains("Ошибка! Недопустимый диапазон адресов!", Ui.text(window, "richTextBox_messages"));
            // The refused range left the chip untouched.
            Assert.Equal(0, device.Flash[0]);

            // With only erase and program checked, Flash[0] is still 0 afterwards. So even the
            // erase step never reached the chip once the image was refused.
            checkAutoprogramSteps(false, false);
            Ui.get<CheckBox>(window, "checkBox_eraseFlash").Checked = true;
            Ui.get<CheckBox>(window, "checkBox_programFlash").Checked = true;
            run("button_autoprogram_Click");

            Assert.Equal("Выполнено с ошибками !", Ui.text(window, "label_result"));
            Assert.Equal(0, device.Flash[0]);
        }

        [Fact]
        public void autoprogramWithNoFlashImageEndsWithErrors()
        {
            // Ui.open cleared the remembered file names, so no flash image is loaded when the
            // program step is checked.
            checkAutoprogramSteps(false, false);
            Ui.get<CheckBox>(window, "checkBox_programFlash").Checked = true;

            run("button_autoprogram_Click");

            Assert.Equal("Выполнено с ошибками !", Ui.text(window, "label_result"));
        }

        [Fact]
        public void verifyColoursTheDifferingBytesAndReadShowsTheChip()
        {
            Ui.get<TextBox>(window, "textBox_flashFileName").Text = MemoryDumpTests.writeHex(MemoryDumpTests.FlashHex);
            Ui.click(window, "button_reloadFlash_Click");
            run("button_programFlash_Click");
            run("button_verifyFlash_Click");
            Assert.Equal("Выполнено успешно !", Ui.text(window, "label_result"));

            // Changes one chip byte behind the window's back, so the next verify differs at
            // exactly 0x11.
            device.Flash[0x11] = 0xFF;
            run("button_verifyFlash_Click");
            Assert.Equal("Выполнено с ошибками !", Ui.text(window, "label_result"));
            // In the verify mask, false marks a byte that differs.
            Assert.False(Ui.get<Results>(window, "results").flashVerifyMask[0x11]);

            run("button_readFlash_Click");
            MemoryDump read = Ui.get<MemoryDump>(window, "flashDump");
            // A read covers the whole chip: 32768 bytes, so the last address is 32767.
            Assert.Equal(32767, read.getRangeEnd());
            string saved = Path.GetTempFileName();
            read.writeFile(saved);
            // A 0x20000 buffer filled with 0xFF, sized like the flash buffers in MemoryDumpTests.
            MemoryDump reopened = new MemoryDump(0x20000, 0xFF);
            reopened.readFile(saved);
            Assert.Equal(0x0C, reopened.getData(0));
            Assert.Equal(0xFF, reopened.getData(0x11));
            Assert.Equal(32767, reopened.getRangeEnd());
        }

        [Fact]
        public void cancelStopsBetweenPagesAndTheNextOperationRuns()
        {
            Array.Clear(device.Flash, 0, device.Flash.Length);
            // Every byte in the 0 to 1023 range is 0x11, so any address the chip received from the
            // image shows 0x11.
            MemoryDump image = new MemoryDump(0x20000, 0x11);
            image.setUsedRange(0, 1023);
            string imageFile = Path.GetTempFileName();
            image.writeFile(imageFile);
            Ui.get<TextBox>(window, "textBox_flashFileName").Text = imageFile;
            Ui.click(window, "button_reloadFlash_Click");
            AvrBootloader bootloader = Ui.get<AvrBootloader>(window, "avrBootLoader");
            // Cancel is pressed after the second page; the empty Invoke returns once the flag that
            // the button posts has been set.
            AvrBootloader.progressDelegate cancelAtSecondPage = (maxValue, value) =>
            {
                if (value != 1)
                    return;
                window.Invoke(new Action(() => Ui.click(window, "button_interrupt_Click")));
                window.Invoke(new Action(() => { }));
            };
            bootloader.progressEvent += cancelAtSecondPage;

            run("button_programFlash_Click");
            // Unhooked before the connect below, which is expected to run to the end.
            bootloader.progressEvent -= cancelAtSecondPage;

            Assert.Equal("Выполнение прервано пользователем !", Ui.text(window, "label_result"));
            // Pages are 128 bytes (32768 bytes over 256 pages). The first two pages cover bytes 0
            // to 255, so byte 256 starts the third page and does not hold the image's 0x11.
            Assert.Equal(0x11, device.Flash[255]);
            Assert.Equal(0xFF, device.Flash[256]);

            // A successful connect right after the cancel shows the interrupt request does not
            // carry over to the next job.
            run("button_connect_Click");
            Assert.Equal("Выполнено успешно !", Ui.text(window, "label_result"));
        }

        [Fact]
        public void missingPortOrSilentDeviceEndsWithAnErrorInTheLog()
        {
            // The window takes the port from the saved settings file. Pointing it at a path that
            // does not exist makes connect fail.
            new SerialPortSettings { PortName = "/tmp/elsabex-no-such-port" }.writeToXmlFile();
            run("button_connect_Click");
            Assert.Equal("Выполнено с ошибками !", Ui.text(window, "label_result"));
            Assert.True(Ui.get<Button>(window, "button_connect").Enabled);

            // Nothing drives this pair's device end, so the read gets no reply. The 200 ms read
            // timeout keeps that failure short.
            using (VirtualPortPair silent = new VirtualPortPair("/tmp/elsabex-silent"))
            {
                new SerialPortSettings { PortName = silent.ProgramPort, ReadTimeout = 200 }.writeToXmlFile();
                run("button_readFlash_Click");
            }
            Assert.Equal("Выполнено с ошибками !", Ui.text(window, "label_result"));
            Assert.Contains("Ошибка инициализации микроконтроллера !", Ui.text(window, "richTextBox_messages"));
            // The job buttons are re-enabled after a failure as well as after success.
            Assert.True(Ui.get<Button>(window, "button_readFlash").Enabled);
        }
    }
}
