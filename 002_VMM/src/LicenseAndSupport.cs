/*
 * Shows the licence snapshot held in LicenseSettings on one tab and the vendor's contact on the
 * other. A code typed on the licence tab is handed to the licence library; a valid one is stored,
 * any other is refused and the stored licence is loaded again. Either way LicenseSettings is
 * updated from the licence and Program.SetLicenseLevel applies the result to the open windows.
 */
using System;
using System.Windows.Forms;
using LogicNP.CryptoLicensing;

namespace VMM
{
    public class LicenseAndSupport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Values match the tab page indexes: tabPageLicense is added first (0) and tabPageSupport
        /// second (1). The constructor casts the value straight to SelectedIndex, so the two orders
        /// must agree.
        /// </summary>
        public enum ShowTab
        {
            License = 0,
            Support = 1
        }

        /// <summary>
        /// The vendor's web site, where licence codes are bought and support is found.
        /// </summary>
        internal const string VendorWebSite = "http://www.evdaria.example/";

        public LicenseAndSupport(ShowTab showTab)
        {
            InitializeComponent();
            this.pictureBoxLogo.Image = VMM.Properties.Resources.BelriZa;
            // Placeholder {2}, the company name from the assembly's attributes, is used twice. The
            // product name and version come from the same source.
            this.labelSupport.Text = string.Format("{0} {1}\n\n{2}\n\nFor support, questions and license codes please contact {2}:",
                Application.ProductName, Application.ProductVersion, Application.CompanyName);
            this.tabControl.SelectedIndex = (int)showTab;
            // Fills the licence tab whichever tab is selected, so it is ready when the user
            // switches.
            ShowLicense();
        }

        /// <summary>
        /// Copies the current LicenseSettings snapshot into read-only boxes. It reads nothing from
        /// the licence library, so it must run after LicenseSettings.Update to show a change.
        /// </summary>
        private void ShowLicense()
        {
            // An invalid licence reads 'Not licensed' even if it is an evaluation. Only a valid
            // one is split into 'Evaluation' or 'Licensed'.
            if (!LicenseSettings.IsValidLicense)
            {
                textBoxStatus.Text = "Not licensed";
            }
            else
            {
                textBoxStatus.Text = LicenseSettings.IsEvaluation ? "Evaluation" : "Licensed";
            }
            textBoxLicenseCode.Text = LicenseSettings.LicenseCode;
            textBoxMachineCode.Text = LicenseSettings.MachineCode;
            textBoxUserName.Text = LicenseSettings.UserName;
            textBoxCompanyName.Text = LicenseSettings.CompanyName;
            // For an evaluation with 12 of 30 days left, this gives '12 of 30 days remaining';
            // otherwise it gives 'No'.
            textBoxEvaluation.Text = LicenseSettings.IsEvaluation ?
                string.Format("{0} of {1} days remaining", LicenseSettings.RemainingEvaluationDays, LicenseSettings.MaxEvaluationDays) : "No";
            // Entries are joined with a comma and a space, so two meters A and B show as 'A, B',
            // and an empty list leaves the box blank.
            textBoxDevices.Text = string.Join(", ", LicenseSettings.EnabledDevices);
        }

