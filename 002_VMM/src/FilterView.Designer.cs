using System.Collections.Generic;
namespace VMM
{
    public class FilterView : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabMachineTypes;
        private System.Windows.Forms.CheckedListBox chkLstBoxMachineCategories;
        private System.Windows.Forms.TabPage tabSeverity;
        private System.Windows.Forms.CheckedListBox chkLstBoxSeverity;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonUnselecteAllCategories;
        private System.Windows.Forms.Button buttonSelecteAllCategories;
        private System.Windows.Forms.Button buttonUnselecteAllSeverity;
        private System.Windows.Forms.Button buttonSelecteAllSeverity;
        private System.Windows.Forms.Label label2;

        public FilterView(List<VibrationMeter.VMMachineCategory> machineCategories, List<VibrationMeter.SeverityLevel> severityLevels)
        {
            InitializeComponent();

            this.chkLstBoxMachineCategories.DataSource = VibrationMeter.MachineCategorySetting.Settings;
            this.chkLstBoxMachineCategories.DisplayMember = "Description";

            VibrationMeter.SeverityLevelSettingCollection sevLevels = new VibrationMeter.SeverityLevelSettingCollection();
            for (int i = VibrationMeter.SeverityLevelSetting.Settings.Count - 1; i > -1; i--) //want to revers the list for the UI
            {
                sevLevels.Add(VibrationMeter.SeverityLevelSetting.Settings[i]);
            }
            this.chkLstBoxSeverity.DataSource = sevLevels;
            this.chkLstBoxSeverity.DisplayMember = "Description";

            for (int i = 0; i < this.chkLstBoxMachineCategories.Items.Count; i++)
            {
                VibrationMeter.MachineCategorySetting mcs = (VibrationMeter.MachineCategorySetting)this.chkLstBoxMachineCategories.Items[i];
                if(machineCategories.Contains(mcs.ID))
                {
                    this.chkLstBoxMachineCategories.SetItemChecked(i, true);
                }
            }

            for (int i = 0; i < this.chkLstBoxSeverity.Items.Count; i++)
            {
                VibrationMeter.SeverityLevelSetting sev = (VibrationMeter.SeverityLevelSetting)this.chkLstBoxSeverity.Items[i];
                if (severityLevels.Contains(sev.ID))
                {
                    this.chkLstBoxSeverity.SetItemChecked(i, true);
                }
            }
        }

