/*
 * Shows a modal dialog for a measurement location's description. Given a location, OK renames it
 * in place; given a default name, OK adds a new location of that name to the collection. Either
 * way a name that is empty or already used by another location of the same machine is refused.
 */
using System;
using System.Windows.Forms;
using VibrationMeter;

namespace VMM
{
    public class LocationDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Location being renamed, or null when the dialog adds a new one.
        /// </summary>
        VMLocation location = null;
        /// <summary>
        /// The machine's locations: checked for duplicate names, and the new location is added here.
        /// </summary>
        VMLocationCollection locations = null;

        /// <summary>
        /// Rename mode: location must not be null, because its Description fills the box. siblings
        /// are the locations checked for a clash, and the title stays 'Location Properties'.
        /// </summary>
        public LocationDialog(VMLocation location, VMLocationCollection siblings)
        {
            InitializeComponent();
            textBoxDescription.Text = location.Description;
            this.location = location;
            this.locations = siblings;
        }

        /// <summary>
        /// Add mode: location stays null, and buttonOK_Click takes that as the signal to add rather
        /// than rename.
        /// </summary>
        public LocationDialog(string defaultName, VMLocationCollection locations)
        {
            InitializeComponent();
            textBoxDescription.Text = defaultName;
            this.locations = locations;
            this.Text = "New Location";
        }

        /// <summary>
        /// Validates the trimmed name, then adds or renames. On an error it shows a message and
        /// returns, leaving the dialog open for another try.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string description = textBoxDescription.Text.Trim();
            string message = string.Empty;
            if (description.Length == 0)
            {
                message = "Please enter a location name.";
            }
            else if (locations.Contains(description) && (location == null || locations[description] != location))
            {
                // Reached when the name exists and either a location is being added or the match
                // is a different object. Renaming 'Inlet' while keeping the name 'Inlet' finds the
                // same object and passes.
                message = string.Format("A Location named {0} already exists on this machine.\nPlease try a different name.", description);
            }
            if (message != string.Empty)
            {
                MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK);
                return;
            }

            if (location == null)
            {
                // The new location is stamped with the local time at the moment OK is accepted.
                locations.Add(new VMLocation(description, DateTime.Now));
            }
            else if (location.Description != description)
            {
                location.Description = description;
            }
            // buttonOK has no DialogResult of its own, so OK is set here only after the checks
            // pass.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void textBoxDescription_Enter(object sender, EventArgs e)
        {
            // Selecting all on entry lets typing replace the default name rather than add to it.
            textBoxDescription.SelectAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The description box accepts at most 15 characters, as the machine dialog's does.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(115, 24);
            this.textBoxDescription.MaxLength = 15;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(166, 20);
            this.textBoxDescription.TabIndex = 0;
            this.textBoxDescription.Enter += new System.EventHandler(this.textBoxDescription_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Description:";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(102, 70);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(91, 27);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(199, 70);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(91, 27);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // LocationDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(310, 127);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LocationDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Location Properties";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
