/*
 * Runs a modal dialog that walks the user through putting a setup file onto the device: send the
 * file, eject or unplug it, power it off and on, and confirm it reconfigures. A single step index
 * drives everything. Next and Previous change it, and SetControlStates derives the step number,
 * message, button captions and enabled buttons from it. The Send and Eject commands act on the
 * drive and database passed to the constructor. A device connection event can also move the dialog
 * forward, and the dialog result tells the caller whether the last step was reached.
 */
using System;
using System.Windows.Forms;
using VibrationMeter;

namespace VMM
{
    public class UploadSetupsView : Form
    {
        // Messages to user for each step in the upload sequence
        const String SEND_SETUPS_STRING = " setup for the current datafile/database/route to the 805 device.";
        const String EJECT_STRING_OS64 = "Eject the 805 device from this computer.";
        /// <summary>
        /// Has no verb because it reads as a continuation of the Eject button's caption, which sits
        /// left of the label; SEND_SETUPS_STRING likewise starts with a space so it follows the
        /// Send caption.
        /// </summary>
        const String EJECT_STRING_OS32 = "the 805 device from this computer.";
        const String DISCONNECT_USB_STRING = "Disconnect the USB cable from the 805 device.";
        const String POWER_OFF_STRING = "Power OFF the 805 device.";
        const String POWER_ON_STRING = "Power ON the 805 device.";
        const String CONFIRM_FIRMWARE_MODE_STRING = "Confirm the 805 displays the following message ...\n" +
            "'Auto Setup Configuration in progress. Please wait ...'\n" +
            "Wait for device to reboot.";

        /// <summary>
        /// Step indices used both into _message and in the switch cases; STEP_EJECT and
        /// STEP_DISCONNECT_USB share index 1, and that slot holds the eject text.
        /// </summary>
        const int FIRST_STEP                = 0;
        const int LAST_STEP                 = 5;
        const int STEP_SEND_SETUPS          = 0;
        const int STEP_EJECT                = 1;
        const int STEP_DISCONNECT_USB       = 1;
        const int STEP_POWER_OFF            = 2;
        const int STEP_POWER_ON             = 3;
        const int STEP_CONFIRM_FIRMWARE     = 4;
        const int STEP_DONE                 = 5;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelStepNumber;
        private System.Windows.Forms.Button buttonPrevious;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button buttonCommand;
        private System.Windows.Forms.Button buttonNext;

        /// <summary>
        /// Zero-based current step; labelStepNumber shows this value plus one.
        /// </summary>
        int _step;

        string [] _message;

