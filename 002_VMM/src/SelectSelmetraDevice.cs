/*
 * Lists the meter drives known to VMDevice.curSelmetraDrives when the dialog is built and hands the
 * chosen entry back through SelectedDevice. OK stays disabled until a selection exists.
 */
using System;
using System.Windows.Forms;
using VibrationMeter;

namespace VMM
{
    /// <summary>
    /// Displays a form that allows the user to select a Selmetra USB storage device.
    /// </summary>
    public partial class SelectSelmetraDevice : Form
    {
        /// <summary>
        /// Gets the Selmetra USB storage device selected by the user.
        /// </summary>
        public VMDevice.SelmetraDriveInfo SelectedDevice
        {
            // This is null while nothing is selected, but OK cannot close the dialog until an item
            // has been chosen.
            get { return (VMDevice.SelmetraDriveInfo)(this.listBoxDevices.SelectedItem); }
        }

        /// <summary>
        /// Initializes a new instance of the SelectSelmetraDevice class.
        /// </summary>
        public SelectSelmetraDevice()
        {
            InitializeComponent();

            // The list is filled once, so drives that show up after the dialog opens are not
            // listed.
            foreach (VMDevice.SelmetraDriveInfo selmetraDrive in VibrationMeter.VMDevice.curSelmetraDrives)
            {
                this.listBoxDevices.Items.Add(selmetraDrive);
            }

            // The handler is attached after filling, so adding items never reaches it. Once OK is
            // enabled it is never disabled again.
            this.listBoxDevices.SelectedIndexChanged += new EventHandler(listBoxDevices_SelectedIndexChanged);
        }

        /// <summary>
        /// Handles the SelectedIndex change event on the list of storage devices.
        /// </summary>
        private void listBoxDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listBoxDevices.SelectedItem != null)
            {
                this.buttonOK.Enabled = true;
            }
        }
    }
}
