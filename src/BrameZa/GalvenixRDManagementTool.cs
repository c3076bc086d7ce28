using System;
using System.Windows.Forms;

namespace BrameZa
{
    public partial class GalvenixRDManagementTool : Form
    {
        public GalvenixRDManagementTool()
        {
            InitializeComponent();
        }

        // Shows the TCP port that a process of the typed name listens on, or that it has none.
        private void btnFindPort_Click(object sender, EventArgs e)
        {
            int? port = ObleTro.Program.GetListeningPortByProcessName(txtProcessName.Text);
            lblPort.Text = port.HasValue ? $@"Listening port: {port}" : $@"No listening TCP port was found for ""{txtProcessName.Text}"".";
        }
    }
}
