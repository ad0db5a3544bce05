/*
 * Asks for the name of a new database and whether to open it once created. OK is refused while the
 * name is empty, holds a character a folder name cannot hold, or names a database folder that
 * already exists under the database root, because creating over it would replace that database.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace VMM
{
    /// <summary>
    /// The form has no control box, so it closes only through OK (when buttonOK_Click accepts the
    /// name) or through Cancel and the Escape key, which return DialogResult.Cancel.
    /// </summary>
    public class PromptNewDatabaseName : System.Windows.Forms.Form
    {
        public string DatabaseName
        {
            // Surrounding spaces are dropped before any check. For example, " Plant A " becomes
            // "Plant A", and a name of only spaces becomes empty and is refused.
            get { return textBoxDatabaseName.Text.Trim(); }
        }

        public bool OpenAfterCreation
        {
            // The box starts ticked in InitializeComponent, so opening the new database is the
            // default.
            get { return checkBoxOpenAfterCreation.Checked; }
        }

        public PromptNewDatabaseName()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when name is not empty and holds none of the characters a Windows or local file
        /// name cannot hold.
        /// </summary>
        internal static bool IsValidName(string name)
        {
            // The fixed list keeps the usual Windows folder-name characters refused even where
            // Path.GetInvalidFileNameChars returns fewer characters.
            return name.Length > 0 &&
                   name.IndexOfAny(@"\/:*?""<>|".ToCharArray()) < 0 &&
                   name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string message = string.Empty;
            // The character check runs first, so the path below joins the root with one plain
            // folder name and never with a name holding separators.
            if (!IsValidName(this.DatabaseName))
            {
                message = "Please enter a database name that is not empty and contains none of these characters:\n\\ / : * ? \" < > |";
            }
            else if (Directory.Exists(string.Format(@"{0}\{1}", DatabaseViewManager.DatabaseRootFolder, this.DatabaseName)))
            {
                message = string.Format("A database named {0} already exists.\nPlease try a different name.", this.DatabaseName);
            }
            // The message stays empty only when both checks pass. Otherwise the dialog stays open
            // with the typed text kept, so the user can correct it.
            if (message != string.Empty)
            {
                MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK);
                return;
            }
            // ShowDialog then returns OK, and the caller can read DatabaseName and
            // OpenAfterCreation.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here it stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxDatabaseName = new System.Windows.Forms.TextBox();
            this.checkBoxOpenAfterCreation = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Database Name:";
            // 
            // textBoxDatabaseName
            // 
            this.textBoxDatabaseName.Location = new System.Drawing.Point(110, 17);
            this.textBoxDatabaseName.Name = "textBoxDatabaseName";
            this.textBoxDatabaseName.Size = new System.Drawing.Size(220, 20);
            this.textBoxDatabaseName.TabIndex = 1;
            // 
            // checkBoxOpenAfterCreation
            // 
            this.checkBoxOpenAfterCreation.AutoSize = true;
            this.checkBoxOpenAfterCreation.Checked = true;
            this.checkBoxOpenAfterCreation.Location = new System.Drawing.Point(110, 50);
            this.checkBoxOpenAfterCreation.Name = "checkBoxOpenAfterCreation";
            this.checkBoxOpenAfterCreation.Size = new System.Drawing.Size(170, 17);
            this.checkBoxOpenAfterCreation.TabIndex = 2;
            this.checkBoxOpenAfterCreation.Text = "Open database after creation";
            this.checkBoxOpenAfterCreation.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(164, 85);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 26);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(250, 85);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 26);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // PromptNewDatabaseName
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(346, 140);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxOpenAfterCreation);
            this.Controls.Add(this.textBoxDatabaseName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PromptNewDatabaseName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New Database";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Protected, so a derived form can reach the name box and the check box directly.
        /// </summary>
        protected System.Windows.Forms.TextBox textBoxDatabaseName;
        protected System.Windows.Forms.CheckBox checkBoxOpenAfterCreation;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
