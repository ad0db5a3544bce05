// Stand-in for the outside library NationalInstruments (Measurement Studio), which no package
// registry serves: only the members the program calls. A number box over NumericUpDown.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace NationalInstruments.UI.WindowsForms
{
    /// <summary>
    /// A number box. Every change, typed, stepped or set in code, first raises BeforeChangeValue
    /// with the value asked for; a cancelled change keeps the old value, any other is brought
    /// into Range. It never throws on a value out of range.
    /// </summary>
    public class NumericEdit : NumericUpDown
    {
        // The widest double that converts to decimal without overflow.
        private const double DecimalLimit = 7.9e28;

        private double value;
        private Range range = Range.All;
        private NumericFormatMode formatMode;
        private bool showing;

        public NumericEdit()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
        }

        public event BeforeChangeNumericValueEventHandler BeforeChangeValue;

        public new double Value
        {
            get { return value; }
            set { ChangeValue(value); }
        }

        /// <summary>The accepted values; unbounded unless set.</summary>
        public Range Range
        {
            get { return range; }
            set
            {
                range = value;
                this.value = range.Coerce(this.value);
                Show(this.value);
            }
        }

        /// <summary>How the value is shown; without one the value is shown in general format.</summary>
        public NumericFormatMode FormatMode
        {
            set
            {
                formatMode = value;
                UpdateEditText();
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            // The box's own value changed through typing or the arrows: check it like any other change.
            if (!showing)
            {
                ChangeValue((double)base.Value);
            }
            base.OnValueChanged(e);
        }

        protected override void UpdateEditText()
        {
            // A typed value is taken first, as the base box does when it loses the focus.
            if (UserEdit)
            {
                ParseEditText();
            }
            ChangingText = true;
            Text = value.ToString(formatMode == null ? "G" : formatMode.Format, CultureInfo.CurrentCulture);
            ChangingText = false;
            UserEdit = false;
        }

        private void ChangeValue(double requested)
        {
            if (requested != value && !double.IsNaN(requested))
            {
                BeforeChangeNumericValueEventArgs args = new BeforeChangeNumericValueEventArgs(requested);
                BeforeChangeValue?.Invoke(this, args);
                if (!args.Cancel)
                {
                    value = range.Coerce(requested);
                }
            }
            Show(value);
        }

        private void Show(double shown)
        {
            showing = true;
            try
            {
                base.Value = (decimal)Math.Max(-DecimalLimit, Math.Min(DecimalLimit, shown));
            }
            finally
            {
                showing = false;
            }
            UpdateEditText();
        }
    }
}
