/*
 * Small fixed dialog with a prompt label and a progress bar that other threads can drive. Every
 * public method checks InvokeRequired and, when called off the UI thread, re-invokes itself
 * through a matching private delegate with Invoke, which blocks the caller until the UI thread has
 * run it. On the UI thread the same method changes the controls directly. The constructor runs
 * Configure only after InitializeComponent, because Configure touches the controls it creates.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VMM
{
    public class ProgressView : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the components of this form. Includng the progress bar and a label
        /// that explains what the user is waiting to complete.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelPrompt = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(24, 49);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(217, 22);
            this.progressBar.TabIndex = 0;
            // 
            // labelPrompt
            // 
            this.labelPrompt.Location = new System.Drawing.Point(21, 20);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Size = new System.Drawing.Size(220, 17);
            this.labelPrompt.TabIndex = 1;
            this.labelPrompt.Text = ". . . Prompt . . .";
            this.labelPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProgressView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 111);
            this.ControlBox = false;
            this.Controls.Add(this.labelPrompt);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ProgressView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProgressView";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The progress view is assigned initial conditions.
        /// </summary>
        public ProgressView(string prompt, int min, int max, int step, int value)
        {
            InitializeComponent();
            // Runs on the constructing thread, which owns the new controls, so no marshaling
            // occurs.
            Configure(prompt, min, max, step, value);
        }

        /// <summary>
        /// Closes the progress bar dialog.
        /// </summary>
        public void CloseDialog()
        {
            // check for cross-threading
            if (this.InvokeRequired)
            {
                CloseDialogDelegate dlgt = new CloseDialogDelegate(CloseDialog);
                // Invoke is synchronous, so the calling thread waits until the form has closed.
                this.Invoke(dlgt);
                return;
            }

            // close the dialog
            Close();
        }


        /// <summary>
        /// Configure the state of the progress view.
        /// </summary>
        public void Configure(string prompt, int min, int max, int step, int value)
        {
            // check for cross-threading
            if (this.InvokeRequired)
            {
                ConfigureDelegate dlgt = new ConfigureDelegate(Configure);
                // The boxed arguments must follow ConfigureDelegate's order: prompt, min, max,
                // step, value.
                this.Invoke(dlgt, new object[] { prompt, min, max, step, value });
                return;
            }

            labelPrompt.Text = prompt;
            progressBar.Minimum = min;
            progressBar.Maximum = max;
            progressBar.Step = step;
            // Value is assigned after the new range so it is checked against it. It must lie
            // between min and max, otherwise ProgressBar throws, e.g. min 0, max 100, value 150.
            progressBar.Value = value;
        }

        /// <summary>
        /// Update the progress prompt to better reflect what is currently in progress.
        /// </summary>
        public void UpdatePrompt(string prompt)
        {
            // check for cross-threding
            if (labelPrompt.InvokeRequired)
            {
                // The check uses the label, which shares its owning thread with the form, so
                // this.Invoke reaches the same UI thread.
                UpdatePromptDelegate dlgt = new UpdatePromptDelegate(UpdatePrompt);
                this.Invoke(dlgt, new object[] { prompt });
                return;
            }

            labelPrompt.Text = prompt;
        }

        /// <summary>
        /// Sets the current value of the progress bar.
        /// </summary>
        public void UpdateProgressValue(int value)
        {
            // check for cross-threading
            if (progressBar.InvokeRequired)
            {
                UpdateDelegate dlgt = new UpdateDelegate(UpdateProgressValue);
                this.Invoke(dlgt, new object[] { value });
                return;
            }

            // The same range rule as in Configure applies: a value outside Minimum..Maximum
            // throws.
            progressBar.Value = value;
        }

        /// <summary>
        /// Performs a progress bar step.
        /// </summary>
        public void PerformProgressBarStep()
        {
            // check for cross-threading
            if (progressBar.InvokeRequired)
            {
                PerformStepDelegate dlgt = new PerformStepDelegate(PerformProgressBarStep);
                this.Invoke(dlgt);
                return;
            }

            // Adds Step to Value and stops at Maximum, e.g. max 10, step 3, value 9 gives 10.
            progressBar.PerformStep();
        }


        public void IncrementProgressBar(int increment)
        {
            // check for cross-threading
            if (progressBar.InvokeRequired)
            {
                // Reuses UpdateDelegate because this method has the same single int signature.
                UpdateDelegate dlgt = new UpdateDelegate(IncrementProgressBar);
                this.Invoke(dlgt, new object[] { increment });
                return;
            }

            // The increment may be negative. The result is clamped to Minimum..Maximum rather than
            // throwing.
            progressBar.Increment(increment);
        }

        /// <summary>
        /// Each delegate matches the signature of the method that re-invokes itself through it.
        /// </summary>
        private delegate void CloseDialogDelegate();
        private delegate void ConfigureDelegate(string prompt, int min, int max, int step, int value);
        private delegate void UpdatePromptDelegate(string prompt);
        private delegate void UpdateDelegate(int val);
        private delegate void PerformStepDelegate();

        System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labelPrompt;
    }
}
