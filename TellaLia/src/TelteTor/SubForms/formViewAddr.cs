/*
 * Lists the multicast addresses of one ACSINet domain or cluster ID in a read-only grid: one
 * control address row and sixteen audio stream rows, with the address texts taken from
 * acsinetMulticastAddressing. A right click copies the selected cells to the clipboard.
 */
using TellaLia;
using BelraRo;
using System.Windows.Forms;

namespace TelteTor.SubForms
{
    public partial class formViewAddr : Form
    {
        public formViewAddr(UInt16 blockId)
        {
            InitializeComponent();

            dataGridTitleLabel.Text = $"Multicast addresses for ACSINet Domain/Cluster ID: {blockId}";
            showAcsinetAddressesInDatagridView(blockId);
        }


        private void showAcsinetAddressesInDatagridView(UInt16 blockId)
        {
            // IDs outside 1 to 128 leave the grid empty while the title still shows the ID. The
            // range check also keeps the byte casts below lossless.
            if (blockId < 1 || blockId > 128) return;
            dataGridViewAddr.Rows.Clear();

            dataGridViewAddr.Rows.Add("Control", acsinetMulticastAddressing.acsinet_getControlAddrText((byte)blockId));
            for (byte n = 1; n <= 16; n++)
            {
                dataGridViewAddr.Rows.Add($"Audio Stream {n}", acsinetMulticastAddressing.acsinet_getAudioAddrText((byte)blockId, n));
            }
        }

        private void dataGridViewAddr_MouseClick(object? sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var context = new ContextMenuStrip();
                context.Items.Add("Copy");
                context.Show(dataGridViewAddr, new Point(e.X, e.Y));
                // Show does not wait for a choice, so the selected cells are copied on the right
                // click itself. GetClipboardContent gives null when no cell is selected.
                var content = dataGridViewAddr.GetClipboardContent();
                if (content != null)
                {
                    Clipboard.SetDataObject(content);
                }
            }
        }
    }
}
