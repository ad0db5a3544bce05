/*
 * Shows a modal dialog that edits an existing machine's description, category and RPM range in
 * place. A constructor loads the machine's current values into the controls and keeps the
 * reference. On OK the values are written straight back to that same object and DialogResult
 * becomes OK, so the caller can read Machine or its own reference after ShowDialog. When a machine
 * collection is given, the new name is checked against it before anything is written; without one,
 * a failing Description setter is treated as a name clash. Cancel leaves the machine untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VibrationMeter;

namespace VMM
{
    public class MachineDialog : System.Windows.Forms.Form
    {

        /// <summary>
        /// Machine being edited; changes reach it only in buttonOK_Click.
        /// </summary>
        VMMachine machine = null;
        /// <summary>
        /// Optional collection for name-clash checks. It is null when the single-argument
        /// constructor is used, which sends buttonOK_Click down the setter-exception path.
        /// </summary>
        VMMachineCollection machines = null;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxMachineCategory;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonLessThanSixHundred;
        private System.Windows.Forms.RadioButton radioButtonGreaterThanSixHundred;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        public VMMachine Machine
        {
            get { return machine; }
        }

        /// <summary>
        /// Used when no collection is available for the duplicate check. The category is chosen by
        /// looking up the machine's CategoryID in MachineCategorySetting.Settings. Any RPM value
        /// other than GreaterThan600rpm shows as the less-than option.
        /// </summary>
        public MachineDialog(VMMachine machine)
        {
            if (machine == null)
            {
                throw new ArgumentNullException("Target machine can not be a null reference.");
            }

            InitializeComponent();

            textBoxDescription.Text = machine.Description;
            this.comboBoxMachineCategory.DisplayMember = "Description";
            this.comboBoxMachineCategory.DataSource = MachineCategorySetting.Settings.ToList();
            this.comboBoxMachineCategory.SelectedItem = MachineCategorySetting.Settings[machine.CategoryID];
            if (machine.RPM == VMRpmRange.GreaterThan600rpm)
            {
                radioButtonGreaterThanSixHundred.Checked = true;
            }
            else
            {
                radioButtonLessThanSixHundred.Checked = true;
            }
            this.machine = machine;
            
            
        }

        /// <summary>
        /// Same setup as the other constructor, but it also keeps the collection so buttonOK_Click
        /// can reject a name already in it.
        /// </summary>
        public MachineDialog(VMMachine targetMachine, VMMachineCollection targetMachines)
        {
            if (targetMachine == null)
            {
                throw new ArgumentNullException("Target machine can not be a null reference.");
            }

            if (targetMachine == null)
            {
                throw new ArgumentNullException("Target machines collection can not be a null reference.");
            }

            InitializeComponent();

            textBoxDescription.Text = targetMachine.Description;
            this.comboBoxMachineCategory.DisplayMember = "Description";
            this.comboBoxMachineCategory.DataSource = MachineCategorySetting.Settings.ToList();
            this.comboBoxMachineCategory.SelectedItem = MachineCategorySetting.Settings[targetMachine.CategoryID];
            if (targetMachine.RPM == VMRpmRange.GreaterThan600rpm)
            {
                radioButtonGreaterThanSixHundred.Checked = true;
            }
            else
            {
                radioButtonLessThanSixHundred.Checked = true;
            }

            this.machines = targetMachines;
            this.machine = targetMachine;
            
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        /// <summary>
        /// Nothing is written until the name passes its check, so a rejected name leaves the dialog
        /// open and the machine unchanged. Category and RPM are written only after the name
        /// succeeds.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string message = string.Empty;
            if (this.comboBoxMachineCategory.SelectedItem == null)
            {
                MessageBox.Show(this, "Please select a machine category from the list.", Application.ProductName, MessageBoxButtons.OK);
                return;
            }
            if (this.machines == null)
            {
                try
                {
                    // Any exception from this setter, whatever its type, is reported as a
                    // duplicate name.
                    machine.Description = this.textBoxDescription.Text;
                }
                catch (Exception)
                {
                    message = string.Format("A Machine named {0} already exists in the file.\nPlease try a different name.", this.textBoxDescription.Text);
                    MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK);
                    return; //forget about it; can't change name- its use somewhere else
                }
            }
            else //check to make sure there is no other machine with the same name.
            {
                // Compares against the text exactly as typed, before it is assigned.
                if (this.machines.Contains(this.textBoxDescription.Text))
                {
                    message = string.Format("A Machine named {0} already exists in the file.\nPlease try a different name.", this.textBoxDescription.Text);
                    MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK);
                    return; //forget about it; can't change name- its use somewhere else
                }
                machine.Description = textBoxDescription.Text;
            }

            // An unchecked greater-than button means LessThan600rpm, the same way the
            // constructors map any other RPM value.
            machine.CategoryID = ((MachineCategorySetting)this.comboBoxMachineCategory.SelectedItem).ID;
            VMRpmRange rpm = VMRpmRange.LessThan600rpm;
            if (radioButtonGreaterThanSixHundred.Checked)
            {
                rpm = VMRpmRange.GreaterThan600rpm;
            }
            machine.RPM = rpm;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Selecting all text on focus lets a newly typed name replace the old one.
        /// </summary>
        private void textBoxDescription_Enter(object sender, EventArgs e)
        {
            textBoxDescription.SelectAll();
        }

        /// <summary>
        /// This is the handler wired to the Cancel button. Escape also reaches it because the
        /// button is the form's CancelButton.
        /// </summary>
        private void buttonCancel_Click_1(object sender, EventArgs e)
        {
            
            this.DialogResult = DialogResult.Cancel;
            this.Close();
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
        /// Designer layout: the description box accepts at most 15 characters and the form has no
        /// control box. Enter and Escape map to OK and Cancel through AcceptButton and
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxMachineCategory = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonLessThanSixHundred = new System.Windows.Forms.RadioButton();
            this.radioButtonGreaterThanSixHundred = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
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
            // comboBoxMachineCategory
            // 
            this.comboBoxMachineCategory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxMachineCategory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxMachineCategory.FormattingEnabled = true;
            this.comboBoxMachineCategory.Location = new System.Drawing.Point(115, 62);
            this.comboBoxMachineCategory.Name = "comboBoxMachineCategory";
            this.comboBoxMachineCategory.Size = new System.Drawing.Size(278, 21);
            this.comboBoxMachineCategory.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Machine Category:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonLessThanSixHundred);
            this.groupBox1.Controls.Add(this.radioButtonGreaterThanSixHundred);
            this.groupBox1.Location = new System.Drawing.Point(115, 100);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(166, 85);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "RPM Range";
            // 
            // radioButtonLessThanSixHundred
            // 
            this.radioButtonLessThanSixHundred.AutoSize = true;
            this.radioButtonLessThanSixHundred.Location = new System.Drawing.Point(20, 24);
            this.radioButtonLessThanSixHundred.Name = "radioButtonLessThanSixHundred";
            this.radioButtonLessThanSixHundred.Size = new System.Drawing.Size(72, 17);
            this.radioButtonLessThanSixHundred.TabIndex = 0;
            this.radioButtonLessThanSixHundred.TabStop = true;
            this.radioButtonLessThanSixHundred.Text = "< 600 rpm";
            this.radioButtonLessThanSixHundred.UseVisualStyleBackColor = true;
            // 
            // radioButtonGreaterThanSixHundred
            // 
            this.radioButtonGreaterThanSixHundred.AutoSize = true;
            this.radioButtonGreaterThanSixHundred.Location = new System.Drawing.Point(20, 52);
            this.radioButtonGreaterThanSixHundred.Name = "radioButtonGreaterThanSixHundred";
            this.radioButtonGreaterThanSixHundred.Size = new System.Drawing.Size(72, 17);
            this.radioButtonGreaterThanSixHundred.TabIndex = 1;
            this.radioButtonGreaterThanSixHundred.TabStop = true;
            this.radioButtonGreaterThanSixHundred.Text = "> 600 rpm";
            this.radioButtonGreaterThanSixHundred.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(102, 217);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(91, 27);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(199, 217);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(91, 27);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click_1);
            // 
            // MachineDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(419, 256);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxMachineCategory);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MachineDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Machine Properties";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
