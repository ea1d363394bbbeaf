/*
 * Exercises MainWindow without a chip attached: its setup from saved settings and chips.xml,
 * saving settings from the window and the port dialog, file names and options kept across a
 * restart, warnings for missing paths or images, and dragging and closing the borderless window.
 * Dialogs are answered through Ui's timer. Each test opens the window with Ui.open on an unused
 * port name, except the restart test, whose second window is created directly.
 */
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using ElsaBex;
using Xunit;

namespace ElsaBex.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void windowOpensWithPortsBaudRatesSavedSettingsAndChips()
        {
            // Ui.open saves 38400 baud, and the baud rate box is expected to show that saved
            // value.
            using (MainWindow window = Ui.open("/dev/ttyS7", 38400))
            {
                ComboBox portNames = Ui.get<ComboBox>(window, "comboBox_portName");
                ComboBox baudrates = Ui.get<ComboBox>(window, "comboBox_baudrate");
                // The port list mirrors the system's ports, and the baud rate list has seven fixed
                // entries.
                Assert.Equal(SerialPort.GetPortNames().Length, portNames.Items.Count);
                Assert.Equal(7, baudrates.Items.Count);
                Assert.Equal("38400", baudrates.Text);

                // Typing a signature looks the chip up in chips.xml: 1E9502 is ATmega32, with 1024
                // bytes of EEPROM.
                Ui.get<TextBox>(window, "textBox_signature").Text = "1E9502";
                Assert.Equal("ATmega32", Ui.text(window, "textBox_devices"));
                Assert.Equal("Oбъем памяти: 1024 Байт", Ui.text(window, "label_eepromSize"));
            }
        }

        [Fact]
        public void portSettingsPickedOrSetInTheDialogAreSavedAndTakenOver()
        {
            using (MainWindow window = Ui.open("/dev/ttyS7"))
            {
                // Choosing a baud rate writes it to the settings file at once, which the file read
                // just below shows.
                Ui.get<ComboBox>(window, "comboBox_baudrate").SelectedItem = "57600";
                SerialPortSettings saved = new SerialPortSettings();
                saved.readFromXmlFile();
                Assert.Equal(57600, saved.Baudrate);

                string shownPort = null;
                // Set up before the click because the dialog is modal: the click does not return
                // until the timer has answered it.
                Ui.whenShown<SerialPortSettingsForm>(DialogResult.OK, form =>
                {
                    shownPort = form.comboBox_portName.Text;
                    form.comboBox_portName.Text = "/tmp/ttyVirtual0";
                    form.comboBox_baudRate.Text = "9600";
                    Ui.click(form, "button_ok_Click");
                });
                Ui.click(window, "button_settings_Click");

                // The dialog opens showing the port saved by Ui.open.
                Assert.Equal("/dev/ttyS7", shownPort);
                Assert.Equal("9600", Ui.text(window, "comboBox_baudrate"));
                saved.readFromXmlFile();
                Assert.Equal("/tmp/ttyVirtual0", saved.PortName);
                Assert.Equal(9600, saved.Baudrate);
            }
        }

        [Fact]
        public void openedFilesAndAutoprogramOptionsComeBackAtTheNextStart()
        {
            string flashFile = MemoryDumpTests.writeHex(MemoryDumpTests.FlashHex);
            using (MainWindow window = Ui.open("/dev/ttyS7"))
            {
                // Set on the shared Settings.Default, which the next MainWindow reads when it
                // starts.
                ElsaBex.Properties.Settings.Default.flashFileName = flashFile;
                Ui.get<CheckBox>(window, "checkBox_eraseEeprom").Checked = false;
                window.Close();
            }

            // Created directly rather than through Ui.open, which would clear the remembered file
            // names.
            using (MainWindow window = new MainWindow())
            {
                Assert.Equal(flashFile, Ui.text(window, "textBox_flashFileName"));
                // The remembered file is loaded at start: FlashHex's last byte is at 0x27.
                Assert.Equal(0x27, Ui.get<MemoryDump>(window, "flashDump").getRangeEnd());
                Assert.Contains(flashFile, Ui.get<MemoryDumpControl>(window, "flashMemoryDumpControl").Caption);
                Assert.False(Ui.get<CheckBox>(window, "checkBox_eraseEeprom").Checked);
                // An option that was left alone keeps its default, checked.
                Assert.True(Ui.get<CheckBox>(window, "checkBox_eraseFlash").Checked);
            }
        }

        [Fact]
        public void reloadReadsThePathAgainAndWarnsWhenItIsEmpty()
        {
            using (MainWindow window = Ui.open("/dev/ttyS7"))
            {
                Assert.Equal("Не опрелен файл прошивки FLASH !", Ui.messageShownBy(() => Ui.click(window, "button_reloadFlash_Click")));
                // A path to a file that does not exist gives the same "not defined" warning as an
                // empty path.
                Ui.get<TextBox>(window, "textBox_eepromFileName").Text = "/tmp/no-such-file.eep";
                Assert.Equal("Не определен файл прошивки EEPROM !", Ui.messageShownBy(() => Ui.click(window, "button_reloadEeprom_Click")));

                string flashFile = MemoryDumpTests.writeHex(MemoryDumpTests.FlashHex);
                Ui.get<TextBox>(window, "textBox_flashFileName").Text = flashFile;
                Ui.click(window, "button_reloadFlash_Click");
                Assert.Contains("Файл FLASH перезагружен!", Ui.text(window, "richTextBox_messages"));
                // Reload reads the file again from the path now in the box.
                Assert.Equal(0x27, Ui.get<MemoryDump>(window, "flashDump").getRangeEnd());
            }
        }

        [Fact]
        public void programmingWithNoFileLoadedWarns()
        {
            using (MainWindow window = Ui.open("/dev/ttyS7"))
            {
                // With no image loaded, each of these actions only warns and starts no job, so the
                // connect button stays enabled.
                Assert.Equal("Не загружен файл прошивки FLASH !", Ui.messageShownBy(() => Ui.click(window, "button_programFlash_Click")));
                Assert.Equal("Не загружен файл прошивки FLASH !", Ui.messageShownBy(() => Ui.click(window, "button_verifyFlash_Click")));
                Assert.Equal("Не загружен файл прошивки EEPROM !", Ui.messageShownBy(() => Ui.click(window, "button_writeEeprom_Click")));
                Assert.Equal("Не загружен файл прошивки EEPROM !", Ui.messageShownBy(() => Ui.click(window, "button_verifyEeprom_Click")));
                Assert.Equal("Не загружен файл прошивки FLASH !", Ui.messageShownBy(() => Ui.click(window, "button_saveFlash_Click")));
                Assert.Equal("Не загружен файл прошивки EEPROM !", Ui.messageShownBy(() => Ui.click(window, "button_saveEeprom_Click")));
                Assert.True(Ui.get<Button>(window, "button_connect").Enabled);
            }
        }

        [Fact]
        public void borderlessWindowDragsByItsCaptionAndCloses()
        {
            // Not wrapped in using, because the close button is expected to dispose the window.
            MainWindow window = Ui.open("/dev/ttyS7");

            MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0);
            Ui.click(window, "label_caption_MouseDown", press);
            // MouseMove gets the same left-button args and moves the window to follow the current
            // Control.MousePosition.
            Ui.click(window, "label_caption_MouseMove", press);
            Assert.Equal(Control.MousePosition.X - 60, window.Location.X);
            Assert.Equal(Control.MousePosition.Y - 5, window.Location.Y);

            // Closing through the caption button disposes the window.
            Ui.click(window, "button_close_Click");
            Assert.True(window.IsDisposed);
        }
    }
}
