namespace VMM
{
    partial class RouteBuilderView
    {
        private System.ComponentModel.IContainer components = null;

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
            this.listBoxDatabase = new System.Windows.Forms.ListBox();
            this.listBoxRoute = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonSelectAllDatabase = new System.Windows.Forms.Button();
            this.buttonSelectAllRoute = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonUnselectAllDatabase = new System.Windows.Forms.Button();
            this.buttonRouteUnselectAll = new System.Windows.Forms.Button();
            this.buttonFilterDatabase = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxDatabase
            // 
            this.listBoxDatabase.FormattingEnabled = true;
            this.listBoxDatabase.Location = new System.Drawing.Point(15, 25);
            this.listBoxDatabase.Name = "listBoxDatabase";
            this.listBoxDatabase.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxDatabase.Size = new System.Drawing.Size(222, 407);
            this.listBoxDatabase.TabIndex = 0;
            // 
            // listBoxRoute
            // 
            this.listBoxRoute.FormattingEnabled = true;
            this.listBoxRoute.Location = new System.Drawing.Point(341, 25);
            this.listBoxRoute.Name = "listBoxRoute";
            this.listBoxRoute.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxRoute.Size = new System.Drawing.Size(222, 407);
            this.listBoxRoute.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Database:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(338, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Route:";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(243, 51);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(92, 23);
            this.buttonAdd.TabIndex = 4;
            this.buttonAdd.Text = "Add >>";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(243, 80);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(92, 23);
            this.buttonRemove.TabIndex = 5;
            this.buttonRemove.Text = "<< Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.Enabled = false;
            this.buttonUp.Location = new System.Drawing.Point(569, 53);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(92, 23);
            this.buttonUp.TabIndex = 6;
            this.buttonUp.Text = "Up";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.Enabled = false;
            this.buttonDown.Location = new System.Drawing.Point(569, 82);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(92, 23);
            this.buttonDown.TabIndex = 7;
            this.buttonDown.Text = "Down";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonSelectAllDatabase
            // 
            this.buttonSelectAllDatabase.Location = new System.Drawing.Point(243, 369);
            this.buttonSelectAllDatabase.Name = "buttonSelectAllDatabase";
            this.buttonSelectAllDatabase.Size = new System.Drawing.Size(92, 23);
            this.buttonSelectAllDatabase.TabIndex = 8;
            this.buttonSelectAllDatabase.Text = "< Select All";
            this.buttonSelectAllDatabase.UseVisualStyleBackColor = true;
            this.buttonSelectAllDatabase.Click += new System.EventHandler(this.buttonSelectAllDatabase_Click);
            // 
            // buttonSelectAllRoute
            // 
            this.buttonSelectAllRoute.Location = new System.Drawing.Point(569, 369);
            this.buttonSelectAllRoute.Name = "buttonSelectAllRoute";
            this.buttonSelectAllRoute.Size = new System.Drawing.Size(92, 23);
            this.buttonSelectAllRoute.TabIndex = 9;
            this.buttonSelectAllRoute.Text = "< Select All";
            this.buttonSelectAllRoute.UseVisualStyleBackColor = true;
            this.buttonSelectAllRoute.Click += new System.EventHandler(this.buttonSelectAllRoute_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(508, 457);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 28);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(589, 457);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 28);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonUnselectAllDatabase
            // 
            this.buttonUnselectAllDatabase.Location = new System.Drawing.Point(243, 398);
            this.buttonUnselectAllDatabase.Name = "buttonUnselectAllDatabase";
            this.buttonUnselectAllDatabase.Size = new System.Drawing.Size(92, 23);
            this.buttonUnselectAllDatabase.TabIndex = 12;
            this.buttonUnselectAllDatabase.Text = "< Unselect All";
            this.buttonUnselectAllDatabase.UseVisualStyleBackColor = true;
            this.buttonUnselectAllDatabase.Click += new System.EventHandler(this.buttonUnselectAllDatrabase_Click);
            // 
            // buttonRouteUnselectAll
            // 
            this.buttonRouteUnselectAll.Location = new System.Drawing.Point(569, 398);
            this.buttonRouteUnselectAll.Name = "buttonRouteUnselectAll";
            this.buttonRouteUnselectAll.Size = new System.Drawing.Size(92, 23);
            this.buttonRouteUnselectAll.TabIndex = 13;
            this.buttonRouteUnselectAll.Text = "< Unselect All";
            this.buttonRouteUnselectAll.UseVisualStyleBackColor = true;
            this.buttonRouteUnselectAll.Click += new System.EventHandler(this.buttonRouteUnselectAll_Click);
            // 
            // buttonFilterDatabase
            // 
            this.buttonFilterDatabase.Location = new System.Drawing.Point(243, 310);
            this.buttonFilterDatabase.Name = "buttonFilterDatabase";
            this.buttonFilterDatabase.Size = new System.Drawing.Size(92, 23);
            this.buttonFilterDatabase.TabIndex = 14;
            this.buttonFilterDatabase.Text = "< Filter";
            this.buttonFilterDatabase.UseVisualStyleBackColor = true;
            this.buttonFilterDatabase.Click += new System.EventHandler(this.buttonFilterDatabase_Click);
            // 
            // RouteBuilderView
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(676, 507);
            this.ControlBox = false;
            this.Controls.Add(this.buttonFilterDatabase);
            this.Controls.Add(this.buttonRouteUnselectAll);
            this.Controls.Add(this.buttonUnselectAllDatabase);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonSelectAllRoute);
            this.Controls.Add(this.buttonSelectAllDatabase);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxRoute);
            this.Controls.Add(this.listBoxDatabase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "RouteBuilderView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Route Editor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox listBoxDatabase;
        private System.Windows.Forms.ListBox listBoxRoute;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonSelectAllDatabase;
        private System.Windows.Forms.Button buttonSelectAllRoute;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonUnselectAllDatabase;
        private System.Windows.Forms.Button buttonRouteUnselectAll;
        private System.Windows.Forms.Button buttonFilterDatabase;
    }
}
