/*
 * Lists the databases under the database root and, for the selected one, its routes. The buttons
 * beside each list create, import, delete and open databases, import a data file's readings into a
 * database, and create, edit, copy and delete routes, upload a route to a meter and print its
 * check list, all through Program and DatabaseViewManager. The lists are read again after each
 * change. A database that is open here or locked by another user is neither deleted nor imported
 * into.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VibrationMeter;

namespace VMM
{
    /// <summary>
    /// Starts from the database list the caller passes in, and after each change reads the list
    /// again from DatabaseViewManager.DatabaseRootFolder. Selecting a database reloads its routes,
    /// and every reload of either list ends in UpdateControlStates, so the buttons always follow
    /// the current selection. Database buttons need a selected database, and route buttons need a
    /// selected route as well. Opening a database closes the form. The Close button and the Esc key
    /// both end the dialog with Cancel, without any click handler.
    /// </summary>
    public class DatabaseManagerView : System.Windows.Forms.Form
    {
        public DatabaseManagerView(DatabaseInformationCollection dbInformationItems)
        {
            InitializeComponent();
            // Set before any item is added, so each DatabaseInformation is shown by its Name
            // property rather than by ToString.
            this.listBoxDatabases.DisplayMember = "Name";
            ShowDatabases(dbInformationItems);
        }

        /// <summary>
        /// Null when nothing is selected. The cast holds because ShowDatabases adds only
        /// DatabaseInformation items.
        /// </summary>
        private DatabaseInformation SelectedDatabase
        {
            get { return (DatabaseInformation)this.listBoxDatabases.SelectedItem; }
        }

        /// <summary>
        /// Holds the route names taken from DatabaseInformation.Routes, or null when no route is
        /// selected.
        /// </summary>
        private string SelectedRoute
        {
            get { return (string)this.listBoxRoutes.SelectedItem; }
        }

        private void ShowDatabases(DatabaseInformationCollection dbInformationItems)
        {
            // Clearing the items also clears the selection, so after a reload only the buttons
            // that need no selection stay enabled.
            this.listBoxDatabases.Items.Clear();
            foreach (DatabaseInformation dbInfo in dbInformationItems)
            {
                this.listBoxDatabases.Items.Add(dbInfo);
            }
            UpdateControlStates();
        }

        private void RefreshDatabases()
        {
            ShowDatabases(DatabaseViewManager.GetDatabaseInformationItems(DatabaseViewManager.DatabaseRootFolder));
        }

        private void RefreshRoutes()
        {
            this.listBoxRoutes.Items.Clear();
            // With no database selected, the route list stays empty and every route button is
            // disabled.
            if (SelectedDatabase != null)
            {
                // Read again first, so that Routes includes route files created, copied or deleted
                // since the last read.
                SelectedDatabase.RefreshRoutes();
                this.listBoxRoutes.Items.AddRange(SelectedDatabase.Routes);
            }
            UpdateControlStates();
        }

        private void UpdateControlStates()
        {
            bool database = SelectedDatabase != null;
            // Both selections are needed, so a route left selected without a database enables
            // nothing.
            bool route = database && SelectedRoute != null;
            this.buttonDeleteDatabase.Enabled = database;
            this.buttonOpenDatabase.Enabled = database;
            this.buttonImportMeasurements.Enabled = database;
            this.buttonNewRoute.Enabled = database;
            this.buttonEditRoute.Enabled = route;
            this.buttonCopyRoute.Enabled = route;
            this.buttonDeleteRoute.Enabled = route;
            this.buttonUploadRoute.Enabled = route;
            this.buttonChecklistReport.Enabled = route;
        }

        /// <summary>
        /// True, after telling the user why, when the database is open in this program or locked
        /// by another user, so that its file must not be changed from here.
        /// </summary>
        private bool IsInUse(DatabaseInformation dbInfo)
        {
            string user;
            string machine;
            // Stays empty when neither check below finds the database in use, and that empty value
            // is what marks "not in use".
            string message = string.Empty;
            // Checked first, so a database that is both open and locked is reported as open.
            if (Program.Databases.Contains(dbInfo.FilePath))
            {
                message = string.Format("Database {0} is open. Please close it first.", Path.GetFileNameWithoutExtension(dbInfo.FileName));
            }
            else if (VMDatabase.IsLockedByAnotherUser(out user, out machine, dbInfo.FilePath))
            {
                // The \r breaks and \t tabs put the user and the machine on lines of their own in
                // the message box.
                message = string.Format("Database {0} is currently locked by:\r\r\tUser:\t{1}\r\tMachine:\t{2}", Path.GetFileNameWithoutExtension(dbInfo.FileName), user, machine);
            }
            if (message == string.Empty)
            {
                return false;
            }
            MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK);
            return true;
        }

        private void listBoxDatabases_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshRoutes();
        }

        private void listBoxRoutes_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        private void buttonNewDatabase_Click(object sender, EventArgs e)
        {
            Program.ShowNewDatabase();
            RefreshDatabases();
        }

        private void buttonImportAsDatabase_Click(object sender, EventArgs e)
        {
            Program.ImportAsDatabase();
            RefreshDatabases();
        }

        private void buttonDeleteDatabase_Click(object sender, EventArgs e)
        {
            DatabaseInformation dbInfo = SelectedDatabase;
            // Runs before the confirmation, so the user is never asked to confirm deleting a
            // database that cannot be deleted.
            if (IsInUse(dbInfo))
            {
                return;
            }
            string msg = string.Format("Are you sure you wish to delete database: {0} and its routes?\n(This cannot be undone.)", Path.GetFileNameWithoutExtension(dbInfo.FileName));
            if (MessageBox.Show(this, msg, Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // A lock left here is this user's own, from an earlier load of the file.
                if (dbInfo.IsLocked)
                {
                    VMDatabase.DestroyLockFile(dbInfo.FilePath);
                }
                Program.DeleteDatabase(dbInfo);
                // Drops the deleted database from the list, and that clears the selection.
                RefreshDatabases();
            }
        }

        private void buttonOpenDatabase_Click(object sender, EventArgs e)
        {
            Program.OpenDataFile(SelectedDatabase.FilePath, FileType.DatabaseFile);
            // Opening hands the file to Program and then ends the manager, so no other button acts
            // on a database that is now open.
            this.Close();
        }

        private void buttonImportMeasurements_Click(object sender, EventArgs e)
        {
            // IsInUse has already shown its own message, so nothing more is needed when it returns
            // true.
            if (!IsInUse(SelectedDatabase))
            {
                DatabaseViewManager.ShowImportMeasurements(this, SelectedDatabase);
            }
        }

        private void buttonNewRoute_Click(object sender, EventArgs e)
        {
            Program.CreateNewRoute(SelectedDatabase);
            // New, copy and delete change the route files, so the list is reloaded. Edit, upload
            // and check list do not reload it.
            RefreshRoutes();
        }

        private void buttonEditRoute_Click(object sender, EventArgs e)
        {
            Program.EditRoute(SelectedDatabase, SelectedRoute);
        }

        private void buttonCopyRoute_Click(object sender, EventArgs e)
        {
            Program.CopyRoute(SelectedDatabase, SelectedRoute);
            RefreshRoutes();
        }

        private void buttonDeleteRoute_Click(object sender, EventArgs e)
        {
            Program.ShowDeleteRoute(SelectedDatabase, SelectedRoute);
            RefreshRoutes();
        }

        private void buttonUploadRoute_Click(object sender, EventArgs e)
        {
            Program.ShowUploadRouteToDevice(SelectedDatabase, SelectedRoute);
        }

        private void buttonChecklistReport_Click(object sender, EventArgs e)
        {
            Program.PromptCreateRouteChecklistReport(SelectedDatabase, SelectedRoute, true);
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this form, so this check keeps Dispose from failing
            // on null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out databases on the left and routes on the right, each with a column of buttons
        /// beside it. Tab order runs from the lists, through the database buttons and the route
        /// buttons, to Close.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelDatabases = new System.Windows.Forms.Label();
            this.listBoxDatabases = new System.Windows.Forms.ListBox();
            this.labelRoutes = new System.Windows.Forms.Label();
            this.listBoxRoutes = new System.Windows.Forms.ListBox();
            this.buttonNewDatabase = new System.Windows.Forms.Button();
            this.buttonImportAsDatabase = new System.Windows.Forms.Button();
            this.buttonDeleteDatabase = new System.Windows.Forms.Button();
            this.buttonOpenDatabase = new System.Windows.Forms.Button();
            this.buttonImportMeasurements = new System.Windows.Forms.Button();
            this.buttonNewRoute = new System.Windows.Forms.Button();
            this.buttonEditRoute = new System.Windows.Forms.Button();
            this.buttonCopyRoute = new System.Windows.Forms.Button();
            this.buttonDeleteRoute = new System.Windows.Forms.Button();
            this.buttonUploadRoute = new System.Windows.Forms.Button();
            this.buttonChecklistReport = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelDatabases
            // 
            this.labelDatabases.AutoSize = true;
            this.labelDatabases.Location = new System.Drawing.Point(12, 9);
            this.labelDatabases.Name = "labelDatabases";
            this.labelDatabases.Size = new System.Drawing.Size(61, 13);
            this.labelDatabases.Text = "Databases:";
            // 
            // listBoxDatabases
            // 
            this.listBoxDatabases.FormattingEnabled = true;
            this.listBoxDatabases.Location = new System.Drawing.Point(12, 25);
            this.listBoxDatabases.Name = "listBoxDatabases";
            this.listBoxDatabases.Size = new System.Drawing.Size(220, 212);
            this.listBoxDatabases.TabIndex = 0;
            this.listBoxDatabases.SelectedIndexChanged += new System.EventHandler(this.listBoxDatabases_SelectedIndexChanged);
            // 
            // labelRoutes
            // 
            this.labelRoutes.AutoSize = true;
            this.labelRoutes.Location = new System.Drawing.Point(352, 9);
            this.labelRoutes.Name = "labelRoutes";
            this.labelRoutes.Size = new System.Drawing.Size(44, 13);
            this.labelRoutes.Text = "Routes:";
            // 
            // listBoxRoutes
            // 
            this.listBoxRoutes.FormattingEnabled = true;
            this.listBoxRoutes.Location = new System.Drawing.Point(352, 25);
            this.listBoxRoutes.Name = "listBoxRoutes";
            this.listBoxRoutes.Size = new System.Drawing.Size(220, 212);
            this.listBoxRoutes.TabIndex = 1;
            this.listBoxRoutes.SelectedIndexChanged += new System.EventHandler(this.listBoxRoutes_SelectedIndexChanged);
            // 
            // buttonNewDatabase
            // 
            this.buttonNewDatabase.Location = new System.Drawing.Point(240, 25);
            this.buttonNewDatabase.Name = "buttonNewDatabase";
            this.buttonNewDatabase.Size = new System.Drawing.Size(100, 26);
            this.buttonNewDatabase.TabIndex = 2;
            this.buttonNewDatabase.Text = "New...";
            this.buttonNewDatabase.UseVisualStyleBackColor = true;
            this.buttonNewDatabase.Click += new System.EventHandler(this.buttonNewDatabase_Click);
            // 
            // buttonImportAsDatabase
            // 
            this.buttonImportAsDatabase.Location = new System.Drawing.Point(240, 57);
            this.buttonImportAsDatabase.Name = "buttonImportAsDatabase";
            this.buttonImportAsDatabase.Size = new System.Drawing.Size(100, 26);
            this.buttonImportAsDatabase.TabIndex = 3;
            this.buttonImportAsDatabase.Text = "Import...";
            this.buttonImportAsDatabase.UseVisualStyleBackColor = true;
            this.buttonImportAsDatabase.Click += new System.EventHandler(this.buttonImportAsDatabase_Click);
            // 
            // buttonDeleteDatabase
            // 
            this.buttonDeleteDatabase.Location = new System.Drawing.Point(240, 89);
            this.buttonDeleteDatabase.Name = "buttonDeleteDatabase";
            this.buttonDeleteDatabase.Size = new System.Drawing.Size(100, 26);
            this.buttonDeleteDatabase.TabIndex = 4;
            this.buttonDeleteDatabase.Text = "Delete";
            this.buttonDeleteDatabase.UseVisualStyleBackColor = true;
            this.buttonDeleteDatabase.Click += new System.EventHandler(this.buttonDeleteDatabase_Click);
            // 
            // buttonOpenDatabase
            // 
            this.buttonOpenDatabase.Location = new System.Drawing.Point(240, 121);
            this.buttonOpenDatabase.Name = "buttonOpenDatabase";
            this.buttonOpenDatabase.Size = new System.Drawing.Size(100, 26);
            this.buttonOpenDatabase.TabIndex = 5;
            this.buttonOpenDatabase.Text = "Open";
            this.buttonOpenDatabase.UseVisualStyleBackColor = true;
            this.buttonOpenDatabase.Click += new System.EventHandler(this.buttonOpenDatabase_Click);
            // 
            // buttonImportMeasurements
            // 
            this.buttonImportMeasurements.Location = new System.Drawing.Point(240, 153);
            this.buttonImportMeasurements.Name = "buttonImportMeasurements";
            this.buttonImportMeasurements.Size = new System.Drawing.Size(100, 26);
            this.buttonImportMeasurements.TabIndex = 6;
            this.buttonImportMeasurements.Text = "Import Data...";
            this.buttonImportMeasurements.UseVisualStyleBackColor = true;
            this.buttonImportMeasurements.Click += new System.EventHandler(this.buttonImportMeasurements_Click);
            // 
            // buttonNewRoute
            // 
            this.buttonNewRoute.Location = new System.Drawing.Point(580, 25);
            this.buttonNewRoute.Name = "buttonNewRoute";
            this.buttonNewRoute.Size = new System.Drawing.Size(100, 26);
            this.buttonNewRoute.TabIndex = 7;
            this.buttonNewRoute.Text = "New...";
            this.buttonNewRoute.UseVisualStyleBackColor = true;
            this.buttonNewRoute.Click += new System.EventHandler(this.buttonNewRoute_Click);
            // 
            // buttonEditRoute
            // 
            this.buttonEditRoute.Location = new System.Drawing.Point(580, 57);
            this.buttonEditRoute.Name = "buttonEditRoute";
            this.buttonEditRoute.Size = new System.Drawing.Size(100, 26);
            this.buttonEditRoute.TabIndex = 8;
            this.buttonEditRoute.Text = "Edit...";
            this.buttonEditRoute.UseVisualStyleBackColor = true;
            this.buttonEditRoute.Click += new System.EventHandler(this.buttonEditRoute_Click);
            // 
            // buttonCopyRoute
            // 
            this.buttonCopyRoute.Location = new System.Drawing.Point(580, 89);
            this.buttonCopyRoute.Name = "buttonCopyRoute";
            this.buttonCopyRoute.Size = new System.Drawing.Size(100, 26);
            this.buttonCopyRoute.TabIndex = 9;
            this.buttonCopyRoute.Text = "Copy...";
            this.buttonCopyRoute.UseVisualStyleBackColor = true;
            this.buttonCopyRoute.Click += new System.EventHandler(this.buttonCopyRoute_Click);
            // 
            // buttonDeleteRoute
            // 
            this.buttonDeleteRoute.Location = new System.Drawing.Point(580, 121);
            this.buttonDeleteRoute.Name = "buttonDeleteRoute";
            this.buttonDeleteRoute.Size = new System.Drawing.Size(100, 26);
            this.buttonDeleteRoute.TabIndex = 10;
            this.buttonDeleteRoute.Text = "Delete";
            this.buttonDeleteRoute.UseVisualStyleBackColor = true;
            this.buttonDeleteRoute.Click += new System.EventHandler(this.buttonDeleteRoute_Click);
            // 
            // buttonUploadRoute
            // 
            this.buttonUploadRoute.Location = new System.Drawing.Point(580, 153);
            this.buttonUploadRoute.Name = "buttonUploadRoute";
            this.buttonUploadRoute.Size = new System.Drawing.Size(100, 26);
            this.buttonUploadRoute.TabIndex = 11;
            this.buttonUploadRoute.Text = "Upload...";
            this.buttonUploadRoute.UseVisualStyleBackColor = true;
            this.buttonUploadRoute.Click += new System.EventHandler(this.buttonUploadRoute_Click);
            // 
            // buttonChecklistReport
            // 
            this.buttonChecklistReport.Location = new System.Drawing.Point(580, 185);
            this.buttonChecklistReport.Name = "buttonChecklistReport";
            this.buttonChecklistReport.Size = new System.Drawing.Size(100, 26);
            this.buttonChecklistReport.TabIndex = 12;
            this.buttonChecklistReport.Text = "Check List...";
            this.buttonChecklistReport.UseVisualStyleBackColor = true;
            this.buttonChecklistReport.Click += new System.EventHandler(this.buttonChecklistReport_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(580, 250);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 26);
            this.buttonClose.TabIndex = 13;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // DatabaseManagerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(692, 305);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonNewDatabase);
            this.Controls.Add(this.buttonImportAsDatabase);
            this.Controls.Add(this.buttonDeleteDatabase);
            this.Controls.Add(this.buttonOpenDatabase);
            this.Controls.Add(this.buttonImportMeasurements);
            this.Controls.Add(this.buttonNewRoute);
            this.Controls.Add(this.buttonEditRoute);
            this.Controls.Add(this.buttonCopyRoute);
            this.Controls.Add(this.buttonDeleteRoute);
            this.Controls.Add(this.buttonUploadRoute);
            this.Controls.Add(this.buttonChecklistReport);
            this.Controls.Add(this.listBoxRoutes);
            this.Controls.Add(this.labelRoutes);
            this.Controls.Add(this.listBoxDatabases);
            this.Controls.Add(this.labelDatabases);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseManagerView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Database Manager";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Stays null because InitializeComponent creates no container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelDatabases;
        private System.Windows.Forms.ListBox listBoxDatabases;
        private System.Windows.Forms.Label labelRoutes;
        private System.Windows.Forms.ListBox listBoxRoutes;
        private System.Windows.Forms.Button buttonNewDatabase;
        private System.Windows.Forms.Button buttonImportAsDatabase;
        private System.Windows.Forms.Button buttonDeleteDatabase;
        private System.Windows.Forms.Button buttonOpenDatabase;
        private System.Windows.Forms.Button buttonImportMeasurements;
        private System.Windows.Forms.Button buttonNewRoute;
        private System.Windows.Forms.Button buttonEditRoute;
        private System.Windows.Forms.Button buttonCopyRoute;
        private System.Windows.Forms.Button buttonDeleteRoute;
        private System.Windows.Forms.Button buttonUploadRoute;
        private System.Windows.Forms.Button buttonChecklistReport;
        private System.Windows.Forms.Button buttonClose;
    }
}
