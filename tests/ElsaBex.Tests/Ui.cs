using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElsaBex;

namespace ElsaBex.Tests
{
    /// <summary>
    /// Drives the real MainWindow under Xvfb: its handlers are called as its controls call them,
    /// dialogs are answered when they show, and the worker is waited for by pumping messages.
    /// </summary>
    static class Ui
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Opens the window in the test output folder, with the given port settings saved and no
        /// images remembered from an earlier start.
        /// </summary>
        public static MainWindow open(string portName, int baudrate = 19200)
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            SerialPortSettings settings = new SerialPortSettings();
            settings.PortName = portName;
            settings.Baudrate = baudrate;
            settings.writeToXmlFile();
            ElsaBex.Properties.Settings.Default.flashFileName = "";
            ElsaBex.Properties.Settings.Default.eepromFileName = "";

            MainWindow window = new MainWindow();
            window.Show();
            Application.DoEvents();
            return window;
        }

        public static T get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        public static void set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, Private).SetValue(owner, value);
        }

        public static void click(object owner, string handler, EventArgs e = null)
        {
            owner.GetType().GetMethod(handler, Private).Invoke(owner, new object[] { null, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Runs answer on the next dialog of type TForm once it shows, closing it with result.
        /// </summary>
        public static void whenShown<TForm>(DialogResult result, Action<TForm> answer) where TForm : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                TForm form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                answer(form);
                form.DialogResult = result;
            };
            timer.Start();
        }

        /// <summary>
        /// Message of the MessageForm that action shows, answered with result.
        /// </summary>
        public static string messageShownBy(Action action, DialogResult result = DialogResult.OK)
        {
            string message = null;
            whenShown<MessageForm>(result, form => message = form.Message);
            action();
            return message;
        }

        public static void waitForWorker(MainWindow window)
        {
            BackgroundWorker worker = get<BackgroundWorker>(window, "backgroundWorker");
            DateTime deadline = DateTime.Now.AddSeconds(60);
            while (worker.IsBusy && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Application.DoEvents();
        }

        public static string text(MainWindow window, string control)
        {
            return get<Control>(window, control).Text;
        }
    }
}
