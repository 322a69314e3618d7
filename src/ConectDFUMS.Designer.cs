namespace AtherisCustomerFWU
{
    partial class ConectDFUMS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConectDFUMS));
            this.labelHeader = new System.Windows.Forms.Label();
            this.labelpoweroffms = new System.Windows.Forms.Label();
            this.labelenterdfu = new System.Windows.Forms.Label();
            this.labeluntillblink = new System.Windows.Forms.Label();
            this.labeltargetver = new System.Windows.Forms.Label();
            this.labelCurFWver = new System.Windows.Forms.Label();
            this.labelwithin2min = new System.Windows.Forms.Label();
            this.backgroundWorkerCheckconnectdfu = new System.ComponentModel.BackgroundWorker();
            this.buttonNext = new CustomerFirmwareUpdater.MyButton();
            this.buttonCancel = new CustomerFirmwareUpdater.MyButton();
            this.SuspendLayout();
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = true;
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.labelHeader.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelHeader.Location = new System.Drawing.Point(35, 28);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(356, 24);
            this.labelHeader.TabIndex = 4;
            this.labelHeader.Text = "IXTELIN TURRET FIRMWARE UPDATER";
            this.labelHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseDown);
            this.labelHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseMove);
            // 
            // labelpoweroffms
            // 
            this.labelpoweroffms.BackColor = System.Drawing.Color.Transparent;
            this.labelpoweroffms.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.labelpoweroffms.ForeColor = System.Drawing.Color.White;
            this.labelpoweroffms.Location = new System.Drawing.Point(294, 96);
            this.labelpoweroffms.Name = "labelpoweroffms";
            this.labelpoweroffms.Size = new System.Drawing.Size(379, 132);
            this.labelpoweroffms.TabIndex = 5;
            this.labelpoweroffms.Text = "label1";
            this.labelpoweroffms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelpoweroffms.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseDown);
            this.labelpoweroffms.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseMove);
            // 
            // labelenterdfu
            // 
            this.labelenterdfu.BackColor = System.Drawing.Color.Transparent;
            this.labelenterdfu.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.labelenterdfu.ForeColor = System.Drawing.Color.White;
            this.labelenterdfu.Location = new System.Drawing.Point(294, 312);
            this.labelenterdfu.Name = "labelenterdfu";
            this.labelenterdfu.Size = new System.Drawing.Size(379, 40);
            this.labelenterdfu.TabIndex = 6;
            this.labelenterdfu.Text = "label1";
            this.labelenterdfu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseDown);
            this.labelenterdfu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseMove);
            // 
            // labeluntillblink
            // 
            this.labeluntillblink.BackColor = System.Drawing.Color.Transparent;
            this.labeluntillblink.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.labeluntillblink.ForeColor = System.Drawing.Color.White;
            this.labeluntillblink.Location = new System.Drawing.Point(294, 371);
            this.labeluntillblink.Name = "labeluntillblink";
            this.labeluntillblink.Size = new System.Drawing.Size(379, 26);
            this.labeluntillblink.TabIndex = 7;
            this.labeluntillblink.Text = "label1";
            this.labeluntillblink.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseDown);
            this.labeluntillblink.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseMove);
            // 
            // labeltargetver
            // 
            this.labeltargetver.AutoSize = true;
            this.labeltargetver.BackColor = System.Drawing.Color.Transparent;
            this.labeltargetver.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.labeltargetver.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labeltargetver.Location = new System.Drawing.Point(42, 542);
            this.labeltargetver.Name = "labeltargetver";
            this.labeltargetver.Size = new System.Drawing.Size(106, 18);
            this.labeltargetver.TabIndex = 29;
            this.labeltargetver.Text = "Latest Version:";
            this.labeltargetver.Visible = false;
            this.labeltargetver.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseDown);
            this.labeltargetver.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseMove);
            // 
            // labelCurFWver
            // 
            this.labelCurFWver.AutoSize = true;
            this.labelCurFWver.BackColor = System.Drawing.Color.Transparent;
            this.labelCurFWver.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.labelCurFWver.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCurFWver.Location = new System.Drawing.Point(42, 512);
            this.labelCurFWver.Name = "labelCurFWver";
            this.labelCurFWver.Size = new System.Drawing.Size(112, 18);
            this.labelCurFWver.TabIndex = 28;
            this.labelCurFWver.Text = "Mouse Version:";
            this.labelCurFWver.Visible = false;
            this.labelCurFWver.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseDown);
            this.labelCurFWver.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseMove);
            // 
            // labelwithin2min
            // 
            this.labelwithin2min.BackColor = System.Drawing.Color.Transparent;
            this.labelwithin2min.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.labelwithin2min.ForeColor = System.Drawing.Color.White;
            this.labelwithin2min.Location = new System.Drawing.Point(294, 399);
            this.labelwithin2min.Name = "labelwithin2min";
            this.labelwithin2min.Size = new System.Drawing.Size(379, 26);
            this.labelwithin2min.TabIndex = 30;
            this.labelwithin2min.Text = "label1";
            this.labelwithin2min.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseDown);
            this.labelwithin2min.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseMove);
            // 
            // backgroundWorkerCheckconnectdfu
            // 
            this.backgroundWorkerCheckconnectdfu.WorkerSupportsCancellation = true;
            this.backgroundWorkerCheckconnectdfu.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCheckconnectdfu_DoWork);
            // 
            // buttonNext
            // 
            this.buttonNext.AutoSize = true;
            this.buttonNext.BackColor = System.Drawing.Color.Transparent;
            this.buttonNext.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_disabled;
            this.buttonNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonNext.Enabled = false;
            this.buttonNext.EnabledSet = true;
            this.buttonNext.FlatAppearance.BorderSize = 0;
            this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.buttonNext.ForeColor = System.Drawing.Color.White;
            this.buttonNext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonNext.Location = new System.Drawing.Point(597, 528);
            this.buttonNext.Margin = new System.Windows.Forms.Padding(0);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.ShowFocusRect = false;
            this.buttonNext.Size = new System.Drawing.Size(104, 41);
            this.buttonNext.TabIndex = 27;
            this.buttonNext.TabStop = false;
            this.buttonNext.Text = "NEXT";
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new System.EventHandler(this.buttonUpdate_Click);
            this.buttonNext.Enter += new System.EventHandler(this.buttonNext_Enter);
            this.buttonNext.Leave += new System.EventHandler(this.buttonNext_Leave);
            this.buttonNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonNext_MouseDown);
            this.buttonNext.MouseEnter += new System.EventHandler(this.buttonUpdate_MouseEnter);
            this.buttonNext.MouseLeave += new System.EventHandler(this.buttonUpdate_MouseLeave);
            this.buttonNext.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseMove);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_cancel_normal;
            this.buttonCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCancel.EnabledSet = true;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonCancel.Location = new System.Drawing.Point(492, 528);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.ShowFocusRect = false;
            this.buttonCancel.Size = new System.Drawing.Size(104, 41);
            this.buttonCancel.TabIndex = 26;
            this.buttonCancel.Text = "SKIP";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.buttonCancel.Enter += new System.EventHandler(this.buttonCancel_Enter);
            this.buttonCancel.Leave += new System.EventHandler(this.buttonCancel_Leave);
            this.buttonCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonCancel_MouseDown);
            this.buttonCancel.MouseEnter += new System.EventHandler(this.buttonCancel_MouseEnter);
            this.buttonCancel.MouseLeave += new System.EventHandler(this.buttonCancel_MouseLeave);
            this.buttonCancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseMove);
            // 
            // ConectDFUMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(730, 574);
            this.Controls.Add(this.labelwithin2min);
            this.Controls.Add(this.labeltargetver);
            this.Controls.Add(this.labelCurFWver);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labeluntillblink);
            this.Controls.Add(this.labelenterdfu);
            this.Controls.Add(this.labelpoweroffms);
            this.Controls.Add(this.labelHeader);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConectDFUMS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ConectDFUMS";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConectDFUMS_FormClosed);
            this.Load += new System.EventHandler(this.ConectDFUMS_Load);
            this.Shown += new System.EventHandler(this.ConectDFUMS_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labeltargetver_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.Label labelpoweroffms;
        private System.Windows.Forms.Label labelenterdfu;
        private System.Windows.Forms.Label labeluntillblink;
        private CustomerFirmwareUpdater.MyButton buttonNext;
        private CustomerFirmwareUpdater.MyButton buttonCancel;
        private System.Windows.Forms.Label labeltargetver;
        private System.Windows.Forms.Label labelCurFWver;
        private System.Windows.Forms.Label labelwithin2min;
        private System.ComponentModel.BackgroundWorker backgroundWorkerCheckconnectdfu;
    }
}
