namespace AtherisCustomerFWU
{
    partial class FormSummary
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSummary));
            this.labelHeader = new System.Windows.Forms.Label();
            this.labelupdatefinish = new System.Windows.Forms.Label();
            this.labeldevupdatenew = new System.Windows.Forms.Label();
            this.labeldev1 = new System.Windows.Forms.Label();
            this.labeldev2 = new System.Windows.Forms.Label();
            this.checkBoxlaunchsynapse = new System.Windows.Forms.CheckBox();
            this.myButtonstartagain = new CustomerFirmwareUpdater.MyButton();
            this.buttonClose = new CustomerFirmwareUpdater.MyButton();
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
            this.labelHeader.TabIndex = 2;
            this.labelHeader.Text = "IXTELIN TURRET FIRMWARE UPDATER";
            this.labelHeader.Click += new System.EventHandler(this.labelHeader_Click);
            this.labelHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormSummary_MouseDown);
            this.labelHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormSummary_MouseMove);
            // 
            // labelupdatefinish
            // 
            this.labelupdatefinish.BackColor = System.Drawing.Color.Transparent;
            this.labelupdatefinish.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelupdatefinish.Location = new System.Drawing.Point(35, 118);
            this.labelupdatefinish.Name = "labelupdatefinish";
            this.labelupdatefinish.Size = new System.Drawing.Size(642, 58);
            this.labelupdatefinish.TabIndex = 21;
            this.labelupdatefinish.Text = "label1";
            this.labelupdatefinish.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormSummary_MouseDown);
            this.labelupdatefinish.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormSummary_MouseMove);
            // 
            // labeldevupdatenew
            // 
            this.labeldevupdatenew.BackColor = System.Drawing.Color.Transparent;
            this.labeldevupdatenew.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labeldevupdatenew.Location = new System.Drawing.Point(35, 178);
            this.labeldevupdatenew.Name = "labeldevupdatenew";
            this.labeldevupdatenew.Size = new System.Drawing.Size(642, 58);
            this.labeldevupdatenew.TabIndex = 22;
            this.labeldevupdatenew.Text = "label1";
            this.labeldevupdatenew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormSummary_MouseDown);
            this.labeldevupdatenew.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormSummary_MouseMove);
            // 
            // labeldev1
            // 
            this.labeldev1.BackColor = System.Drawing.Color.Transparent;
            this.labeldev1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labeldev1.Location = new System.Drawing.Point(35, 236);
            this.labeldev1.Name = "labeldev1";
            this.labeldev1.Size = new System.Drawing.Size(642, 43);
            this.labeldev1.TabIndex = 23;
            this.labeldev1.Text = "label1";
            this.labeldev1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormSummary_MouseDown);
            this.labeldev1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormSummary_MouseMove);
            // 
            // labeldev2
            // 
            this.labeldev2.BackColor = System.Drawing.Color.Transparent;
            this.labeldev2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labeldev2.Location = new System.Drawing.Point(35, 287);
            this.labeldev2.Name = "labeldev2";
            this.labeldev2.Size = new System.Drawing.Size(642, 43);
            this.labeldev2.TabIndex = 24;
            this.labeldev2.Text = "label1";
            this.labeldev2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormSummary_MouseDown);
            this.labeldev2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormSummary_MouseMove);
            // 
            // checkBoxlaunchsynapse
            // 
            this.checkBoxlaunchsynapse.AutoSize = true;
            this.checkBoxlaunchsynapse.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxlaunchsynapse.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxlaunchsynapse.Location = new System.Drawing.Point(38, 345);
            this.checkBoxlaunchsynapse.Name = "checkBoxlaunchsynapse";
            this.checkBoxlaunchsynapse.Size = new System.Drawing.Size(101, 22);
            this.checkBoxlaunchsynapse.TabIndex = 1;
            this.checkBoxlaunchsynapse.Text = "checkBox1";
            this.checkBoxlaunchsynapse.UseVisualStyleBackColor = false;
            // 
            // myButtonstartagain
            // 
            this.myButtonstartagain.AutoSize = true;
            this.myButtonstartagain.BackColor = System.Drawing.Color.Transparent;
            this.myButtonstartagain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("myButtonstartagain.BackgroundImage")));
            this.myButtonstartagain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.myButtonstartagain.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButtonstartagain.EnabledSet = true;
            this.myButtonstartagain.FlatAppearance.BorderSize = 0;
            this.myButtonstartagain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.myButtonstartagain.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.myButtonstartagain.ForeColor = System.Drawing.Color.White;
            this.myButtonstartagain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myButtonstartagain.Location = new System.Drawing.Point(472, 503);
            this.myButtonstartagain.Margin = new System.Windows.Forms.Padding(0);
            this.myButtonstartagain.Name = "myButtonstartagain";
            this.myButtonstartagain.ShowFocusRect = false;
            this.myButtonstartagain.Size = new System.Drawing.Size(130, 41);
            this.myButtonstartagain.TabIndex = 2;
            this.myButtonstartagain.Text = "START AGAIN";
            this.myButtonstartagain.UseVisualStyleBackColor = false;
            this.myButtonstartagain.Click += new System.EventHandler(this.myButtonstartagain_Click);
            this.myButtonstartagain.Enter += new System.EventHandler(this.myButtonstartagain_Enter);
            this.myButtonstartagain.Leave += new System.EventHandler(this.myButtonstartagain_Leave);
            this.myButtonstartagain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.myButtonstartagain_MouseDown);
            this.myButtonstartagain.MouseEnter += new System.EventHandler(this.myButtonstartagain_MouseEnter);
            this.myButtonstartagain.MouseLeave += new System.EventHandler(this.myButtonstartagain_MouseLeave);
            this.myButtonstartagain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormSummary_MouseMove);
            // 
            // buttonClose
            // 
            this.buttonClose.AutoSize = true;
            this.buttonClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonClose.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_normal;
            this.buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonClose.EnabledSet = true;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.buttonClose.ForeColor = System.Drawing.Color.White;
            this.buttonClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonClose.Location = new System.Drawing.Point(603, 503);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.ShowFocusRect = false;
            this.buttonClose.Size = new System.Drawing.Size(104, 41);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "EXIT";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonClose.Enter += new System.EventHandler(this.buttonClose_Enter);
            this.buttonClose.Leave += new System.EventHandler(this.buttonClose_Leave);
            this.buttonClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonClose_MouseDown);
            this.buttonClose.MouseEnter += new System.EventHandler(this.buttonClose_MouseEnter);
            this.buttonClose.MouseLeave += new System.EventHandler(this.buttonClose_MouseLeave);
            this.buttonClose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormSummary_MouseMove);
            // 
            // FormSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.blank;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(730, 574);
            this.Controls.Add(this.checkBoxlaunchsynapse);
            this.Controls.Add(this.myButtonstartagain);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labeldev2);
            this.Controls.Add(this.labeldev1);
            this.Controls.Add(this.labeldevupdatenew);
            this.Controls.Add(this.labelupdatefinish);
            this.Controls.Add(this.labelHeader);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSummary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IXTELIN TURRET FIRMWARE UPDATER";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSummary_FormClosed);
            this.Load += new System.EventHandler(this.FormSummary_Load);
            this.Shown += new System.EventHandler(this.FormSummary_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormSummary_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormSummary_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.Label labelupdatefinish;
        private System.Windows.Forms.Label labeldevupdatenew;
        private System.Windows.Forms.Label labeldev1;
        private System.Windows.Forms.Label labeldev2;
        private CustomerFirmwareUpdater.MyButton myButtonstartagain;
        private CustomerFirmwareUpdater.MyButton buttonClose;
        private System.Windows.Forms.CheckBox checkBoxlaunchsynapse;
    }
}