        /// <summary>
        /// The licence object from Program.GetLicense is disposed at the end of this handler.
        /// Spaces around the typed code are trimmed before the code is checked.
        /// </summary>
        private void buttonEnterCode_Click(object sender, EventArgs e)
        {
            CryptoLicense cryptoLicense = Program.GetLicense();
            cryptoLicense.LicenseCode = textBoxNewCode.Text.Trim();
            if (cryptoLicense.Status == LicenseStatus.Valid)
            {
                cryptoLicense.Save();
                MessageBox.Show(this, "The license code has been accepted.", Application.ProductName, MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show(this, "The license code entered is not valid.", Application.ProductName, MessageBoxButtons.OK);
                // Reloading replaces the refused code in the object with the stored licence, so
                // the Update below copies the stored values rather than the refused code.
                cryptoLicense.Load();
            }
            // Update reads the object before Dispose on the next line. ShowLicense comes last so
            // that the boxes show the snapshot just written.
            LicenseSettings.Update(cryptoLicense);
            cryptoLicense.Dispose();
            Program.SetLicenseLevel();
            ShowLicense();
        }

        private void buttonPurchaseCode_Click(object sender, EventArgs e)
        {
            Program.ShowWeb(VendorWebSite);
        }

        private void linkLabelWebSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Program.ShowWeb(VendorWebSite);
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
        /// The read-only boxes have TabStop off, so Tab moves only among the new-code box and the
        /// buttons. The link text is VendorWebSite, the same address that both handlers open.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageLicense = new System.Windows.Forms.TabPage();
            this.tabPageSupport = new System.Windows.Forms.TabPage();
            this.labelStatus = new System.Windows.Forms.Label();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.labelLicenseCode = new System.Windows.Forms.Label();
            this.textBoxLicenseCode = new System.Windows.Forms.TextBox();
            this.labelMachineCode = new System.Windows.Forms.Label();
            this.textBoxMachineCode = new System.Windows.Forms.TextBox();
            this.labelUserName = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.labelCompanyName = new System.Windows.Forms.Label();
            this.textBoxCompanyName = new System.Windows.Forms.TextBox();
            this.labelEvaluation = new System.Windows.Forms.Label();
            this.textBoxEvaluation = new System.Windows.Forms.TextBox();
            this.labelDevices = new System.Windows.Forms.Label();
            this.textBoxDevices = new System.Windows.Forms.TextBox();
            this.labelNewCode = new System.Windows.Forms.Label();
            this.textBoxNewCode = new System.Windows.Forms.TextBox();
            this.buttonEnterCode = new System.Windows.Forms.Button();
            this.buttonPurchaseCode = new System.Windows.Forms.Button();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.labelSupport = new System.Windows.Forms.Label();
            this.linkLabelWebSite = new System.Windows.Forms.LinkLabel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabPageLicense.SuspendLayout();
            this.tabPageSupport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageLicense);
            this.tabControl.Controls.Add(this.tabPageSupport);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(470, 320);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageLicense
            // 
            this.tabPageLicense.Controls.Add(this.labelStatus);
            this.tabPageLicense.Controls.Add(this.textBoxStatus);
            this.tabPageLicense.Controls.Add(this.labelLicenseCode);
            this.tabPageLicense.Controls.Add(this.textBoxLicenseCode);
            this.tabPageLicense.Controls.Add(this.labelMachineCode);
            this.tabPageLicense.Controls.Add(this.textBoxMachineCode);
            this.tabPageLicense.Controls.Add(this.labelUserName);
            this.tabPageLicense.Controls.Add(this.textBoxUserName);
            this.tabPageLicense.Controls.Add(this.labelCompanyName);
            this.tabPageLicense.Controls.Add(this.textBoxCompanyName);
            this.tabPageLicense.Controls.Add(this.labelEvaluation);
            this.tabPageLicense.Controls.Add(this.textBoxEvaluation);
            this.tabPageLicense.Controls.Add(this.labelDevices);
            this.tabPageLicense.Controls.Add(this.textBoxDevices);
            this.tabPageLicense.Controls.Add(this.labelNewCode);
            this.tabPageLicense.Controls.Add(this.textBoxNewCode);
            this.tabPageLicense.Controls.Add(this.buttonEnterCode);
            this.tabPageLicense.Controls.Add(this.buttonPurchaseCode);
            this.tabPageLicense.Location = new System.Drawing.Point(4, 22);
            this.tabPageLicense.Name = "tabPageLicense";
            this.tabPageLicense.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLicense.Size = new System.Drawing.Size(462, 294);
            this.tabPageLicense.TabIndex = 0;
            this.tabPageLicense.Text = "License";
            this.tabPageLicense.UseVisualStyleBackColor = true;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(12, 18);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(90, 13);
            this.labelStatus.Text = "Status:";
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Location = new System.Drawing.Point(110, 15);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(330, 20);
            this.textBoxStatus.TabStop = false;
            // 
            // labelLicenseCode
            // 
            this.labelLicenseCode.AutoSize = true;
            this.labelLicenseCode.Location = new System.Drawing.Point(12, 46);
            this.labelLicenseCode.Name = "labelLicenseCode";
            this.labelLicenseCode.Size = new System.Drawing.Size(90, 13);
            this.labelLicenseCode.Text = "License Code:";
            // 
            // textBoxLicenseCode
            // 
            this.textBoxLicenseCode.Location = new System.Drawing.Point(110, 43);
            this.textBoxLicenseCode.Name = "textBoxLicenseCode";
            this.textBoxLicenseCode.ReadOnly = true;
            this.textBoxLicenseCode.Size = new System.Drawing.Size(330, 20);
            this.textBoxLicenseCode.TabStop = false;
            // 
            // labelMachineCode
            // 
            this.labelMachineCode.AutoSize = true;
            this.labelMachineCode.Location = new System.Drawing.Point(12, 74);
            this.labelMachineCode.Name = "labelMachineCode";
            this.labelMachineCode.Size = new System.Drawing.Size(90, 13);
            this.labelMachineCode.Text = "Machine Code:";
            // 
            // textBoxMachineCode
            // 
            this.textBoxMachineCode.Location = new System.Drawing.Point(110, 71);
            this.textBoxMachineCode.Name = "textBoxMachineCode";
            this.textBoxMachineCode.ReadOnly = true;
            this.textBoxMachineCode.Size = new System.Drawing.Size(330, 20);
            this.textBoxMachineCode.TabStop = false;
            // 
            // labelUserName
            // 
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new System.Drawing.Point(12, 102);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(90, 13);
            this.labelUserName.Text = "User:";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(110, 99);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.ReadOnly = true;
            this.textBoxUserName.Size = new System.Drawing.Size(330, 20);
            this.textBoxUserName.TabStop = false;
            // 
            // labelCompanyName
            // 
            this.labelCompanyName.AutoSize = true;
            this.labelCompanyName.Location = new System.Drawing.Point(12, 130);
            this.labelCompanyName.Name = "labelCompanyName";
            this.labelCompanyName.Size = new System.Drawing.Size(90, 13);
            this.labelCompanyName.Text = "Company:";
            // 
            // textBoxCompanyName
            // 
            this.textBoxCompanyName.Location = new System.Drawing.Point(110, 127);
            this.textBoxCompanyName.Name = "textBoxCompanyName";
            this.textBoxCompanyName.ReadOnly = true;
            this.textBoxCompanyName.Size = new System.Drawing.Size(330, 20);
            this.textBoxCompanyName.TabStop = false;
            // 
            // labelEvaluation
            // 
            this.labelEvaluation.AutoSize = true;
            this.labelEvaluation.Location = new System.Drawing.Point(12, 158);
            this.labelEvaluation.Name = "labelEvaluation";
            this.labelEvaluation.Size = new System.Drawing.Size(90, 13);
            this.labelEvaluation.Text = "Evaluation:";
            // 
            // textBoxEvaluation
            // 
            this.textBoxEvaluation.Location = new System.Drawing.Point(110, 155);
            this.textBoxEvaluation.Name = "textBoxEvaluation";
            this.textBoxEvaluation.ReadOnly = true;
            this.textBoxEvaluation.Size = new System.Drawing.Size(330, 20);
            this.textBoxEvaluation.TabStop = false;
            // 
            // labelDevices
            // 
            this.labelDevices.AutoSize = true;
            this.labelDevices.Location = new System.Drawing.Point(12, 186);
            this.labelDevices.Name = "labelDevices";
            this.labelDevices.Size = new System.Drawing.Size(90, 13);
            this.labelDevices.Text = "Licensed Meters:";
            // 
            // textBoxDevices
            // 
            this.textBoxDevices.Location = new System.Drawing.Point(110, 183);
            this.textBoxDevices.Name = "textBoxDevices";
            this.textBoxDevices.ReadOnly = true;
            this.textBoxDevices.Size = new System.Drawing.Size(330, 20);
            this.textBoxDevices.TabStop = false;
            // 
            // labelNewCode
            // 
            this.labelNewCode.AutoSize = true;
            this.labelNewCode.Location = new System.Drawing.Point(12, 218);
            this.labelNewCode.Name = "labelNewCode";
            this.labelNewCode.Size = new System.Drawing.Size(90, 13);
            this.labelNewCode.Text = "New License Code:";
            // 
            // textBoxNewCode
            // 
            this.textBoxNewCode.Location = new System.Drawing.Point(12, 236);
            this.textBoxNewCode.Name = "textBoxNewCode";
            this.textBoxNewCode.Size = new System.Drawing.Size(428, 20);
            this.textBoxNewCode.TabIndex = 0;
            // 
            // buttonEnterCode
            // 
            this.buttonEnterCode.Location = new System.Drawing.Point(224, 262);
            this.buttonEnterCode.Name = "buttonEnterCode";
            this.buttonEnterCode.Size = new System.Drawing.Size(105, 26);
            this.buttonEnterCode.TabIndex = 1;
            this.buttonEnterCode.Text = "Enter Code";
            this.buttonEnterCode.UseVisualStyleBackColor = true;
            this.buttonEnterCode.Click += new System.EventHandler(this.buttonEnterCode_Click);
            // 
            // buttonPurchaseCode
            // 
            this.buttonPurchaseCode.Location = new System.Drawing.Point(335, 262);
            this.buttonPurchaseCode.Name = "buttonPurchaseCode";
            this.buttonPurchaseCode.Size = new System.Drawing.Size(105, 26);
            this.buttonPurchaseCode.TabIndex = 2;
            this.buttonPurchaseCode.Text = "Purchase Code";
            this.buttonPurchaseCode.UseVisualStyleBackColor = true;
            this.buttonPurchaseCode.Click += new System.EventHandler(this.buttonPurchaseCode_Click);
            // 
            // tabPageSupport
            // 
            this.tabPageSupport.Controls.Add(this.pictureBoxLogo);
            this.tabPageSupport.Controls.Add(this.labelSupport);
            this.tabPageSupport.Controls.Add(this.linkLabelWebSite);
            this.tabPageSupport.Location = new System.Drawing.Point(4, 22);
            this.tabPageSupport.Name = "tabPageSupport";
            this.tabPageSupport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSupport.Size = new System.Drawing.Size(462, 294);
            this.tabPageSupport.TabIndex = 1;
            this.tabPageSupport.Text = "Support";
            this.tabPageSupport.UseVisualStyleBackColor = true;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Location = new System.Drawing.Point(12, 15);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(120, 60);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabStop = false;
            // 
            // labelSupport
            // 
            this.labelSupport.Location = new System.Drawing.Point(12, 90);
            this.labelSupport.Name = "labelSupport";
            this.labelSupport.Size = new System.Drawing.Size(428, 130);
            // 
            // linkLabelWebSite
            // 
            this.linkLabelWebSite.AutoSize = true;
            this.linkLabelWebSite.Location = new System.Drawing.Point(12, 230);
            this.linkLabelWebSite.Name = "linkLabelWebSite";
            this.linkLabelWebSite.Size = new System.Drawing.Size(150, 13);
            this.linkLabelWebSite.TabIndex = 0;
            this.linkLabelWebSite.TabStop = true;
            this.linkLabelWebSite.Text = VendorWebSite;
            this.linkLabelWebSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWebSite_LinkClicked);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(397, 342);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(85, 26);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // LicenseAndSupport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(494, 395);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseAndSupport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "License and Support";
            this.tabControl.ResumeLayout(false);
            this.tabPageLicense.ResumeLayout(false);
            this.tabPageLicense.PerformLayout();
            this.tabPageSupport.ResumeLayout(false);
            this.tabPageSupport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageLicense;
        private System.Windows.Forms.TabPage tabPageSupport;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.Label labelLicenseCode;
        private System.Windows.Forms.TextBox textBoxLicenseCode;
        private System.Windows.Forms.Label labelMachineCode;
        private System.Windows.Forms.TextBox textBoxMachineCode;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.Label labelCompanyName;
        private System.Windows.Forms.TextBox textBoxCompanyName;
        private System.Windows.Forms.Label labelEvaluation;
        private System.Windows.Forms.TextBox textBoxEvaluation;
        private System.Windows.Forms.Label labelDevices;
        private System.Windows.Forms.TextBox textBoxDevices;
        private System.Windows.Forms.Label labelNewCode;
        private System.Windows.Forms.TextBox textBoxNewCode;
        private System.Windows.Forms.Button buttonEnterCode;
        private System.Windows.Forms.Button buttonPurchaseCode;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label labelSupport;
        private System.Windows.Forms.LinkLabel linkLabelWebSite;
        private System.Windows.Forms.Button buttonClose;
    }
}
