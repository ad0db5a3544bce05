/*
 * Shows a modal dialog for choosing one route from one database. The constructor fills the left
 * list with the given DatabaseInformation items. Picking a database checks whether another user
 * holds its lock, enables or disables the route list to match, and rebuilds the routes with any
 * active device assignment. OK stays disabled until a route row is selected. The caller reads
 * SelectedDatabaseInformation and SelectedRouteName after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VibrationMeter;

namespace VMM
{
    public class RouteSelector : Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ListBox listBoxDatabases;
        private System.Windows.Forms.ListView listViewRoutes;
        private System.Windows.Forms.ColumnHeader columnHeaderRouteName;
        private System.Windows.Forms.ColumnHeader columnHeaderTimeStamp;
        private System.Windows.Forms.ColumnHeader columnHeaderSerialNumber;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private Label labelLockInformation;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RouteSelector));
            Infragistics.Win.Appearance ultraLabel1_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraLabel2_Appearance = new Infragistics.Win.Appearance();
            this.listBoxDatabases = new System.Windows.Forms.ListBox();
            this.listViewRoutes = new System.Windows.Forms.ListView();
            this.columnHeaderRouteName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderTimeStamp = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderSerialNumber = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelLockInformation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listBoxDatabases
            // 
            this.listBoxDatabases.FormattingEnabled = true;
            this.listBoxDatabases.Location = new System.Drawing.Point(11, 39);
            this.listBoxDatabases.Name = "listBoxDatabases";
            this.listBoxDatabases.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxDatabases.Size = new System.Drawing.Size(255, 251);
            this.listBoxDatabases.TabIndex = 3;
            // 
            // listViewRoutes
            // 
            this.listViewRoutes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderRouteName,
            this.columnHeaderTimeStamp,
            this.columnHeaderSerialNumber});
            this.listViewRoutes.Location = new System.Drawing.Point(286, 39);
            this.listViewRoutes.Name = "listViewRoutes";
            this.listViewRoutes.Size = new System.Drawing.Size(321, 251);
            this.listViewRoutes.TabIndex = 16;
            this.listViewRoutes.UseCompatibleStateImageBehavior = false;
            this.listViewRoutes.View = System.Windows.Forms.View.Details;
            this.listViewRoutes.SelectedIndexChanged += new System.EventHandler(this.listViewRoutes_SelectedIndexChanged);
            // 
            // columnHeaderRouteName
            // 
            this.columnHeaderRouteName.Text = "Route";
            this.columnHeaderRouteName.Width = 113;
            // 
            // columnHeaderTimeStamp
            // 
            this.columnHeaderTimeStamp.Text = "Assigned On";
            this.columnHeaderTimeStamp.Width = 90;
            // 
            // columnHeaderSerialNumber
            // 
            this.columnHeaderSerialNumber.Text = "To Device";
            this.columnHeaderSerialNumber.Width = 110;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "dbs.ico");
            // 
            // ultraLabel1
            // 
            ultraLabel1_Appearance.Image = "dbs.ico";
            ultraLabel1_Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = ultraLabel1_Appearance;
            this.ultraLabel1.ImageList = this.imageList1;
            this.ultraLabel1.Location = new System.Drawing.Point(11, 13);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(255, 20);
            this.ultraLabel1.TabIndex = 17;
            this.ultraLabel1.Text = "Databases:";
            // 
            // ultraLabel2
            // 
            ultraLabel2_Appearance.Image = global::VMM.Properties.Resources.map;
            ultraLabel2_Appearance.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = ultraLabel2_Appearance;
            this.ultraLabel2.ImageList = this.imageList1;
            this.ultraLabel2.ImageSize = new System.Drawing.Size(20, 20);
            this.ultraLabel2.Location = new System.Drawing.Point(286, 13);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(321, 20);
            this.ultraLabel2.TabIndex = 18;
            this.ultraLabel2.Text = "Routes:";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(532, 311);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 26);
            this.buttonCancel.TabIndex = 20;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(451, 311);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 26);
            this.buttonOK.TabIndex = 19;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // labelLockInformation
            // 
            this.labelLockInformation.AutoSize = true;
            this.labelLockInformation.Location = new System.Drawing.Point(16, 300);
            this.labelLockInformation.Name = "labelLockInformation";
            this.labelLockInformation.Size = new System.Drawing.Size(22, 13);
            this.labelLockInformation.TabIndex = 21;
            this.labelLockInformation.Text = ". . .";
            // 
            // RouteSelector
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(621, 358);
            this.ControlBox = false;
            this.Controls.Add(this.labelLockInformation);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.listViewRoutes);
            this.Controls.Add(this.listBoxDatabases);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "RouteSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RouteSelector";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Returns null when no database is selected.
        /// </summary>
        public DatabaseInformation SelectedDatabaseInformation
        {
            get
            {
                DatabaseInformation selectedDatabaseInformation = null;
                if (this.listBoxDatabases.SelectedItem != null)
                {
                    selectedDatabaseInformation = (DatabaseInformation)this.listBoxDatabases.SelectedItem;
                }
                return selectedDatabaseInformation;
            }
        }

        /// <summary>
        /// Returns the first subitem of the first selected row, which holds the route name, or an
        /// empty string when no row is selected.
        /// </summary>
        public string SelectedRouteName
        {
            get
            {
                string selectedRouteName = string.Empty;
                if (this.listViewRoutes.SelectedItems.Count > 0)
                {
                    var selectedItem = listViewRoutes.SelectedItems[0];
                    selectedRouteName = selectedItem.SubItems[0].Text;
                }
                return selectedRouteName;
            }
        }

        public RouteSelector(DatabaseInformationCollection dbInformationItems)
        {
            InitializeComponent();
            // Overrides the designer's MultiExtended setting so that exactly one database can be
            // chosen.
            listBoxDatabases.SelectionMode = SelectionMode.One;

            // The constructor never calls UpdateRoutesList, so routes appear only after the user
            // picks a database.
            listBoxDatabases.SelectedIndexChanged += new EventHandler(listBoxDatabases_SelectedIndexChanged);
            listBoxDatabases.DisplayMember = "Name";
            foreach (var dbInfoItem in dbInformationItems)
            {

                listBoxDatabases.Items.Add(dbInfoItem);
            }
        }
        /// <summary>
        /// Every row gets the route name. The date and serial columns are added only for an
        /// assignment that exists and is not cleared, so unassigned routes show blank columns. A
        /// null dbInfo comes only with no list selection, and then the list is just cleared.
        /// </summary>
        private void UpdateRoutesList(DatabaseInformation dbInfo)
        {
            listViewRoutes.Items.Clear();
            if (listBoxDatabases.SelectedItem != null)
            {
                foreach (string routeName in dbInfo.Routes)
                {
                    var li = new ListViewItem(routeName);
                    var assignment = RouteManager.GetAssignmentForRoute(System.IO.Path.GetFileNameWithoutExtension(dbInfo.FileName), routeName);
                    if ((assignment != null) &&
                        (!assignment.IsCleared))
                    {
                        
                        li.SubItems.Add(assignment.AssignmentDateTime.ToShortDateString());
                        li.SubItems.Add(assignment.SerialNumber);
                        
                    }
                    listViewRoutes.Items.Add(li);
                }
            }
        }

        /// <summary>
        /// OK is disabled before the rebuild, so a route picked under the previous database can't
        /// be confirmed for the new one.
        /// </summary>
        private void listBoxDatabases_SelectedIndexChanged(object sender, EventArgs e)
        {
            DatabaseInformation dbInfo = null;
            if (listBoxDatabases.SelectedItem != null)
            {
                dbInfo = (DatabaseInformation)listBoxDatabases.SelectedItem;
                string lockedByUser;
                string lockedByPC;
                if (VMDatabase.IsLockedByAnotherUser(out lockedByUser, out lockedByPC, dbInfo.FilePath))
                {
                    // With the route list disabled no route can be selected, so OK cannot be
                    // enabled for a locked database.
                    listViewRoutes.Enabled = false;
                    labelLockInformation.Text = string.Format("Database is locked by User: {0} on Machine: {1}", lockedByUser, lockedByPC);
                }
                else
                {
                    listViewRoutes.Enabled = true;
                    labelLockInformation.Text = string.Empty;
                }
            }
            this.buttonOK.Enabled = false;
            UpdateRoutesList(dbInfo);
        }

        /// <summary>
        /// Keeps OK enabled exactly while at least one route row is selected.
        /// </summary>
        private void listViewRoutes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewRoutes.SelectedItems.Count > 0)
            {
                this.buttonOK.Enabled = true;
            }
            else
            {
                this.buttonOK.Enabled = false;
            }
        }


    }
}
