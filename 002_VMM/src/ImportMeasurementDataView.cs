/*
 * Modal dialog shown when a data file comes from a meter that has a route assignment. It names the
 * assigned database and route and lets the user choose what to import into that database and what
 * to do with the route and the assignment afterwards. On OK the caller reads the six choices and
 * runs the import; Cancel opens the data file without importing.
 */
using System.Windows.Forms;
using VibrationMeter;

namespace VMM
{
    public class ImportMeasurementDataView : Form
    {
        /// <summary>
        /// Read by the caller after the dialog returns OK. This box and the next two start checked,
        /// and the last three start unchecked.
        /// </summary>
        public bool ImportOnRouteDataEnabled
        {
            get { return checkBoxImportOnRouteData.Checked; }
        }

        public bool ImportOffRouteDataEnabled
        {
            get { return checkBoxImportOffRouteData.Checked; }
        }

        public bool ImportOffRouteSetupsEnabled
        {
            get { return checkBoxImportOffRouteSetups.Checked; }
        }

        public bool ImportRecentMeasurementsOnlyEnabled
        {
            get { return checkBoxImportRecentMeasurementsOnly.Checked; }
        }

        public bool AddOffRouteAssetsToRouteEnabled
        {
            get { return checkBoxAddOffRouteAssetsToRoute.Checked; }
        }

        public bool ClearRouteAssignementEnabled
        {
            get { return checkBoxClearRouteAssignement.Checked; }
        }

        /// <summary>
        /// Fills the prompt from the meter's database and the assignment. InitializeComponent must
        /// run first so that labelPrompt exists.
        /// </summary>
        public ImportMeasurementDataView(VMDatabase databaseFromMeter, Assignment assignment)
        {
            InitializeComponent();

            // Placeholder {2} appears twice, so the database name shows in both sentences. The
            // assignment date uses ToShortDateString, which follows the current culture's short
            // date pattern.
            labelPrompt.Text = string.Format("The 805 device (SN: {0}) used to collect this data file was assigned route {1} of database {2} on {3}.\n\nChoose what to import into database {2} and click 'Import', or click 'Cancel' to open the data file without importing.",
                databaseFromMeter.DeviceSerialNumber, assignment.RouteName, assignment.DatabaseName, assignment.AssignmentDateTime.ToShortDateString());
        }

