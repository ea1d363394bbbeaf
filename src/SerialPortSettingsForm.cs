using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace ElsaBex
{
    /// <summary>
    /// Port settings dialog. It shows the saved port and module baud rate and saves the chosen ones
    /// on OK; the port name can also be typed, for ports missing from the OS's list.
    /// </summary>
    public partial class SerialPortSettingsForm : Form
    {
        SerialPortSettings serialPortSettings = new SerialPortSettings();

        public SerialPortSettingsForm()
        {
            InitializeComponent();

            serialPortSettings.readFromXmlFile();
            comboBox_portName.Items.AddRange(SerialPort.GetPortNames());
            comboBox_baudRate.Items.AddRange(new String[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            comboBox_portName.Text = serialPortSettings.PortName;
            comboBox_baudRate.Text = serialPortSettings.Baudrate.ToString();
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            serialPortSettings.PortName = comboBox_portName.Text;
            serialPortSettings.Baudrate = int.Parse(comboBox_baudRate.Text);

            // запись настроек порта в файл XML
            serialPortSettings.writeToXmlFile();
        }
    }
}
