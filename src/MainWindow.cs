/*
 * Drives the main window of a serial AVR bootloader tool. It loads and saves FLASH and EEPROM
 * image files into MemoryDump buffers, shows them in two dump controls, and runs device operations
 * through AvrBootloader on a BackgroundWorker. Each operation button calls prepareActions to reset
 * results and lock the buttons, stores the chosen operation in currentOperation and starts the
 * worker. backgroundWorker_DoWork opens the port, identifies the chip, performs that operation and
 * closes the port; backgroundWorker_RunWorkerCompleted then shows the outcome on the UI thread and
 * calls completeActions to unlock the buttons. flashDump, eepromDump, results and currentOperation
 * are shared between the UI thread and the worker, and the worker reaches controls only through
 * BeginInvoke. Port parameters live in an XML file read through SerialPortSettings, while the last
 * file names and autoprogram check boxes persist in application settings.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Net.NetworkInformation;

namespace ElsaBex
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Exposes the port object that DoWork configures, opens and closes for every operation.
        /// </summary>
        public SerialPort SerialPort
        {
            get { return serialPort; }
            set { serialPort = value; }
        }

        /// <summary>
        /// Window style bit OR-ed into CreateParams so the borderless form can still be minimized
        /// from the taskbar.
        /// </summary>
        const int WS_MINIMIZEBOX = 0x00020000; // Winuser.h
        /// <summary>
        /// Window class style bit, also applied in CreateParams, that makes the window receive
        /// double-click messages.
        /// </summary>
        const int CS_DBLCLKS = 0x0008;

        /// <summary>
        /// Capacity of buffers built from files, so an image for any supported chip fits. Reads
        /// from the device size their buffer from the detected chip's flash_size or eeprom_size
        /// instead.
        /// </summary>
        const long FLASH_MAX_SIZE = 0x20000;   //128 KБайт
        const long EEPROM_MAX_SIZE = 0x1000;   //4 KБайт

        /// <summary>
        /// Speed the port is switched to before every operation. The user's configured speed is
        /// kept separately and passed to connect.
        /// </summary>
        const int BOOTLOADER_BAUDRATE = 19200;

        /// <summary>
        /// Chip table loaded from chips.xml in initControls. It is looked up by signature in
        /// textBox_signature_TextChanged and in DoWork.
        /// </summary>
        DeviceList deviceList = new DeviceList();
        /// <summary>
        /// Replaced in initControls and re-read from XML at the start of every worker run, so the
        /// XML file decides the port parameters actually used.
        /// </summary>
        SerialPortSettings serialPortSettings = new SerialPortSettings();

        /// <summary>
        /// Outcome of the current operation, recreated by prepareActions. DoWork fills it on the
        /// worker thread, and RunWorkerCompleted reads it afterwards on the UI thread.
        /// </summary>
        Results results;        
        /// <summary>
        /// Offset from the cursor to the form origin. It is captured on mouse-down over the caption
        /// and applied on every move while dragging.
        /// </summary>
        Point mouseOffset; 
               
        MemoryDump flashDump;                                   // Поле хранения образа  Флеш памяти программ
        MemoryDump eepromDump;                                  // Поле хранения образа  eeprom памяти

        /// <summary>
        /// Position in deviceList of the chip whose signature is displayed. It is set only when a
        /// signature matches an entry.
        /// </summary>
        int deviceIndex;              

        SerialPort serialPort;                  // Последовательный порт 
        AvrBootloader avrBootLoader;            // ссылка на класс интерфейса загрузчика AVR

        /// <summary>
        /// Set by each button handler before RunWorkerAsync. Both DoWork and RunWorkerCompleted
        /// switch on it, so it must stay unchanged while the worker runs.
        /// </summary>
        AvrBootloader.Operations currentOperation;
              
        /// <summary>
        /// Order matters here. Controls must exist before initControls fills them, the port must
        /// exist before it is handed to the bootloader object, and that object's events are wired
        /// before any operation can raise them.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            serialPort = new SerialPort();

            avrBootLoader = new AvrBootloader(serialPort);
            avrBootLoader.messageEvent += avrBootLoader_messageEvent;
            avrBootLoader.progressEvent += avrBootLoader_progressEvent;

            initControls();
        }        

        /// <summary>
        /// Fills the port and speed lists, loads the chip table, and restores the last FLASH and
        /// EEPROM files and the autoprogram options from application settings. A missing or
        /// malformed settings or chip file only produces a warning, so the window still opens.
        /// </summary>
        void initControls()
        {
            // зполнение выпадающих списков доступыми COM-портами
            string[] portNames = SerialPort.GetPortNames();
            // A failed read only shows the warning below, and initialisation carries on with
            // whatever the settings object holds.
            serialPortSettings = new SerialPortSettings();
            if (!serialPortSettings.readFromXmlFile())
            {
                MessageBox.Show("Ошибка чтения файла с настройками порта!" + Environment.NewLine + "Файл не найден или имеет неправильный формат.", 
                    "Сообщение!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            comboBox_portName.Items.AddRange(portNames);
            // Fixed speed choices. The stored Baudrate is shown only when its text equals one of
            // these strings.
            comboBox_baudrate.Items.AddRange(new String[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            // Setting Text on a drop-down list selects the matching item. That raises
            // SelectedIndexChanged, which writes the settings back to XML.
            comboBox_portName.Text = serialPortSettings.PortName;
            comboBox_baudrate.Text = serialPortSettings.Baudrate.ToString();

            // загрузка из XML файла списка микроконтроллеров
            if (!deviceList.readFromXmlFile(@".\chips.xml"))
            {
                MessageBox.Show("Ошибка чтения файла с параметрами микроконтроллеров!");
            }

            // Загрузка последних использованных файлов FLASH и EEPROM, и других параметров 
            try
            {
                // An empty stored name means no file has been used yet. A stored name is loaded
                // directly; any failure is handled by the catch below.
                if(ElsaBex.Properties.Settings.Default.flashFileName != String.Empty)
                {
                    textBox_flashFileName.Text = ElsaBex.Properties.Settings.Default.flashFileName;
                    // The buffer is sized for the largest supported flash and pre-filled with
                    // 0xFF, so bytes the file does not set hold 0xFF.
                    flashDump = new MemoryDump(FLASH_MAX_SIZE, 0xFF);
                    flashDump.readFile(ElsaBex.Properties.Settings.Default.flashFileName);
                    flashMemoryDumpControl.load(flashDump);
                    // textBox_devices is still empty at start-up, so the caption begins with a
                    // space. updateDevice later replaces everything before the '(' with the chip
                    // name.
                    flashMemoryDumpControl.Caption = textBox_devices.Text.ToUpper() + " ( " + ElsaBex.Properties.Settings.Default.flashFileName + " )";
                }

                if (ElsaBex.Properties.Settings.Default.eepromFileName != string.Empty)
                {
                    textBox_eepromFileName.Text = ElsaBex.Properties.Settings.Default.eepromFileName;
                    eepromDump = new MemoryDump(EEPROM_MAX_SIZE, 0xFF);
                    eepromDump.readFile(ElsaBex.Properties.Settings.Default.eepromFileName);
                    eepromMemoryDumpControl.load(eepromDump);
                    eepromMemoryDumpControl.Caption = textBox_devices.Text.ToUpper() + " ( " + ElsaBex.Properties.Settings.Default.eepromFileName + " )";
                }

                // These lines are reached only if both file loads above succeed, because an
                // exception jumps straight to the catch and skips them.
                checkBox_eraseFlash.Checked = ElsaBex.Properties.Settings.Default.flashErase;
                checkBox_reloadFlash.Checked = ElsaBex.Properties.Settings.Default.flashReload;
                checkBox_programFlash.Checked = ElsaBex.Properties.Settings.Default.flashProgram;
                checkBox_verifyFlash.Checked = ElsaBex.Properties.Settings.Default.flashVerify;

                checkBox_eraseEeprom.Checked = ElsaBex.Properties.Settings.Default.eepromErase;
                checkBox_reloadEeprom.Checked = ElsaBex.Properties.Settings.Default.eepromReload;
                checkBox_programEeprom.Checked = ElsaBex.Properties.Settings.Default.eepromProgram;
                checkBox_verifyEeprom.Checked = ElsaBex.Properties.Settings.Default.eepromVerify;
            }
            catch (Exception)
            {
                // Any failure clears both file names and both buffers, even one that loaded fine.
                // Later handlers then find null and ask for a file.
                textBox_flashFileName.Text = "";
                textBox_eepromFileName.Text = "";
                flashDump = null;
                eepromDump = null;
            }
        }

        #region Обработчики событий ProgressBar и RichTextBox

        /// <summary>
        /// Runs on the worker thread once per page, so every control update is posted to the UI
        /// thread. The posts run in order: label text, then bar maximum, then one step. For
        /// maxValue 256 and value 127 the label reads page 128 / 256 at 49%, because 12700 / 256 is
        /// truncated by long division.
        /// </summary>
        void avrBootLoader_progressEvent(long maxValue, long value)
        {
            this.BeginInvoke(new Action(() => 
            {
                label_result.Text = "Страница:  " + (value + 1) + " / " + maxValue.ToString() + "    ( " + value * 100 / maxValue + "% )";
            }));
            
            this.BeginInvoke(new Action(() =>
            {
                // Maximum is reset on each page so that a phase with a different page count scales
                // the bar to its own count.
                progressBar.Maximum = (int)maxValue;
            }));

            this.BeginInvoke(new Action(() =>
            {
                // Step was set to 1 in the designer and in the TextChanged handler, so each page
                // advances the bar by one.
                progressBar.PerformStep();
            }));
        }        

        /// <summary>
        /// Raised by the bootloader on any thread. Off the UI thread it re-posts itself through
        /// BeginInvoke and returns, so the body below always runs on the UI thread.
        /// </summary>
        void avrBootLoader_messageEvent(string message)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new AvrBootloader.MessageDelegate(avrBootLoader_messageEvent), message);
                return;
            }
            // Each entry gets a time stamp and ends with a carriage return, like every other log
            // line in this window.
            richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + message + "\r";

            // Focus is given to the log box after the current handler returns.
            Action action = () =>
            {
                richTextBox_messages.Select();
            };

            this.BeginInvoke(action);

            // SendKeys queues a Ctrl+End keystroke to the active window. With the log box focused,
            // this moves the caret to the end so the newest line stays in view.
            SendKeys.Send("^{END}");
        }
        #endregion

        #region navigation arrows
        private void button_close_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which saves the autoprogram check boxes.
            Close();
        }

        private void button_minimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        #endregion

        /// <summary>
        /// Shows the sizes of the chip at deviceIndex and swaps the chip-name prefix in both dump
        /// captions. Captions are built as name ( path ), so the text from the first '(' onward is
        /// kept. For example, with name ABC, the caption " ( C:\x.hex )" becomes "ABC ( C:\x.hex
        /// )".
        /// </summary>
        void updateDevice()
        {
            textBox_signature.Text = deviceList[deviceIndex].signature;
            label_flashSize.Text = "Oбъем памяти: " + deviceList[deviceIndex].flash_size.ToString() + " Байт";
            label_flashPageSize.Text = "Размер страницы: " + deviceList[deviceIndex].flash_pageSize.ToString() + " Байт";

            label_eepromSize.Text = "Oбъем памяти: " + deviceList[deviceIndex].eeprom_size.ToString() + " Байт";
            label_eepromPageSize.Text = "Размер страницы: " + deviceList[deviceIndex].eepromPageSize.ToString() + " Байт";
            
            if(flashMemoryDumpControl.Caption != null)
            {
                flashMemoryDumpControl.Caption = textBox_devices.Text.ToUpper() + " " + flashMemoryDumpControl.Caption.Substring(flashMemoryDumpControl.Caption.IndexOf('('));
            }
            if (eepromMemoryDumpControl.Caption != null)
            {
                eepromMemoryDumpControl.Caption = textBox_devices.Text.ToUpper() + " " + eepromMemoryDumpControl.Caption.Substring(eepromMemoryDumpControl.Caption.IndexOf('('));
            }
        }

        /// <summary>
        /// Uses the same UI-thread marshalling as avrBootLoader_messageEvent, but does not focus or
        /// scroll the box. DoWork calls it from its catch blocks.
        /// </summary>
        void updateRichTextBoxMessage(String message)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new AvrBootloader.MessageDelegate(updateRichTextBoxMessage), message);
                return;
            }
            richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + message + "\r";            
        }                

        #region events handlers button click
        /// <summary>
        /// Fires whenever the signature box changes: from DoWork via BeginInvoke, from
        /// RunWorkerCompleted, and when prepareActions clears it. A match selects the chip, shows
        /// its name, refreshes the size labels and captions, and sets the progress bar to one step
        /// per flash page.
        /// </summary>
        private void textBox_signature_TextChanged(object sender, EventArgs e)
        {
            int index = deviceList.getIndex(textBox_signature.Text);

            // No match, including the empty text set by prepareActions, leaves deviceIndex and the
            // displayed chip unchanged.
            if (index == -1)
            {
                MessageForm mes = new MessageForm("", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                mes.Message = " Микроконтроллер с данной сигнатурой \r не поддерживается программой";
                return;
            }
            deviceIndex = index;
            textBox_devices.Text = deviceList[index].name;

            updateDevice();

            progressBar.Minimum = 0;
            // The bar range starts at the flash page count. Progress events later replace Maximum
            // with the count they report.
            progressBar.Maximum = (int)deviceList[deviceIndex].flash_pageCount;
            progressBar.Step = 1;
        }
                
        /// <summary>
        /// Loads a HEX file into a fresh flash buffer and displays it. On success the path is
        /// stored in application settings, so initControls reloads it at the next start.
        /// </summary>
        private void button_openFlash_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "AVR Flash files(*.hex)|*.hex|All files(*.*)|*.*";
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // If the read fails, the method returns with the text box already showing the new
                // name and flashDump already holding the new buffer. The dump control and the
                // saved setting keep the previous file.
                flashDump = new MemoryDump(FLASH_MAX_SIZE, 0xFF);
                textBox_flashFileName.Text = openFileDialog.FileName;
                try
                {
                    // Only BootloaderException is caught here; other exceptions from reading
                    // propagate out of the click handler.
                    flashDump.readFile(openFileDialog.FileName);
                }
                catch (BootloaderException ex)
                {
                    var Messageform = new MessageForm(ex.Message, "Внимание !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Messageform.ShowDialog();
                    return;
                }
                flashMemoryDumpControl.load(flashDump);
                flashMemoryDumpControl.Caption = textBox_devices.Text.ToUpper() + " ( " + openFileDialog.FileName + " )";

                // 11.08.18 Запись параметров пути и имени файла в настроечный файл ElsaBex.exe.config
                ElsaBex.Properties.Settings.Default.flashFileName = openFileDialog.FileName;
                ElsaBex.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Writes the current flash buffer to a chosen file, whether the buffer was loaded from a
        /// file or read from the chip.
        /// </summary>
        private void button_saveFlash_Click(object sender, EventArgs e)
        {
            if (flashDump == null)
            {
                var Messageform = new MessageForm("Не загружен файл прошивки FLASH !", "Внимание !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Messageform.ShowDialog();
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "AVR Flash files(*.hex)|*.hex|All files(*.*)|*.*";
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    flashDump.writeFile(saveFileDialog.FileName);
                }
                catch (BootloaderException ex)
                {
                    var Messageform = new MessageForm(ex.Message, "Внимание !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Messageform.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Follows the same flow as button_openFlash_Click, but for the EEPROM buffer and .eep
        /// files, with buffers sized by EEPROM_MAX_SIZE.
        /// </summary>
        private void button_openEeprom_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "AVR Eeprom files(*.eep)|*.eep|All files(*.*)|*.*";
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                eepromDump = new MemoryDump(EEPROM_MAX_SIZE, 0xFF);
                textBox_eepromFileName.Text = openFileDialog.FileName;
                try
                {
                    eepromDump.readFile(openFileDialog.FileName);
                }
                catch (BootloaderException ex)
                {
                    var Messageform = new MessageForm(ex.Message, "Внимание !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Messageform.ShowDialog();
                    return;
                }
                eepromMemoryDumpControl.load(eepromDump);
                eepromMemoryDumpControl.Caption = textBox_devices.Text.ToUpper() + " ( " + openFileDialog.FileName + " )";

                // 11.08.18 Запись параметров пути и имени файла в настроечный файл ElsaBex.exe.config
                ElsaBex.Properties.Settings.Default.eepromFileName = openFileDialog.FileName;
                ElsaBex.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Mirror of button_saveFlash_Click for the EEPROM buffer.
        /// </summary>
        private void button_saveEeprom_Click(object sender, EventArgs e)
        {
            if (eepromDump == null)
            {
                var Messageform = new MessageForm("Не загружен файл прошивки EEPROM !", "Внимание !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Messageform.ShowDialog();
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "AVR Eeprom files(*.eep)|*.eep|All files(*.*)|*.*";
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    eepromDump.writeFile(saveFileDialog.FileName);
                }
                catch (BootloaderException ex)
                {
                    var Messageform = new MessageForm(ex.Message, "Внимание !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Messageform.ShowDialog();
                }
            }
        }                

        /// <summary>
        /// Starts the connection operation. prepareActions runs before the busy check, so a click
        /// while the worker is busy only clears the display; the running operation's completion
        /// unlocks the buttons.
        /// </summary>
        private void button_connect_Click(object sender, EventArgs e)
        {
            prepareActions();
            richTextBox_messages.Text = "";

            if (!backgroundWorker.IsBusy)
            {
                richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + "Соединение с загрузчиком ...\r";
                currentOperation = AvrBootloader.Operations.connection;
                backgroundWorker.RunWorkerAsync();
            }
        }

        private void button_chipErase_Click(object sender, EventArgs e)
        {
            richTextBox_messages.Text = "";

            // Asks for confirmation first. On Cancel, nothing is reset or started.
            MessageForm Messageform = new MessageForm("Очистить память микроконтроллера?", "Внимание !", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            DialogResult result = Messageform.ShowDialog();

            if (result == DialogResult.OK)
            {
                richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + "Стирание микроконтроллера ...\r";

                prepareActions();

                if (!backgroundWorker.IsBusy)
                {
                    // In DoWork this sets address 0, erases flash, then erases EEPROM using the
                    // chip entry found by signature.
                    currentOperation = AvrBootloader.Operations.eraseChip;
                    backgroundWorker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Requires a loaded flash buffer. The worker checks the buffer's range against the chip,
        /// erases flash, then writes the buffer.
        /// </summary>
        private void button_programFlash_Click(object sender, EventArgs e)
        {
            if (flashDump == null)
            {
                var Messageform = new MessageForm("Не загружен файл прошивки FLASH !", "Внимание !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Messageform.ShowDialog();
                return;
            }

            prepareActions();
            richTextBox_messages.Text = "";

            if (!backgroundWorker.IsBusy)
            {
                richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + "Программирование Flash-памяти микроконтроллера ...\r";

                currentOperation = AvrBootloader.Operations.writeFlash;
                progressBar.Value = 0;
                backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Needs no file. The worker allocates a buffer the size of the detected chip's flash, and
        /// RunWorkerCompleted displays it.
        /// </summary>
        private void button_readFlash_Click(object sender, EventArgs e)
        {
            prepareActions();
            richTextBox_messages.Text = "";

            if (!backgroundWorker.IsBusy)
            {
                richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + "Чтение Flash-памяти микроконтроллера ...\r";
                currentOperation = AvrBootloader.Operations.readFlash;
                progressBar.Value = 0;
                backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Compares the loaded flash buffer with the chip over the buffer's used range. On
        /// completion, the per-byte mismatch mask is painted into the dump control.
        /// </summary>
        private void button_verifyFlash_Click(object sender, EventArgs e)
        {
            if (flashDump == null)
            {
                var Messageform = new MessageForm("Не загружен файл прошивки FLASH !", "Внимание !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Messageform.ShowDialog();
                return;
            }

            prepareActions();
            richTextBox_messages.Text = "";

            if (!backgroundWorker.IsBusy)
            {
                richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + " Верификация Flash ...\r";
                currentOperation = AvrBootloader.Operations.verifyFlash;
                progressBar.Value = 0;
                backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Requires a loaded EEPROM buffer. The worker sets the EEPROM page size, erases EEPROM,
        /// then writes the buffer.
        /// </summary>
        private void button_writeEeprom_Click(object sender, EventArgs e)
        {
            if (eepromDump == null)
            {
                var Messageform = new MessageForm("Не загружен файл прошивки EEPROM !", "Внимание !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Messageform.ShowDialog();
                return;
            }
            prepareActions();
            richTextBox_messages.Text = "";

            if (!backgroundWorker.IsBusy)
            {
                richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + " Программирование Eeprom-памяти микроконтроллера ...\r";
                currentOperation = AvrBootloader.Operations.writeEeprom;
                progressBar.Value = 0;
                backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// EEPROM counterpart of button_readFlash_Click; the buffer is sized by the chip's
        /// eeprom_size.
        /// </summary>
        private void button_readEeprom_Click(object sender, EventArgs e)
        {
            prepareActions();
            richTextBox_messages.Text = "";

            if (!backgroundWorker.IsBusy)
            {
                richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + " Чтение Eeprom-памяти микроконтроллера ...\r";
                currentOperation = AvrBootloader.Operations.readEeprom;
                progressBar.Value = 0;
                backgroundWorker.RunWorkerAsync();
            }
        }
        
        /// <summary>
        /// EEPROM counterpart of button_verifyFlash_Click, using the EEPROM page size and mask.
        /// </summary>
        private void button_verifyEeprom_Click(object sender, EventArgs e)
        {
            if (eepromDump == null)
            {
                var Messageform = new MessageForm("Не загружен файл прошивки EEPROM !", "Внимание !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Messageform.ShowDialog();
                return;
            }

            prepareActions();
            richTextBox_messages.Text = "";

            if (!backgroundWorker.IsBusy)
            {
                richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + " Верификация Eeprom ...\r";
                currentOperation = AvrBootloader.Operations.verifyEeprom;
                progressBar.Value = 0;
                backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Optionally reloads both files from the paths in the text boxes before starting, so
        /// changes made to the files since they were opened are picked up. A failed reload calls
        /// completeActions itself, because prepareActions has already locked the buttons and the
        /// worker never runs.
        /// </summary>
        private void button_autoprogram_Click(object sender, EventArgs e)
        {
            richTextBox_messages.Text = "";
            prepareActions();

            // With reload off, the buffers already in memory are sent as they are.
            if (checkBox_reloadFlash.Checked)
            {
                try
                {
                    flashDump = new MemoryDump(FLASH_MAX_SIZE, 0xFF);
                    flashDump.readFile(textBox_flashFileName.Text);
                    flashMemoryDumpControl.load(flashDump);
                    flashMemoryDumpControl.Caption = textBox_devices.Text.ToUpper() + " ( " + textBox_flashFileName.Text + " )";
                    richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + "Файл FLASH перезагружен!\r";
                }
                catch (BootloaderException)
                {
                    var Messageform = new MessageForm("Не опрелен файл прошивки FLASH !", "Внимание !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Messageform.ShowDialog();
                    completeActions();
                    return;
                }
            }

            if (checkBox_reloadEeprom.Checked)
            {
                try
                {
                    eepromDump = new MemoryDump(EEPROM_MAX_SIZE, 0xFF);
                    eepromDump.readFile(textBox_eepromFileName.Text);
                    eepromMemoryDumpControl.load(eepromDump);
                    // This caption has no spaces around the path, but updateDevice still finds its
                    // '('.
                    eepromMemoryDumpControl.Caption = textBox_devices.Text.ToUpper() + "(" + textBox_eepromFileName.Text + ")";
                    richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + "Файл EEPROM перезагружен!\r";
                }
                catch (BootloaderException)
                {
                    var Messageform = new MessageForm("Не определен файл прошивки EEPROM !", "Внимание !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Messageform.ShowDialog();
                    completeActions();
                    return;
                }
            }

            if (!backgroundWorker.IsBusy)
            {
                richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + " Автопрограммирование микроконтроллера...\r";
                currentOperation = AvrBootloader.Operations.autoprogram;
                progressBar.Value = 0;
                backgroundWorker.RunWorkerAsync();
            }
        }

        #endregion

        #region обработчики событий backgroundWorker_DoWork и backgroundWorker_RunWorkerCompleted

        /// <summary>
        /// Runs on the worker thread. It reloads port settings, opens the port at
        /// BOOTLOADER_BAUDRATE, identifies the chip through init for every operation except init,
        /// performs currentOperation, and closes the port in finally. Results go into the shared
        /// results object, and controls are touched only through BeginInvoke.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Chip entry used for sizes. It stays 0, the first deviceList entry, when init fails
            // or the signature is not in the list.
            int index = 0;
            int baudrate;
            MemoryDump memDump;
            try
            {
                // открытие послед. порта
                serialPortSettings.readFromXmlFile();
                // Settings were re-read just above, so changes saved by the settings form or the
                // combo boxes apply to this run.
                serialPort.PortName = serialPortSettings.PortName;
                serialPort.BaudRate = serialPortSettings.Baudrate;
                serialPort.DataBits = serialPortSettings.DataBits;
                serialPort.StopBits = serialPortSettings.StopBits;
                serialPort.Parity = serialPortSettings.Parity;
                serialPort.Handshake = serialPortSettings.Handshake;
                serialPort.WriteTimeout = serialPortSettings.WriteTimeout;
                serialPort.ReadTimeout = serialPortSettings.ReadTimeout;

                // The configured speed is kept for connect, which receives both it and the
                // bootloader speed. The port itself always opens at the bootloader speed.
                baudrate = serialPort.BaudRate;
                serialPort.BaudRate = BOOTLOADER_BAUDRATE;
                if (!serialPort.IsOpen)
                    serialPort.Open();
                // Drops bytes left in the receive buffer so replies are not mixed with earlier
                // traffic.
                serialPort.DiscardInBuffer();

                // Every operation handled here starts by asking the bootloader for the signature,
                // name, version and flash page size.
                if (currentOperation != AvrBootloader.Operations.init)
                {
                    // инициализация AVR Бутлоадера (получение сигнатуры и имени загрузчика)
                    results.lastOperationOK = avrBootLoader.init(ref results.signature,
                                                                 ref results.bootloaderName,
                                                                 ref results.bootloaderVersion,
                                                                 ref results.flashPageSize);
                    if (results.lastOperationOK)
                    {
                        // UI updates are queued, not awaited, so the worker continues immediately.
                        this.BeginInvoke(new Action(() =>
                        {
                            textBox_bootLoader.Text = avrBootLoader.name;
                        }));

                        this.BeginInvoke(new Action(() =>
                        {
                            textBox_bootLoaderVersion.Text = results.bootloaderVersion;
                        }));

                        // проверка, если микроконтроллер с полученной сигнатурой в базе данных, 
                        // то присвоение значения ее свойству signature
                        //
                        int found = deviceList.getIndex(results.signature);
                        // Only a known signature updates the signature box. That raises
                        // TextChanged on the UI thread, which sets deviceIndex and the labels; the
                        // worker itself uses the local index.
                        if (found != -1)
                        {
                            index = found;
                            this.BeginInvoke(new Action(() =>
                            {
                                textBox_signature.Text = results.signature;
                            }));
                        }
                    }
                }

                switch (currentOperation)
                {
                    case AvrBootloader.Operations.connection:
                        // connect receives the user's speed and the bootloader speed. On success,
                        // init is repeated to fill results for RunWorkerCompleted.
                        results.lastOperationOK = avrBootLoader.connect(baudrate, BOOTLOADER_BAUDRATE);
                        if (results.lastOperationOK)
                        {
                            results.lastOperationOK = avrBootLoader.init(ref results.signature,
                                                                          ref results.bootloaderName,
                                                                          ref results.bootloaderVersion,
                                                                          ref results.flashPageSize);
                            this.BeginInvoke(new Action(() =>
                            {
                                textBox_bootLoader.Text = avrBootLoader.name;
                            }));

                            this.BeginInvoke(new Action(() =>
                            {
                                textBox_bootLoaderVersion.Text = results.bootloaderVersion;
                            }));
                        }
                        break;

                    case AvrBootloader.Operations.eraseChip:

                        // Resets the device address to 0 before erasing flash, then erases EEPROM
                        // using the entry of the chip found above.
                        avrBootLoader.setAddress(0);
                        avrBootLoader.eraseFlash();
                        avrBootLoader.eraseEeprom(deviceList[index]);

                        break;
                    case AvrBootloader.Operations.writeFlash:

                        // Rejects images whose last used address lies outside the chip. With
                        // flash_size 32768, a range end of 32767 passes and 32768 fails, and
                        // nothing is erased.
                        if (flashDump.getRangeEnd() >= deviceList.ElementAt(index).flash_size)
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                richTextBox_messages.Text += "Ошибка! Недопустимый диапазон адресов!";
                            }));
                            results.lastOperationOK = false;
                            break;
                        }

                        // Flash is erased immediately before the write.
                        avrBootLoader.eraseFlash();
                        avrBootLoader.writeMemory(MemoryType.flash, flashDump);
                        break;
                    case AvrBootloader.Operations.writeEeprom:
                        // The page size is set to the EEPROM value before erasing and writing.
                        avrBootLoader.setPageSize(deviceList[index].eepromPageSize);
                        avrBootLoader.eraseEeprom(deviceList[index]);
                        avrBootLoader.writeMemory(MemoryType.eeprom, eepromDump);
                        break;

                    case AvrBootloader.Operations.readFlash:
                        // A fresh buffer with the chip's exact size replaces flashDump. It is
                        // marked fully used from 0 to flash_size - 1, so the whole memory is read.
                        flashDump = new MemoryDump(deviceList[index].flash_size, 0xFF);
                        flashDump.setUsedRange(0, deviceList[index].flash_size - 1);
                        avrBootLoader.readMemory(MemoryType.flash, flashDump);
                        break;
                    
                    case AvrBootloader.Operations.readEeprom:
                        // Same as readFlash, with the chip's eeprom_size. For a size of 512, the
                        // used range is 0 to 511.
                        eepromDump = new MemoryDump(deviceList[index].eeprom_size, 0xFF);
                        eepromDump.setUsedRange(0, deviceList[index].eeprom_size - 1);
                        avrBootLoader.readMemory(MemoryType.eeprom, eepromDump);
                        break;

                    case AvrBootloader.Operations.verifyFlash:
                        results.flashVerify = false;
                        // Reads the chip into a scratch buffer with the same size and used range
                        // as the file buffer, after setting the flash page size, then compares the
                        // two. compareData returns overall equality and, through its out
                        // parameter, the mask used to colour the dump control.
                        memDump = new MemoryDump(flashDump.Size, 0xFF);
                        memDump.setUsedRange(flashDump.getRangeStart(), flashDump.getRangeEnd());
                        avrBootLoader.setPageSize(deviceList[index].flash_pageSize);
                        avrBootLoader.readMemory(MemoryType.flash, memDump);
                        results.flashVerifyMask = new bool[flashDump.Size];
                        results.flashVerify = MemoryDump.compareData(flashDump, memDump, out results.flashVerifyMask);
                        break;
                    case AvrBootloader.Operations.verifyEeprom:
                        results.eepromVerify = false;
                        // Same scheme as verifyFlash, using the EEPROM buffer, the EEPROM page
                        // size and the EEPROM mask.
                        memDump = new MemoryDump(eepromDump.Size, 0xFF);
                        memDump.setUsedRange(eepromDump.getRangeStart(), eepromDump.getRangeEnd());
                        avrBootLoader.setPageSize(deviceList[index].eepromPageSize);
                        avrBootLoader.readMemory(MemoryType.eeprom, memDump);
                        results.eepromVerifyMask = new bool[eepromDump.Size];
                        results.eepromVerify = MemoryDump.compareData(eepromDump, memDump, out results.eepromVerifyMask);
                        break;

                    case AvrBootloader.Operations.autoprogram:

                        // The flash range check applies only when flash programming is selected.
                        if (checkBox_programFlash.Checked && flashDump.getRangeEnd() >= deviceList.ElementAt(index).flash_size)
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                richTextBox_messages.Text += "Ошибка! Недопустимый диапазон адресов!";
                            }));
                            results.lastOperationOK = false;
                            // This break leaves the whole autoprogram case, so when the flash
                            // range check fails flash is not erased and none of the steps run.
                            break;
                        }

                        if (checkBox_eraseFlash.Checked)
                            avrBootLoader.eraseFlash();

                        if (checkBox_programFlash.Checked)
                            avrBootLoader.writeMemory(MemoryType.flash, flashDump);

                        // Verification reads back over the file's used range. A mismatch is logged
                        // here and clears lastOperationOK, and the EEPROM steps still run.
                        if (checkBox_verifyFlash.Checked)
                        {
                            // Each phase resets the bar from the UI thread so it restarts from
                            // zero.
                            this.BeginInvoke(new Action(() =>
                            {
                                progressBar.Value = 0;
                            }));

                            results.flashVerify = false;
                            memDump = new MemoryDump(flashDump.Size, 0xFF);
                            memDump.setUsedRange(flashDump.getRangeStart(), flashDump.getRangeEnd());
                            avrBootLoader.readMemory(MemoryType.flash, memDump);
                            avrBootLoader.setPageSize(deviceList[index].flash_pageSize);
                            results.flashVerifyMask = new bool[flashDump.Size];
                            results.flashVerify = MemoryDump.compareData(flashDump, memDump, out results.flashVerifyMask);

                            if (results.flashVerify)
                            {
                                this.BeginInvoke(new Action(() =>
                                {
                                    richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + "Верификация FLASH выполнена успешно !\n";
                                }));
                            }
                            else
                            {
                                this.BeginInvoke(new Action(() =>
                                {
                                    richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + "Верификация FLASH выполнена c ошибками !\n";
                                }));
                                results.lastOperationOK = false;
                            }
                        }

                        // EEPROM steps run after all flash steps. Each is gated by its own check
                        // box, read here on the worker thread.
                        if (checkBox_eraseEeprom.Checked)
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                progressBar.Value = 0;
                            }));
                            avrBootLoader.eraseEeprom(deviceList[index]);
                        }

                        if (checkBox_programEeprom.Checked)
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                progressBar.Value = 0;
                            }));
                            // The page size is set to the EEPROM value before writing, and again
                            // before verifying.
                            avrBootLoader.setPageSize(deviceList[index].eepromPageSize);
                            avrBootLoader.writeMemory(MemoryType.eeprom, eepromDump);
                        }

                        if (checkBox_verifyEeprom.Checked)
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                progressBar.Value = 0;
                            }));

                            results.eepromVerify = false;
                            memDump = new MemoryDump(eepromDump.Size, 0xFF);
                            memDump.setUsedRange(eepromDump.getRangeStart(), eepromDump.getRangeEnd());
                            avrBootLoader.setPageSize(deviceList[index].eepromPageSize);
                            avrBootLoader.readMemory(MemoryType.eeprom, memDump);
                            results.eepromVerifyMask = new bool[eepromDump.Size];
                            results.eepromVerify = MemoryDump.compareData(eepromDump, memDump, out results.eepromVerifyMask);

                            if (results.eepromVerify)
                            {
                                this.BeginInvoke(new Action(() =>
                                {
                                    richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + "Верификация EEPROM выполнена успешно !\n";
                                }));
                            }
                            else
                            {
                                this.BeginInvoke(new Action(() =>
                                {
                                    richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + "Верификация EEPROM выполнена c ошибками !";
                                }));
                                results.lastOperationOK = false;
                            }
                        }
                        break;
                }
            }
            catch (BootloaderException ex)
            {
                // Отображение сообщений об ошибках полученных от загрузчика
                results.lastOperationOK = false;
                // Bootloader errors are logged through updateRichTextBoxMessage, which posts to
                // the UI thread.
                updateRichTextBoxMessage(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other exception, such as a port that cannot be opened, is reported the same
                // way and marks the run as failed.
                results.lastOperationOK = false;
                updateRichTextBoxMessage(ex.Message);
            }
            finally
            {
                // Closing in finally means each operation opens and closes the port on its own,
                // even after an exception.
                if (serialPort.IsOpen)
                    serialPort.Close();
            }
        }



        /// <summary>
        /// Runs on the UI thread after DoWork returns, so it may touch controls directly. It shows
        /// the operation-specific results, then the overall outcome, then unlocks the buttons.
        /// </summary>
        void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            switch (currentOperation)
            {
                case AvrBootloader.Operations.init:
                    if (results.lastOperationOK)
                        textBox_signature.Text = results.signature;
                    break;
                case AvrBootloader.Operations.connection:
                    if (results.lastOperationOK)
                    {
                        richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + "Соединение с загрузчиком установлено !";
                        // Setting the signature raises TextChanged, which selects the chip and
                        // refills the size labels cleared by prepareActions.
                        textBox_signature.Text = results.signature;
                    }
                    break;

                case AvrBootloader.Operations.readFlash:
                    if (results.lastOperationOK)
                    {
                        // Displays the buffer DoWork allocated and read. The caption keeps the
                        // name ( text ) shape that updateDevice relies on.
                        flashMemoryDumpControl.load(flashDump);
                        flashMemoryDumpControl.Caption = textBox_devices.Text + " ( Считано из памяти микроконтроллера )";
                    }
                    break;

                case AvrBootloader.Operations.verifyFlash:
                    // flashVerify is false unless the comparison ran and matched, so an exception
                    // during reading also lands in the error branch.
                    if (results.flashVerify)
                    {
                        richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + "Верификация FLASH выполнена успешно !";
                        label_result.Text = "Верификация FLASH выполнена успешно !";
                        label_result.ForeColor = Color.Green;
                    }
                    else
                    {
                        // Clearing lastOperationOK makes the overall outcome below show errors
                        // too. That outcome then overwrites label_result, leaving the specific
                        // verdict in the log and in the mask colours.
                        results.lastOperationOK = false;
                        richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + "Верификация FLASH выполнена с ошибками  !";
                        label_result.Text = "Верификация FLASH выполнена с ошибками !";
                        label_result.ForeColor = Color.Red;
                    }

                    // Colours each byte in the dump control according to the mask produced by
                    // compareData in DoWork.
                    flashMemoryDumpControl.setVerifyColor(results.flashVerifyMask);
                    break;
                case AvrBootloader.Operations.verifyEeprom:
                    if (results.eepromVerify)
                    {
                        richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + "Верификация EEPROM выполнена успешно !";
                        label_result.Text = "Верификация EEPROM выполнена успешно !";
                        label_result.ForeColor = Color.Green;
                    }
                    else
                    {
                        results.lastOperationOK = false;
                        richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + "Верификация EEPROM выполнена с ошибками !";
                        label_result.Text = "Верификация EEPROM выполнена с ошибками !";
                        label_result.ForeColor = Color.Red;
                    }

                    eepromMemoryDumpControl.setVerifyColor(results.eepromVerifyMask);
                    break;
                case AvrBootloader.Operations.readEeprom:
                    if (results.lastOperationOK)
                    {
                        eepromMemoryDumpControl.load(eepromDump);
                        eepromMemoryDumpControl.Caption = textBox_devices.Text + " ( Считано из памяти микроконтроллера )";
                    }
                    break;
                // Autoprogram logs its verification verdicts from DoWork, so only the overall
                // outcome below is shown.
                case AvrBootloader.Operations.autoprogram:
                    break;
            }

            // An interrupt takes precedence over the success flag when choosing the final message.
            if (!avrBootLoader.interruptFlag)
            {
                if (results.lastOperationOK)
                {
                    label_result.Text = "Выполнено успешно !";                    
                    label_result.ForeColor = Color.Green;
                }
                else
                {
                    label_result.Text = "Выполнено с ошибками !";
                    label_result.ForeColor = Color.Red;
                }
            }
            else
            {
                label_result.Text = "Выполнение прервано пользователем !";
                label_result.ForeColor = Color.Red;
            }
            // Also clears interruptFlag, so the next operation starts uninterrupted.
            completeActions();
        }

        /// <summary>
        /// Called by every operation handler before starting the worker. It resets results, clears
        /// the labels and chip fields, disables the operation buttons and shows the interrupt
        /// button. Clearing textBox_signature raises TextChanged with empty text, which finds no
        /// chip and returns.
        /// </summary>
        void prepareActions()
        {
            progressBar.Value = 0;
            results = new Results();    // очистка результатов
            label_result.Text = "";
            label_eepromPageSize.Text = "Размер страницы: ---";
            label_flashPageSize.Text = "Размер страницы: ---";
            label_flashSize.Text = "Объем памяти: ---";
            label_eepromSize.Text = "Объем памяти: ---";
            textBox_bootLoaderVersion.Text = "";
            label_result.ForeColor = Color.Black;

            // The interrupt button sits at the same position as the chip-erase button and is shown
            // only while an operation runs.
            button_interrupt.Visible = true;
            button_connect.Enabled = false;
            button_writeFlash.Enabled = false;
            button_verifyFlash.Enabled = false;
            button_readFlash.Enabled = false;
            button_writeEeprom.Enabled = false;
            button_verifyEeprom.Enabled = false;
            button_readEeprom.Enabled = false;
            button_autoprogram.Enabled = false;

            textBox_devices.Text = "";
            textBox_signature.Text = "";
            textBox_bootLoader.Text = "";
        }

        /// <summary>
        /// Undoes the button changes made by prepareActions. It is called from RunWorkerCompleted
        /// and from failed reloads in button_autoprogram_Click.
        /// </summary>
        void completeActions()
        {
            button_interrupt.Visible = false;
            button_connect.Enabled = true;
            button_writeFlash.Enabled = true;
            button_verifyFlash.Enabled = true;
            button_readFlash.Enabled = true;
            button_writeEeprom.Enabled = true;
            button_verifyEeprom.Enabled = true;
            button_readEeprom.Enabled = true;
            button_autoprogram.Enabled = true;
            // Reset here so a cancelled run does not mark the next one as interrupted.
            avrBootLoader.interruptFlag = false;
            progressBar.Value = 0;
        }

        private void button_interrupt_Click(object sender, EventArgs e)
        {
            // Posts the flag change to the UI thread. RunWorkerCompleted reads the flag to report
            // an interrupted run, and completeActions clears it.
            this.BeginInvoke(new Action(() =>
            {
                avrBootLoader.interruptFlag = true;
            }));
        }


        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes a web address to Process.Start, which opens it with the system's default
            // handler.
            Process.Start("http://vendor.example");
        }

        /// <summary>
        /// Opens the port settings form modally and copies its port and speed choices into the
        /// combo boxes.
        /// </summary>
        private void textBox_moduleBaudrate_Click(object sender, EventArgs e)
        {
            // запуск формы настроек порта пользователя
            var serialPortSettingsForm = new SerialPortSettingsForm();
            serialPortSettingsForm.ShowDialog();

            comboBox_portName.Text = serialPortSettingsForm.comboBox_portName.Text;
            comboBox_baudrate.Text = serialPortSettingsForm.comboBox_baudRate.Text;
        }

        /// <summary>
        /// After the modal form closes, the XML is re-read into serialPortSettings. Copying the
        /// form's choices into the combo boxes can raise SelectedIndexChanged, which writes them
        /// back to XML.
        /// </summary>
        private void button_settings_Click(object sender, EventArgs e)
        {
            // запуск формы настроек порта пользователя
            var serialPortSettingsForm = new SerialPortSettingsForm();
            serialPortSettingsForm.ShowDialog();
            serialPortSettings.readFromXmlFile();

            comboBox_portName.Text = serialPortSettingsForm.comboBox_portName.Text;
            comboBox_baudrate.Text = serialPortSettingsForm.comboBox_baudRate.Text;
        }

        /// <summary>
        /// Each selection is saved at once, and DoWork re-reads the XML before opening the port.
        /// </summary>
        private void comboBox_portName_SelectedIndexChanged(object sender, EventArgs e)
        {
            serialPortSettings.PortName = comboBox_portName.SelectedItem.ToString();

            // запись настроек порта в файл XML
            serialPortSettings.writeToXmlFile();
        }

        private void comboBox_baudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list holds only the numeric strings added in initControls, so parsing the
            // selected item yields one of those speeds.
            serialPortSettings.Baudrate = int.Parse(comboBox_baudrate.SelectedItem.ToString());

            // запись настроек порта в файл XML
            serialPortSettings.writeToXmlFile();
        }

        /// <summary>
        /// Stores the negated click point, shifted by 50 pixels for the icon column left of the
        /// caption, so it approximates the cursor's offset from the form's corner. A click at (10,
        /// 5) gives (-60, -5); with the cursor later at screen (500, 300), the form moves to (440,
        /// 295).
        /// </summary>
        private void label_caption_MouseDown(object sender, MouseEventArgs e)
        {
            mouseOffset = new Point(-e.X - 50, -e.Y);
        }

        private void label_caption_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag moves the borderless window.
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }

        /// <summary>
        /// Adds the minimize style and the double-click class style to the native window
        /// parameters, which the borderless form does not get from its designer settings.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= WS_MINIMIZEBOX;       // включает возмжность сворачивания формы с классом без рамки                
                cp.ClassStyle |= CS_DBLCLKS;        // double click
                return cp;
            }
        }

        /// <summary>
        /// Re-scans the system ports each time the list is clicked and restores the previously
        /// shown text, so ports attached since start-up appear.
        /// </summary>
        private void comboBox_portName_Click(object sender, EventArgs e)
        {
            var portName = comboBox_portName.Text;

            string[] portNames = SerialPort.GetPortNames();
            comboBox_portName.Items.Clear();
            comboBox_portName.Items.AddRange(portNames);
            comboBox_portName.Text = portName;
        }
        #endregion

        /// <summary>
        /// Re-reads the file named in the text box into a new buffer and redisplays it. On
        /// BootloaderException, the new unfilled buffer stays in flashDump.
        /// </summary>
        private void button_reloadFlash_Click(object sender, EventArgs e)
        {
            richTextBox_messages.Text = "";
            try
            {
                flashDump = new MemoryDump(FLASH_MAX_SIZE, 0xFF);
                flashDump.readFile(textBox_flashFileName.Text);
                flashMemoryDumpControl.load(flashDump);
                flashMemoryDumpControl.Caption = textBox_devices.Text.ToUpper() + " ( " + textBox_flashFileName.Text + " )";
                richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + "Файл FLASH перезагружен!\r";
            }
            catch (BootloaderException)
            {
                var Messageform = new MessageForm("Не опрелен файл прошивки FLASH !", "Внимание !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Messageform.ShowDialog();
            }
        }

        /// <summary>
        /// EEPROM counterpart of button_reloadFlash_Click. Like it, this reload does not store the
        /// file name in settings; only the open handlers do.
        /// </summary>
        private void button_reloadEeprom_Click(object sender, EventArgs e)
        {
            richTextBox_messages.Text = "";
            try
            {
                eepromDump = new MemoryDump(EEPROM_MAX_SIZE, 0xFF);
                eepromDump.readFile(textBox_eepromFileName.Text);
                eepromMemoryDumpControl.load(eepromDump);
                eepromMemoryDumpControl.Caption = textBox_devices.Text.ToUpper() + "(" + textBox_eepromFileName.Text + ")";
                richTextBox_messages.Text += DateTime.Now.ToString(" H:mm:ss  ") + "Файл EEPROM перезагружен!\r";
            }
            catch (BootloaderException)
            {
                var Messageform = new MessageForm("Не определен файл прошивки EEPROM !", "Внимание !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Messageform.ShowDialog();
            }
        }

        /// <summary>
        /// Saves the eight autoprogram check boxes. File names are saved when files are opened, so
        /// together these let initControls restore the session.
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            ElsaBex.Properties.Settings.Default.flashErase = checkBox_eraseFlash.Checked;
            ElsaBex.Properties.Settings.Default.flashReload = checkBox_reloadFlash.Checked;
            ElsaBex.Properties.Settings.Default.flashProgram = checkBox_programFlash.Checked;
            ElsaBex.Properties.Settings.Default.flashVerify = checkBox_verifyFlash.Checked;

            ElsaBex.Properties.Settings.Default.eepromErase = checkBox_eraseEeprom.Checked;
            ElsaBex.Properties.Settings.Default.eepromReload = checkBox_reloadEeprom.Checked;
            ElsaBex.Properties.Settings.Default.eepromProgram = checkBox_programEeprom.Checked;
            ElsaBex.Properties.Settings.Default.eepromVerify = checkBox_verifyEeprom.Checked;

            ElsaBex.Properties.Settings.Default.Save();
        }
    }
}
