/*
 * Shows the page that asks the user to put the device into update mode, then searches for it over
 * Bluetooth LE on a BackgroundWorker. The search looks for a GATT service whose device id carries
 * the address from Common.GetDFUMac(). Load fills the texts and background from Common.updateInfo
 * and starts that search. The search keeps the service and its two characteristics in shared
 * Common fields, sets Common.dfuexist and Common.dfuconn, and enables Next. The button handlers
 * read those flags to set Common.NextPage before closing. Shown first sets NextPage to
 * PageIndex.Close as the default, and closing the form asks the search loop to stop.
 */
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Devices.Enumeration;

using System;
using System.Windows.Forms;
using System.Threading;

namespace AtherisCustomerFWU
{
    public partial class ConectDFUMS : Form
    {
        /// <summary>
        /// Cursor position inside the pressed control. MouseDown records it and MouseMove uses it
        /// to drag this borderless form.
        /// </summary>
        System.Drawing.Point lastPoint;
        /// <summary>
        /// Lets EnableMyBTN be run on the UI thread through Control.Invoke.
        /// </summary>
        private delegate void EnableCtrldelegate(CustomerFirmwareUpdater.MyButton ctrl, Boolean enable, System.Drawing.Image img);
        void EnableMyBTN(CustomerFirmwareUpdater.MyButton ctrl, Boolean enable, System.Drawing.Image image)
        {
            ctrl.Enabled = enable;
            ctrl.BackgroundImage = image;
            return;
        }
        /// <summary>
        /// From a worker thread this goes through Invoke to EnableMyBTN, which sets both Enabled
        /// and the background image. Invoke blocks the caller until the UI thread has run it.
        /// </summary>
        void EnableMyButton(CustomerFirmwareUpdater.MyButton ctrl, Boolean enable, System.Drawing.Image img)
        {
            if (ctrl.InvokeRequired == true)
            {
                EnableCtrldelegate showdel = new EnableCtrldelegate(EnableMyBTN);
                ctrl.Invoke(showdel, new object[] { ctrl, enable, img });
                return;
            }
            ctrl.Enabled = enable;
        }

        DeviceInterface device;

        public ConectDFUMS(DeviceInterface device)
        {
            this.device = device;
            InitializeComponent();
        }

        private void ConectDFUMS_Load(object sender, System.EventArgs e)
        {
            this.DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.UserPaint, true);

            // ResourceStr.Title is used as a format string with the upper-cased product name as
            // {0}. Dummy runs append "(DUMMY)" to that name.
            if (Common.fordummy == true)
            {
                labelHeader.Text = string.Format(ResourceStr.Title.ToUpper(), Common.updateInfo.GetProductName().ToUpper() + "(DUMMY)");
            }
            else
            {
                labelHeader.Text = string.Format(ResourceStr.Title.ToUpper(), Common.updateInfo.GetProductName().ToUpper());
            }
            labelHeader.ForeColor = Common.greendarktheme;
            buttonNext.ForeColor = Common.btnfontcolor;
            buttonCancel.ForeColor = Common.btnfontcolor;
            buttonCancel.Text = ResourceStr.skip;
            buttonNext.Text = ResourceStr.next;
            this.Text = labelHeader.Text;
            // A negative result shows the current-version label and colours the target version in
            // the theme green. Otherwise the current version is hidden and both labels stay gray.
            if (Common.updateInfo.GetMouseSameVer() < 0)
            {
                labelCurFWver.Visible = true;
                labelCurFWver.ForeColor = Common.lightgray;
                labeltargetver.ForeColor = Common.greendarktheme;
            }
            else
            {
                labelCurFWver.Visible = false;
                labelCurFWver.ForeColor = Common.lightgray;
                labeltargetver.ForeColor = Common.lightgray;
            }
            labeltargetver.Text = ResourceStr.newver + Common.updateInfo.GetMouseFWVer();
            // Dock PID "0249" selects the keyboard wording and image with 5 minutes. Any other
            // dock uses the mouse wording, and the mouse PID picks the image and minutes: 2 for
            // "0082" or "0095", 5 otherwise. The minutes fill the updateinnmin format.
            if (Common.updateInfo.GetDockPID() == "0249")
            {
                labelCurFWver.Text = ResourceStr.kbver + Common.updateInfo.GetCurMouseFWVer();
                BackgroundImage = AtherisCustomerFWU.Properties.Resources.protypefail;
                labelpoweroffms.Text = ResourceStr.poweroffkb;
                labelenterdfu.Text = ResourceStr.kbenterdfustep;
                labeluntillblink.Text = ResourceStr.untillblinking;
                int x = 5;
                labelwithin2min.Text = string.Format(ResourceStr.updateinnmin, x);
                labelwithin2min.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                labelCurFWver.Text = ResourceStr.mousever + Common.updateInfo.GetCurMouseFWVer();
                labelpoweroffms.Text = ResourceStr.poweroffmouse;
                labelenterdfu.Text = ResourceStr.msenterdfustep;
                labeluntillblink.Text = ResourceStr.untillblinking;
                int x = 0;
                if(Common.updateInfo.GetMousePID() == "0082")
                {
                    BackgroundImage = AtherisCustomerFWU.Properties.Resources.basiliskxfailure;
                    x = 2;
                }
                else if (Common.updateInfo.GetMousePID() == "0095")
                {
                    BackgroundImage = AtherisCustomerFWU.Properties.Resources.orochiv2failure;
                    x = 2;
                }
                else
                {
                    BackgroundImage = AtherisCustomerFWU.Properties.Resources.atherisfailure;
                    x = 5;
                }
                labelwithin2min.Text = string.Format(ResourceStr.updateinnmin, x);
                labelwithin2min.ForeColor = System.Drawing.Color.Red;
            }

