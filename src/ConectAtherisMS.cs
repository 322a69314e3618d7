/*
 * A borderless page walks the user through putting a mouse or keyboard into Bluetooth pairing
 * mode, then polls for the device and performs a GATT handshake with it. The Load handler picks
 * texts and artwork by the dock PID and starts a background worker. The worker searches for
 * devices exposing the service UUID in Common, matches the mouse VID and PID, and stores the
 * service, both characteristics and a MAC value in Common. Once notifications are enabled and a
 * start packet is acknowledged, the worker enables Next. The Skip and Next buttons set
 * Common.NextPage before closing, and closing cancels the worker.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security;
using System.Threading;
using System.Drawing;
using CustomerFirmwareUpdater;

using Windows.Devices.Enumeration;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Storage.Streams;

namespace AtherisCustomerFWU
{
    public class ConectAtherisMS : Form
    {
        /// <summary>
        /// Cursor position, relative to the pressed control, where the last mouse-down happened;
        /// the drag handler measures movement from it.
        /// </summary>
        private Point lastPoint;
        private DeviceInterface device;
        /// <summary>
        /// Last Bluetooth control panel process started from the link, kept so its handle can be
        /// released before another is started.
        /// </summary>
        private Process btpair = null;

        private System.ComponentModel.IContainer components = null;
        private Label labelHeader;
        private Label labelswitchtobt;
        private Label labelenterpairingmode;
        private Label labelPairAtheris;
        private MyButton buttonNext;
        private MyButton buttonCancel;
        private UILinkLabel linkLabelopenbtsetting;
        private System.ComponentModel.BackgroundWorker backgroundWorkerCheckMSconn;

        /// <summary>
        /// Sets both the enabled state and the background image; reached only through the Invoke
        /// path of EnableMyButton.
        /// </summary>
        private void EnableMyBTN(MyButton ctrl, bool enable, Image image)
        {
            ctrl.Enabled = enable;
            ctrl.BackgroundImage = image;
        }
        /// <summary>
        /// Called from the polling worker, so when off the UI thread it marshals through Invoke and
        /// blocks until the UI thread has run EnableMyBTN.
        /// </summary>
        private void EnableMyButton(MyButton ctrl, bool enable, Image img)
        {
            if (ctrl.InvokeRequired)
            {
                EnableCtrldelegate enablectrl = new EnableCtrldelegate(EnableMyBTN);
                ctrl.Invoke(enablectrl, ctrl, enable, img);
            }
            else
                ctrl.Enabled = enable;
        }
        private delegate void EnableCtrldelegate(MyButton ctrl, bool enable, Image img);

        /// <summary>
        /// The device is stored before InitializeComponent builds the controls; nothing else runs
        /// until Load.
        /// </summary>
        public ConectAtherisMS(DeviceInterface device)
        {
            this.device = device;

            InitializeComponent();
        }
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        byte vk_caps = 0x14;
        const uint KEYEVENTF_EXTENDEDKEY = 0x00000001;
        const uint KEYEVENTF_KEYUP = 0x0002;
        /// <summary>
        /// The worker is started before the texts are set, and Next stays disabled with the
        /// disabled image until the worker finishes the handshake.
        /// </summary>
        private void ConectDFUMS_Load(object sender, EventArgs e)
        {
            DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);    // Tell the GUI thread I'll take care of painting
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);   // Ignore the GUI thread's paint message
            this.SetStyle(ControlStyles.DoubleBuffer, true);           // Double-buffer everything I paint
            buttonCancel.ForeColor = Common.btnfontcolor;
            // The title resource is upper-cased before formatting, so its placeholder survives and
            // the product name is inserted upper-cased as well.
            labelHeader.Text = string.Format(ResourceStr.Title.ToUpper(), Common.updateInfo.GetProductName().ToUpper());
            Text = labelHeader.Text;
            labelHeader.ForeColor = Common.greendarktheme;
            buttonNext.Enabled = false;
            buttonNext.BackgroundImage = Properties.Resources.button_update_disabled;

            if (!backgroundWorkerCheckMSconn.IsBusy)
                backgroundWorkerCheckMSconn.RunWorkerAsync();

            buttonCancel.Text = ResourceStr.skip;
            buttonNext.Text = ResourceStr.next;
            // PID "0249" gets the keyboard wording, and its labels move up 10 or 20 pixels; the
            // early return skips the mouse texts below.
            if (Common.updateInfo.GetDockPID() == "0249")
            {
                this.BackgroundImage = Properties.Resources.connprotype;
                labelswitchtobt.Text = ResourceStr.switchkbtobt;
                labelswitchtobt.Location = new Point(labelswitchtobt.Location.X, labelswitchtobt.Location.Y - 10);
                labelenterpairingmode.Text = ResourceStr.kbenterpairingmode;
                labelenterpairingmode.Location = new Point(labelenterpairingmode.Location.X, labelenterpairingmode.Location.Y - 10);
                linkLabelopenbtsetting.Text = ResourceStr.openbtsetting + ResourceStr.pairProtype;
                // Only the settings phrase inside the combined text becomes clickable, located by
                // searching for it.
                int idx = linkLabelopenbtsetting.Text.IndexOf(ResourceStr.btsettingstr);
                linkLabelopenbtsetting.LinkArea = new LinkArea(idx, ResourceStr.btsettingstr.Length);

                linkLabelopenbtsetting.Location = new Point(linkLabelopenbtsetting.Location.X, linkLabelopenbtsetting.Location.Y - 20);
                labelPairAtheris.Text = ResourceStr.protypepaired;
                labelPairAtheris.Location = new Point(labelPairAtheris.Location.X, labelPairAtheris.Location.Y - 20);
                return;
            }
            labelswitchtobt.Text = ResourceStr.switchmousetobt;
            labelenterpairingmode.Text = ResourceStr.enterpairingmode;
            linkLabelopenbtsetting.Text = ResourceStr.openbtsetting;
            // Searched in the resource itself, which equals the label text in this branch.
            int idx1 = ResourceStr.openbtsetting.IndexOf(ResourceStr.btsettingstr);
            linkLabelopenbtsetting.LinkArea = new LinkArea(idx1, ResourceStr.btsettingstr.Length);
            // Any PID other than the three listed keeps the designer background and leaves
            // labelPairAtheris showing "label1".
            if (Common.updateInfo.GetDockPID() == "0083")
            {
                this.BackgroundImage = AtherisCustomerFWU.Properties.Resources.connbasiliskxmouse;
                labelPairAtheris.Text = ResourceStr.pairbasiliskx;
            }
            else if (Common.updateInfo.GetDockPID() == "0062")
            {
                this.BackgroundImage = Properties.Resources.connatherismouse;
                labelPairAtheris.Text = string.Format(ResourceStr.pairatheris, "Ixtelin Atheris", 5);
            }
            else if (Common.updateInfo.GetDockPID() == "0094")
            {
                this.BackgroundImage = Properties.Resources.connorochiv2mouse;
                labelPairAtheris.Text = string.Format(ResourceStr.pairatheris, "Orochi V2", 2);
            }
        }
        /// <summary>
        /// Skip goes to the summary page; closing fires FormClosed, which stops the polling.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Common.NextPage = PageIndex.FormSummary;
            Close();
        }

        /// <summary>
        /// Only reachable once the worker has enabled the button after a successful handshake.
        /// </summary>
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            buttonNext.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_update_click;
            Common.NextPage = PageIndex.AddDfuMS;
            Close();
        }
        private void buttonCancel_MouseEnter(object sender, EventArgs e)
        {
            buttonCancel.BackgroundImage = Properties.Resources.button_cancel_hover;
        }

        private void buttonCancel_MouseLeave(object sender, EventArgs e)
        {
            buttonCancel.BackgroundImage = Properties.Resources.button_cancel_normal;
        }
        private void buttonUpdate_MouseEnter(object sender, EventArgs e)
        {
            buttonNext.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_update_hover;
        }

        private void buttonUpdate_MouseLeave(object sender, EventArgs e)
        {
            buttonNext.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_update_normal;
        }

        /// <summary>
        /// Also called by the button MouseDown handlers, so pressing anywhere records the drag
        /// anchor.
        /// </summary>
        private void labeltargetver_MouseDown(object sender, MouseEventArgs e)
        {
            Trace.WriteLine(string.Format("MouseDown at: {0},{1}.", e.X, e.Y));
            lastPoint = new Point(e.X, e.Y);
        }

        /// <summary>
        /// e.X and e.Y are relative to the control, which moves with the form, so each move shifts
        /// the form by the distance from the anchor; for example, anchor (10,10) and move event
        /// (15,12) shift the form 5 right and 2 down.
        /// </summary>
        private void labeltargetver_MouseMove(object sender, MouseEventArgs e)
        {
            // if user press left-butoon and move the mouse, form will move
            if (e.Button == MouseButtons.Left)
            {
                this.Left += e.X - lastPoint.X;
                this.Top += e.Y - lastPoint.Y;
            }
        }
        /// <summary>
        /// A synthesized press followed by a release toggles Caps Lock, so the pair is sent only
        /// while the lock is on.
        /// </summary>
        private void TurnOffCAPSLOCK()
        {
            if (Control.IsKeyLocked(Keys.CapsLock))
            {
                keybd_event(vk_caps, 0x45, KEYEVENTF_EXTENDEDKEY | 0, (UIntPtr)0);
                keybd_event(vk_caps, 0x45, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, (UIntPtr)0);
            }
        }
        /// <summary>
        /// The loop ends when CancellationPending is set by FormClosed or when Common.mouseconn
        /// becomes true after a complete handshake.
        /// </summary>
        async private void backgroundWorkerCheckMSconn_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Polls about every 100 ms. It stops once a matching device has finished the notify
            // and start-command sequence, or once the page has closed.
            while (!backgroundWorkerCheckMSconn.CancellationPending)
            {
                // Lists every device interface exposing the service UUID in Common; the list is
                // fetched again on each pass.
                var collection = await DeviceInformation.FindAllAsync(GattDeviceService.GetDeviceSelectorFromUuid(Common.razerserviceguid), null);
                if (collection.Count > 0)
                {
                    foreach (DeviceInformation d in collection)
                    {
                        // Both VID and PID must appear as substrings of the interface Id.
                        if (d.Id.Contains(Common.updateInfo.GetMouseVID()) && d.Id.Contains(Common.updateInfo.GetMousePID()))
                        {
                            // For PID "0249" Caps Lock is switched off on every pass that finds a
                            // match.
                            if (Common.updateInfo.GetDockPID() == "0249")
                            {
                                TurnOffCAPSLOCK();
                            }
                            // Takes the 12 characters just before the first '#' after "PID" and
                            // parses them as hex; for example, "0000000000FF" gives 255, and 256
                            // is stored after adding 1.
                            int in1 = d.Id.IndexOf('#', d.Id.ToUpper().IndexOf("PID")) - 12;
                            Common.SetDFUMac(Convert.ToUInt64(d.Id.Substring(in1, 12), 16) + 0x1);

                            // Stored in a static field of Common, so the opened service stays
                            // reachable after this form closes.
                            Common.Service = await GattDeviceService.FromIdAsync(d.Id);
                            if (null != Common.Service)
                            {
                                try
                                {
                                    // Takes the first characteristic matching each UUID; if none
                                    // matches, the Common field keeps whatever it held before.
                                    IReadOnlyList<GattCharacteristic> ch = Common.Service.GetCharacteristics(Common.razerwrCharacteristicguid);
                                    if (ch.Count > 0)
                                        Common.wrCharacteristic = ch[0];
                                    IReadOnlyList<GattCharacteristic> chrd = Common.Service.GetCharacteristics(Common.razerrdCharacteristicguid);
                                    if (chrd.Count > 0)
                                        Common.rdCharacteristic = chrd[0];
                                    // Notifications are first turned off and then, a second later,
                                    // turned on, so the subscription is always written anew; a
                                    // null read characteristic throws here and lands in the catch.
                                    await Common.rdCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.None);
                                    Thread.Sleep(1000);
                                    if (GattCommunicationStatus.Success == await Common.rdCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.Notify))
                                    {
                                        var writer = new DataWriter();
                                        // Fixed 8-byte packet sent as is, after notifications are
                                        // on.
                                        byte[] bytes = new byte[8] { 0, 0, 0, 0, 0, 0x81, 0, 0 };
                                        writer.WriteBytes(bytes);
                                        // Written with response, so the await finishes only once
                                        // the device acknowledges the write. A rejected write
                                        // leaves the search going.
                                        if (GattCommunicationStatus.Success == await Common.wrCharacteristic.WriteValueAsync(writer.DetachBuffer(), GattWriteOption.WriteWithResponse))
                                        {
                                            // Enables Next through the UI thread; the break leaves
                                            // only the foreach, and the check after it leaves the
                                            // while loop.
                                            EnableMyButton(buttonNext, true, Properties.Resources.button_update_normal);
                                            Common.mouseconn = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // Notify subscription failed: the service is disposed and
                                        // all three Common fields cleared, so the next pass starts
                                        // from nothing.
                                        Common.Service.Dispose();
                                        Common.Service = null;
                                        Common.wrCharacteristic = null;
                                        Common.rdCharacteristic = null;
                                    }
                                }
                                catch (Exception)
                                {
                                    // Any exception from lookup or writes gets the same reset as a
                                    // failed subscription, and polling continues.
                                    Common.Service.Dispose();
                                    Common.Service = null;
                                    Common.wrCharacteristic = null;
                                    Common.rdCharacteristic = null;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No matching service at all marks the mouse as disconnected.
                    Common.mouseconn = false;
                }
                if (Common.mouseconn == true)
                    break;
                // Blocks the thread 100 ms between searches.
                Thread.Sleep(100);
                collection = null;

            }//while
        }

        /// <summary>
        /// Releases the previous process handle before opening the Bluetooth settings panel again.
        /// </summary>
        private void linkLabelopenbtsetting_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (btpair != null)
                btpair.Dispose();
            btpair = Process.Start(@"bthprops.cpl");
        }

        private void ConectAtherisMS_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only sets CancellationPending; the worker notices it at the top of its next pass.
            backgroundWorkerCheckMSconn.CancelAsync();
        }

        private void ConectAtherisMS_Shown(object sender, EventArgs e)
        {
            // Default outcome is Close, so closing the form by any way other than the two buttons
            // ends the flow.
            Common.NextPage = PageIndex.Close;
            // The layout is 730 wide, so zoom scales the logo width; at width 730 the header must
            // fit within 730 minus the logo width minus 50, shrinking its font 1 point per pass
            // until it does.
            float zoom = this.Width / 730.0f;
            while (labelHeader.Width > this.Width - Common.logowidth * zoom - (50))
            {
                labelHeader.Font = new Font(labelHeader.Font.FontFamily, labelHeader.Font.Size - 1);
            }
            // Right-aligns Next 40 pixels from the edge; with the default 730x776 size and a
            // 104x41 button, X = 586 and Y = 735 − Common.hspacebtnbottom + 7.
            buttonNext.Location = new Point(Size.Width - buttonNext.Width - 40, Size.Height - buttonNext.Height - (Common.hspacebtnbottom) + (buttonNext.Height - 27) / 2);
            buttonCancel.Location = new Point(buttonNext.Location.X - Common.wspacebutton - buttonCancel.Width, buttonNext.Location.Y);
        }

        /// <summary>
        /// Focus rectangles stay hidden until Tab is pressed, then remain shown; the base result is
        /// returned unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool handled = base.ProcessCmdKey(ref msg, keyData);
            if (keyData == Keys.Tab)
            {
                linkLabelopenbtsetting.ShowFocusRect = true;
                buttonCancel.ShowFocusRect = true;
                buttonNext.ShowFocusRect = true;
            }
            return handled;
        }

        /// <summary>
        /// Records the drag anchor before showing the pressed image, so dragging from a button also
        /// moves the form.
        /// </summary>
        private void buttonCancel_MouseDown(object sender, MouseEventArgs e)
        {
            labeltargetver_MouseDown(sender, e);
            this.buttonCancel.BackgroundImage = Properties.Resources.button_cancel_clicked;
        }

        private void buttonNext_MouseDown(object sender, MouseEventArgs e)
        {
            labeltargetver_MouseDown(sender, e);
            buttonNext.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_update_click;
        }

        private void buttonCancel_Enter(object sender, EventArgs e)
        {
            this.buttonCancel.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_cancel_hover;
        }

        private void buttonCancel_Leave(object sender, EventArgs e)
        {
            this.buttonCancel.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_cancel_normal;
        }

        /// <summary>
        /// Keyboard focus shows the same hover image as the mouse.
        /// </summary>
        private void buttonNext_Enter(object sender, EventArgs e)
        {
            buttonNext.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_update_hover;
        }

        private void buttonNext_Leave(object sender, EventArgs e)
        {
            buttonNext.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_update_normal;
        }

        /// <summary>
        /// Disposes designer components when disposing explicitly; the GATT objects in Common are
        /// not touched here.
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
        /// Every control forwards MouseDown and MouseMove to the drag handlers, so the borderless
        /// form can be dragged from any point; the worker is created with cancellation support,
        /// which CancelAsync needs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConectAtherisMS));
            this.labelHeader = new Label();
            this.labelswitchtobt = new Label();
            this.labelenterpairingmode = new Label();
            this.labelPairAtheris = new Label();
            this.backgroundWorkerCheckMSconn = new System.ComponentModel.BackgroundWorker();
            this.linkLabelopenbtsetting = new UILinkLabel();
            this.buttonNext = new MyButton();
            this.buttonCancel = new MyButton();
            this.SuspendLayout();
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = true;
            this.labelHeader.BackColor = Color.Transparent;
            this.labelHeader.Font = new Font("Microsoft Sans Serif", 14.25F);
            this.labelHeader.ImeMode = ImeMode.NoControl;
            this.labelHeader.Location = new Point(35, 28);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new Size(356, 24);
            this.labelHeader.TabIndex = 4;
            this.labelHeader.Text = "IXTELIN TURRET FIRMWARE UPDATER";
            this.labelHeader.MouseDown += new MouseEventHandler(this.labeltargetver_MouseDown);
            this.labelHeader.MouseMove += new MouseEventHandler(this.labeltargetver_MouseMove);
            // 
            // labelswitchtobt
            // 
            this.labelswitchtobt.BackColor = Color.Transparent;
            this.labelswitchtobt.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.labelswitchtobt.ForeColor = Color.White;
            this.labelswitchtobt.Location = new Point(286, 115);
            this.labelswitchtobt.Name = "labelswitchtobt";
            this.labelswitchtobt.Size = new Size(383, 96);
            this.labelswitchtobt.TabIndex = 5;
            this.labelswitchtobt.Text = "label1";
            this.labelswitchtobt.TextAlign = ContentAlignment.MiddleLeft;
            this.labelswitchtobt.MouseDown += new MouseEventHandler(this.labeltargetver_MouseDown);
            this.labelswitchtobt.MouseMove += new MouseEventHandler(this.labeltargetver_MouseMove);
            // 
            // labelenterpairingmode
            // 
            this.labelenterpairingmode.BackColor = Color.Transparent;
            this.labelenterpairingmode.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.labelenterpairingmode.ForeColor = Color.White;
            this.labelenterpairingmode.Location = new Point(286, 278);
            this.labelenterpairingmode.Name = "labelenterpairingmode";
            this.labelenterpairingmode.Size = new Size(380, 67);
            this.labelenterpairingmode.TabIndex = 6;
            this.labelenterpairingmode.Text = "label1";
            this.labelenterpairingmode.TextAlign = ContentAlignment.MiddleLeft;
            this.labelenterpairingmode.MouseDown += new MouseEventHandler(this.labeltargetver_MouseDown);
            this.labelenterpairingmode.MouseMove += new MouseEventHandler(this.labeltargetver_MouseMove);
            // 
            // labelPairAtheris
            // 
            this.labelPairAtheris.BackColor = Color.Transparent;
            this.labelPairAtheris.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.labelPairAtheris.ForeColor = Color.White;
            this.labelPairAtheris.Location = new Point(283, 570);
            this.labelPairAtheris.Name = "labelPairAtheris";
            this.labelPairAtheris.Size = new Size(383, 96);
            this.labelPairAtheris.TabIndex = 7;
            this.labelPairAtheris.Text = "label1";
            this.labelPairAtheris.TextAlign = ContentAlignment.MiddleLeft;
            this.labelPairAtheris.MouseDown += new MouseEventHandler(this.labeltargetver_MouseDown);
            this.labelPairAtheris.MouseMove += new MouseEventHandler(this.labeltargetver_MouseMove);
            // 
            // backgroundWorkerCheckMSconn
            // 
            this.backgroundWorkerCheckMSconn.WorkerSupportsCancellation = true;
            this.backgroundWorkerCheckMSconn.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCheckMSconn_DoWork);
            // 
            // linkLabelopenbtsetting
            // 
            this.linkLabelopenbtsetting.ActiveLinkColor = Color.Gray;
            this.linkLabelopenbtsetting.BackColor = Color.Transparent;
            this.linkLabelopenbtsetting.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.linkLabelopenbtsetting.ForeColor = Color.White;
            this.linkLabelopenbtsetting.LinkBehavior = LinkBehavior.AlwaysUnderline;
            this.linkLabelopenbtsetting.LinkColor = Color.White;
            this.linkLabelopenbtsetting.Location = new Point(286, 430);
            this.linkLabelopenbtsetting.Margin = new Padding(0);
            this.linkLabelopenbtsetting.Name = "linkLabelopenbtsetting";
            this.linkLabelopenbtsetting.ShowFocusRect = false;
            this.linkLabelopenbtsetting.Size = new Size(383, 81);
            this.linkLabelopenbtsetting.TabIndex = 31;
            this.linkLabelopenbtsetting.TabStop = true;
            this.linkLabelopenbtsetting.Text = "linkLabel1";
            this.linkLabelopenbtsetting.TextAlign = ContentAlignment.MiddleLeft;
            this.linkLabelopenbtsetting.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelopenbtsetting_LinkClicked);
            this.linkLabelopenbtsetting.MouseDown += new MouseEventHandler(this.labeltargetver_MouseDown);
            this.linkLabelopenbtsetting.MouseMove += new MouseEventHandler(this.labeltargetver_MouseMove);
            // 
            // buttonNext
            // 
            this.buttonNext.AutoSize = true;
            this.buttonNext.BackColor = Color.Transparent;
            this.buttonNext.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_update_normal;
            this.buttonNext.BackgroundImageLayout = ImageLayout.Center;
            this.buttonNext.Cursor = Cursors.Hand;
            this.buttonNext.Enabled = false;
            this.buttonNext.EnabledSet = true;
            this.buttonNext.FlatAppearance.BorderSize = 0;
            this.buttonNext.FlatStyle = FlatStyle.Flat;
            this.buttonNext.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.buttonNext.ForeColor = Color.White;
            this.buttonNext.ImeMode = ImeMode.NoControl;
            this.buttonNext.Location = new Point(597, 735);
            this.buttonNext.Margin = new Padding(0);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.ShowFocusRect = false;
            this.buttonNext.Size = new Size(104, 41);
            this.buttonNext.TabIndex = 27;
            this.buttonNext.TabStop = false;
            this.buttonNext.Text = "NEXT";
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new EventHandler(this.buttonUpdate_Click);
            this.buttonNext.Enter += new EventHandler(this.buttonNext_Enter);
            this.buttonNext.Leave += new EventHandler(this.buttonNext_Leave);
            this.buttonNext.MouseDown += new MouseEventHandler(this.buttonNext_MouseDown);
            this.buttonNext.MouseEnter += new EventHandler(this.buttonUpdate_MouseEnter);
            this.buttonNext.MouseLeave += new EventHandler(this.buttonUpdate_MouseLeave);
            this.buttonNext.MouseMove += new MouseEventHandler(this.labeltargetver_MouseMove);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.BackColor = Color.Transparent;
            this.buttonCancel.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_cancel_normal;
            this.buttonCancel.BackgroundImageLayout = ImageLayout.Center;
            this.buttonCancel.Cursor = Cursors.Hand;
            this.buttonCancel.EnabledSet = true;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.buttonCancel.ForeColor = Color.White;
            this.buttonCancel.ImeMode = ImeMode.NoControl;
            this.buttonCancel.Location = new Point(492, 735);
            this.buttonCancel.Margin = new Padding(0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.ShowFocusRect = false;
            this.buttonCancel.Size = new Size(104, 41);
            this.buttonCancel.TabIndex = 26;
            this.buttonCancel.Text = "SKIP";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.buttonCancel.Enter += new EventHandler(this.buttonCancel_Enter);
            this.buttonCancel.Leave += new EventHandler(this.buttonCancel_Leave);
            this.buttonCancel.MouseDown += new MouseEventHandler(this.buttonCancel_MouseDown);
            this.buttonCancel.MouseEnter += new EventHandler(this.buttonCancel_MouseEnter);
            this.buttonCancel.MouseLeave += new EventHandler(this.buttonCancel_MouseLeave);
            this.buttonCancel.MouseMove += new MouseEventHandler(this.labeltargetver_MouseMove);
            // 
            // ConectAtherisMS
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoValidate = AutoValidate.Disable;
            this.BackgroundImage = AtherisCustomerFWU.Properties.Resources.connbasiliskxmouse;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(730, 776);
            this.Controls.Add(this.linkLabelopenbtsetting);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelPairAtheris);
            this.Controls.Add(this.labelenterpairingmode);
            this.Controls.Add(this.labelswitchtobt);
            this.Controls.Add(this.labelHeader);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "ConectAtherisMS";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += new FormClosedEventHandler(this.ConectAtherisMS_FormClosed);
            this.Load += new EventHandler(this.ConectDFUMS_Load);
            this.Shown += new EventHandler(this.ConectAtherisMS_Shown);
            this.MouseDown += new MouseEventHandler(this.labeltargetver_MouseDown);
            this.MouseMove += new MouseEventHandler(this.labeltargetver_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
