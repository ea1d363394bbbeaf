using System.Drawing;
using System.Windows.Forms;

namespace ElsaBex
{
    /// <summary>
    /// Shows the used range of a memory dump as rows of an address, 16 bytes in hex and their
    /// characters. The list is virtual, so only the rows on screen are built, even for a 128 KB
    /// image.
    /// </summary>
    public partial class MemoryDumpControl : UserControl
    {
        MemoryDump dump;
        bool[] verifyMask;
        long firstRowAddress;
        string caption;

        public MemoryDumpControl()
        {
            InitializeComponent();

            listView_dump.Columns.Add("Адрес", 70);
            for (int i = 0; i < 16; i++)
                listView_dump.Columns.Add(i.ToString("X2"), 26);
            listView_dump.Columns.Add("Символы", 140);
        }

        /// <summary>
        /// Text above the dump; null until a dump is shown.
        /// </summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                label_caption.Text = value;
            }
        }

        /// <summary>
        /// A dump with no data (start above end) shows no rows. Any earlier verify colouring is
        /// dropped.
        /// </summary>
        public void load(MemoryDump dump)
        {
            this.dump = dump;
            verifyMask = null;
            firstRowAddress = dump.getRangeStart() & ~0xFL;

            long rowCount = 0;
            if (dump.getRangeEnd() >= dump.getRangeStart())
                rowCount = (dump.getRangeEnd() - firstRowAddress) / 16 + 1;
            listView_dump.VirtualListSize = (int)rowCount;
            listView_dump.Invalidate();
        }

        /// <summary>
        /// mask[address] is true where the byte matched: matches are shown green and mismatches
        /// red. A null mask leaves nothing to colour.
        /// </summary>
        public void setVerifyColor(bool[] mask)
        {
            verifyMask = mask;
            listView_dump.Invalidate();
        }

        private void listView_dump_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            long address = firstRowAddress + e.ItemIndex * 16L;
            ListViewItem item = new ListViewItem(address.ToString("X6"));
            item.UseItemStyleForSubItems = false;
            string chars = "";

            for (long i = address; i < address + 16; i++)
            {
                byte value = dump.getData(i);
                Color color = listView_dump.ForeColor;
                if (verifyMask != null)
                    color = verifyMask[i] ? Color.Green : Color.Red;

                item.SubItems.Add(value.ToString("X2"), color, listView_dump.BackColor, listView_dump.Font);
                chars += (value >= 0x20 && value < 0x7F) ? (char)value : '.';
            }

            item.SubItems.Add(chars);
            e.Item = item;
        }
    }
}
