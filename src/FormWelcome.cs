/*
 * Runs the borderless welcome page of the firmware updater, which checks the OS and Bluetooth
 * flags passed in and lets the user continue only when all of them are satisfied. Load fills in
 * the header, background image and note texts for one of four states: OS unsupported, no
 * Bluetooth, Bluetooth off, or ready. The link opens the Bluetooth control panel applet, and a
 * background worker waits for it to close and then re-queries the device. Next stops a set of
 * services on a second worker and closes the form with Common.NextPage set to DongleUpdate. Cancel
 * exits the application.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Drawing;

namespace AtherisCustomerFWU
{
    public class FormWelcome : Form
    {
        /// <summary>
        /// Cursor position, in the pressed control's own coordinates, recorded on MouseDown and
        /// used as the drag anchor by every MouseMove handler.
        /// </summary>
        Point lastPoint = new Point();
        /// <summary>
        /// Static, so it is shared by every FormWelcome instance; both workers call it, and it is
        /// only assigned when the OS is supported.
        /// </summary>
        public static DeviceInterface device;
        /// <summary>
        /// Handle of the launched Bluetooth applet process, polled by the check worker and disposed
        /// and cleared once that worker completes.
        /// </summary>
        private Process btpair;
        /// <summary>
        /// Capability flags; apart from ossupport, they stay false unless the constructor received
        /// ossupport true, and the Bluetooth check refreshes them by reference.
        /// </summary>
        private bool ossupport, havebt, bton, supportble;

        private System.ComponentModel.IContainer components = null;
        private UILinkLabel linkLabelNote1;
        private Label labelNote4;
        private Label labelNote3;
        private Label labelNote2;
        private Label labelPleaseNote;
        private Label labelWelcomeMSG1;
        private Label labelHeader;
        private System.ComponentModel.BackgroundWorker backgroundWorkerCheckBT;
        private System.ComponentModel.BackgroundWorker backgroundWorkerCloseIxtelinApps;
        private CustomerFirmwareUpdater.MyButton buttonNext;
        private CustomerFirmwareUpdater.MyButton buttonCancel;

        /// <summary>
        /// Stores the flags and device before InitializeComponent, because Form1_Load reads them
        /// when the form is first shown.
        /// </summary>
        public FormWelcome(DeviceInterface device, bool ossupport, bool havebt, bool bton, bool supportble)
        {
            this.ossupport = ossupport;
            if (ossupport)
            {
                this.havebt = havebt;
                this.bton = bton;
                this.supportble = supportble;

                FormWelcome.device = device;
            }
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);//杜絕跳動

            // Keeps the machine awake for the update; the Cancel handler restores the sleep
            // setting before exiting.
            Common.PreventSleep(true);
            // The DUMMY suffix is added to the product name before it is placed into the
            // upper-cased Title format string.
            if (Common.fordummy)
                labelHeader.Text = string.Format(ResourceStr.Title.ToUpper(), Common.updateInfo.GetProductName().ToUpper() + "(DUMMY)");
            else
                labelHeader.Text = string.Format(ResourceStr.Title.ToUpper(), Common.updateInfo.GetProductName().ToUpper());
            this.Text = labelHeader.Text;

            labelWelcomeMSG1.ForeColor = Color.White;
            labelHeader.ForeColor = Common.greendarktheme;

            labelWelcomeMSG1.Text = ResourceStr.guidemessageformouse;

            buttonCancel.Text = ResourceStr.cancel;
            buttonNext.Text = ResourceStr.next;

            buttonCancel.ForeColor = Common.btnfontcolor;
            buttonNext.ForeColor = Common.btnfontcolor;

            // Picks the background for known dock PIDs; any other PID keeps the image set in
            // InitializeComponent.
            switch (Common.updateInfo.GetDockPID())
            {
                case "0249":
                    this.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.protype;
                    break;
                case "0062":
                    this.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.atheris;
                    break;
                case "0083":
                    this.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.shrinkbasiliskxhyperspeed;
                    break;
                case "0094":
                    this.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.shrinkorochiV2;
                    break;
            }

            // For this dock, every text line moves down 22 px together, so their 27 px spacing
            // (387, 414, 441, 468) is kept.
            if (Common.updateInfo.GetDockPID() == "0062")
            {
                labelWelcomeMSG1.Location = new Point(labelWelcomeMSG1.Location.X, labelWelcomeMSG1.Location.Y + 22);
                labelNote2.Location = new Point(labelNote2.Location.X, labelNote2.Location.Y + 22);
                labelNote3.Location = new Point(labelNote3.Location.X, labelNote3.Location.Y + 22);
                labelNote4.Location = new Point(labelNote4.Location.X, labelNote4.Location.Y + 22);
                labelPleaseNote.Location = new Point(labelPleaseNote.Location.X, labelPleaseNote.Location.Y + 22);
                linkLabelNote1.Location = new Point(linkLabelNote1.Location.X, linkLabelNote1.Location.Y + 22);
            }
            
            // Exactly one of four layouts is applied: OS unsupported, no Bluetooth, Bluetooth off,
            // or ready; only the ready layout leaves Next enabled.
            if (!ossupport)
            {
                labelPleaseNote.Text = ResourceStr.win8later;
                labelPleaseNote.ForeColor = Color.Red;

                buttonNext.Enabled = false;
                buttonNext.BackgroundImage = Properties.Resources.button_update_disabled;

                linkLabelNote1.Visible = false;
                labelNote2.Visible = false;
                labelNote3.Visible = false;
                labelNote4.Visible = false;
            }
            else
            {
                if (!havebt)
                {
                    labelPleaseNote.Text = ResourceStr.noBT;
                    labelPleaseNote.ForeColor = Color.Red;
                    // An empty LinkArea turns the whole label into plain text, so clicking it does
                    // not raise LinkClicked.
                    linkLabelNote1.LinkArea = new LinkArea(0, 0);
                    linkLabelNote1.Text = ResourceStr.UsePCwithBTv4;
                    linkLabelNote1.ForeColor = Color.White;

                    buttonNext.Enabled = false;
                    buttonNext.BackgroundImage = Properties.Resources.button_update_disabled;

                    labelNote2.Visible = false;
                    labelNote3.Visible = false;
                    labelNote4.Visible = false;
                }
                else if (!bton)
                {
                    buttonNext.Enabled = false;
                    buttonNext.BackgroundImage = Properties.Resources.button_update_disabled;

                    labelPleaseNote.Text = ResourceStr.enableBT;
                    labelPleaseNote.ForeColor = Color.Red;
                    linkLabelNote1.Text = ResourceStr.enableBT1;
                    // Only the settings phrase inside enableBT1 becomes clickable, which makes
                    // this the sole layout where the link opens the applet.
                    int index = ResourceStr.enableBT1.IndexOf(ResourceStr.windowsettingstr);
                    linkLabelNote1.LinkArea = new LinkArea(index, ResourceStr.windowsettingstr.Length);
                    linkLabelNote1.ForeColor = Color.White;

                    labelNote2.Visible = false;
                    labelNote3.Visible = false;
                    labelNote4.Visible = false;
                }
                else
                {
                    labelPleaseNote.Text = ResourceStr.welcomenote;
                    labelPleaseNote.ForeColor = Color.White;
                    // With this mouse PID, two notes and the keyboard guide message are shown; any
                    // other PID shows four notes built from the product name.
                    if (Common.updateInfo.GetMousePID() == "0248")
                    {
                        linkLabelNote1.Text = ResourceStr.shutdownrazerapps;
                        linkLabelNote1.LinkArea = new LinkArea(0, 0);
                        linkLabelNote1.ForeColor = Color.White;

                        labelNote2.Text = ResourceStr.connectadapter;
                        labelNote2.ForeColor = Color.White;

                        labelNote3.Visible = false;
                        labelNote4.Visible = false;
                        labelWelcomeMSG1.Text = ResourceStr.guidemessageforkb;
                    }
                    else
                    {
                        linkLabelNote1.Text = string.Format(ResourceStr.ConnectAnotherMouse, Common.updateInfo.GetProductName());
                        linkLabelNote1.LinkArea = new LinkArea(0, 0);
                        linkLabelNote1.ForeColor = Color.White;
                        labelWelcomeMSG1.Text = ResourceStr.guidemessageformouse;
                        labelNote2.Text = string.Format(ResourceStr.ConnectAnotherMouse1, Common.updateInfo.GetProductName());
                        labelNote2.ForeColor = Color.White;

                        labelNote3.Text = ResourceStr.shutdownrazerapps;
                        labelNote3.ForeColor = Color.White;

                        labelNote4.Text = ResourceStr.connectadapter;
                        labelNote4.ForeColor = Color.White;
                    }
                }
            }
        }

        private void linkLabelNote1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the Windows Bluetooth control panel applet and keeps its process so the worker
            // can tell when the user closes it.
            this.btpair = Process.Start("bthprops.cpl");

            // The IsBusy check stops a second click from starting a second concurrent check.
            if (!backgroundWorkerCheckBT.IsBusy)
                backgroundWorkerCheckBT.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread: it polls HasExited until the applet process ends, then waits
        /// two seconds before the completed handler runs.
        /// </summary>
        private void backgroundWorkerCheckBT_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            while (!btpair.HasExited) ;

            Thread.Sleep(2000);
        }

        /// <summary>
        /// Runs on the UI thread after DoWork, so it may change the controls directly.
        /// </summary>
        private void backgroundWorkerCheckBT_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            btpair.Dispose();
            btpair = null;

            // Queries the device up to 10 times and stops at the first attempt that reports
            // Bluetooth on. Each failed attempt sleeps 100 ms, so when Bluetooth stays off the
            // loop takes about 1 s. Every attempt is logged.
            for (int i = 10; i > 0; i--)
            {
                device.haveBT(ref havebt, ref bton, ref supportble);
                Logger.getInstance().writeLog(DateTime.Now.ToLongTimeString() + "call havebt ,bton:" + bton, 1);
                if (bton)
                    break;
                else
                    Thread.Sleep(100);
            }

            if (bton)
            {
                // With Bluetooth on but BLE unsupported, only a message is shown, and Next keeps
                // whatever state Load gave it.
                if (!supportble)
                {
                    MessageBox.Show(this, ResourceStr.UsePCwithBTv4);
                }
                else
                {
                    if (!havebt)
                    {
                        labelPleaseNote.Text = ResourceStr.noBT;
                        labelPleaseNote.ForeColor = Color.Red;
                        linkLabelNote1.LinkArea = new LinkArea(0, 0);
                        linkLabelNote1.Text = ResourceStr.UsePCwithBTv4;
                        linkLabelNote1.ForeColor = Color.White;

                        buttonNext.Enabled = false;
                        buttonNext.BackgroundImage = Properties.Resources.button_update_disabled;

                        labelNote2.Visible = false;
                        labelNote3.Visible = false;
                        labelNote4.Visible = false;
                    }
                    else if (!bton)
                    {
                        buttonNext.Enabled = false;
                        buttonNext.BackgroundImage = Properties.Resources.button_update_disabled;

                        labelPleaseNote.Text = ResourceStr.enableBT;
                        labelPleaseNote.ForeColor = Color.Red;
                        linkLabelNote1.Text = ResourceStr.enableBT1;
                        int index = ResourceStr.enableBT1.IndexOf(ResourceStr.windowsettingstr);
                        linkLabelNote1.LinkArea = new LinkArea(index, ResourceStr.windowsettingstr.Length);
                        linkLabelNote1.ForeColor = Color.White;

                        labelNote2.Visible = false;
                        labelNote3.Visible = false;
                        labelNote4.Visible = false;
                    }
                    else
                    {
                        // Ready state: Next is enabled again, and the three notes are made visible
                        // because the earlier layouts hid them.
                        buttonNext.Enabled = true;
                        buttonNext.BackgroundImage = Properties.Resources.button_update_normal;

                        labelPleaseNote.Text = ResourceStr.welcomenote;
                        labelPleaseNote.ForeColor = Color.White;
                        linkLabelNote1.Text = ResourceStr.shutdownrazerapps;
                        linkLabelNote1.LinkArea = new LinkArea(0, 0);
                        linkLabelNote1.ForeColor = Color.White;

                        labelNote2.Visible = true;
                        labelNote2.Text = string.Format(ResourceStr.ConnectAnotherMouse, Common.updateInfo.GetProductName());
                        labelNote3.Visible = true;
                        labelNote2.ForeColor = Color.White;
                        labelNote3.Text = string.Format(ResourceStr.ConnectAnotherMouse1, Common.updateInfo.GetProductName());
                        labelNote3.ForeColor = Color.White;

                        labelNote4.Visible = true;
                        labelNote4.Text = ResourceStr.connectadapter;
                        labelNote4.ForeColor = Color.White;
                    }
                }
            }
            else
                MessageBox.Show(this, ResourceStr.enableBT.Split('.')[0]);
        }

        /// <summary>
        /// Sets the default exit result, then fits the header and places the buttons using the
        /// final window size.
        /// </summary>
        private void FormWelcome_Shown(object sender, EventArgs e)
        {
            // This value stays in place if the form closes any way other than by finishing Next,
            // which replaces it with DongleUpdate.
            Common.NextPage = PageIndex.Close;

            // The logo width is scaled by the window width against the 730 px design width. The
            // header font then shrinks by 1 pt per pass until the auto-sized label fits beside the
            // logo with 50 px to spare.
            float ratiobrand = (float)this.Width / 730.0f;
            while (labelHeader.Width > (this.Width - Common.logowidth * ratiobrand - 50))
                labelHeader.Font = new Font(labelHeader.Font.FontFamily, labelHeader.Font.Size - 1.0f);
            // Next sits 40 px from the right edge and is centred vertically on a 27 px band above
            // the bottom spacing. At 730x574 with a 104x41 button, X = 586 and Y = 574 - 41 -
            // hspacebtnbottom + 7.
            buttonNext.Location = new Point(Size.Width - buttonNext.Width - 40, Size.Height - buttonNext.Height - Common.hspacebtnbottom + (buttonNext.Height - 27) / 2);
            // Cancel goes to the left of Next, separated by Common.wspacebutton, on the same row.
            buttonCancel.Location = new Point(buttonNext.Location.X - Common.wspacebutton - buttonCancel.Width, buttonNext.Location.Y);
        }

        /*Name:      buttonStart_MouseDown
         *Parameter: sender 產生此事件的按鈕，e 滑鼠事件的相關資訊
         *Return:    void
         *Remark:    實作在畫面上拖動的功能*/
        private void buttonStart_MouseDown(object sender, MouseEventArgs e)
        {
            Trace.WriteLine(string.Format("MouseDown at: {0},{1}.", e.X, e.Y));
            lastPoint = new Point(e.X, e.Y);
        }

        /*Name:      buttonStart_MouseMove
         *Parameter: sender 產生此事件的按鈕，e 滑鼠事件的相關資訊
         *Return:    void
         *Remark:    實作在畫面上拖動的功能*/
        private void buttonStart_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The pressed control moves with the form, so each move event is measured from the
                // same anchor. For example, a press at (10,5) and a move to (14,8) shift the
                // window 4 right and 3 down.
                this.Left += e.X - lastPoint.X;
                this.Top += e.Y - lastPoint.Y;
            }
        }

        private void FormWelcome_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Runs off the UI thread and calls StopSvc for each of the five listed service names in
        /// turn before completion is reported.
        /// </summary>
        private void backgroundWorkerCloseIxtelinApps_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            device.StopSvc("RzActionSvc");
            device.StopSvc("Ixtelin Chroma SDK Server");
            device.StopSvc("Ixtelin Chroma SDK Service");
            device.StopSvc("Ixtelin Game Manager Service");
            device.StopSvc("Ixtelin Synapse Service");
        }

        /// <summary>
        /// Only this path sets DongleUpdate as the next page before closing the form.
        /// </summary>
        private void backgroundWorkerCloseIxtelinApps_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            Common.NextPage = PageIndex.DongleUpdate;
            this.Close();
        }

        private void buttonNext_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing Next also starts a window drag, because it records the same anchor the drag
            // handlers use.
            buttonStart_MouseDown(sender, e);
            buttonNext.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_click;
        }

        private void buttonNext_MouseMove(object sender, MouseEventArgs e)
        {
            buttonStart_MouseMove(sender, e);
        }

        /// <summary>
        /// Disabling the button blocks repeat clicks while the services are being stopped; the form
        /// then closes when the worker completes.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            buttonNext.FlatAppearance.BorderSize = 0;
            buttonNext.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_disabled;
            buttonNext.Enabled = false;

            if (!backgroundWorkerCloseIxtelinApps.IsBusy)
                backgroundWorkerCloseIxtelinApps.RunWorkerAsync();
        }

        private void buttonNext_MouseEnter(object sender, EventArgs e)
        {
            buttonNext.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_hover;
        }

        private void buttonNext_MouseLeave(object sender, EventArgs e)
        {
            buttonNext.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_normal;
        }

        /// <summary>
        /// Restores the sleep setting changed in Load, then ends the whole application instead of
        /// just closing this form.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            buttonCancel.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_cancel_clicked;
            Common.ResotreSleep();
            Application.Exit();
        }

        private void buttonCancel_MouseEnter(object sender, EventArgs e)
        {
            buttonCancel.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_cancel_hover;
        }

        private void buttonCancel_MouseLeave(object sender, EventArgs e)
        {
            buttonCancel.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_cancel_normal;
        }
        /// <summary>
        /// The Enter and Leave handlers give keyboard focus the same images as mouse hover, for
        /// both buttons.
        /// </summary>
        private void buttonCancel_Enter(object sender, EventArgs e)
        {
            buttonCancel.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_cancel_hover;
        }

        private void buttonCancel_Leave(object sender, EventArgs e)
        {
            buttonCancel.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_cancel_normal;
        }

        private void buttonNext_Enter(object sender, EventArgs e)
        {
            buttonNext.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_hover;
        }

        private void buttonNext_Leave(object sender, EventArgs e)
        {
            buttonNext.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_normal;
        }

        private void buttonCancel_ChangeUICues(object sender, UICuesEventArgs e)
        {
        }

        /// <summary>
        /// The base method is called first, so Tab still moves focus. Focus rectangles start hidden
        /// and are turned on the first time Tab is pressed, so they appear only during keyboard
        /// navigation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool isProcessed = base.ProcessCmdKey(ref msg, keyData);

            if (keyData == Keys.Tab)
            {
                linkLabelNote1.ShowFocusRect = true;
                buttonCancel.ShowFocusRect = true;
                buttonNext.ShowFocusRect = true;
            }

            return isProcessed;
        }

        private void buttonCancel_MouseDown(object sender, MouseEventArgs e)
        {
            buttonStart_MouseDown(sender, e);
            buttonCancel.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_cancel_clicked;
        }

        /// <summary>
        /// Disposes the components container when it was created, then lets the base Form release
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls at 96 DPI design coordinates and scales them by DPI. It wires
        /// MouseDown and MouseMove on the form and on every label to the drag handlers, so the
        /// borderless window can be moved from almost anywhere on it. The buttons use their own
        /// handlers for these two events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWelcome));
            this.labelNote4 = new Label();
            this.labelNote3 = new Label();
            this.labelNote2 = new Label();
            this.labelPleaseNote = new Label();
            this.labelWelcomeMSG1 = new Label();
            this.labelHeader = new Label();
            this.backgroundWorkerCheckBT = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerCloseIxtelinApps = new System.ComponentModel.BackgroundWorker();
            this.buttonCancel = new CustomerFirmwareUpdater.MyButton();
            this.buttonNext = new CustomerFirmwareUpdater.MyButton();
            this.linkLabelNote1 = new UILinkLabel();
            this.SuspendLayout();
            // 
            // labelNote4
            // 
            this.labelNote4.BackColor = Color.Transparent;
            this.labelNote4.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelNote4.Location = new Point(37, 468);
            this.labelNote4.Name = "labelNote4";
            this.labelNote4.Size = new Size(681, 20);
            this.labelNote4.TabIndex = 28;
            this.labelNote4.Text = "label1";
            this.labelNote4.MouseDown += new MouseEventHandler(this.buttonStart_MouseDown);
            this.labelNote4.MouseMove += new MouseEventHandler(this.buttonStart_MouseMove);
            // 
            // labelNote3
            // 
            this.labelNote3.BackColor = Color.Transparent;
            this.labelNote3.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelNote3.Location = new Point(37, 441);
            this.labelNote3.Name = "labelNote3";
            this.labelNote3.Size = new Size(681, 20);
            this.labelNote3.TabIndex = 27;
            this.labelNote3.Text = "label1";
            this.labelNote3.MouseDown += new MouseEventHandler(this.buttonStart_MouseDown);
            this.labelNote3.MouseMove += new MouseEventHandler(this.buttonStart_MouseMove);
            // 
            // labelNote2
            // 
            this.labelNote2.BackColor = Color.Transparent;
            this.labelNote2.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelNote2.Location = new Point(37, 414);
            this.labelNote2.Name = "labelNote2";
            this.labelNote2.Size = new Size(681, 20);
            this.labelNote2.TabIndex = 26;
            this.labelNote2.Text = "label1";
            this.labelNote2.MouseDown += new MouseEventHandler(this.buttonStart_MouseDown);
            this.labelNote2.MouseMove += new MouseEventHandler(this.buttonStart_MouseMove);
            // 
            // labelPleaseNote
            // 
            this.labelPleaseNote.BackColor = Color.Transparent;
            this.labelPleaseNote.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelPleaseNote.Location = new Point(37, 360);
            this.labelPleaseNote.Name = "labelPleaseNote";
            this.labelPleaseNote.Size = new Size(681, 20);
            this.labelPleaseNote.TabIndex = 25;
            this.labelPleaseNote.Text = "label1";
            this.labelPleaseNote.MouseDown += new MouseEventHandler(this.buttonStart_MouseDown);
            this.labelPleaseNote.MouseMove += new MouseEventHandler(this.buttonStart_MouseMove);
            // 
            // labelWelcomeMSG1
            // 
            this.labelWelcomeMSG1.BackColor = Color.Transparent;
            this.labelWelcomeMSG1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelWelcomeMSG1.Location = new Point(37, 313);
            this.labelWelcomeMSG1.Name = "labelWelcomeMSG1";
            this.labelWelcomeMSG1.Size = new Size(681, 20);
            this.labelWelcomeMSG1.TabIndex = 23;
            this.labelWelcomeMSG1.Text = "label1";
            this.labelWelcomeMSG1.MouseDown += new MouseEventHandler(this.buttonStart_MouseDown);
            this.labelWelcomeMSG1.MouseMove += new MouseEventHandler(this.buttonStart_MouseMove);
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = true;
            this.labelHeader.BackColor = Color.Transparent;
            this.labelHeader.Font = new Font("Microsoft Sans Serif", 14.25F);
            this.labelHeader.ImeMode = ImeMode.NoControl;
            this.labelHeader.Location = new Point(36, 28);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new Size(356, 24);
            this.labelHeader.TabIndex = 22;
            this.labelHeader.Text = "IXTELIN TURRET FIRMWARE UPDATER";
            this.labelHeader.MouseDown += new MouseEventHandler(this.buttonStart_MouseDown);
            this.labelHeader.MouseMove += new MouseEventHandler(this.buttonStart_MouseMove);
            // 
            // backgroundWorkerCheckBT
            // 
            this.backgroundWorkerCheckBT.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCheckBT_DoWork);
            this.backgroundWorkerCheckBT.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCheckBT_RunWorkerCompleted);
            // 
            // backgroundWorkerCloseIxtelinApps
            // 
            this.backgroundWorkerCloseIxtelinApps.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCloseIxtelinApps_DoWork);
            this.backgroundWorkerCloseIxtelinApps.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCloseIxtelinApps_RunWorkerCompleted);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.BackColor = Color.Transparent;
            this.buttonCancel.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_cancel_normal;
            this.buttonCancel.BackgroundImageLayout = ImageLayout.Center;
            this.buttonCancel.Cursor = Cursors.Default;
            this.buttonCancel.EnabledSet = true;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.buttonCancel.ForeColor = Color.White;
            this.buttonCancel.ImeMode = ImeMode.NoControl;
            this.buttonCancel.Location = new Point(496, 524);
            this.buttonCancel.Margin = new Padding(0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.ShowFocusRect = false;
            this.buttonCancel.Size = new Size(104, 41);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.buttonCancel.Enter += new EventHandler(this.buttonCancel_Enter);
            this.buttonCancel.Leave += new EventHandler(this.buttonCancel_Leave);
            this.buttonCancel.MouseDown += new MouseEventHandler(this.buttonCancel_MouseDown);
            this.buttonCancel.MouseEnter += new EventHandler(this.buttonCancel_MouseEnter);
            this.buttonCancel.MouseLeave += new EventHandler(this.buttonCancel_MouseLeave);
            this.buttonCancel.MouseMove += new MouseEventHandler(this.buttonStart_MouseMove);
            // 
            // buttonNext
            // 
            this.buttonNext.AutoSize = true;
            this.buttonNext.BackColor = Color.Transparent;
            this.buttonNext.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_normal;
            this.buttonNext.BackgroundImageLayout = ImageLayout.Center;
            this.buttonNext.Cursor = Cursors.Default;
            this.buttonNext.EnabledSet = true;
            this.buttonNext.FlatAppearance.BorderSize = 0;
            this.buttonNext.FlatStyle = FlatStyle.Flat;
            this.buttonNext.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.buttonNext.ForeColor = Color.White;
            this.buttonNext.ImeMode = ImeMode.NoControl;
            this.buttonNext.Location = new Point(612, 524);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.ShowFocusRect = false;
            this.buttonNext.Size = new Size(104, 41);
            this.buttonNext.TabIndex = 3;
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
            this.buttonNext.Enter += new EventHandler(this.buttonNext_Enter);
            this.buttonNext.Leave += new EventHandler(this.buttonNext_Leave);
            this.buttonNext.MouseDown += new MouseEventHandler(this.buttonNext_MouseDown);
            this.buttonNext.MouseEnter += new EventHandler(this.buttonNext_MouseEnter);
            this.buttonNext.MouseLeave += new EventHandler(this.buttonNext_MouseLeave);
            this.buttonNext.MouseMove += new MouseEventHandler(this.buttonNext_MouseMove);
            // 
            // linkLabelNote1
            // 
            this.linkLabelNote1.ActiveLinkColor = Color.Gray;
            this.linkLabelNote1.BackColor = Color.Transparent;
            this.linkLabelNote1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelNote1.ForeColor = Color.White;
            this.linkLabelNote1.LinkBehavior = LinkBehavior.AlwaysUnderline;
            this.linkLabelNote1.LinkColor = Color.White;
            this.linkLabelNote1.Location = new Point(37, 387);
            this.linkLabelNote1.Margin = new Padding(4);
            this.linkLabelNote1.Name = "linkLabelNote1";
            this.linkLabelNote1.ShowFocusRect = false;
            this.linkLabelNote1.Size = new Size(681, 20);
            this.linkLabelNote1.TabIndex = 1;
            this.linkLabelNote1.TabStop = true;
            this.linkLabelNote1.Text = "linkLabel1";
            this.linkLabelNote1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelNote1_LinkClicked);
            this.linkLabelNote1.MouseDown += new MouseEventHandler(this.buttonStart_MouseDown);
            this.linkLabelNote1.MouseMove += new MouseEventHandler(this.buttonStart_MouseMove);
            // 
            // FormWelcome
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.shrinkbasiliskxhyperspeed;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(730, 574);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.linkLabelNote1);
            this.Controls.Add(this.labelNote4);
            this.Controls.Add(this.labelNote3);
            this.Controls.Add(this.labelNote2);
            this.Controls.Add(this.labelPleaseNote);
            this.Controls.Add(this.labelWelcomeMSG1);
            this.Controls.Add(this.labelHeader);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormWelcome";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormWelcome";
            this.FormClosed += new FormClosedEventHandler(this.FormWelcome_FormClosed);
            this.Load += new EventHandler(this.Form1_Load);
            this.Shown += new EventHandler(this.FormWelcome_Shown);
            this.MouseDown += new MouseEventHandler(this.buttonStart_MouseDown);
            this.MouseMove += new MouseEventHandler(this.buttonStart_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
