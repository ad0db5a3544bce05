/*
 * Lets the user pick one or more data stores from a given collection and reports the picks once
 * the dialog closes with OK. The constructor binds the list and chooses single or multiple
 * selection. Each selection change reads the lock holder of the selected store through
 * VMDatabase.GetLockFileParameters and shows it in two labels. Callers show the dialog, then read
 * SelectedDatabaseInformationItems.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VibrationMeter;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace VMM
{
    class OpenDatabaseDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListBox listBoxDatabases;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;

        private System.Windows.Forms.Label labelLockUser;
        private System.Windows.Forms.Label labelLockMachine;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBoxDatabases = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelLockUser = new System.Windows.Forms.Label();
            this.labelLockMachine = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listBoxDatabases
            // 
            this.listBoxDatabases.FormattingEnabled = true;
            this.listBoxDatabases.Location = new System.Drawing.Point(12, 25);
            this.listBoxDatabases.Name = "listBoxDatabases";
            this.listBoxDatabases.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxDatabases.Size = new System.Drawing.Size(231, 212);
            this.listBoxDatabases.TabIndex = 0;
            this.listBoxDatabases.SelectedValueChanged += new System.EventHandler(this.listBoxDatabases_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Database:";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(168, 281);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 26);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(87, 281);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 26);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // labelLockUser
            // 
            this.labelLockUser.AutoSize = true;
            this.labelLockUser.Location = new System.Drawing.Point(14, 240);
            this.labelLockUser.Name = "labelLockUser";
            this.labelLockUser.Size = new System.Drawing.Size(22, 13);
            this.labelLockUser.TabIndex = 6;
            this.labelLockUser.Text = ". . .";
            // 
            // labelLockMachine
            // 
            this.labelLockMachine.AutoSize = true;
            this.labelLockMachine.Location = new System.Drawing.Point(14, 258);
            this.labelLockMachine.Name = "labelLockMachine";
            this.labelLockMachine.Size = new System.Drawing.Size(22, 13);
            this.labelLockMachine.TabIndex = 7;
            this.labelLockMachine.Text = ". . .";
            // 
            // OpenDatabaseDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(259, 323);
            this.ControlBox = false;
            this.Controls.Add(this.labelLockMachine);
            this.Controls.Add(this.labelLockUser);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxDatabases);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "OpenDatabaseDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Database(s)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Empty unless the dialog closed with OK, which the OK button sets through its
        /// DialogResult, so a cancelled dialog yields no stores rather than the last selection.
        /// </summary>
        public DatabaseInformationCollection SelectedDatabaseInformationItems
        {
            get
            {
                DatabaseInformationCollection databaseInformationItems = new DatabaseInformationCollection();

                if (this.DialogResult == DialogResult.OK)
                {
                    foreach (Object o in this.listBoxDatabases.SelectedItems)
                    {
                        // Each item is a DatabaseInformation because the constructor binds the
                        // list to that collection.
                        databaseInformationItems.Add((DatabaseInformation)o);
                    }
                }
                return databaseInformationItems;
            }
        }

        public OpenDatabaseDialog(DatabaseInformationCollection dbInformationItems, string dialogTitle, bool allowMultiSelect)
        {
            InitializeComponent();
            
            this.Text = dialogTitle;
            // Overrides the designer's MultiExtended setting; when this is false, only one store
            // can be selected at a time.
            if (allowMultiSelect)
            {
                this.listBoxDatabases.SelectionMode = SelectionMode.MultiExtended;
            }
            else
            {
                this.listBoxDatabases.SelectionMode = SelectionMode.One;
            }

            // Set before DataSource so the items show their Name as soon as they are bound.
            this.listBoxDatabases.DisplayMember = "Name";  // "Name" is from the PROPERTIES of the DatabaseInformation class
            this.listBoxDatabases.DataSource = dbInformationItems;
        }

        private void listBoxDatabases_SelectedValueChanged(object sender, EventArgs e)
        {
            // In multi-select mode SelectedItem is only the first of the selected stores, so the
            // labels describe that one.
            DatabaseInformation selectedDbInfo = (DatabaseInformation)this.listBoxDatabases.SelectedItem;
            if (selectedDbInfo != null && selectedDbInfo.IsLocked)
            {
                string lockUser;
                string lockMachine;
                VMDatabase.GetLockFileParameters(out lockUser, out lockMachine, selectedDbInfo.FilePath);

                this.labelLockUser.Text = String.Format("Locked by User: {0}", lockUser);
                this.labelLockMachine.Text = String.Format("On Machine:  {0}", lockMachine);
            }
            else
            {
                // Cleared when nothing is selected or the store is not locked, which also replaces
                // the designer's placeholder text.
                this.labelLockUser.Text = String.Empty;
                this.labelLockMachine.Text = String.Empty;
            }
        }
    }
}
