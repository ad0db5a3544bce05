/*
 * Modal dialog shown when a data file comes from a meter with no database route, asking whether
 * and where to import its measurements. The constructor builds the prompt from the device serial
 * number, then asks RouteManager for that device's assignment, and enables the "last associated
 * database" choice only when that assignment's database file still exists on disk. Once the dialog
 * closes, the caller reads ImportAction for the checked choice and LastAssociatedDatabase for the
 * name shown in that choice. There is no cancel button and the control box is hidden, so closing
 * by the button returns DialogResult.OK.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VibrationMeter;

namespace VMM
{
    public class PromptToImportUnassignedData : Form
    {
        public enum ImportOption
        {
            ImportNothing = 0,
            ImportToLastAssociatedDatabase = 1,
            ImportToExistingDatabase = 2,
            ImportToNewDatabase = 3
        }

        /// <summary>
        /// Maps the checked radio button to an ImportOption. The "continue without importing"
        /// button (radioButton1) has no branch of its own, so it falls through to ImportNothing, as
        /// does any state where none of the three import buttons is checked.
        /// </summary>
        public ImportOption ImportAction
        {
            get
            {
                ImportOption option = ImportOption.ImportNothing;
                if (radioButtonImportToLastAssignedDatabase.Checked)
                {
                    option = ImportOption.ImportToLastAssociatedDatabase;
                }
                else if(radioButtonImportToSelectedDatabase.Checked)
                {
                    option = ImportOption.ImportToExistingDatabase;
                }
                else if(radioButtonImportToNewDatabase.Checked)
                {
                    option = ImportOption.ImportToNewDatabase;
                }
                return option;
            }
        }

        /// <summary>
        /// Stays empty unless an assignment with an existing database file is found, in which case
        /// it holds that assignment's DatabaseName.
        /// </summary>
        private string _lastAssociatedDatabase = string.Empty;

        public string LastAssociatedDatabase
        {
            get { return _lastAssociatedDatabase; }
        }

        public PromptToImportUnassignedData(VMDatabase dbSource)
        {
            InitializeComponent();

            string sLine1 = string.Format("The Northwind 805 device (SN: {0}) used to collect this data file is not currently assigned to a database route.\n",
                dbSource.DeviceSerialNumber);
            StringBuilder sb  = new StringBuilder();
            sb.Append(sLine1);
            sb.Append("Even so, measurements from this file may still be imported into an 805 Explorer database.\n\n");
            sb.Append("To import measurments to a database ...\n");
            sb.Append("Select one of the import options below  and click 'Continue' button.\n\n");
            sb.Append("To continue without importing any measurements ...\n");
            sb.Append("Select 'Continue opening data file...' and click 'Continue button.");

            ultraLabelPrompt.Text = sb.ToString();

            // When no assignment is returned, the last-database option stays disabled, as
            // InitializeComponent left it.
            Assignment a = RouteManager.GetAssignment(dbSource.DeviceSerialNumber);
            if (a != null)
            {
                // A stale assignment whose database file has gone leaves the option disabled and
                // the name empty.
                if (System.IO.File.Exists(a.DatabaseInfo.FilePath))
                {
                    _lastAssociatedDatabase = a.DatabaseName;
                    radioButtonImportToLastAssignedDatabase.Enabled = true;
                }
            }

            // This text is set even when no database was found, so the label then shows empty
            // parentheses.
            radioButtonImportToLastAssignedDatabase.Text = string.Format(
                "Import measurements from this file into the database last associated with this device ({0}).", _lastAssociatedDatabase);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ultraLabelPrompt = new Infragistics.Win.Misc.UltraLabel();
            this.radioButtonImportToSelectedDatabase = new System.Windows.Forms.RadioButton();
            this.radioButtonImportToLastAssignedDatabase = new System.Windows.Forms.RadioButton();
            this.radioButtonImportToNewDatabase = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // ultraLabelPrompt
            // 
            this.ultraLabelPrompt.Location = new System.Drawing.Point(12, 12);
            this.ultraLabelPrompt.Name = "ultraLabelPrompt";
            this.ultraLabelPrompt.Size = new System.Drawing.Size(562, 117);
            this.ultraLabelPrompt.TabIndex = 20;
            this.ultraLabelPrompt.Text = "hello";
            // 
            // radioButtonImportToSelectedDatabase
            // 
            this.radioButtonImportToSelectedDatabase.AutoSize = true;
            this.radioButtonImportToSelectedDatabase.Location = new System.Drawing.Point(29, 209);
            this.radioButtonImportToSelectedDatabase.Name = "radioButtonImportToSelectedDatabase";
            this.radioButtonImportToSelectedDatabase.Size = new System.Drawing.Size(530, 17);
            this.radioButtonImportToSelectedDatabase.TabIndex = 22;
            this.radioButtonImportToSelectedDatabase.Text = "Prompt me to select an existing database and import measurements from this file into the selected database.";
            this.radioButtonImportToSelectedDatabase.UseVisualStyleBackColor = true;
            // 
            // radioButtonImportToLastAssignedDatabase
            // 
            this.radioButtonImportToLastAssignedDatabase.AutoSize = true;
            this.radioButtonImportToLastAssignedDatabase.Enabled = false;
            this.radioButtonImportToLastAssignedDatabase.Location = new System.Drawing.Point(29, 177);
            this.radioButtonImportToLastAssignedDatabase.Name = "radioButtonImportToLastAssignedDatabase";
            this.radioButtonImportToLastAssignedDatabase.Size = new System.Drawing.Size(444, 17);
            this.radioButtonImportToLastAssignedDatabase.TabIndex = 21;
            this.radioButtonImportToLastAssignedDatabase.Text = "Import measurements from this file into the database last associated with this device ( ... ).";
            this.radioButtonImportToLastAssignedDatabase.UseVisualStyleBackColor = true;
            // 
            // radioButtonImportToNewDatabase
            // 
            this.radioButtonImportToNewDatabase.AutoSize = true;
            this.radioButtonImportToNewDatabase.Location = new System.Drawing.Point(29, 244);
            this.radioButtonImportToNewDatabase.Name = "radioButtonImportToNewDatabase";
            this.radioButtonImportToNewDatabase.Size = new System.Drawing.Size(491, 17);
            this.radioButtonImportToNewDatabase.TabIndex = 25;
            this.radioButtonImportToNewDatabase.Text = "Prompt me to create a new database and import measurements from this file into the new database.";
            this.radioButtonImportToNewDatabase.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(489, 274);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 35);
            this.buttonOK.TabIndex = 26;
            this.buttonOK.Text = "Continue";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(29, 144);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(366, 17);
            this.radioButton1.TabIndex = 27;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Continue opening data file without importing measurments to a database.";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // PromptToImportUnassignedData
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 330);
            this.ControlBox = false;
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.radioButtonImportToNewDatabase);
            this.Controls.Add(this.radioButtonImportToSelectedDatabase);
            this.Controls.Add(this.radioButtonImportToLastAssignedDatabase);
            this.Controls.Add(this.ultraLabelPrompt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PromptToImportUnassignedData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Unassigned Data File";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPrompt;
        private System.Windows.Forms.RadioButton radioButtonImportToSelectedDatabase;
        private System.Windows.Forms.RadioButton radioButtonImportToLastAssignedDatabase;
        private System.Windows.Forms.RadioButton radioButtonImportToNewDatabase;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.RadioButton radioButton1;
    }
}