        private void buttonSelecteAllCategories_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.chkLstBoxMachineCategories.Items.Count; i++)
            {
                this.chkLstBoxMachineCategories.SetItemChecked(i, true);
            }
        }

        private void buttonUnselecteAllCategories_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.chkLstBoxMachineCategories.Items.Count; i++)
            {
                this.chkLstBoxMachineCategories.SetItemChecked(i, false);
            }
        }

        private void buttonSelecteAllSeverity_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.chkLstBoxSeverity.Items.Count; i++)
            {
                this.chkLstBoxSeverity.SetItemChecked(i, true);
            }
        }

        private void buttonUnselecteAllSeverity_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.chkLstBoxSeverity.Items.Count; i++)
            {
                this.chkLstBoxSeverity.SetItemChecked(i, false);
            }
        }

        public List<VibrationMeter.VMMachineCategory> GetSelectedMachineCategoriesList()
        {
            List<VibrationMeter.VMMachineCategory> machList = new List<VibrationMeter.VMMachineCategory>();
            foreach (object o in this.chkLstBoxMachineCategories.CheckedItems)
            {
                machList.Add(((VibrationMeter.MachineCategorySetting)o).ID);
            }
            return machList;
        }

        public List<VibrationMeter.SeverityLevel> GetSelectedSeverityLevelsList()
        {
            List<VibrationMeter.SeverityLevel> sevList = new List<VibrationMeter.SeverityLevel>();
            foreach (object o in this.chkLstBoxSeverity.CheckedItems)
            {
                sevList.Add(((VibrationMeter.SeverityLevelSetting)o).ID);
            }
            return sevList;
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabMachineTypes = new System.Windows.Forms.TabPage();
            this.buttonUnselecteAllCategories = new System.Windows.Forms.Button();
            this.buttonSelecteAllCategories = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chkLstBoxMachineCategories = new System.Windows.Forms.CheckedListBox();
            this.tabSeverity = new System.Windows.Forms.TabPage();
            this.buttonUnselecteAllSeverity = new System.Windows.Forms.Button();
            this.buttonSelecteAllSeverity = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.chkLstBoxSeverity = new System.Windows.Forms.CheckedListBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabMachineTypes.SuspendLayout();
            this.tabSeverity.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabMachineTypes);
            this.tabControl1.Controls.Add(this.tabSeverity);
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(403, 329);
            this.tabControl1.TabIndex = 0;
            // 
            // tabMachineTypes
            // 
            this.tabMachineTypes.Controls.Add(this.buttonUnselecteAllCategories);
            this.tabMachineTypes.Controls.Add(this.buttonSelecteAllCategories);
            this.tabMachineTypes.Controls.Add(this.label1);
            this.tabMachineTypes.Controls.Add(this.chkLstBoxMachineCategories);
            this.tabMachineTypes.Location = new System.Drawing.Point(4, 22);
            this.tabMachineTypes.Name = "tabMachineTypes";
            this.tabMachineTypes.Padding = new System.Windows.Forms.Padding(3);
            this.tabMachineTypes.Size = new System.Drawing.Size(395, 303);
            this.tabMachineTypes.TabIndex = 0;
            this.tabMachineTypes.Text = "Machine Types";
            this.tabMachineTypes.UseVisualStyleBackColor = true;
            // 
            // buttonUnselecteAllCategories
            // 
            this.buttonUnselecteAllCategories.Location = new System.Drawing.Point(307, 60);
            this.buttonUnselecteAllCategories.Name = "buttonUnselecteAllCategories";
            this.buttonUnselecteAllCategories.Size = new System.Drawing.Size(75, 23);
            this.buttonUnselecteAllCategories.TabIndex = 3;
            this.buttonUnselecteAllCategories.Text = "Unselect All";
            this.buttonUnselecteAllCategories.UseVisualStyleBackColor = true;
            this.buttonUnselecteAllCategories.Click += new System.EventHandler(this.buttonUnselecteAllCategories_Click);
            // 
            // buttonSelecteAllCategories
            // 
            this.buttonSelecteAllCategories.Location = new System.Drawing.Point(307, 31);
            this.buttonSelecteAllCategories.Name = "buttonSelecteAllCategories";
            this.buttonSelecteAllCategories.Size = new System.Drawing.Size(75, 23);
            this.buttonSelecteAllCategories.TabIndex = 2;
            this.buttonSelecteAllCategories.Text = "Select All";
            this.buttonSelecteAllCategories.UseVisualStyleBackColor = true;
            this.buttonSelecteAllCategories.Click += new System.EventHandler(this.buttonSelecteAllCategories_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Machine Categories:";
            // 
            // chkLstBoxMachineCategories
            // 
            this.chkLstBoxMachineCategories.CheckOnClick = true;
            this.chkLstBoxMachineCategories.FormattingEnabled = true;
            this.chkLstBoxMachineCategories.Location = new System.Drawing.Point(16, 31);
            this.chkLstBoxMachineCategories.Name = "chkLstBoxMachineCategories";
            this.chkLstBoxMachineCategories.Size = new System.Drawing.Size(285, 259);
            this.chkLstBoxMachineCategories.TabIndex = 0;
            // 
            // tabSeverity
            // 
            this.tabSeverity.Controls.Add(this.buttonUnselecteAllSeverity);
            this.tabSeverity.Controls.Add(this.buttonSelecteAllSeverity);
            this.tabSeverity.Controls.Add(this.label2);
            this.tabSeverity.Controls.Add(this.chkLstBoxSeverity);
            this.tabSeverity.Location = new System.Drawing.Point(4, 22);
            this.tabSeverity.Name = "tabSeverity";
            this.tabSeverity.Padding = new System.Windows.Forms.Padding(3);
            this.tabSeverity.Size = new System.Drawing.Size(395, 303);
            this.tabSeverity.TabIndex = 1;
            this.tabSeverity.Text = "Severity";
            this.tabSeverity.UseVisualStyleBackColor = true;
            // 
            // buttonUnselecteAllSeverity
            // 
            this.buttonUnselecteAllSeverity.Location = new System.Drawing.Point(307, 60);
            this.buttonUnselecteAllSeverity.Name = "buttonUnselecteAllSeverity";
            this.buttonUnselecteAllSeverity.Size = new System.Drawing.Size(75, 23);
            this.buttonUnselecteAllSeverity.TabIndex = 5;
            this.buttonUnselecteAllSeverity.Text = "Unselect All";
            this.buttonUnselecteAllSeverity.UseVisualStyleBackColor = true;
            this.buttonUnselecteAllSeverity.Click += new System.EventHandler(this.buttonUnselecteAllSeverity_Click);
            // 
            // buttonSelecteAllSeverity
            // 
            this.buttonSelecteAllSeverity.Location = new System.Drawing.Point(307, 31);
            this.buttonSelecteAllSeverity.Name = "buttonSelecteAllSeverity";
            this.buttonSelecteAllSeverity.Size = new System.Drawing.Size(75, 23);
            this.buttonSelecteAllSeverity.TabIndex = 4;
            this.buttonSelecteAllSeverity.Text = "Select All";
            this.buttonSelecteAllSeverity.UseVisualStyleBackColor = true;
            this.buttonSelecteAllSeverity.Click += new System.EventHandler(this.buttonSelecteAllSeverity_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Severity Levels:";
            // 
            // chkLstBoxSeverity
            // 
            this.chkLstBoxSeverity.CheckOnClick = true;
            this.chkLstBoxSeverity.FormattingEnabled = true;
            this.chkLstBoxSeverity.Location = new System.Drawing.Point(16, 31);
            this.chkLstBoxSeverity.Name = "chkLstBoxSeverity";
            this.chkLstBoxSeverity.Size = new System.Drawing.Size(285, 259);
            this.chkLstBoxSeverity.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(311, 338);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(91, 27);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(214, 338);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(91, 27);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FilterView
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(409, 375);
            this.ControlBox = false;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FilterView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filter Properties";
            this.tabControl1.ResumeLayout(false);
            this.tabMachineTypes.ResumeLayout(false);
            this.tabMachineTypes.PerformLayout();
            this.tabSeverity.ResumeLayout(false);
            this.tabSeverity.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
