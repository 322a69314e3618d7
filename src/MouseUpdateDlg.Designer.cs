namespace AtherisCustomerFWU
{
    partial class MouseUpdate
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MouseUpdate));
            this.labelHeader = new System.Windows.Forms.Label();
            this.labelPromptMessage = new System.Windows.Forms.Label();
            this.labelUpdateprogress = new System.Windows.Forms.Label();
            this.labelUpdateInfor = new System.Windows.Forms.Label();
            this.labeltargetver = new System.Windows.Forms.Label();
            this.labelCurFWver = new System.Windows.Forms.Label();
            this.backgroundWorkerCheckDfu = new System.ComponentModel.BackgroundWorker();
            this.labelUpdateSucess = new System.Windows.Forms.Label();
            this.labelCheckkb = new System.Windows.Forms.Label();
            this.backgroundWorkerSelInitPKT = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerCreate = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerinitpktdatasend = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerexcutecmd = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerSelFWdata = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerCreateFWdata = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerfwdatasend = new System.ComponentModel.BackgroundWorker();
            this.labelNotereset = new System.Windows.Forms.Label();
            this.backgroundWorkerCheckVer = new System.ComponentModel.BackgroundWorker();
            this.timersendsuccessnoresponse = new System.Windows.Forms.Timer(this.components);
            this.timerCheckVer = new System.Windows.Forms.Timer(this.components);
            this.progressBarupdate = new CustomProgressBar.CustomProgressBar();
            this.buttonUpdate = new CustomerFirmwareUpdater.MyButton();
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
            this.labelHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseDown);
            this.labelHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseMove);
            // 
            // labelPromptMessage
            // 
            this.labelPromptMessage.BackColor = System.Drawing.Color.Transparent;
            this.labelPromptMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.labelPromptMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelPromptMessage.Location = new System.Drawing.Point(40, 319);
            this.labelPromptMessage.Name = "labelPromptMessage";
            this.labelPromptMessage.Size = new System.Drawing.Size(651, 30);
            this.labelPromptMessage.TabIndex = 20;
            this.labelPromptMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPromptMessage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseDown);
            this.labelPromptMessage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseMove);
            // 
            // labelUpdateprogress
            // 
            this.labelUpdateprogress.BackColor = System.Drawing.Color.Transparent;
            this.labelUpdateprogress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelUpdateprogress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelUpdateprogress.Location = new System.Drawing.Point(622, 360);
            this.labelUpdateprogress.Name = "labelUpdateprogress";
            this.labelUpdateprogress.Size = new System.Drawing.Size(69, 18);
            this.labelUpdateprogress.TabIndex = 19;
            this.labelUpdateprogress.Text = "0%";
            this.labelUpdateprogress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelUpdateprogress.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseDown);
            this.labelUpdateprogress.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseMove);
            // 
            // labelUpdateInfor
            // 
            this.labelUpdateInfor.BackColor = System.Drawing.Color.Transparent;
            this.labelUpdateInfor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelUpdateInfor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelUpdateInfor.Location = new System.Drawing.Point(40, 360);
            this.labelUpdateInfor.Name = "labelUpdateInfor";
            this.labelUpdateInfor.Size = new System.Drawing.Size(295, 18);
            this.labelUpdateInfor.TabIndex = 18;
            this.labelUpdateInfor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseDown);
            this.labelUpdateInfor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseMove);
            // 
            // labeltargetver
            // 
            this.labeltargetver.AutoSize = true;
            this.labeltargetver.BackColor = System.Drawing.Color.Transparent;
            this.labeltargetver.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.labeltargetver.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labeltargetver.Location = new System.Drawing.Point(39, 529);
            this.labeltargetver.Name = "labeltargetver";
            this.labeltargetver.Size = new System.Drawing.Size(106, 18);
            this.labeltargetver.TabIndex = 25;
            this.labeltargetver.Text = "Latest Version:";
            this.labeltargetver.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseDown);
            this.labeltargetver.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseMove);
            // 
            // labelCurFWver
            // 
            this.labelCurFWver.AutoSize = true;
            this.labelCurFWver.BackColor = System.Drawing.Color.Transparent;
            this.labelCurFWver.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.labelCurFWver.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCurFWver.Location = new System.Drawing.Point(39, 499);
            this.labelCurFWver.Name = "labelCurFWver";
            this.labelCurFWver.Size = new System.Drawing.Size(111, 18);
            this.labelCurFWver.TabIndex = 24;
            this.labelCurFWver.Text = "Device Version:";
            this.labelCurFWver.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseDown);
            this.labelCurFWver.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseMove);
            // 
            // backgroundWorkerCheckDfu
            // 
            this.backgroundWorkerCheckDfu.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCheckDfu_DoWork);
            this.backgroundWorkerCheckDfu.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCheckDfu_RunWorkerCompleted);
            // 
            // labelUpdateSucess
            // 
            this.labelUpdateSucess.BackColor = System.Drawing.Color.Transparent;
            this.labelUpdateSucess.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.labelUpdateSucess.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelUpdateSucess.Location = new System.Drawing.Point(38, 318);
            this.labelUpdateSucess.Name = "labelUpdateSucess";
            this.labelUpdateSucess.Size = new System.Drawing.Size(653, 42);
            this.labelUpdateSucess.TabIndex = 26;
            this.labelUpdateSucess.Text = "label1";
            this.labelUpdateSucess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelUpdateSucess.Visible = false;
            this.labelUpdateSucess.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseDown);
            this.labelUpdateSucess.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseMove);
            // 
            // labelCheckkb
            // 
            this.labelCheckkb.BackColor = System.Drawing.Color.Transparent;
            this.labelCheckkb.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.labelCheckkb.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCheckkb.Location = new System.Drawing.Point(38, 420);
            this.labelCheckkb.Name = "labelCheckkb";
            this.labelCheckkb.Size = new System.Drawing.Size(653, 25);
            this.labelCheckkb.TabIndex = 27;
            this.labelCheckkb.Text = "label1";
            this.labelCheckkb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCheckkb.Visible = false;
            this.labelCheckkb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseDown);
            this.labelCheckkb.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseMove);
            // 
            // backgroundWorkerSelInitPKT
            // 
            this.backgroundWorkerSelInitPKT.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSelInitPKT_DoWork);
            // 
            // backgroundWorkerCreate
            // 
            this.backgroundWorkerCreate.WorkerReportsProgress = true;
            this.backgroundWorkerCreate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCreate_DoWork);
            // 
            // backgroundWorkerinitpktdatasend
            // 
            this.backgroundWorkerinitpktdatasend.WorkerReportsProgress = true;
            this.backgroundWorkerinitpktdatasend.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerinitpktdatasend_DoWork);
            this.backgroundWorkerinitpktdatasend.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerinitpktdatasend_ProgressChanged);
            // 
            // backgroundWorkerexcutecmd
            // 
            this.backgroundWorkerexcutecmd.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerexcutecmd_DoWork);
            // 
            // backgroundWorkerSelFWdata
            // 
            this.backgroundWorkerSelFWdata.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSelFWdata_DoWork);
            // 
            // backgroundWorkerCreateFWdata
            // 
            this.backgroundWorkerCreateFWdata.WorkerReportsProgress = true;
            this.backgroundWorkerCreateFWdata.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCreateFWdata_DoWork);
            // 
            // backgroundWorkerfwdatasend
            // 
            this.backgroundWorkerfwdatasend.WorkerReportsProgress = true;
            this.backgroundWorkerfwdatasend.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerfwdatasend_DoWork);
            this.backgroundWorkerfwdatasend.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerfwdatasend_RunWorkerCompleted);
            // 
            // labelNotereset
            // 
            this.labelNotereset.BackColor = System.Drawing.Color.Transparent;
            this.labelNotereset.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.labelNotereset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNotereset.Location = new System.Drawing.Point(38, 366);
            this.labelNotereset.Name = "labelNotereset";
            this.labelNotereset.Size = new System.Drawing.Size(653, 97);
            this.labelNotereset.TabIndex = 28;
            this.labelNotereset.Text = "label1";
            this.labelNotereset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelNotereset.Visible = false;
            this.labelNotereset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseDown);
            this.labelNotereset.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseMove);
            // 
            // backgroundWorkerCheckVer
            // 
            this.backgroundWorkerCheckVer.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCheckVer_DoWork);
            // 
            // timersendsuccessnoresponse
            // 
            this.timersendsuccessnoresponse.Interval = 10000;
            this.timersendsuccessnoresponse.Tick += new System.EventHandler(this.timersendsuccessnoresponse_Tick);
            // 
            // timerCheckVer
            // 
            this.timerCheckVer.Interval = 5000;
            this.timerCheckVer.Tick += new System.EventHandler(this.timerCheckVer_Tick);
            // 
            // progressBarupdate
            // 
            this.progressBarupdate.BackColor = System.Drawing.Color.Transparent;
            this.progressBarupdate.Location = new System.Drawing.Point(40, 384);
            this.progressBarupdate.Margin = new System.Windows.Forms.Padding(0);
            this.progressBarupdate.Maximum = 100;
            this.progressBarupdate.Minimum = 0;
            this.progressBarupdate.Name = "progressBarupdate";
            this.progressBarupdate.ProgressBarBorderColor = System.Drawing.Color.Transparent;
            this.progressBarupdate.ProgressBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(214)))), ((int)(((byte)(44)))));
            this.progressBarupdate.ProgressFont = new System.Drawing.Font("Arial", 10F);
            this.progressBarupdate.Size = new System.Drawing.Size(651, 7);
            this.progressBarupdate.TabIndex = 29;
            this.progressBarupdate.TabStop = false;
            this.progressBarupdate.Value = 0;
            this.progressBarupdate.Visible = false;
            this.progressBarupdate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseDown);
            this.progressBarupdate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseMove);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.AutoSize = true;
            this.buttonUpdate.BackColor = System.Drawing.Color.Transparent;
            this.buttonUpdate.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_normal;
            this.buttonUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonUpdate.EnabledSet = true;
            this.buttonUpdate.FlatAppearance.BorderSize = 0;
            this.buttonUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.buttonUpdate.ForeColor = System.Drawing.Color.White;
            this.buttonUpdate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonUpdate.Location = new System.Drawing.Point(601, 521);
            this.buttonUpdate.Margin = new System.Windows.Forms.Padding(0);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.ShowFocusRect = false;
            this.buttonUpdate.Size = new System.Drawing.Size(104, 41);
            this.buttonUpdate.TabIndex = 23;
            this.buttonUpdate.Text = "UPDATE";
            this.buttonUpdate.UseVisualStyleBackColor = false;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            this.buttonUpdate.Enter += new System.EventHandler(this.buttonUpdate_Enter);
            this.buttonUpdate.Leave += new System.EventHandler(this.buttonUpdate_Leave);
            this.buttonUpdate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonUpdate_MouseDown);
            this.buttonUpdate.MouseEnter += new System.EventHandler(this.buttonUpdate_MouseEnter);
            this.buttonUpdate.MouseLeave += new System.EventHandler(this.buttonUpdate_MouseLeave);
            this.buttonUpdate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseMove);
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
            this.buttonCancel.Location = new System.Drawing.Point(496, 521);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.ShowFocusRect = false;
            this.buttonCancel.Size = new System.Drawing.Size(104, 41);
            this.buttonCancel.TabIndex = 22;
            this.buttonCancel.Text = "SKIP";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.buttonCancel.Enter += new System.EventHandler(this.buttonCancel_Enter);
            this.buttonCancel.Leave += new System.EventHandler(this.buttonCancel_Leave);
            this.buttonCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonCancel_MouseDown);
            this.buttonCancel.MouseEnter += new System.EventHandler(this.buttonCancel_MouseEnter);
            this.buttonCancel.MouseLeave += new System.EventHandler(this.buttonCancel_MouseLeave);
            this.buttonCancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseMove);
            // 
            // MouseUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.shrinkbasiliskxhyperspeed;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(730, 574);
            this.Controls.Add(this.progressBarupdate);
            this.Controls.Add(this.labelNotereset);
            this.Controls.Add(this.labelCheckkb);
            this.Controls.Add(this.labelUpdateSucess);
            this.Controls.Add(this.labeltargetver);
            this.Controls.Add(this.labelCurFWver);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelPromptMessage);
            this.Controls.Add(this.labelUpdateprogress);
            this.Controls.Add(this.labelUpdateInfor);
            this.Controls.Add(this.labelHeader);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MouseUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MouseUpdate";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MouseUpdate_FormClosed);
            this.Load += new System.EventHandler(this.MouseUpdate_Load);
            this.Shown += new System.EventHandler(this.MouseUpdate_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseUpdate_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.Label labelPromptMessage;
        private System.Windows.Forms.Label labelUpdateprogress;
        private System.Windows.Forms.Label labelUpdateInfor;
        private System.Windows.Forms.Label labeltargetver;
        private System.Windows.Forms.Label labelCurFWver;
        private CustomerFirmwareUpdater.MyButton buttonUpdate;
        private CustomerFirmwareUpdater.MyButton buttonCancel;
        private System.ComponentModel.BackgroundWorker backgroundWorkerCheckDfu;
        private System.Windows.Forms.Label labelUpdateSucess;
        private System.Windows.Forms.Label labelCheckkb;
        private System.ComponentModel.BackgroundWorker backgroundWorkerSelInitPKT;
        private System.ComponentModel.BackgroundWorker backgroundWorkerCreate;
        private System.ComponentModel.BackgroundWorker backgroundWorkerinitpktdatasend;
        private System.ComponentModel.BackgroundWorker backgroundWorkerexcutecmd;
        private System.ComponentModel.BackgroundWorker backgroundWorkerSelFWdata;
        private System.ComponentModel.BackgroundWorker backgroundWorkerCreateFWdata;
        private System.ComponentModel.BackgroundWorker backgroundWorkerfwdatasend;
        private System.Windows.Forms.Label labelNotereset;
        private System.ComponentModel.BackgroundWorker backgroundWorkerCheckVer;
        private System.Windows.Forms.Timer timersendsuccessnoresponse;
        private System.Windows.Forms.Timer timerCheckVer;
        private CustomProgressBar.CustomProgressBar progressBarupdate;
    }
}
