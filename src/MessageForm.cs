using System.Drawing;
using System.Windows.Forms;

namespace ElsaBex
{
    /// <summary>
    /// Prompt with a message, an icon and OK or OK/Cancel buttons; ShowDialog returns
    /// DialogResult.OK or DialogResult.Cancel by the button pressed.
    /// </summary>
    public partial class MessageForm : Form
    {
        public MessageForm(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            InitializeComponent();

            Text = caption;
            Message = message;
            button_cancel.Visible = (buttons == MessageBoxButtons.OKCancel);

            switch (icon)
            {
                case MessageBoxIcon.Question:
                    pictureBox_icon.Image = SystemIcons.Question.ToBitmap();
                    break;
                case MessageBoxIcon.Warning:
                    pictureBox_icon.Image = SystemIcons.Warning.ToBitmap();
                    break;
            }
        }

        public string Message
        {
            get { return label_message.Text; }
            set { label_message.Text = value; }
        }
    }
}