        /// <summary>
        /// The device drive and database supplied by the caller; SendSetupFile and the Eject
        /// command use them.
        /// </summary>
        VMDevice.SelmetraDriveInfo _fdi = null;
        VMDatabase _vmDatabase = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            VMDevice.OnDeviceConnectionChanged -= new VMDevice.DeviceConnectionEventHandler(OnDeviceConnectionChanged);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout. The message text and position and the command caption set here
        /// are replaced by SetControlStates when the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadSetupsView));
            this.labelStepNumber = new System.Windows.Forms.Label();
            this.buttonPrevious = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonCommand = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelStepNumber
            // 
            this.labelStepNumber.AutoSize = true;
            this.labelStepNumber.BackColor = System.Drawing.Color.Transparent;
            this.labelStepNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStepNumber.ForeColor = System.Drawing.Color.Green;
            this.labelStepNumber.Location = new System.Drawing.Point(36, 36);
            this.labelStepNumber.Name = "labelStepNumber";
            this.labelStepNumber.Size = new System.Drawing.Size(27, 29);
            this.labelStepNumber.TabIndex = 1;
            this.labelStepNumber.Text = "1";
            this.labelStepNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonPrevious
            // 
            this.buttonPrevious.Location = new System.Drawing.Point(113, 123);
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.Size = new System.Drawing.Size(94, 28);
            this.buttonPrevious.TabIndex = 6;
            this.buttonPrevious.Text = "Previous";
            this.buttonPrevious.UseVisualStyleBackColor = true;
            this.buttonPrevious.Click += new System.EventHandler(this.buttonPrevious_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(406, 123);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 28);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(151, 45);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(170, 13);
            this.labelMessage.TabIndex = 8;
            this.labelMessage.Text = EJECT_STRING_OS32;
            // 
            // buttonCommand
            // 
            this.buttonCommand.Location = new System.Drawing.Point(90, 39);
            this.buttonCommand.Name = "buttonCommand";
            this.buttonCommand.Size = new System.Drawing.Size(55, 25);
            this.buttonCommand.TabIndex = 9;
            this.buttonCommand.Text = "Eject";
            this.buttonCommand.UseVisualStyleBackColor = true;
            this.buttonCommand.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Location = new System.Drawing.Point(213, 123);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(94, 28);
            this.buttonNext.TabIndex = 10;
            this.buttonNext.Text = "Next";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // UploadSetupsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(519, 166);
            this.ControlBox = false;
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonCommand);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonPrevious);
            this.Controls.Add(this.labelStepNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UploadSetupsView";
            this.Text = "Upload Setup to 805 Device";
            this.Load += new System.EventHandler(this.UploadSetupsView_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public UploadSetupsView(VMDevice.SelmetraDriveInfo fdi, VMDatabase vmDatabase)
        {
            _fdi = fdi;
            _vmDatabase = vmDatabase;

            InitializeComponent();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel doubles as Finished: before the last step the caller gets Cancel, and on the
            // last step it gets OK. The form's CancelButton is this button, so pressing Esc runs
            // the same logic.
            if (_step < STEP_DONE) DialogResult = System.Windows.Forms.DialogResult.Cancel;
            else DialogResult = System.Windows.Forms.DialogResult.OK;

            Close();
        }

        private void UploadSetupsView_Load(object sender, EventArgs e)
        {
            int m = STEP_SEND_SETUPS;
            // Six messages, one for each step from 0 to 5; the order must match the step constants
            // because SetControlStates reads _message[_step].
            _message = new string[6];
            _message[m++] = SEND_SETUPS_STRING; // STEP_SEND_SETUPS
            // On a 64-bit system no Eject button is shown, so the message carries its own verb.
            if (Environment.Is64BitOperatingSystem) _message[m++] = EJECT_STRING_OS64; // STEP_EJECT
            else _message[m++] = EJECT_STRING_OS32; // STEP_EJECT
            _message[m++] = DISCONNECT_USB_STRING;
            _message[m++] = POWER_OFF_STRING;
            _message[m++] = POWER_ON_STRING;
            _message[m++] = CONFIRM_FIRMWARE_MODE_STRING;

            _step = FIRST_STEP;
            SetControlStates();

            // Subscribed only after _message and the first step are set, because an event that
            // calls Next indexes _message.
            VMDevice.OnDeviceConnectionChanged += new VMDevice.DeviceConnectionEventHandler(OnDeviceConnectionChanged);
        }

        void OnDeviceConnectionChanged(object sender, DeviceConnectionEventArgs e)
        {
            // Advances only on a disconnection event at step 1, when the ejected device goes away.
            // On a 32-bit system Next is disabled at that step and Eject does not advance, so this
            // event is the forward path there.
            if (e.ConnectionEvent == DeviceConnectionEvent.Disconnected && _step == STEP_DISCONNECT_USB)
                Next();
        }

        void Next()
        {
            _step++;
            SetControlStates();
        }

        void Previous()
        {
            _step--;
            SetControlStates();
        }

        void SetControlStates()
        {
            // At step 0 the label reads 1 and Previous is disabled; at step 5 Next is disabled and
            // Cancel becomes Finished.
            labelStepNumber.Text = (_step + 1).ToString();
            buttonPrevious.Enabled = _step != FIRST_STEP;
            buttonNext.Enabled = _step != LAST_STEP;
            labelMessage.Text = _message[_step];
            buttonCancel.Text = "Cancel";

            switch (_step)
            {
                case STEP_SEND_SETUPS: // run upload setup dat file
                    {
                        buttonCommand.Text = "Send";
                        buttonCommand.Visible = true;
                        labelMessage.Location = new System.Drawing.Point(151, 45);
                        // Next stays disabled on the send step, so the dialog moves on only
                        // through buttonCommand_Click after the file is sent.
                        buttonNext.Enabled = false;
                        break;
                    }
                case STEP_EJECT: // display command button for Eject if 32-bit OS only
                    {
                        if (Environment.Is64BitOperatingSystem) buttonCommand.Visible = false;
                        else
                        {
                            buttonCommand.Text = "Eject";
                            buttonCommand.Visible = true;
                            labelMessage.Location = new System.Drawing.Point(151, 45);
                            buttonNext.Enabled = false;
                        }
                        break;
                    }
                case STEP_DONE:
                    {
                        buttonCancel.Text = "Finished";
                        break;
                    }
                default:
                    {
                        buttonCommand.Visible = false;
                        // Steps without a command button move the message left to x 90, the
                        // position the button occupies.
                        labelMessage.Location = new System.Drawing.Point(90, 45);
                        break;
                    }
            }
        }

        private void buttonCommand_Click(object sender, EventArgs e)
        {
            switch (_step)
            {
                case STEP_SEND_SETUPS: // run upload setup dat file
                    {
                        // SendSetupFile runs before Next, so if saving throws, the step does not
                        // advance.
                        SendSetupFile();
                        Next();
                        break;
                    }
                case STEP_EJECT: // eject 805 device if 32-bit OS only
                    {
                        // For a drive name of E:\ this passes E: to VMDevice.Eject.
                        VMDevice.Eject(_fdi.DeviceDriveInfo.Name.Substring(0, 2));
                        break;
                    }
                default: break;
            }
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            Next();
        }

        private void buttonPrevious_Click(object sender, EventArgs e)
        {
            Previous();
        }

        private void SendSetupFile()
        {
            // For a drive name of E:\ the path becomes E:\setup.csv.
            string sFilePath = System.IO.Path.Combine(_fdi.DeviceDriveInfo.Name, "setup.csv");
            _vmDatabase.SaveSetupFile(sFilePath);
        }
    }
}