        /// <summary>
        /// components is never assigned in this class, so the check is skipped and base.Dispose
        /// releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Import and Cancel carry DialogResult values, so either one closes the modal dialog
        /// without a handler. With ControlBox off, the ways out are these buttons, Enter
        /// (AcceptButton) and Esc (CancelButton).
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPrompt = new System.Windows.Forms.Label();
            this.checkBoxImportOnRouteData = new System.Windows.Forms.CheckBox();
            this.checkBoxImportOffRouteData = new System.Windows.Forms.CheckBox();
            this.checkBoxImportOffRouteSetups = new System.Windows.Forms.CheckBox();
            this.checkBoxImportRecentMeasurementsOnly = new System.Windows.Forms.CheckBox();
            this.checkBoxAddOffRouteAssetsToRoute = new System.Windows.Forms.CheckBox();
            this.checkBoxClearRouteAssignement = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelPrompt
            // 
            this.labelPrompt.Location = new System.Drawing.Point(12, 12);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Size = new System.Drawing.Size(480, 70);
            this.labelPrompt.TabIndex = 10;
            // 
            // checkBoxImportOnRouteData
            // 
            this.checkBoxImportOnRouteData.AutoSize = true;
            this.checkBoxImportOnRouteData.Checked = true;
            this.checkBoxImportOnRouteData.Location = new System.Drawing.Point(29, 90);
            this.checkBoxImportOnRouteData.Name = "checkBoxImportOnRouteData";
            this.checkBoxImportOnRouteData.Size = new System.Drawing.Size(400, 17);
            this.checkBoxImportOnRouteData.TabIndex = 0;
            this.checkBoxImportOnRouteData.Text = "Import measurements taken on the route.";
            this.checkBoxImportOnRouteData.UseVisualStyleBackColor = true;
            // 
            // checkBoxImportOffRouteData
            // 
            this.checkBoxImportOffRouteData.AutoSize = true;
            this.checkBoxImportOffRouteData.Checked = true;
            this.checkBoxImportOffRouteData.Location = new System.Drawing.Point(29, 118);
            this.checkBoxImportOffRouteData.Name = "checkBoxImportOffRouteData";
            this.checkBoxImportOffRouteData.Size = new System.Drawing.Size(400, 17);
            this.checkBoxImportOffRouteData.TabIndex = 1;
            this.checkBoxImportOffRouteData.Text = "Import measurements taken off the route.";
            this.checkBoxImportOffRouteData.UseVisualStyleBackColor = true;
            // 
            // checkBoxImportOffRouteSetups
            // 
            this.checkBoxImportOffRouteSetups.AutoSize = true;
            this.checkBoxImportOffRouteSetups.Checked = true;
            this.checkBoxImportOffRouteSetups.Location = new System.Drawing.Point(29, 146);
            this.checkBoxImportOffRouteSetups.Name = "checkBoxImportOffRouteSetups";
            this.checkBoxImportOffRouteSetups.Size = new System.Drawing.Size(400, 17);
            this.checkBoxImportOffRouteSetups.TabIndex = 2;
            this.checkBoxImportOffRouteSetups.Text = "Import machines and locations set up off the route.";
            this.checkBoxImportOffRouteSetups.UseVisualStyleBackColor = true;
            // 
            // checkBoxImportRecentMeasurementsOnly
            // 
            this.checkBoxImportRecentMeasurementsOnly.AutoSize = true;
            this.checkBoxImportRecentMeasurementsOnly.Location = new System.Drawing.Point(29, 174);
            this.checkBoxImportRecentMeasurementsOnly.Name = "checkBoxImportRecentMeasurementsOnly";
            this.checkBoxImportRecentMeasurementsOnly.Size = new System.Drawing.Size(400, 17);
            this.checkBoxImportRecentMeasurementsOnly.TabIndex = 3;
            this.checkBoxImportRecentMeasurementsOnly.Text = "Import only the most recent measurement of each location.";
            this.checkBoxImportRecentMeasurementsOnly.UseVisualStyleBackColor = true;
            // 
            // checkBoxAddOffRouteAssetsToRoute
            // 
            this.checkBoxAddOffRouteAssetsToRoute.AutoSize = true;
            this.checkBoxAddOffRouteAssetsToRoute.Location = new System.Drawing.Point(29, 202);
            this.checkBoxAddOffRouteAssetsToRoute.Name = "checkBoxAddOffRouteAssetsToRoute";
            this.checkBoxAddOffRouteAssetsToRoute.Size = new System.Drawing.Size(400, 17);
            this.checkBoxAddOffRouteAssetsToRoute.TabIndex = 4;
            this.checkBoxAddOffRouteAssetsToRoute.Text = "Add machines and locations set up off the route to the route.";
            this.checkBoxAddOffRouteAssetsToRoute.UseVisualStyleBackColor = true;
            // 
            // checkBoxClearRouteAssignement
            // 
            this.checkBoxClearRouteAssignement.AutoSize = true;
            this.checkBoxClearRouteAssignement.Location = new System.Drawing.Point(29, 230);
            this.checkBoxClearRouteAssignement.Name = "checkBoxClearRouteAssignement";
            this.checkBoxClearRouteAssignement.Size = new System.Drawing.Size(400, 17);
            this.checkBoxClearRouteAssignement.TabIndex = 5;
            this.checkBoxClearRouteAssignement.Text = "Clear the route assignment of this device after the import.";
            this.checkBoxClearRouteAssignement.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(316, 270);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 30);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "Import";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(407, 270);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 30);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // ImportMeasurementDataView
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(508, 330);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxImportOnRouteData);
            this.Controls.Add(this.checkBoxImportOffRouteData);
            this.Controls.Add(this.checkBoxImportOffRouteSetups);
            this.Controls.Add(this.checkBoxImportRecentMeasurementsOnly);
            this.Controls.Add(this.checkBoxAddOffRouteAssetsToRoute);
            this.Controls.Add(this.checkBoxClearRouteAssignement);
            this.Controls.Add(this.labelPrompt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ImportMeasurementDataView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Route Data File";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelPrompt;
        private System.Windows.Forms.CheckBox checkBoxImportOnRouteData;
        private System.Windows.Forms.CheckBox checkBoxImportOffRouteData;
        private System.Windows.Forms.CheckBox checkBoxImportOffRouteSetups;
        private System.Windows.Forms.CheckBox checkBoxImportRecentMeasurementsOnly;
        private System.Windows.Forms.CheckBox checkBoxAddOffRouteAssetsToRoute;
        private System.Windows.Forms.CheckBox checkBoxClearRouteAssignement;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
