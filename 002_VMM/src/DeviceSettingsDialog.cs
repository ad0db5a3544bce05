/*
 * Shows a modal dialog that edits the meter settings a database carries: date and time formats,
 * backlight timeout, language, units, battery type and material emissivity, with the meter's
 * serial number for reference. The lists come from the model's *Setting classes. On OK only the
 * values that changed are written back, and each such setter marks the database dirty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VibrationMeter;

namespace VMM
{
    /// <summary>
    /// Callers show this dialog modally and read DialogResult: it is OK only after the OK handler
    /// has written any changes back, and Cancel comes from buttonCancel through CancelButton, with
    /// nothing written.
    /// </summary>
    public class DeviceSettingsDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// The database being edited in place. The constructor sets it once; the OK handler reads
        /// and writes it.
        /// </summary>
        VMDatabase db = null;

        /// <summary>
        /// The meter's backlight timeouts in milliseconds, in the order of the combo's entries.
        /// </summary>
        static readonly long[] backLightTimeouts = { 0L, 120000L, 300000L, 600000L };

        /// <summary>
        /// InitializeComponent must run first so that the combos exist and the backlight combo
        /// already holds its four items before its SelectedIndex is set.
        /// </summary>
        public DeviceSettingsDialog(VMDatabase db)
        {
            InitializeComponent();
            this.db = db;
            Bind(comboBoxDateFormat, DateFormatSetting.Settings, db.DateFormat);
            Bind(comboBoxTimeFormat, TimeFormatSetting.Settings, db.TimeFormat);
            // The backlight combo holds plain strings and is not data-bound, so the stored timeout
            // is mapped to a position in backLightTimeouts. For example, 300000 gives index 2,
            // which is "5 minutes". A value not in the table gives -1, which leaves the combo
            // empty.
            comboBoxBackLightTimeout.SelectedIndex = Array.IndexOf(backLightTimeouts, db.BackLightTimeout);
            Bind(comboBoxLanguage, LanguageTypeSetting.Settings, db.Language);
            Bind(comboBoxOverallUnits, OverallUnitSetting.Settings, db.OverallUnits);
            Bind(comboBoxTemperatureUnits, TemperatureUnitSetting.Settings, db.TemperatureUnits);
            Bind(comboBoxBatteryType, BatteryTypeSetting.Settings, db.BatteryType);
            Bind(comboBoxMaterialEmissivity, MaterialEmissivitySetting.Settings, db.MaterialEmissivity);
            textBoxDeviceSerialNumber.Text = db.DeviceSerialNumber;
        }

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource so the binding uses them from
        /// the start. ToList turns the enumerable into a list that DataSource accepts.
        /// SelectedValue is set last, once the items exist to match it against.
        /// </summary>
        private static void Bind<T>(ComboBox comboBox, IEnumerable<VMSetting<T>> settings, T value)
        {
            comboBox.DisplayMember = "Description";
            comboBox.ValueMember = "ID";
            comboBox.DataSource = settings.ToList();
            comboBox.SelectedValue = value;
        }

        /// <summary>
        /// A null SelectedValue means nothing is selected. It counts as unchanged, so the OK
        /// handler never casts null into a setting. Otherwise the selected ID is compared with the
        /// stored value using Equals.
        /// </summary>
        private static bool IsChanged(ComboBox comboBox, object value)
        {
            return comboBox.SelectedValue != null && !comboBox.SelectedValue.Equals(value);
        }

        /// <summary>
        /// Each setting is written only when its value differs, so untouched settings never reach
        /// their setters.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (IsChanged(comboBoxDateFormat, db.DateFormat)) db.DateFormat = (VMDateFormat)comboBoxDateFormat.SelectedValue;
            if (IsChanged(comboBoxTimeFormat, db.TimeFormat)) db.TimeFormat = (VMTimeFormat)comboBoxTimeFormat.SelectedValue;
            // An index of -1 (no selection) skips the write, matching the empty combo the
            // constructor leaves for an unknown timeout.
            int index = comboBoxBackLightTimeout.SelectedIndex;
            if (index >= 0 && backLightTimeouts[index] != db.BackLightTimeout) db.BackLightTimeout = backLightTimeouts[index];
            if (IsChanged(comboBoxLanguage, db.Language)) db.Language = (VMLanguageType)comboBoxLanguage.SelectedValue;
            if (IsChanged(comboBoxOverallUnits, db.OverallUnits)) db.OverallUnits = (VMOverallUnit)comboBoxOverallUnits.SelectedValue;
            if (IsChanged(comboBoxTemperatureUnits, db.TemperatureUnits)) db.TemperatureUnits = (VMTemperatureUnit)comboBoxTemperatureUnits.SelectedValue;
            if (IsChanged(comboBoxBatteryType, db.BatteryType)) db.BatteryType = (VMBatteryType)comboBoxBatteryType.SelectedValue;
            if (IsChanged(comboBoxMaterialEmissivity, db.MaterialEmissivity)) db.MaterialEmissivity = (VMMaterialEmissivity)comboBoxMaterialEmissivity.SelectedValue;
            this.DialogResult = DialogResult.OK;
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
        /// The order of the backlight combo's items must match backLightTimeouts entry for entry,
        /// because the dialog converts between them by index in both directions.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelDateFormat = new System.Windows.Forms.Label();
            this.comboBoxDateFormat = new System.Windows.Forms.ComboBox();
            this.labelTimeFormat = new System.Windows.Forms.Label();
            this.comboBoxTimeFormat = new System.Windows.Forms.ComboBox();
            this.labelBackLightTimeout = new System.Windows.Forms.Label();
            this.comboBoxBackLightTimeout = new System.Windows.Forms.ComboBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.labelOverallUnits = new System.Windows.Forms.Label();
            this.comboBoxOverallUnits = new System.Windows.Forms.ComboBox();
            this.labelTemperatureUnits = new System.Windows.Forms.Label();
            this.comboBoxTemperatureUnits = new System.Windows.Forms.ComboBox();
            this.labelBatteryType = new System.Windows.Forms.Label();
            this.comboBoxBatteryType = new System.Windows.Forms.ComboBox();
            this.labelMaterialEmissivity = new System.Windows.Forms.Label();
            this.comboBoxMaterialEmissivity = new System.Windows.Forms.ComboBox();
            this.labelDeviceSerialNumber = new System.Windows.Forms.Label();
            this.textBoxDeviceSerialNumber = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelDateFormat
            // 
            this.labelDateFormat.AutoSize = true;
            this.labelDateFormat.Location = new System.Drawing.Point(13, 18);
            this.labelDateFormat.Name = "labelDateFormat";
            this.labelDateFormat.Size = new System.Drawing.Size(100, 13);
            this.labelDateFormat.Text = "Date Format:";
            // 
            // comboBoxDateFormat
            // 
            this.comboBoxDateFormat.Location = new System.Drawing.Point(130, 15);
            this.comboBoxDateFormat.Name = "comboBoxDateFormat";
            this.comboBoxDateFormat.Size = new System.Drawing.Size(200, 21);
            this.comboBoxDateFormat.TabIndex = 0;
            this.comboBoxDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelTimeFormat
            // 
            this.labelTimeFormat.AutoSize = true;
            this.labelTimeFormat.Location = new System.Drawing.Point(13, 48);
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Size = new System.Drawing.Size(100, 13);
            this.labelTimeFormat.Text = "Time Format:";
            // 
            // comboBoxTimeFormat
            // 
            this.comboBoxTimeFormat.Location = new System.Drawing.Point(130, 45);
            this.comboBoxTimeFormat.Name = "comboBoxTimeFormat";
            this.comboBoxTimeFormat.Size = new System.Drawing.Size(200, 21);
            this.comboBoxTimeFormat.TabIndex = 1;
            this.comboBoxTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelBackLightTimeout
            // 
            this.labelBackLightTimeout.AutoSize = true;
            this.labelBackLightTimeout.Location = new System.Drawing.Point(13, 78);
            this.labelBackLightTimeout.Name = "labelBackLightTimeout";
            this.labelBackLightTimeout.Size = new System.Drawing.Size(100, 13);
            this.labelBackLightTimeout.Text = "Backlight Timeout:";
            // 
            // comboBoxBackLightTimeout
            // 
            this.comboBoxBackLightTimeout.Location = new System.Drawing.Point(130, 75);
            this.comboBoxBackLightTimeout.Name = "comboBoxBackLightTimeout";
            this.comboBoxBackLightTimeout.Size = new System.Drawing.Size(200, 21);
            this.comboBoxBackLightTimeout.TabIndex = 2;
            this.comboBoxBackLightTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(13, 108);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(100, 13);
            this.labelLanguage.Text = "Language:";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.Location = new System.Drawing.Point(130, 105);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(200, 21);
            this.comboBoxLanguage.TabIndex = 3;
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelOverallUnits
            // 
            this.labelOverallUnits.AutoSize = true;
            this.labelOverallUnits.Location = new System.Drawing.Point(13, 138);
            this.labelOverallUnits.Name = "labelOverallUnits";
            this.labelOverallUnits.Size = new System.Drawing.Size(100, 13);
            this.labelOverallUnits.Text = "Overall Units:";
            // 
            // comboBoxOverallUnits
            // 
            this.comboBoxOverallUnits.Location = new System.Drawing.Point(130, 135);
            this.comboBoxOverallUnits.Name = "comboBoxOverallUnits";
            this.comboBoxOverallUnits.Size = new System.Drawing.Size(200, 21);
            this.comboBoxOverallUnits.TabIndex = 4;
            this.comboBoxOverallUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelTemperatureUnits
            // 
            this.labelTemperatureUnits.AutoSize = true;
            this.labelTemperatureUnits.Location = new System.Drawing.Point(13, 168);
            this.labelTemperatureUnits.Name = "labelTemperatureUnits";
            this.labelTemperatureUnits.Size = new System.Drawing.Size(100, 13);
            this.labelTemperatureUnits.Text = "Temperature Units:";
            // 
            // comboBoxTemperatureUnits
            // 
            this.comboBoxTemperatureUnits.Location = new System.Drawing.Point(130, 165);
            this.comboBoxTemperatureUnits.Name = "comboBoxTemperatureUnits";
            this.comboBoxTemperatureUnits.Size = new System.Drawing.Size(200, 21);
            this.comboBoxTemperatureUnits.TabIndex = 5;
            this.comboBoxTemperatureUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelBatteryType
            // 
            this.labelBatteryType.AutoSize = true;
            this.labelBatteryType.Location = new System.Drawing.Point(13, 198);
            this.labelBatteryType.Name = "labelBatteryType";
            this.labelBatteryType.Size = new System.Drawing.Size(100, 13);
            this.labelBatteryType.Text = "Battery Type:";
            // 
            // comboBoxBatteryType
            // 
            this.comboBoxBatteryType.Location = new System.Drawing.Point(130, 195);
            this.comboBoxBatteryType.Name = "comboBoxBatteryType";
            this.comboBoxBatteryType.Size = new System.Drawing.Size(200, 21);
            this.comboBoxBatteryType.TabIndex = 6;
            this.comboBoxBatteryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelMaterialEmissivity
            // 
            this.labelMaterialEmissivity.AutoSize = true;
            this.labelMaterialEmissivity.Location = new System.Drawing.Point(13, 228);
            this.labelMaterialEmissivity.Name = "labelMaterialEmissivity";
            this.labelMaterialEmissivity.Size = new System.Drawing.Size(100, 13);
            this.labelMaterialEmissivity.Text = "Material Emissivity:";
            // 
            // comboBoxMaterialEmissivity
            // 
            this.comboBoxMaterialEmissivity.Location = new System.Drawing.Point(130, 225);
            this.comboBoxMaterialEmissivity.Name = "comboBoxMaterialEmissivity";
            this.comboBoxMaterialEmissivity.Size = new System.Drawing.Size(200, 21);
            this.comboBoxMaterialEmissivity.TabIndex = 7;
            this.comboBoxMaterialEmissivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelDeviceSerialNumber
            // 
            this.labelDeviceSerialNumber.AutoSize = true;
            this.labelDeviceSerialNumber.Location = new System.Drawing.Point(13, 258);
            this.labelDeviceSerialNumber.Name = "labelDeviceSerialNumber";
            this.labelDeviceSerialNumber.Size = new System.Drawing.Size(100, 13);
            this.labelDeviceSerialNumber.Text = "Serial Number:";
            // 
            // textBoxDeviceSerialNumber
            // 
            this.textBoxDeviceSerialNumber.Location = new System.Drawing.Point(130, 255);
            this.textBoxDeviceSerialNumber.Name = "textBoxDeviceSerialNumber";
            this.textBoxDeviceSerialNumber.Size = new System.Drawing.Size(200, 21);
            this.textBoxDeviceSerialNumber.TabIndex = 8;
            this.textBoxDeviceSerialNumber.ReadOnly = true;
            this.comboBoxBackLightTimeout.Items.AddRange(new object[] {
            "Off",
            "2 minutes",
            "5 minutes",
            "10 minutes"});
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(158, 290);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 26);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(250, 290);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 26);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // DeviceSettingsDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(346, 345);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelDateFormat);
            this.Controls.Add(this.comboBoxDateFormat);
            this.Controls.Add(this.labelTimeFormat);
            this.Controls.Add(this.comboBoxTimeFormat);
            this.Controls.Add(this.labelBackLightTimeout);
            this.Controls.Add(this.comboBoxBackLightTimeout);
            this.Controls.Add(this.labelLanguage);
            this.Controls.Add(this.comboBoxLanguage);
            this.Controls.Add(this.labelOverallUnits);
            this.Controls.Add(this.comboBoxOverallUnits);
            this.Controls.Add(this.labelTemperatureUnits);
            this.Controls.Add(this.comboBoxTemperatureUnits);
            this.Controls.Add(this.labelBatteryType);
            this.Controls.Add(this.comboBoxBatteryType);
            this.Controls.Add(this.labelMaterialEmissivity);
            this.Controls.Add(this.comboBoxMaterialEmissivity);
            this.Controls.Add(this.labelDeviceSerialNumber);
            this.Controls.Add(this.textBoxDeviceSerialNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DeviceSettingsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Device Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelDateFormat;
        private System.Windows.Forms.ComboBox comboBoxDateFormat;
        private System.Windows.Forms.Label labelTimeFormat;
        private System.Windows.Forms.ComboBox comboBoxTimeFormat;
        private System.Windows.Forms.Label labelBackLightTimeout;
        private System.Windows.Forms.ComboBox comboBoxBackLightTimeout;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelOverallUnits;
        private System.Windows.Forms.ComboBox comboBoxOverallUnits;
        private System.Windows.Forms.Label labelTemperatureUnits;
        private System.Windows.Forms.ComboBox comboBoxTemperatureUnits;
        private System.Windows.Forms.Label labelBatteryType;
        private System.Windows.Forms.ComboBox comboBoxBatteryType;
        private System.Windows.Forms.Label labelMaterialEmissivity;
        private System.Windows.Forms.ComboBox comboBoxMaterialEmissivity;
        private System.Windows.Forms.Label labelDeviceSerialNumber;
        private System.Windows.Forms.TextBox textBoxDeviceSerialNumber;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