            // RunWorkerAsync throws InvalidOperationException if the worker is already busy, hence
            // the check.
            if(backgroundWorkerCheckconnectdfu.IsBusy == false)
                backgroundWorkerCheckconnectdfu.RunWorkerAsync();
        }

        /// <summary>
        /// Skip goes to the summary page, overwriting the Close default set in Shown.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            Common.NextPage = PageIndex.FormSummary;
            Common.CloseWinForm(this);
        }

        /// <summary>
        /// Only the worker enables Next. If no matching service was found the user is sent to
        /// AddDfuMS, otherwise to MouseUpdate. Both paths close the form, and FormClosed then
        /// cancels the worker.
        /// </summary>
        private void buttonUpdate_Click(object sender, System.EventArgs e)
        {
            if(Common.dfuexist == false)
            {
                buttonNext.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_update_click;
                Common.NextPage = PageIndex.AddDfuMS;
                this.Close();
            }
            else
            {
                buttonNext.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_update_click;
                Common.NextPage = PageIndex.MouseUpdate;
                this.Close();
            }
        }

        private void buttonCancel_MouseEnter(object sender, System.EventArgs e)
        {
            buttonCancel.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_cancel_hover;
        }

        private void buttonCancel_MouseLeave(object sender, System.EventArgs e)
        {
            buttonCancel.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_cancel_normal;
        }

        private void buttonUpdate_MouseEnter(object sender, System.EventArgs e)
        {
            buttonNext.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_update_hover;
        }

        private void buttonUpdate_MouseLeave(object sender, System.EventArgs e)
        {
            buttonNext.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_update_normal;
        }

        /// <summary>
        /// Shared by the form, every label and both buttons, so a press anywhere can start a drag.
        /// </summary>
        private void labeltargetver_MouseDown(object sender, MouseEventArgs e)
        {
            System.Diagnostics.Trace.WriteLine(string.Format("MouseDown at: {0},{1}.", e.X, e.Y));
            lastPoint = new System.Drawing.Point(e.X, e.Y);
        }

        /// <summary>
        /// Example: a press at (10,10) followed by a move to (25,12) with the left button held
        /// shifts the form 15 px right and 2 px down.
        /// </summary>
        private void labeltargetver_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Left += (e.X - lastPoint.X);
                Top += (e.Y - lastPoint.Y);
            }
        }

        /// <summary>
        /// The loop ends once the control characteristic accepts Notify (dfuconn true), once no
        /// device at the expected address advertises the service (dfuexist false), or once the
        /// page has closed. In the first two cases Next ends up enabled. While a matching device
        /// exists but will not connect, the loop keeps retrying.
        /// </summary>
        private async void backgroundWorkerCheckconnectdfu_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Each pass starts clean: both flags are cleared and any service from an earlier pass
            // is disposed, so no connection carries over between passes.
            while (!backgroundWorkerCheckconnectdfu.CancellationPending)
            {
                Common.dfuconn = false;
                Common.dfuexist = false;
                // check dfu exist and then close service at first
                if (Common.DfuService != null)
                {
                    Common.DfuService.Dispose();
                }
                Common.dfupktCharacteristic = null;
                Common.DfuService = null;
                Common.dfuctlCharacteristic = null;
                // Together with the 100 ms at the end, a pass that finds no connection takes at
                // least 1.1 s. A matched device adds the 5 s pause below.
                Thread.Sleep(1000);

                string deviceid = "";
                int ptrmacstr = 0;
                // The selector built from the service UUID makes FindAllAsync list each device
                // interface that exposes that service.
                var devicesDfu = await DeviceInformation.FindAllAsync(GattDeviceService.GetDeviceSelectorFromUuid(Common.dfumadisonserviceguid));
                if (devicesDfu.Count > 0)
                {
                    for (int index = 0; index < devicesDfu.Count; index++)
                    {
                        deviceid = devicesDfu[index].Id;
                        // The address is the 12 characters ending just before the first '#' after
                        // the UUID text in the id. Example: if that '#' is at index 60,
                        // Substring(48, 12) is taken. Its text is then parsed as hex, so
                        // "A1B2C3D4E5F6" becomes 0xA1B2C3D4E5F6 for the comparison.
                        ptrmacstr = deviceid.IndexOf('#', deviceid.IndexOf("{0000fe59-0000-1000-8000-00805f9b34fb}")) - 12;

                        // If services are found but none matches GetDFUMac(), dfuexist stays
                        // false.
                        if (Common.GetDFUMac() == Convert.ToUInt64(deviceid.Substring(ptrmacstr, 12), 16))
                        {
                            // dfuexist is set as soon as the address matches, before any
                            // connection attempt. So a device that matches but refuses Notify
                            // keeps the while loop retrying.
                            Common.dfuexist = true;
                            Common.DfuService = await GattDeviceService.FromIdAsync(devicesDfu[index].Id);
                            if (Common.DfuService != null)
                            {
                                try
                                {
                                    System.Collections.Generic.IReadOnlyList<GattCharacteristic> dfupktCharacteristics;
                                    System.Collections.Generic.IReadOnlyList<GattCharacteristic> dfuctlCharacteristics;
                                    // Only the first characteristic for each UUID is kept. A
                                    // missing packet characteristic leaves its field null and the
                                    // attempt goes on.
                                    dfupktCharacteristics = Common.DfuService.GetCharacteristics(Common.dfupktCharacteristicguid);
                                    if (dfupktCharacteristics.Count > 0)
                                    {
                                        Common.dfupktCharacteristic = dfupktCharacteristics[0];
                                    }
                                    dfuctlCharacteristics = Common.DfuService.GetCharacteristics(Common.dfuctlCharacteristicguid);
                                    if (dfuctlCharacteristics.Count > 0)
                                    {
                                        Common.dfuctlCharacteristic = dfuctlCharacteristics[0];
                                    }
                                    // Dfu Control
                                    GattCommunicationStatus dfustatus = await Common.dfuctlCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.None);
                                    // The configuration descriptor was just cleared to None, and
                                    // this blocks the worker 5 s before Notify is written. Only
                                    // Success on that Notify write counts as connected.
                                    System.Threading.Thread.Sleep(5000);

                                    dfustatus = await Common.dfuctlCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.Notify);
                                    if (dfustatus == GattCommunicationStatus.Success)
                                    {
                                        // break leaves only the for loop. dfuconn being true then
                                        // makes the check below leave the while loop.
                                        EnableMyButton(buttonNext, true, AtherisCustomerFWU.Properties.Resources.button_update_normal);
                                        Common.dfuconn = true;
                                        break;
                                    }
                                    else
                                    {
                                        // Releasing the service and characteristics lets the next
                                        // pass discover and open the device again from scratch.
                                        Common.DfuService.Dispose();
                                        Common.dfupktCharacteristic = null;
                                        Common.DfuService = null;
                                        Common.dfuctlCharacteristic = null;
                                    }
                                }
                                catch (System.Exception)
                                {
                                    // Any exception in the block lands here, including one from a
                                    // control characteristic left null above. The service is
                                    // released the same way, and since dfuexist is already true
                                    // the loop retries.
                                    Common.DfuService.Dispose();
                                    Common.dfupktCharacteristic = null;
                                    Common.DfuService = null;
                                    Common.dfuctlCharacteristic = null;
                                }
                            }
                        }
                    }
                }
                else
                {
                    Common.dfuexist = false;
                }

                // Stop when nothing matched or a connection succeeded. A matched device that did
                // not connect is retried after 100 ms.
                if (Common.dfuexist == false || Common.dfuconn == true)
                {
                    break;
                }
                Thread.Sleep(100);
            }
            // With no matching device, Next is still enabled after 3 s, so pressing it routes to
            // AddDfuMS.
            if (Common.dfuexist == false)
            {
                System.Threading.Thread.Sleep(3000);
                EnableMyButton(buttonNext, true, AtherisCustomerFWU.Properties.Resources.button_update_normal);
            }
        }

        private void ConectDFUMS_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // CancelAsync only sets CancellationPending. The loop sees it at its next top-of-loop
            // check, not during an await or a sleep.
            backgroundWorkerCheckconnectdfu.CancelAsync();
        }

        private void ConectDFUMS_Shown(object sender, System.EventArgs e)
        {
            // This is the default target when the window closes without either button being used.
            // Skip and Next overwrite it.
            Common.NextPage = PageIndex.Close;

            // The header font shrinks 1 pt at a time until the header fits beside the logo.
            // Example: at width 730 the ratio is 1.0, so the header must be no wider than 730
            // minus logowidth minus 50. The header width follows the font because the label is
            // AutoSize.
            float ratiowidth = this.Width / 730.0f;
            while (labelHeader.Width > this.Width - Common.logowidth * ratiowidth - 50)
            {
                labelHeader.Font = new System.Drawing.Font(labelHeader.Font.FontFamily, labelHeader.Font.Size - 1);
            }
            // Next sits 40 px from the right edge, with Y adjusted by half the button height above
            // 27: a 41 px button moves down 7 px. Cancel sits left of Next, separated by
            // wspacebutton, at the same Y.
            buttonNext.Location = new System.Drawing.Point(this.Size.Width - buttonNext.Width - 40, this.Size.Height - buttonNext.Height - Common.hspacebtnbottom + (buttonNext.Height - 27) / 2);
            buttonCancel.Location = new System.Drawing.Point(buttonNext.Location.X - Common.wspacebutton - buttonCancel.Width, buttonNext.Location.Y);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if(keyData == Keys.Tab)
            {
                // The designer turns focus rectangles off. The first Tab turns them on for both
                // buttons, and nothing shown here turns them off again.
                buttonCancel.ShowFocusRect = true;
                buttonNext.ShowFocusRect = true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// A press on a button also records the drag start point before the image changes to the
        /// clicked state.
        /// </summary>
        private void buttonCancel_MouseDown(object sender, MouseEventArgs e)
        {
            labeltargetver_MouseDown(sender, e);
            buttonCancel.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_cancel_clicked;
        }

        private void buttonNext_MouseDown(object sender, MouseEventArgs e)
        {
            labeltargetver_MouseDown(sender, e);
            buttonNext.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_update_click;
        }

        private void buttonCancel_Enter(object sender, System.EventArgs e)
        {
            buttonCancel.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_cancel_hover;
        }

        private void buttonCancel_Leave(object sender, System.EventArgs e)
        {
            buttonCancel.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_cancel_normal;
        }

        private void buttonNext_Enter(object sender, System.EventArgs e)
        {
            buttonNext.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_update_hover;
        }

        private void buttonNext_Leave(object sender, System.EventArgs e)
        {
            buttonNext.BackgroundImage = AtherisCustomerFWU.Properties.Resources.button_update_normal;
        }
    }
}
