namespace ElsaBex
{
    partial class MainWindow
    {
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label_caption = new System.Windows.Forms.Label();
            this.pictureBox_main = new System.Windows.Forms.PictureBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_programming = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_eeprom = new System.Windows.Forms.GroupBox();
            this.button_reloadEeprom = new System.Windows.Forms.Button();
            this.label_eepromPageSize = new System.Windows.Forms.Label();
            this.label_eepromSize = new System.Windows.Forms.Label();
            this.button_saveEeprom = new System.Windows.Forms.Button();
            this.button_openEeprom = new System.Windows.Forms.Button();
            this.button_readEeprom = new System.Windows.Forms.Button();
            this.button_writeEeprom = new System.Windows.Forms.Button();
            this.textBox_eepromFileName = new System.Windows.Forms.TextBox();
            this.button_verifyEeprom = new System.Windows.Forms.Button();
            this.groupBox_flah = new System.Windows.Forms.GroupBox();
            this.button_reloadFlash = new System.Windows.Forms.Button();
            this.label_flashPageSize = new System.Windows.Forms.Label();
            this.button_saveFlash = new System.Windows.Forms.Button();
            this.label_flashSize = new System.Windows.Forms.Label();
            this.button_openFlash = new System.Windows.Forms.Button();
            this.button_readFlash = new System.Windows.Forms.Button();
            this.textBox_flashFileName = new System.Windows.Forms.TextBox();
            this.button_writeFlash = new System.Windows.Forms.Button();
            this.button_verifyFlash = new System.Windows.Forms.Button();
            this.groupBox_microcontroller = new System.Windows.Forms.GroupBox();
            this.textBox_devices = new System.Windows.Forms.TextBox();
            this.textBox_signature = new System.Windows.Forms.TextBox();
            this.groupBox_portSettings = new System.Windows.Forms.GroupBox();
            this.comboBox_baudrate = new System.Windows.Forms.ComboBox();
            this.comboBox_portName = new System.Windows.Forms.ComboBox();
            this.button_settings = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.richTextBox_messages = new System.Windows.Forms.RichTextBox();
            this.groupBox_autoprogramming = new System.Windows.Forms.GroupBox();
            this.checkBox_reloadEeprom = new System.Windows.Forms.CheckBox();
            this.checkBox_reloadFlash = new System.Windows.Forms.CheckBox();
            this.checkBox_verifyEeprom = new System.Windows.Forms.CheckBox();
            this.checkBox_programEeprom = new System.Windows.Forms.CheckBox();
            this.checkBox_programFlash = new System.Windows.Forms.CheckBox();
            this.checkBox_verifyFlash = new System.Windows.Forms.CheckBox();
            this.checkBox_eraseEeprom = new System.Windows.Forms.CheckBox();
            this.button_autoprogram = new System.Windows.Forms.Button();
            this.checkBox_eraseFlash = new System.Windows.Forms.CheckBox();
            this.groupBox_bootloader = new System.Windows.Forms.GroupBox();
            this.pictureBox_logo = new System.Windows.Forms.PictureBox();
            this.textBox_bootLoaderVersion = new System.Windows.Forms.TextBox();
            this.button_interrupt = new System.Windows.Forms.Button();
            this.button_connect = new System.Windows.Forms.Button();
            this.button_chipErase = new System.Windows.Forms.Button();
            this.textBox_bootLoader = new System.Windows.Forms.TextBox();
            this.tabPage_flash = new System.Windows.Forms.TabPage();
            this.flashMemoryDumpControl = new ElsaBex.MemoryDumpControl();
            this.tabPage_eeprom = new System.Windows.Forms.TabPage();
            this.eepromMemoryDumpControl = new ElsaBex.MemoryDumpControl();
            this.button_close = new System.Windows.Forms.Button();
            this.button_minimize = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label_result = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerClose = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_main)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage_programming.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox_eeprom.SuspendLayout();
            this.groupBox_flah.SuspendLayout();
            this.groupBox_microcontroller.SuspendLayout();
            this.groupBox_portSettings.SuspendLayout();
            this.groupBox_autoprogramming.SuspendLayout();
            this.groupBox_bootloader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).BeginInit();
            this.tabPage_flash.SuspendLayout();
            this.tabPage_eeprom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 5;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel.Controls.Add(this.label_caption, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.pictureBox_main, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.tabControl, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.button_close, 4, 0);
            this.tableLayoutPanel.Controls.Add(this.button_minimize, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.progressBar, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.linkLabel1, 2, 3);
            this.tableLayoutPanel.Controls.Add(this.label_result, 0, 3);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(730, 547);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // label_caption
            // 
            this.label_caption.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.label_caption, 2);
            this.label_caption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_caption.ForeColor = System.Drawing.Color.White;
            this.label_caption.Location = new System.Drawing.Point(53, 0);
            this.label_caption.Name = "label_caption";
            this.label_caption.Size = new System.Drawing.Size(574, 40);
            this.label_caption.TabIndex = 19;
            this.label_caption.Text = "Загрузчик программ ElsaBex v1.0.1";
            this.label_caption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_caption_MouseDown);
            this.label_caption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_caption_MouseMove);
            // 
            // pictureBox_main
            // 
            this.pictureBox_main.BackgroundImage = global::ElsaBex.Properties.Resources.chip;
            this.pictureBox_main.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_main.Location = new System.Drawing.Point(3, 3);
            this.pictureBox_main.Name = "pictureBox_main";
            this.pictureBox_main.Size = new System.Drawing.Size(44, 34);
            this.pictureBox_main.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_main.TabIndex = 3;
            this.pictureBox_main.TabStop = false;
            // 
            // tabControl
            // 
            this.tableLayoutPanel.SetColumnSpan(this.tabControl, 5);
            this.tabControl.Controls.Add(this.tabPage_programming);
            this.tabControl.Controls.Add(this.tabPage_flash);
            this.tabControl.Controls.Add(this.tabPage_eeprom);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabControl.Location = new System.Drawing.Point(3, 43);
            this.tabControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(724, 474);
            this.tabControl.TabIndex = 2;
            // 
            // tabPage_programming
            // 
            this.tabPage_programming.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_programming.Controls.Add(this.tableLayoutPanel2);
            this.tabPage_programming.Location = new System.Drawing.Point(4, 22);
            this.tabPage_programming.Name = "tabPage_programming";
            this.tabPage_programming.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_programming.Size = new System.Drawing.Size(716, 448);
            this.tabPage_programming.TabIndex = 0;
            this.tabPage_programming.Text = "Программирование";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox_eeprom, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBox_flah, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox_microcontroller, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox_portSettings, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.richTextBox_messages, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.groupBox_autoprogramming, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.groupBox_bootloader, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(710, 442);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // groupBox_eeprom
            // 
            this.groupBox_eeprom.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_eeprom.Controls.Add(this.button_reloadEeprom);
            this.groupBox_eeprom.Controls.Add(this.label_eepromPageSize);
            this.groupBox_eeprom.Controls.Add(this.label_eepromSize);
            this.groupBox_eeprom.Controls.Add(this.button_saveEeprom);
            this.groupBox_eeprom.Controls.Add(this.button_openEeprom);
            this.groupBox_eeprom.Controls.Add(this.button_readEeprom);
            this.groupBox_eeprom.Controls.Add(this.button_writeEeprom);
            this.groupBox_eeprom.Controls.Add(this.textBox_eepromFileName);
            this.groupBox_eeprom.Controls.Add(this.button_verifyEeprom);
            this.groupBox_eeprom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_eeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox_eeprom.ForeColor = System.Drawing.Color.Black;
            this.groupBox_eeprom.Location = new System.Drawing.Point(10, 105);
            this.groupBox_eeprom.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.groupBox_eeprom.Name = "groupBox_eeprom";
            this.groupBox_eeprom.Size = new System.Drawing.Size(530, 90);
            this.groupBox_eeprom.TabIndex = 6;
            this.groupBox_eeprom.TabStop = false;
            this.groupBox_eeprom.Text = "EEPROM:";
            // 
            // button_reloadEeprom
            // 
            this.button_reloadEeprom.BackColor = System.Drawing.Color.Transparent;
            this.button_reloadEeprom.BackgroundImage = global::ElsaBex.Properties.Resources.reload;
            this.button_reloadEeprom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_reloadEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_reloadEeprom.ForeColor = System.Drawing.Color.Black;
            this.button_reloadEeprom.Location = new System.Drawing.Point(455, 15);
            this.button_reloadEeprom.Name = "button_reloadEeprom";
            this.button_reloadEeprom.Size = new System.Drawing.Size(28, 28);
            this.button_reloadEeprom.TabIndex = 20;
            this.toolTip.SetToolTip(this.button_reloadEeprom, "Перезагрузить файл EEPROM");
            this.button_reloadEeprom.UseVisualStyleBackColor = false;
            this.button_reloadEeprom.Click += new System.EventHandler(this.button_reloadEeprom_Click);
            // 
            // label_eepromPageSize
            // 
            this.label_eepromPageSize.AutoSize = true;
            this.label_eepromPageSize.BackColor = System.Drawing.Color.White;
            this.label_eepromPageSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_eepromPageSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label_eepromPageSize.Location = new System.Drawing.Point(283, 71);
            this.label_eepromPageSize.Name = "label_eepromPageSize";
            this.label_eepromPageSize.Size = new System.Drawing.Size(113, 13);
            this.label_eepromPageSize.TabIndex = 19;
            this.label_eepromPageSize.Text = "Размер страницы: ---";
            // 
            // label_eepromSize
            // 
            this.label_eepromSize.AutoSize = true;
            this.label_eepromSize.BackColor = System.Drawing.Color.White;
            this.label_eepromSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_eepromSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label_eepromSize.Location = new System.Drawing.Point(7, 71);
            this.label_eepromSize.Name = "label_eepromSize";
            this.label_eepromSize.Size = new System.Drawing.Size(97, 13);
            this.label_eepromSize.TabIndex = 19;
            this.label_eepromSize.Text = "Объем памяти: ---";
            // 
            // button_saveEeprom
            // 
            this.button_saveEeprom.BackColor = System.Drawing.Color.Transparent;
            this.button_saveEeprom.BackgroundImage = global::ElsaBex.Properties.Resources.save;
            this.button_saveEeprom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_saveEeprom.ForeColor = System.Drawing.Color.Black;
            this.button_saveEeprom.Location = new System.Drawing.Point(490, 15);
            this.button_saveEeprom.Name = "button_saveEeprom";
            this.button_saveEeprom.Size = new System.Drawing.Size(28, 28);
            this.button_saveEeprom.TabIndex = 15;
            this.toolTip.SetToolTip(this.button_saveEeprom, "Сохранить EEPROM в файл");
            this.button_saveEeprom.UseVisualStyleBackColor = false;
            this.button_saveEeprom.Click += new System.EventHandler(this.button_saveEeprom_Click);
            // 
            // button_openEeprom
            // 
            this.button_openEeprom.BackColor = System.Drawing.Color.Transparent;
            this.button_openEeprom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_openEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_openEeprom.ForeColor = System.Drawing.Color.Black;
            this.button_openEeprom.Location = new System.Drawing.Point(420, 15);
            this.button_openEeprom.Name = "button_openEeprom";
            this.button_openEeprom.Size = new System.Drawing.Size(28, 28);
            this.button_openEeprom.TabIndex = 14;
            this.button_openEeprom.Text = "...";
            this.toolTip.SetToolTip(this.button_openEeprom, "Открыть файл EEPROM");
            this.button_openEeprom.UseVisualStyleBackColor = false;
            this.button_openEeprom.Click += new System.EventHandler(this.button_openEeprom_Click);
            // 
            // button_readEeprom
            // 
            this.button_readEeprom.BackColor = System.Drawing.Color.Transparent;
            this.button_readEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_readEeprom.ForeColor = System.Drawing.Color.Black;
            this.button_readEeprom.Location = new System.Drawing.Point(280, 45);
            this.button_readEeprom.Name = "button_readEeprom";
            this.button_readEeprom.Size = new System.Drawing.Size(120, 25);
            this.button_readEeprom.TabIndex = 2;
            this.button_readEeprom.Text = "Чтение ";
            this.button_readEeprom.UseVisualStyleBackColor = false;
            this.button_readEeprom.Click += new System.EventHandler(this.button_readEeprom_Click);
            // 
            // button_writeEeprom
            // 
            this.button_writeEeprom.BackColor = System.Drawing.Color.Transparent;
            this.button_writeEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_writeEeprom.ForeColor = System.Drawing.Color.Black;
            this.button_writeEeprom.Location = new System.Drawing.Point(10, 45);
            this.button_writeEeprom.Name = "button_writeEeprom";
            this.button_writeEeprom.Size = new System.Drawing.Size(120, 25);
            this.button_writeEeprom.TabIndex = 8;
            this.button_writeEeprom.Text = "Программирование ";
            this.button_writeEeprom.UseVisualStyleBackColor = false;
            this.button_writeEeprom.Click += new System.EventHandler(this.button_writeEeprom_Click);
            // 
            // textBox_eepromFileName
            // 
            this.textBox_eepromFileName.BackColor = System.Drawing.Color.White;
            this.textBox_eepromFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBox_eepromFileName.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.textBox_eepromFileName.Location = new System.Drawing.Point(3, 17);
            this.textBox_eepromFileName.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.textBox_eepromFileName.Name = "textBox_eepromFileName";
            this.textBox_eepromFileName.Size = new System.Drawing.Size(395, 20);
            this.textBox_eepromFileName.TabIndex = 8;
            // 
            // button_verifyEeprom
            // 
            this.button_verifyEeprom.BackColor = System.Drawing.Color.Transparent;
            this.button_verifyEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_verifyEeprom.ForeColor = System.Drawing.Color.Black;
            this.button_verifyEeprom.Location = new System.Drawing.Point(145, 45);
            this.button_verifyEeprom.Name = "button_verifyEeprom";
            this.button_verifyEeprom.Size = new System.Drawing.Size(120, 25);
            this.button_verifyEeprom.TabIndex = 9;
            this.button_verifyEeprom.Text = "Верификация ";
            this.button_verifyEeprom.UseVisualStyleBackColor = false;
            this.button_verifyEeprom.Click += new System.EventHandler(this.button_verifyEeprom_Click);
            // 
            // groupBox_flah
            // 
            this.groupBox_flah.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_flah.Controls.Add(this.button_reloadFlash);
            this.groupBox_flah.Controls.Add(this.label_flashPageSize);
            this.groupBox_flah.Controls.Add(this.button_saveFlash);
            this.groupBox_flah.Controls.Add(this.label_flashSize);
            this.groupBox_flah.Controls.Add(this.button_openFlash);
            this.groupBox_flah.Controls.Add(this.button_readFlash);
            this.groupBox_flah.Controls.Add(this.textBox_flashFileName);
            this.groupBox_flah.Controls.Add(this.button_writeFlash);
            this.groupBox_flah.Controls.Add(this.button_verifyFlash);
            this.groupBox_flah.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_flah.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox_flah.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(58)))), ((int)(((byte)(57)))));
            this.groupBox_flah.Location = new System.Drawing.Point(10, 5);
            this.groupBox_flah.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.groupBox_flah.Name = "groupBox_flah";
            this.groupBox_flah.Size = new System.Drawing.Size(530, 90);
            this.groupBox_flah.TabIndex = 5;
            this.groupBox_flah.TabStop = false;
            this.groupBox_flah.Text = " FLASH:";
            // 
            // button_reloadFlash
            // 
            this.button_reloadFlash.BackColor = System.Drawing.Color.Transparent;
            this.button_reloadFlash.BackgroundImage = global::ElsaBex.Properties.Resources.reload;
            this.button_reloadFlash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_reloadFlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_reloadFlash.ForeColor = System.Drawing.Color.Black;
            this.button_reloadFlash.Location = new System.Drawing.Point(455, 15);
            this.button_reloadFlash.Name = "button_reloadFlash";
            this.button_reloadFlash.Size = new System.Drawing.Size(28, 28);
            this.button_reloadFlash.TabIndex = 19;
            this.toolTip.SetToolTip(this.button_reloadFlash, "Перезагрузить файл FLASH");
            this.button_reloadFlash.UseVisualStyleBackColor = false;
            this.button_reloadFlash.Click += new System.EventHandler(this.button_reloadFlash_Click);
            // 
            // label_flashPageSize
            // 
            this.label_flashPageSize.AutoSize = true;
            this.label_flashPageSize.BackColor = System.Drawing.Color.White;
            this.label_flashPageSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_flashPageSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label_flashPageSize.Location = new System.Drawing.Point(279, 72);
            this.label_flashPageSize.Name = "label_flashPageSize";
            this.label_flashPageSize.Size = new System.Drawing.Size(113, 13);
            this.label_flashPageSize.TabIndex = 15;
            this.label_flashPageSize.Text = "Размер страницы: ---";
            // 
            // button_saveFlash
            // 
            this.button_saveFlash.BackColor = System.Drawing.Color.Transparent;
            this.button_saveFlash.BackgroundImage = global::ElsaBex.Properties.Resources.save;
            this.button_saveFlash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_saveFlash.ForeColor = System.Drawing.Color.Black;
            this.button_saveFlash.Location = new System.Drawing.Point(490, 15);
            this.button_saveFlash.Name = "button_saveFlash";
            this.button_saveFlash.Size = new System.Drawing.Size(28, 28);
            this.button_saveFlash.TabIndex = 14;
            this.toolTip.SetToolTip(this.button_saveFlash, "Сохранить FLASH в файл");
            this.button_saveFlash.UseVisualStyleBackColor = false;
            this.button_saveFlash.Click += new System.EventHandler(this.button_saveFlash_Click);
            // 
            // label_flashSize
            // 
            this.label_flashSize.AutoSize = true;
            this.label_flashSize.BackColor = System.Drawing.Color.White;
            this.label_flashSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_flashSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label_flashSize.Location = new System.Drawing.Point(11, 72);
            this.label_flashSize.Name = "label_flashSize";
            this.label_flashSize.Size = new System.Drawing.Size(97, 13);
            this.label_flashSize.TabIndex = 18;
            this.label_flashSize.Text = "Объем памяти: ---";
            // 
            // button_openFlash
            // 
            this.button_openFlash.BackColor = System.Drawing.Color.Transparent;
            this.button_openFlash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_openFlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_openFlash.ForeColor = System.Drawing.Color.Black;
            this.button_openFlash.Location = new System.Drawing.Point(420, 15);
            this.button_openFlash.Name = "button_openFlash";
            this.button_openFlash.Size = new System.Drawing.Size(28, 28);
            this.button_openFlash.TabIndex = 13;
            this.button_openFlash.Text = "...";
            this.toolTip.SetToolTip(this.button_openFlash, "Открыть файл FLASH");
            this.button_openFlash.UseVisualStyleBackColor = false;
            this.button_openFlash.Click += new System.EventHandler(this.button_openFlash_Click);
            // 
            // button_readFlash
            // 
            this.button_readFlash.BackColor = System.Drawing.Color.Transparent;
            this.button_readFlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_readFlash.ForeColor = System.Drawing.Color.Black;
            this.button_readFlash.Location = new System.Drawing.Point(280, 45);
            this.button_readFlash.Name = "button_readFlash";
            this.button_readFlash.Size = new System.Drawing.Size(120, 25);
            this.button_readFlash.TabIndex = 10;
            this.button_readFlash.Text = "Чтение ";
            this.button_readFlash.UseVisualStyleBackColor = false;
            this.button_readFlash.Click += new System.EventHandler(this.button_readFlash_Click);
            // 
            // textBox_flashFileName
            // 
            this.textBox_flashFileName.BackColor = System.Drawing.Color.White;
            this.textBox_flashFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBox_flashFileName.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.textBox_flashFileName.Location = new System.Drawing.Point(10, 16);
            this.textBox_flashFileName.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.textBox_flashFileName.Name = "textBox_flashFileName";
            this.textBox_flashFileName.Size = new System.Drawing.Size(388, 20);
            this.textBox_flashFileName.TabIndex = 3;
            // 
            // button_writeFlash
            // 
            this.button_writeFlash.BackColor = System.Drawing.Color.Transparent;
            this.button_writeFlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_writeFlash.ForeColor = System.Drawing.Color.Black;
            this.button_writeFlash.Location = new System.Drawing.Point(10, 45);
            this.button_writeFlash.Name = "button_writeFlash";
            this.button_writeFlash.Size = new System.Drawing.Size(120, 25);
            this.button_writeFlash.TabIndex = 0;
            this.button_writeFlash.Text = "Программирование ";
            this.button_writeFlash.UseVisualStyleBackColor = false;
            this.button_writeFlash.Click += new System.EventHandler(this.button_programFlash_Click);
            // 
            // button_verifyFlash
            // 
            this.button_verifyFlash.BackColor = System.Drawing.Color.Transparent;
            this.button_verifyFlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_verifyFlash.ForeColor = System.Drawing.Color.Black;
            this.button_verifyFlash.Location = new System.Drawing.Point(145, 45);
            this.button_verifyFlash.Name = "button_verifyFlash";
            this.button_verifyFlash.Size = new System.Drawing.Size(120, 25);
            this.button_verifyFlash.TabIndex = 1;
            this.button_verifyFlash.Text = "Верификация ";
            this.button_verifyFlash.UseVisualStyleBackColor = false;
            this.button_verifyFlash.Click += new System.EventHandler(this.button_verifyFlash_Click);
            // 
            // groupBox_microcontroller
            // 
            this.groupBox_microcontroller.Controls.Add(this.textBox_devices);
            this.groupBox_microcontroller.Controls.Add(this.textBox_signature);
            this.groupBox_microcontroller.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_microcontroller.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(58)))), ((int)(((byte)(57)))));
            this.groupBox_microcontroller.Location = new System.Drawing.Point(560, 5);
            this.groupBox_microcontroller.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.groupBox_microcontroller.Name = "groupBox_microcontroller";
            this.groupBox_microcontroller.Size = new System.Drawing.Size(140, 90);
            this.groupBox_microcontroller.TabIndex = 7;
            this.groupBox_microcontroller.TabStop = false;
            this.groupBox_microcontroller.Text = "Микроконтроллер";
            // 
            // textBox_devices
            // 
            this.textBox_devices.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBox_devices.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textBox_devices.Location = new System.Drawing.Point(11, 19);
            this.textBox_devices.Name = "textBox_devices";
            this.textBox_devices.ReadOnly = true;
            this.textBox_devices.Size = new System.Drawing.Size(118, 21);
            this.textBox_devices.TabIndex = 15;
            this.textBox_devices.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_signature
            // 
            this.textBox_signature.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_signature.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBox_signature.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textBox_signature.Location = new System.Drawing.Point(11, 53);
            this.textBox_signature.Name = "textBox_signature";
            this.textBox_signature.ReadOnly = true;
            this.textBox_signature.Size = new System.Drawing.Size(118, 21);
            this.textBox_signature.TabIndex = 8;
            this.textBox_signature.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_signature.TextChanged += new System.EventHandler(this.textBox_signature_TextChanged);
            // 
            // groupBox_portSettings
            // 
            this.groupBox_portSettings.Controls.Add(this.comboBox_baudrate);
            this.groupBox_portSettings.Controls.Add(this.comboBox_portName);
            this.groupBox_portSettings.Controls.Add(this.button_settings);
            this.groupBox_portSettings.Controls.Add(this.label3);
            this.groupBox_portSettings.Controls.Add(this.label2);
            this.groupBox_portSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_portSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox_portSettings.ForeColor = System.Drawing.Color.Black;
            this.groupBox_portSettings.Location = new System.Drawing.Point(560, 305);
            this.groupBox_portSettings.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.groupBox_portSettings.Name = "groupBox_portSettings";
            this.groupBox_portSettings.Size = new System.Drawing.Size(140, 132);
            this.groupBox_portSettings.TabIndex = 9;
            this.groupBox_portSettings.TabStop = false;
            this.groupBox_portSettings.Text = "RS232/RS485 ";
            // 
            // comboBox_baudrate
            // 
            this.comboBox_baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_baudrate.FormattingEnabled = true;
            this.comboBox_baudrate.Location = new System.Drawing.Point(12, 101);
            this.comboBox_baudrate.Name = "comboBox_baudrate";
            this.comboBox_baudrate.Size = new System.Drawing.Size(118, 21);
            this.comboBox_baudrate.TabIndex = 17;
            this.comboBox_baudrate.SelectedIndexChanged += new System.EventHandler(this.comboBox_baudrate_SelectedIndexChanged);
            // 
            // comboBox_portName
            // 
            this.comboBox_portName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_portName.FormattingEnabled = true;
            this.comboBox_portName.Location = new System.Drawing.Point(11, 56);
            this.comboBox_portName.Name = "comboBox_portName";
            this.comboBox_portName.Size = new System.Drawing.Size(118, 21);
            this.comboBox_portName.TabIndex = 16;
            this.comboBox_portName.SelectedIndexChanged += new System.EventHandler(this.comboBox_portName_SelectedIndexChanged);
            this.comboBox_portName.Click += new System.EventHandler(this.comboBox_portName_Click);
            // 
            // button_settings
            // 
            this.button_settings.BackgroundImage = global::ElsaBex.Properties.Resources.serial_port;
            this.button_settings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_settings.Location = new System.Drawing.Point(103, 14);
            this.button_settings.Name = "button_settings";
            this.button_settings.Size = new System.Drawing.Size(28, 28);
            this.button_settings.TabIndex = 15;
            this.toolTip.SetToolTip(this.button_settings, "Настроить параметры порта");
            this.button_settings.UseVisualStyleBackColor = true;
            this.button_settings.Click += new System.EventHandler(this.button_settings_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(12, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Скорость модуля:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(17, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Порт:";
            // 
            // richTextBox_messages
            // 
            this.richTextBox_messages.BackColor = System.Drawing.Color.White;
            this.richTextBox_messages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_messages.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.richTextBox_messages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.richTextBox_messages.Location = new System.Drawing.Point(10, 303);
            this.richTextBox_messages.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.richTextBox_messages.Name = "richTextBox_messages";
            this.richTextBox_messages.Size = new System.Drawing.Size(530, 136);
            this.richTextBox_messages.TabIndex = 10;
            this.richTextBox_messages.Text = "";
            // 
            // groupBox_autoprogramming
            // 
            this.groupBox_autoprogramming.Controls.Add(this.checkBox_reloadEeprom);
            this.groupBox_autoprogramming.Controls.Add(this.checkBox_reloadFlash);
            this.groupBox_autoprogramming.Controls.Add(this.checkBox_verifyEeprom);
            this.groupBox_autoprogramming.Controls.Add(this.checkBox_programEeprom);
            this.groupBox_autoprogramming.Controls.Add(this.checkBox_programFlash);
            this.groupBox_autoprogramming.Controls.Add(this.checkBox_verifyFlash);
            this.groupBox_autoprogramming.Controls.Add(this.checkBox_eraseEeprom);
            this.groupBox_autoprogramming.Controls.Add(this.button_autoprogram);
            this.groupBox_autoprogramming.Controls.Add(this.checkBox_eraseFlash);
            this.groupBox_autoprogramming.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_autoprogramming.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox_autoprogramming.Location = new System.Drawing.Point(10, 205);
            this.groupBox_autoprogramming.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.groupBox_autoprogramming.Name = "groupBox_autoprogramming";
            this.groupBox_autoprogramming.Size = new System.Drawing.Size(530, 90);
            this.groupBox_autoprogramming.TabIndex = 11;
            this.groupBox_autoprogramming.TabStop = false;
            this.groupBox_autoprogramming.Text = "Автопрограммирование";
            // 
            // checkBox_reloadEeprom
            // 
            this.checkBox_reloadEeprom.AutoSize = true;
            this.checkBox_reloadEeprom.Checked = true;
            this.checkBox_reloadEeprom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_reloadEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBox_reloadEeprom.Location = new System.Drawing.Point(340, 31);
            this.checkBox_reloadEeprom.Name = "checkBox_reloadEeprom";
            this.checkBox_reloadEeprom.Size = new System.Drawing.Size(184, 17);
            this.checkBox_reloadEeprom.TabIndex = 26;
            this.checkBox_reloadEeprom.Text = "Перезагрузить файл  EEPROM";
            this.checkBox_reloadEeprom.UseVisualStyleBackColor = true;
            // 
            // checkBox_reloadFlash
            // 
            this.checkBox_reloadFlash.AutoSize = true;
            this.checkBox_reloadFlash.Checked = true;
            this.checkBox_reloadFlash.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_reloadFlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBox_reloadFlash.Location = new System.Drawing.Point(170, 31);
            this.checkBox_reloadFlash.Name = "checkBox_reloadFlash";
            this.checkBox_reloadFlash.Size = new System.Drawing.Size(169, 17);
            this.checkBox_reloadFlash.TabIndex = 25;
            this.checkBox_reloadFlash.Text = "Перезагрузить файл FLASH";
            this.checkBox_reloadFlash.UseVisualStyleBackColor = true;
            // 
            // checkBox_verifyEeprom
            // 
            this.checkBox_verifyEeprom.AutoSize = true;
            this.checkBox_verifyEeprom.Checked = true;
            this.checkBox_verifyEeprom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_verifyEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBox_verifyEeprom.Location = new System.Drawing.Point(340, 67);
            this.checkBox_verifyEeprom.Name = "checkBox_verifyEeprom";
            this.checkBox_verifyEeprom.Size = new System.Drawing.Size(164, 17);
            this.checkBox_verifyEeprom.TabIndex = 24;
            this.checkBox_verifyEeprom.Text = "Верифицировать  EEPROM";
            this.checkBox_verifyEeprom.UseVisualStyleBackColor = true;
            // 
            // checkBox_programEeprom
            // 
            this.checkBox_programEeprom.AutoSize = true;
            this.checkBox_programEeprom.Checked = true;
            this.checkBox_programEeprom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_programEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBox_programEeprom.Location = new System.Drawing.Point(340, 49);
            this.checkBox_programEeprom.Name = "checkBox_programEeprom";
            this.checkBox_programEeprom.Size = new System.Drawing.Size(172, 17);
            this.checkBox_programEeprom.TabIndex = 23;
            this.checkBox_programEeprom.Text = "Программировать  EEPROM";
            this.checkBox_programEeprom.UseVisualStyleBackColor = true;
            // 
            // checkBox_programFlash
            // 
            this.checkBox_programFlash.AutoSize = true;
            this.checkBox_programFlash.Checked = true;
            this.checkBox_programFlash.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_programFlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBox_programFlash.Location = new System.Drawing.Point(170, 49);
            this.checkBox_programFlash.Name = "checkBox_programFlash";
            this.checkBox_programFlash.Size = new System.Drawing.Size(157, 17);
            this.checkBox_programFlash.TabIndex = 22;
            this.checkBox_programFlash.Text = "Программировать FLASH";
            this.checkBox_programFlash.UseVisualStyleBackColor = true;
            // 
            // checkBox_verifyFlash
            // 
            this.checkBox_verifyFlash.AutoSize = true;
            this.checkBox_verifyFlash.Checked = true;
            this.checkBox_verifyFlash.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_verifyFlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBox_verifyFlash.Location = new System.Drawing.Point(170, 66);
            this.checkBox_verifyFlash.Name = "checkBox_verifyFlash";
            this.checkBox_verifyFlash.Size = new System.Drawing.Size(149, 17);
            this.checkBox_verifyFlash.TabIndex = 21;
            this.checkBox_verifyFlash.Text = "Верифицировать FLASH";
            this.checkBox_verifyFlash.UseVisualStyleBackColor = true;
            // 
            // checkBox_eraseEeprom
            // 
            this.checkBox_eraseEeprom.AutoSize = true;
            this.checkBox_eraseEeprom.Checked = true;
            this.checkBox_eraseEeprom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_eraseEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBox_eraseEeprom.Location = new System.Drawing.Point(340, 13);
            this.checkBox_eraseEeprom.Name = "checkBox_eraseEeprom";
            this.checkBox_eraseEeprom.Size = new System.Drawing.Size(116, 17);
            this.checkBox_eraseEeprom.TabIndex = 17;
            this.checkBox_eraseEeprom.Text = "Стереть EEPROM";
            this.checkBox_eraseEeprom.UseVisualStyleBackColor = true;
            // 
            // button_autoprogram
            // 
            this.button_autoprogram.BackColor = System.Drawing.Color.Transparent;
            this.button_autoprogram.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_autoprogram.ForeColor = System.Drawing.Color.Black;
            this.button_autoprogram.Location = new System.Drawing.Point(10, 45);
            this.button_autoprogram.Name = "button_autoprogram";
            this.button_autoprogram.Size = new System.Drawing.Size(120, 25);
            this.button_autoprogram.TabIndex = 20;
            this.button_autoprogram.Text = "Выполнить";
            this.button_autoprogram.UseVisualStyleBackColor = false;
            this.button_autoprogram.Click += new System.EventHandler(this.button_autoprogram_Click);
            // 
            // checkBox_eraseFlash
            // 
            this.checkBox_eraseFlash.AutoSize = true;
            this.checkBox_eraseFlash.Checked = true;
            this.checkBox_eraseFlash.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_eraseFlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBox_eraseFlash.Location = new System.Drawing.Point(170, 13);
            this.checkBox_eraseFlash.Name = "checkBox_eraseFlash";
            this.checkBox_eraseFlash.Size = new System.Drawing.Size(104, 17);
            this.checkBox_eraseFlash.TabIndex = 16;
            this.checkBox_eraseFlash.Text = "Стереть FLASH";
            this.checkBox_eraseFlash.UseVisualStyleBackColor = true;
            // 
            // groupBox_bootloader
            // 
            this.groupBox_bootloader.Controls.Add(this.pictureBox_logo);
            this.groupBox_bootloader.Controls.Add(this.textBox_bootLoaderVersion);
            this.groupBox_bootloader.Controls.Add(this.button_interrupt);
            this.groupBox_bootloader.Controls.Add(this.button_connect);
            this.groupBox_bootloader.Controls.Add(this.button_chipErase);
            this.groupBox_bootloader.Controls.Add(this.textBox_bootLoader);
            this.groupBox_bootloader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_bootloader.Location = new System.Drawing.Point(560, 105);
            this.groupBox_bootloader.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.groupBox_bootloader.Name = "groupBox_bootloader";
            this.tableLayoutPanel2.SetRowSpan(this.groupBox_bootloader, 2);
            this.groupBox_bootloader.Size = new System.Drawing.Size(140, 190);
            this.groupBox_bootloader.TabIndex = 12;
            this.groupBox_bootloader.TabStop = false;
            this.groupBox_bootloader.Text = "Загрузчик";
            // 
            // pictureBox_logo
            // 
            this.pictureBox_logo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_logo.BackgroundImage")));
            this.pictureBox_logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_logo.Location = new System.Drawing.Point(12, 85);
            this.pictureBox_logo.Name = "pictureBox_logo";
            this.pictureBox_logo.Size = new System.Drawing.Size(118, 25);
            this.pictureBox_logo.TabIndex = 17;
            this.pictureBox_logo.TabStop = false;
            // 
            // textBox_bootLoaderVersion
            // 
            this.textBox_bootLoaderVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBox_bootLoaderVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textBox_bootLoaderVersion.Location = new System.Drawing.Point(13, 53);
            this.textBox_bootLoaderVersion.Name = "textBox_bootLoaderVersion";
            this.textBox_bootLoaderVersion.ReadOnly = true;
            this.textBox_bootLoaderVersion.Size = new System.Drawing.Size(118, 21);
            this.textBox_bootLoaderVersion.TabIndex = 16;
            this.textBox_bootLoaderVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_interrupt
            // 
            this.button_interrupt.BackColor = System.Drawing.Color.Transparent;
            this.button_interrupt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_interrupt.ForeColor = System.Drawing.Color.Maroon;
            this.button_interrupt.Location = new System.Drawing.Point(10, 117);
            this.button_interrupt.Name = "button_interrupt";
            this.button_interrupt.Size = new System.Drawing.Size(120, 25);
            this.button_interrupt.TabIndex = 15;
            this.button_interrupt.Text = "Отменить";
            this.toolTip.SetToolTip(this.button_interrupt, "Прерывание выполняемой операции");
            this.button_interrupt.UseVisualStyleBackColor = false;
            this.button_interrupt.Visible = false;
            this.button_interrupt.Click += new System.EventHandler(this.button_interrupt_Click);
            // 
            // button_connect
            // 
            this.button_connect.BackColor = System.Drawing.Color.Transparent;
            this.button_connect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_connect.ForeColor = System.Drawing.Color.Black;
            this.button_connect.Location = new System.Drawing.Point(10, 147);
            this.button_connect.Name = "button_connect";
            this.button_connect.Size = new System.Drawing.Size(120, 25);
            this.button_connect.TabIndex = 9;
            this.button_connect.Tag = "";
            this.button_connect.Text = "Подключиться";
            this.toolTip.SetToolTip(this.button_connect, "Вход в режим загрузчика");
            this.button_connect.UseVisualStyleBackColor = false;
            this.button_connect.Click += new System.EventHandler(this.button_connect_Click);
            // 
            // button_chipErase
            // 
            this.button_chipErase.BackColor = System.Drawing.Color.Transparent;
            this.button_chipErase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_chipErase.ForeColor = System.Drawing.Color.Black;
            this.button_chipErase.Location = new System.Drawing.Point(10, 117);
            this.button_chipErase.Name = "button_chipErase";
            this.button_chipErase.Size = new System.Drawing.Size(120, 25);
            this.button_chipErase.TabIndex = 18;
            this.button_chipErase.Text = "Стереть чип";
            this.toolTip.SetToolTip(this.button_chipErase, "Стирание FLASH и EEPROM микроконтроллера");
            this.button_chipErase.UseVisualStyleBackColor = false;
            this.button_chipErase.Click += new System.EventHandler(this.button_chipErase_Click);
            // 
            // textBox_bootLoader
            // 
            this.textBox_bootLoader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBox_bootLoader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textBox_bootLoader.Location = new System.Drawing.Point(12, 26);
            this.textBox_bootLoader.Name = "textBox_bootLoader";
            this.textBox_bootLoader.ReadOnly = true;
            this.textBox_bootLoader.Size = new System.Drawing.Size(118, 21);
            this.textBox_bootLoader.TabIndex = 12;
            this.textBox_bootLoader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabPage_flash
            // 
            this.tabPage_flash.Controls.Add(this.flashMemoryDumpControl);
            this.tabPage_flash.Location = new System.Drawing.Point(4, 22);
            this.tabPage_flash.Name = "tabPage_flash";
            this.tabPage_flash.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_flash.Size = new System.Drawing.Size(716, 448);
            this.tabPage_flash.TabIndex = 2;
            this.tabPage_flash.Text = "FLASH";
            this.tabPage_flash.UseVisualStyleBackColor = true;
            // 
            // flashMemoryDumpControl
            // 
            this.flashMemoryDumpControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.flashMemoryDumpControl.Caption = null;
            this.flashMemoryDumpControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flashMemoryDumpControl.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.flashMemoryDumpControl.Location = new System.Drawing.Point(3, 3);
            this.flashMemoryDumpControl.Name = "flashMemoryDumpControl";
            this.flashMemoryDumpControl.Size = new System.Drawing.Size(710, 442);
            this.flashMemoryDumpControl.TabIndex = 0;
            // 
            // tabPage_eeprom
            // 
            this.tabPage_eeprom.Controls.Add(this.eepromMemoryDumpControl);
            this.tabPage_eeprom.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tabPage_eeprom.Location = new System.Drawing.Point(4, 22);
            this.tabPage_eeprom.Name = "tabPage_eeprom";
            this.tabPage_eeprom.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_eeprom.Size = new System.Drawing.Size(716, 448);
            this.tabPage_eeprom.TabIndex = 1;
            this.tabPage_eeprom.Text = "EEPROM";
            this.tabPage_eeprom.UseVisualStyleBackColor = true;
            // 
            // eepromMemoryDumpControl
            // 
            this.eepromMemoryDumpControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.eepromMemoryDumpControl.Caption = null;
            this.eepromMemoryDumpControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eepromMemoryDumpControl.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.eepromMemoryDumpControl.Location = new System.Drawing.Point(3, 3);
            this.eepromMemoryDumpControl.Name = "eepromMemoryDumpControl";
            this.eepromMemoryDumpControl.Size = new System.Drawing.Size(710, 442);
            this.eepromMemoryDumpControl.TabIndex = 0;
            // 
            // button_close
            // 
            this.button_close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(134)))), ((int)(((byte)(169)))));
            this.button_close.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_close.FlatAppearance.BorderSize = 0;
            this.button_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_close.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_close.ForeColor = System.Drawing.Color.White;
            this.button_close.Location = new System.Drawing.Point(683, 5);
            this.button_close.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(44, 30);
            this.button_close.TabIndex = 0;
            this.button_close.Text = "X";
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_minimize
            // 
            this.button_minimize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(134)))), ((int)(((byte)(169)))));
            this.button_minimize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_minimize.FlatAppearance.BorderSize = 0;
            this.button_minimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.button_minimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_minimize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_minimize.ForeColor = System.Drawing.Color.White;
            this.button_minimize.Location = new System.Drawing.Point(633, 5);
            this.button_minimize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_minimize.Name = "button_minimize";
            this.button_minimize.Size = new System.Drawing.Size(44, 30);
            this.button_minimize.TabIndex = 1;
            this.button_minimize.Text = "_";
            this.button_minimize.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_minimize.UseVisualStyleBackColor = false;
            this.button_minimize.Click += new System.EventHandler(this.button_minimize_Click);
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.tableLayoutPanel.SetColumnSpan(this.progressBar, 5);
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.progressBar.Location = new System.Drawing.Point(3, 517);
            this.progressBar.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.progressBar.Maximum = 512;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(724, 5);
            this.progressBar.Step = 1;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 16;
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.Maroon;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel.SetColumnSpan(this.linkLabel1, 3);
            this.linkLabel1.DisabledLinkColor = System.Drawing.Color.DimGray;
            this.linkLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.linkLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(134)))), ((int)(((byte)(169)))));
            this.linkLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(134)))), ((int)(((byte)(169)))));
            this.linkLabel1.Location = new System.Drawing.Point(580, 522);
            this.linkLabel1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(147, 22);
            this.linkLabel1.TabIndex = 17;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "www.vendor.example";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label_result
            // 
            this.label_result.AutoSize = true;
            this.label_result.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel.SetColumnSpan(this.label_result, 2);
            this.label_result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_result.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_result.Location = new System.Drawing.Point(3, 522);
            this.label_result.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.label_result.Name = "label_result";
            this.label_result.Size = new System.Drawing.Size(577, 22);
            this.label_result.TabIndex = 18;
            this.label_result.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(134)))), ((int)(((byte)(169)))));
            this.ClientSize = new System.Drawing.Size(730, 547);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Загрузчик программ ElsaBex v1.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_main)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage_programming.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox_eeprom.ResumeLayout(false);
            this.groupBox_eeprom.PerformLayout();
            this.groupBox_flah.ResumeLayout(false);
            this.groupBox_flah.PerformLayout();
            this.groupBox_microcontroller.ResumeLayout(false);
            this.groupBox_microcontroller.PerformLayout();
            this.groupBox_portSettings.ResumeLayout(false);
            this.groupBox_portSettings.PerformLayout();
            this.groupBox_autoprogramming.ResumeLayout(false);
            this.groupBox_autoprogramming.PerformLayout();
            this.groupBox_bootloader.ResumeLayout(false);
            this.groupBox_bootloader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).EndInit();
            this.tabPage_flash.ResumeLayout(false);
            this.tabPage_eeprom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_programming;
        private System.Windows.Forms.TabPage tabPage_flash;
        private MemoryDumpControl flashMemoryDumpControl;
        private System.Windows.Forms.TabPage tabPage_eeprom;
        private MemoryDumpControl eepromMemoryDumpControl;
        private System.Windows.Forms.Button button_minimize;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button button_close;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.GroupBox groupBox_eeprom;
        private System.Windows.Forms.Button button_saveEeprom;
        private System.Windows.Forms.Button button_openEeprom;
        private System.Windows.Forms.Button button_readEeprom;
        private System.Windows.Forms.Button button_writeEeprom;
        private System.Windows.Forms.TextBox textBox_eepromFileName;
        private System.Windows.Forms.Button button_verifyEeprom;
        private System.Windows.Forms.GroupBox groupBox_flah;
        private System.Windows.Forms.Button button_saveFlash;
        private System.Windows.Forms.Button button_openFlash;
        private System.Windows.Forms.Button button_readFlash;
        private System.Windows.Forms.TextBox textBox_flashFileName;
        private System.Windows.Forms.Button button_writeFlash;
        private System.Windows.Forms.Button button_verifyFlash;
        private System.Windows.Forms.GroupBox groupBox_microcontroller;
        private System.Windows.Forms.TextBox textBox_bootLoader;

        private System.Windows.Forms.Button button_connect;
        private System.Windows.Forms.Button button_chipErase;
        private System.Windows.Forms.TextBox textBox_signature;
        private System.Windows.Forms.GroupBox groupBox_portSettings;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.RichTextBox richTextBox_messages;
        private System.Windows.Forms.Label label_flashPageSize;
        private System.Windows.Forms.Label label_flashSize;
        private System.Windows.Forms.Label label_eepromPageSize;
        private System.Windows.Forms.Label label_eepromSize;
        private System.Windows.Forms.Button button_interrupt;
        private System.Windows.Forms.LinkLabel linkLabel1;

        private System.Windows.Forms.TextBox textBox_devices;
        private System.Windows.Forms.Label label_result;
        private System.Windows.Forms.CheckBox checkBox_eraseEeprom;
        private System.Windows.Forms.CheckBox checkBox_eraseFlash;
        private System.Windows.Forms.GroupBox groupBox_autoprogramming;
        private System.Windows.Forms.Button button_autoprogram;
        private System.Windows.Forms.CheckBox checkBox_verifyEeprom;
        private System.Windows.Forms.CheckBox checkBox_programEeprom;
        private System.Windows.Forms.CheckBox checkBox_programFlash;
        private System.Windows.Forms.CheckBox checkBox_verifyFlash;
        private System.Windows.Forms.PictureBox pictureBox_main;
        private System.Windows.Forms.GroupBox groupBox_bootloader;
        private System.Windows.Forms.Button button_settings;
        private System.Windows.Forms.ComboBox comboBox_baudrate;
        private System.Windows.Forms.ComboBox comboBox_portName;
        private System.ComponentModel.BackgroundWorker backgroundWorkerClose;
        private System.Windows.Forms.Label label_caption;
        private System.Windows.Forms.TextBox textBox_bootLoaderVersion;
        private System.Windows.Forms.CheckBox checkBox_reloadFlash;
        private System.Windows.Forms.CheckBox checkBox_reloadEeprom;
        private System.Windows.Forms.Button button_reloadEeprom;
        private System.Windows.Forms.Button button_reloadFlash;
        private System.Windows.Forms.PictureBox pictureBox_logo;
    }
}
