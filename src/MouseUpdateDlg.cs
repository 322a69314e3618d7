/*
 * Runs a Bluetooth LE firmware update of a mouse and checks the device's firmware version before
 * and after it. Clicking Update turns on notifications on the DFU control characteristic and
 * starts a chain of BackgroundWorkers, each writing one command. Control notifications and
 * finished writes then start the next worker, first for each init-packet chunk and then for each
 * firmware chunk. The workers share curState, curpktno, the two running CRCs and the chunk sizes
 * the device reports. A 10 s no-response timer and MouseFail restart from the beginning up to a
 * retry limit, then ask the user. Version replies on the read characteristic decide whether Update
 * is offered again or success is shown.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Windows.Storage.Streams;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Security.Cryptography;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows;
using Windows.Devices.Enumeration ;
using AtherisCustomerFWU.Properties;
using CustomProgressBar;
using CustomerFirmwareUpdater;
using System.Diagnostics;

namespace AtherisCustomerFWU
{
    public partial class MouseUpdate : Form
    {

        /// <summary>
        /// Tells RdCharacteristic_ValueChanged how to read the next notification. Only
        /// FWCMD.GET_FWVER is handled, and every version request sets it before or after writing.
        /// </summary>
        private FWCMD curcmd;
        /// <summary>
        /// Cursor position at the last mouse-down, in the pressed control's own coordinates.
        /// MouseUpdate_MouseMove moves the form by the cursor's distance from it.
        /// </summary>
        Point lastPoint;
        /// <summary>
        /// Used only to choose which page a user retry goes to once the retry limit is passed.
        /// </summary>
        DeviceInterface device;
        /// <summary>
        /// Number of init-packet chunks, set from the device's select reply by rounding up length /
        /// initpktmax. For example, 10000 bytes with a maximum of 4096 give 3.
        /// </summary>
        private int initpkttotal;
        /// <summary>
        /// Number of firmware chunks, derived the same way from the firmware length and fwdatamax.
        /// </summary>
        private int fwdatatotal;
        /// <summary>
        /// The step the exchange is in. The control notification handler and the execute worker
        /// branch on it, so each select or create worker sets it before it writes.
        /// </summary>
        private eState curState;
        /// <summary>
        /// Index of the next chunk to send, shared by the init-packet and firmware phases. It goes
        /// back to 0 when the firmware phase begins and on every restart, and a resume can move it
        /// forward.
        /// </summary>
        private int curpktno;

        private bool delayornot;
        /// <summary>
        /// Result of the latest GATT write from any worker or handler. A thrown exception is stored
        /// as Unreachable, so every write path tests this one value.
        /// </summary>
        Windows.Devices.Bluetooth.GenericAttributeProfile.GattCommunicationStatus status;
        /// <summary>
        /// Running CRC over the init-packet bytes sent, or on a resume over the chunks the device
        /// already holds. Its value is compared with the device's CRC and is sent in the header
        /// frame.
        /// </summary>
        Crc32 initpktcrc = new Crc32();
        /// <summary>
        /// Same as initpktcrc, for the firmware bytes.
        /// </summary>
        Crc32 Fwdatacrc = new Crc32();
        /// <summary>
        /// Largest chunk size the device reports in its init-packet select reply. It is also the
        /// stride of the chunks in the init-packet file.
        /// </summary>
        UInt32 initpktmax;
        /// <summary>
        /// Largest firmware chunk size from the firmware select reply, and the stride into the
        /// firmware file.
        /// </summary>
        UInt32 fwdatamax;

        /// <summary>
        /// Byte count the device reports it already holds for the selected object. A value above 0
        /// while curpktno is 0 starts a resume.
        /// </summary>
        UInt32 offset;

        /// <summary>
        /// CRC the device reports over the bytes it holds. A resume goes on only if the local CRC
        /// over the same bytes matches it.
        /// </summary>
        UInt32 SelCRC32;
        /// <summary>
        /// Counts failures and no-response timeouts together since the last Update click. MouseFail
        /// compares it with Common.MSUnReach, and the timer tick compares it with Common.MAX_RETRY.
        /// </summary>
        private int updaterfailretry=0;
        /// <summary>
        /// Keeps the device for the retry routing in MouseFail and the timer tick, then builds the
        /// layout.
        /// </summary>
        public MouseUpdate(DeviceInterface device)
        {
            this.device = device;
            InitializeComponent();
        }

        /// <summary>
        /// Once Tab is pressed, both custom buttons draw their focus rectangle, and nothing here
        /// turns it off again, so it stays for the life of the form. The key still goes to the base
        /// handling, so focus moves as usual.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                buttonCancel.ShowFocusRect = true;
                buttonUpdate.ShowFocusRect = true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Builds the page's texts and colours from Common.updateInfo, then starts the background
        /// version check. The target-version label is green only when the stored comparison says
        /// the device is older than the target.
        /// </summary>
        private void MouseUpdate_Load(object sender, EventArgs e)
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            // In dummy mode the product name gets a "(DUMMY)" suffix. Both branches put the
            // upper-cased name into the upper-cased title format, and the window caption copies
            // the result.
            if (Common.fordummy)
            {
                labelHeader.Text = String.Format(ResourceStr.Title.ToUpper(), Common.updateInfo.GetProductName().ToUpper()+"(DUMMY)");
            }
            else
            {
                labelHeader.Text = String.Format(ResourceStr.Title.ToUpper(), Common.updateInfo.GetProductName().ToUpper());
            }
            this.Text = labelHeader.Text;

            labelHeader.ForeColor = Common.greendarktheme;

            if (Common.updateInfo.GetMouseSameVer() < 0)
            {
                labelCurFWver.ForeColor = Common.lightgray;
                labeltargetver.ForeColor = Common.greendarktheme;
            }
            else
            { 
                labelCurFWver.ForeColor = Common.lightgray;
                labeltargetver.ForeColor = Common.lightgray;
            }
            labeltargetver.Text = ResourceStr.newver + Common.updateInfo.GetMouseFWVer();
            // The dock PID string picks the prefix of the device-version label, here and in the
            // version reply handler, and it also picks the background image below.
            if (Common.updateInfo.GetDockPID() == "0249")
            {
                labelCurFWver.Text = ResourceStr.kbver + Common.updateInfo.GetCurMouseFWVer();
            }
            else
            {
                labelCurFWver.Text = ResourceStr.mousever + Common.updateInfo.GetCurMouseFWVer();
            }

            labelUpdateInfor.ForeColor = Common.lightgray;
            labelUpdateprogress.Visible = false;
            labelUpdateprogress.ForeColor = Common.lightgray;
            buttonCancel.ForeColor = Common.btnfontcolor;
            buttonUpdate.ForeColor = Common.btnfontcolor;
            buttonCancel.Text = ResourceStr.skip;
            buttonUpdate.Text = ResourceStr.update;
            if (Common.updateInfo.GetDockPID () == "0249")
            {
                BackgroundImage = Resources.protype;
            }
            else if (Common.updateInfo.GetDockPID() == "0083")
            {
                BackgroundImage = Resources.shrinkbasiliskxhyperspeed;
            }
            else if (Common.updateInfo.GetDockPID() == "0062")
            {
                // For this PID the prompt, status, percentage and success labels and the bar all
                // move 10 px down together, so the spacing between them is kept.
                labelPromptMessage.Location = new Point(labelPromptMessage.Location.X, labelPromptMessage.Location.Y + 10);
                labelUpdateInfor.Location = new Point(labelUpdateInfor.Location.X, labelUpdateInfor.Location.Y + 10);
                labelUpdateprogress.Location = new Point(labelUpdateprogress.Location.X, labelUpdateprogress.Location.Y + 10);
                labelUpdateSucess.Location = new Point(labelUpdateSucess.Location.X, labelUpdateSucess.Location.Y + 10);
                progressBarupdate.Location = new Point(progressBarupdate.Location.X, progressBarupdate.Location.Y + 10);
                BackgroundImage = Resources.atheris;
            }
            else if (Common.updateInfo.GetDockPID() == "0094")
            {
                BackgroundImage = Resources.shrinkorochiV2;
            }

            // The check runs on a worker so the form can appear while notifications are set up.
            // The IsBusy test keeps a second start from throwing.
            if (!backgroundWorkerCheckVer.IsBusy)
                backgroundWorkerCheckVer.RunWorkerAsync();
        }

        /// <summary>
        /// Acts as Next once a version reply has shown success and renamed the button, and then
        /// leaves for the summary page. Otherwise it resets the retry counter, chunk index, CRCs
        /// and progress, disables both buttons and starts the update.
        /// </summary>
        private async void buttonUpdate_Click(object sender, EventArgs e)
        {
            if (buttonUpdate.Text == ResourceStr.next)
            {
                Common.NextPage = PageIndex.FormSummary;
                this.Close();
            }
            else
            {
                // Pauses one second on the UI thread before the reset.
                Thread.Sleep(1000);
                updaterfailretry = 0;
                delayornot = false;
                buttonCancel.Enabled = false;
                buttonUpdate.Enabled = false;
                buttonUpdate.BackgroundImage = Resources.button_update_disabled;
                buttonCancel.BackgroundImage = Resources.button_cancel_disabled;
                progressBarupdate.Visible = true;
                labelPromptMessage.ForeColor = Common.greendarktheme;
                curpktno = 0;
                initpktcrc.ResetCRC();
                Fwdatacrc.ResetCRC();
                labelUpdateprogress.Visible = true;
                labelUpdateInfor.ForeColor = Common.lightgray;
                labelUpdateprogress.ForeColor = Common.lightgray;
                Common.SetProgressValue(progressBarupdate, 0);
                
                labelPromptMessage.Text = ResourceStr.Nounplug;
                
                try
                {
                    // Detached first, so a second click does not handle each notification twice.
                    Common.dfuctlCharacteristic.ValueChanged -= DfuctlCharacteristic_ValueChanged;
                    Common.dfuctlCharacteristic.ValueChanged += DfuctlCharacteristic_ValueChanged;

                    // The descriptor is written to None and, a second later, to Notify. The select
                    // worker starts only after both writes finish, so its reply can reach
                    // DfuctlCharacteristic_ValueChanged.
                    GattCommunicationStatus ret = await Common.dfuctlCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.None);
                    Thread.Sleep(1000);
                    ret = await Common.dfuctlCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.Notify);
                    if (!backgroundWorkerSelInitPKT.IsBusy)
                    {
                            backgroundWorkerSelInitPKT.RunWorkerAsync();
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the subscription or the descriptor writes is shown in a
                    // message box and the update does not start. Both buttons stay disabled.
                    MessageBox.Show("MouseUpdate_ButtonUpdater:" + ex.Message);
                }

            }
        }

        /// <summary>
        /// Sets every byte of data to 0xFF. An empty array is left as it is, and a null one throws.
        /// </summary>
        private static void DataDefault(byte[] data)
        {
            for (int i = 0; i < data.GetLength(0); i++)
            {
                data[i] = 0xff;
            }
        }

        private void backgroundWorkerCheckDfu_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void backgroundWorkerCheckDfu_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {


        }

        /// <summary>
        /// Records the press point for dragging. The labels, progress bar and buttons share this
        /// handler, so the point is in the pressed control's coordinates.
        /// </summary>
        private void MouseUpdate_MouseDown(object sender, MouseEventArgs e)
        {
            Trace.WriteLine(string.Format("MouseDown at: {0},{1}.", e.X, e.Y));
            lastPoint = new Point(e.X, e.Y);

        }

        /// <summary>
        /// Drags the borderless form while the left button is held. The form moves by the cursor's
        /// distance from the press point, and since the control moves with the form, the press
        /// point ends up under the cursor again. For example, pressing at (100, 10) and moving to
        /// (130, 5) moves the form 30 px right and 5 px up.
        /// </summary>
        private void MouseUpdate_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Left += e.X - lastPoint.X;
                this.Top += e.Y - lastPoint.Y;
            }
        }

        /// <summary>
        /// Mouse hover swaps in the hover image, and leaving restores the normal one. The Update
        /// button's pair works the same way.
        /// </summary>
        private void buttonCancel_MouseEnter(object sender, EventArgs e)
        {
            buttonCancel.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_cancel_hover;
        }

        private void buttonCancel_MouseLeave(object sender, EventArgs e)
        {
            buttonCancel.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_cancel_normal;
        }

        private void buttonUpdate_MouseEnter(object sender, EventArgs e)
        {
            buttonUpdate.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_hover;
        }

        private void buttonUpdate_MouseLeave(object sender, EventArgs e)
        {
            buttonUpdate.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_normal;
        }

        /// <summary>
        /// SKIP goes straight to the summary page without any update.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            
            Common.NextPage = PageIndex.FormSummary;
            this.Close();
        }

        /// <summary>
        /// First step of every run: in state STATE_SEL_INITPKT it writes 0x06 0x01 on the control
        /// characteristic. The reply comes back as a control notification, whose success branch
        /// reads the chunk size and offset. The no-response timer stops before the write and
        /// restarts only after the write succeeds, so the 10 s wait counts from the request.
        /// </summary>
        private async void backgroundWorkerSelInitPKT_DoWork(object sender, DoWorkEventArgs e)
        {
            curState = eState.STATE_SEL_INITPKT;
            timersendsuccessnoresponse.Enabled = false;
            timersendsuccessnoresponse.Stop();

            DataWriter dataWriter = new DataWriter();
            byte[] dataStream = new byte[2];
            dataStream[0] = 0x06;
            dataStream[1] = 0x01;
            dataWriter.WriteBytes(dataStream);

            try
            {
                // A thrown exception counts as Unreachable, so a lost connection takes the
                // MouseFail path like any other failed write.
                status = await Common.dfuctlCharacteristic.WriteValueAsync(dataWriter.DetachBuffer());
            }
            catch (Exception)
            {
                status = GattCommunicationStatus.Unreachable;
            }
            if (status != GattCommunicationStatus.Success)
            {
                MouseFail();
            }
            else
            {
                // The timer is a Windows Forms timer, so this worker's thread starts it through
                // Invoke on the UI thread.
                Invoke(new MethodInvoker(timersendsuccessnoresponse.Start));
            }
        }

        /// <summary>
        /// Announces the next init-packet chunk. It writes 0x01 0x01 and then the chunk length as
        /// four little-endian bytes, and passes that length to backgroundWorkerinitpktdatasend.
        /// curpktno selects the chunk.
        /// </summary>
        private async void backgroundWorkerCreate_DoWork(object sender, DoWorkEventArgs e)
        {
            curState = eState.STATE_CREATE_INITPKT;
            timersendsuccessnoresponse.Enabled = false;
            timersendsuccessnoresponse.Stop();
            DataWriter dataWriteInit = new DataWriter();
            byte[] dataStream = new byte[6];
            dataStream[0] = 0x01;
            dataStream[1] = 0x01;
            Int32 packetcountlen = 0;
            // Every chunk is initpktmax bytes except the last, which carries what is left. For
            // example, 10000 bytes with chunks of 4096 give 4096, 4096 and 1808, and 8192 bytes
            // give 4096 and 4096.
            if (curpktno == initpkttotal - 1)
            {
                packetcountlen = (int)(Common.updateInfo.GetInitPKTDataLen() - curpktno * initpktmax);
            }
            else
            {
                packetcountlen = (int)initpktmax;
            }
            // BitConverter uses the host's byte order, which is little-endian on Windows. A
            // 4096-byte chunk therefore goes out as 00 10 00 00 after the two command bytes.
            Byte[] tempBytes = BitConverter.GetBytes(packetcountlen);
            dataStream[2] = tempBytes[0];
            dataStream[3] = tempBytes[1];
            dataStream[4] = tempBytes[2];
            dataStream[5] = tempBytes[3];
            dataWriteInit.WriteBytes(dataStream);
            try
            {
                status = await Common.dfuctlCharacteristic.WriteValueAsync(dataWriteInit.DetachBuffer());
            }
            catch (Exception)
            {
                status = GattCommunicationStatus.Unreachable;
            }

            if (status != GattCommunicationStatus.Success)
            {
                MouseFail();

            }
            else
            {
                Invoke(new MethodInvoker(timersendsuccessnoresponse.Start));
                // The length travels as the worker argument, so the send worker uses the same
                // value this header announced.
                if (!backgroundWorkerinitpktdatasend.IsBusy)
                    backgroundWorkerinitpktdatasend.RunWorkerAsync(packetcountlen);
            }
        }

        /// <summary>
        /// Streams one init-packet chunk. It opens the file, seeks to curpktno * initpktmax and
        /// writes the chunk in pieces of at most 20 bytes to the packet characteristic without
        /// response, adding each piece to initpktcrc. Afterwards curpktno moves on and 0x03 goes to
        /// the control characteristic, and the device's 0xFD notification then starts the execute
        /// worker.
        /// </summary>
        private async void backgroundWorkerinitpktdatasend_DoWork(object sender, DoWorkEventArgs e)
        {
            timersendsuccessnoresponse.Enabled = false;
            timersendsuccessnoresponse.Stop();
            int packetcountlen = Convert.ToInt32(e.Argument);
            FileStream sf = File.OpenRead(Common.strinitpktname);
            // For example, chunk 2 with a maximum of 4096 starts at byte 8192.
            sf.Position = curpktno * initpktmax;
            backgroundWorkerinitpktdatasend.ReportProgress(0);
            DataWriter dataWriter = new DataWriter();

            byte[] bArry = new byte[20];
            Int32 readLen = 0;
            Int32 totalLen = 0;
            while (packetcountlen > totalLen)
            {
                // No read goes past the chunk, and a file that ends early fails the update.
                readLen = sf.Read(bArry, 0, Math.Min(20, packetcountlen - totalLen));
                if (readLen == 0)
                {
                    sf.Close();
                    MouseFail();
                    return;
                }
                // A short last piece is copied into an array of its own length, so the CRC and the
                // write cover only the bytes read. A 50-byte chunk goes out as 20, 20 and 10.
                if (readLen < 20)
                {
                    byte[] tempArry = new byte[readLen];
                    Array.Copy(bArry, tempArry, readLen);
                    initpktcrc.AddData(tempArry);
                    dataWriter.WriteBytes(tempArry);
                }
                else
                {
                    initpktcrc.AddData(bArry);
                    dataWriter.WriteBytes(bArry);
                }
                totalLen += readLen;
                try
                {
                    status = await Common.dfupktCharacteristic.WriteValueAsync(dataWriter.DetachBuffer(), GattWriteOption.WriteWithoutResponse);
                  
                }
                catch (Exception)
                {
                    status = GattCommunicationStatus.Unreachable;
                }

                if (status != GattCommunicationStatus.Success)
                {
                    sf.Close();
                    MouseFail();
                    return;
                }
            }

            sf.Close();
            // The index moves on before the 0x03 write, so backgroundWorkerexcutecmd compares the
            // number of chunks sent with initpkttotal.
            curpktno++;

            if (status == GattCommunicationStatus.Success)
            {
                // The last DetachBuffer emptied the writer, so the buffer sent holds only this
                // byte.
                dataWriter.WriteByte(0x03);
                

                try
                {
                    status = await Common.dfuctlCharacteristic.WriteValueAsync(dataWriter.DetachBuffer());
                }
                catch (Exception)
                {
                    status = GattCommunicationStatus.Unreachable;
                }

                if (status != GattCommunicationStatus.Success)
                {
                    MouseFail();
                    return;
                }
                else
                {
                    Invoke(new MethodInvoker(timersendsuccessnoresponse.Start));
                }
            }
        }

        private void backgroundWorkerinitpktdatasend_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// This sends the single-byte 0x04 command on the control characteristic, then goes on
        /// with the next chunk, or with the firmware once the init packet is done. After the last
        /// firmware chunk the mouse's state notification decides.
        /// </summary>
        private async void backgroundWorkerexcutecmd_DoWork(object sender, DoWorkEventArgs e)
        {
            timersendsuccessnoresponse.Enabled = false;
            timersendsuccessnoresponse.Stop();
            DataWriter dataWriter = new DataWriter();
            dataWriter.WriteByte(0x04);

            try
            {
                status = await Common.dfuctlCharacteristic.WriteValueAsync(dataWriter.DetachBuffer());
            }
            catch (Exception)
            {
                status = GattCommunicationStatus.Unreachable;
            }

            if (status != GattCommunicationStatus.Success)
            {
                MouseFail();
            }
            else
            {
                Invoke(new MethodInvoker(timersendsuccessnoresponse.Start));
                // In the init-packet phase the next chunk is announced until curpktno reaches
                // initpkttotal, and then the index is reset and the firmware select starts. With 3
                // chunks, this runs after chunks 0, 1 and 2 and turns to the firmware after the
                // third.
                if (curState == eState.STATE_CREATE_INITPKT)
                {
                    if (curpktno < initpkttotal)
                    {
                        if (!backgroundWorkerCreate.IsBusy)
                            backgroundWorkerCreate.RunWorkerAsync();
                    }
                    else
                    {
                        curpktno = 0;
                        if (!backgroundWorkerSelFWdata.IsBusy)
                            backgroundWorkerSelFWdata.RunWorkerAsync();
                    }
                }
                else if (curpktno < fwdatatotal)
                {
                    if (!backgroundWorkerCreateFWdata.IsBusy)
                        backgroundWorkerCreateFWdata.RunWorkerAsync();
                }
            }

        }

        /// <summary>
        /// Starts the firmware phase by writing 0x06 0x02 in state STATE_SEL_FWDATA. The success
        /// reply to it sets fwdatamax, fwdatatotal and any resume. The execute worker reaches this
        /// after the last init-packet chunk, with curpktno already at 0.
        /// </summary>
        private async void backgroundWorkerSelFWdata_DoWork(object sender, DoWorkEventArgs e)
        {
            curState = eState.STATE_SEL_FWDATA;
            timersendsuccessnoresponse.Enabled = false;
            timersendsuccessnoresponse.Stop();

            DataWriter dataWriter = new DataWriter();
            byte[] dataStream = new byte[2];
            dataStream[0] = 0x06;
            dataStream[1] = 0x02;
            dataWriter.WriteBytes(dataStream);

            try
            {
                status = await Common.dfuctlCharacteristic.WriteValueAsync(dataWriter.DetachBuffer());
            }
            catch (Exception)
            {
                status = GattCommunicationStatus.Unreachable;
            }

            if (status != GattCommunicationStatus.Success)
            {
                MouseFail();
            }
            else
            {
                Invoke(new MethodInvoker(timersendsuccessnoresponse.Start));
            }
        }

        /// <summary>
        /// Announces the next firmware chunk like backgroundWorkerCreate_DoWork, but with 0x01 0x02
        /// and the firmware length and maximum. The last chunk is the remainder: 100000 bytes with
        /// a maximum of 4096 give 24 chunks of 4096 and a last one of 1696.
        /// </summary>
        private async void backgroundWorkerCreateFWdata_DoWork(object sender, DoWorkEventArgs e)
        {
            curState = eState.STATE_CREATE_FWDATA;
            timersendsuccessnoresponse.Enabled = false;
            timersendsuccessnoresponse.Stop();
            DataWriter dataWriteFW = new DataWriter();

            byte[] dataStream = new byte[6];
            dataStream[0] = 0x01;
            dataStream[1] = 0x02;
            Int32 packetcountlen = 0;
            if (curpktno == fwdatatotal - 1)
            {
                packetcountlen = (int)(Common.updateInfo.GetFWDDataLen() - curpktno * fwdatamax);
            }
            else
            {
                packetcountlen = (int)fwdatamax;
            }

            Byte[] tempBytes = BitConverter.GetBytes(packetcountlen);
            dataStream[2] = tempBytes[0];
            dataStream[3] = tempBytes[1];
            dataStream[4] = tempBytes[2];
            dataStream[5] = tempBytes[3];
            dataWriteFW.WriteBytes(dataStream);
            try
            {
                status = await Common.dfuctlCharacteristic.WriteValueAsync(dataWriteFW.DetachBuffer());
            }
            catch (Exception)
            {
                status = GattCommunicationStatus.Unreachable;
            }

            if (status != GattCommunicationStatus.Success)
            {
                MouseFail();
            }
            else
            {
                Invoke(new MethodInvoker(timersendsuccessnoresponse.Start));
                if (!backgroundWorkerfwdatasend.IsBusy)
                    backgroundWorkerfwdatasend.RunWorkerAsync(packetcountlen);
            }
        }

        /// <summary>
        /// Streams one firmware chunk in pieces of at most 20 bytes, pausing 20 ms before each
        /// write and adding every piece to Fwdatacrc. After each successful write it updates the
        /// bar and percentage, and at the end it advances curpktno and writes 0x03 on the control
        /// characteristic.
        /// </summary>
        private async void backgroundWorkerfwdatasend_DoWork(object sender, DoWorkEventArgs e)
        {
            CLocalize local = CLocalize.getInstance();
            Thread.CurrentThread.CurrentUICulture = local.getCulture();
            timersendsuccessnoresponse.Enabled = false;
            timersendsuccessnoresponse.Stop();
            // RunWorkerCompleted restarts the firmware select only when Result converts to 0. It
            // is set to 1 here, before any await.
            e.Result = 1;
            int packetcountlen = Convert.ToInt32(e.Argument);
            FileStream sf = File.OpenRead(Common.strfwname);

            sf.Position = curpktno * fwdatamax;
            Common.SetCtrText(labelUpdateInfor, ResourceStr.updatefw, Common.lightgray);
            DataWriter dataWriter = new DataWriter();
            // The piece count rounds up: 4096 bytes give 205 pieces, the last of them 16 bytes.
            int len = packetcountlen / 20;
            if (packetcountlen % 20 != 0)
                len += 1;
            byte[] bArry = new byte[20];
            for (Int32 i = 0; i < len; i++)
            {
                Array.Clear(bArry, 0, 20);
                // Only the last piece of a chunk whose length is not a multiple of 20 gets a
                // shorter array, so the read, the CRC and the write stop at the chunk's end.
                if (i == len - 1 && packetcountlen % 20 != 0)
                    bArry = new byte[packetcountlen % 20];

                sf.Read(bArry, 0, bArry.Length);
                Fwdatacrc.AddData(bArry);
                dataWriter.WriteBytes(bArry);
                Thread.Sleep(20);
                try
                {
                    status = await Common.dfupktCharacteristic.WriteValueAsync(dataWriter.DetachBuffer(), GattWriteOption.WriteWithoutResponse);
                }
                catch (Exception)
                {
                    status = GattCommunicationStatus.Unreachable;
                }

                if (status == GattCommunicationStatus.Success)
                {
                    // Progress is the file position over the whole firmware, not over the chunk,
                    // so position 51200 of 102400 shows 50%. Multiplying before dividing keeps the
                    // integer result from dropping to 0 early.
                    Common.SetProgressValue(progressBarupdate, (int)((sf.Position* 100)/ Common.updateInfo.GetFWDDataLen()));
                    Common.SetCtrText(labelUpdateprogress, ((int)(sf.Position * 100 / Common.updateInfo.GetFWDDataLen())).ToString() + "%", Common.lightgray);
                }
                else
                {
                    sf.Close();
                    MouseFail();
                    return;
                }
            }
            sf.Close();
            curpktno++;
            dataWriter.WriteByte(0x03);
            try
            {
                status = await Common.dfuctlCharacteristic.WriteValueAsync(dataWriter.DetachBuffer());
            }
            catch (Exception)
            {
                status = GattCommunicationStatus.Unreachable;
            }
            if (status != GattCommunicationStatus.Success)
            {
                MouseFail();
            }
            else
            {
                Invoke(new MethodInvoker(timersendsuccessnoresponse.Start));
            }
        }

        /// <summary>
        /// Runs on the UI thread when the send worker ends. A Result of 0 starts the firmware
        /// select again.
        /// </summary>
        private void backgroundWorkerfwdatasend_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Convert.ToInt32(e.Result) == 0)
            {
                if (!backgroundWorkerSelFWdata.IsBusy)
                    backgroundWorkerSelFWdata.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Handles every notification from the DFU control characteristic, where byte 3 holds the
        /// status and shorter values are dropped. A success reply in a select state sets the chunk
        /// size and count, then starts a new object or resumes. 0xFD in a create state starts the
        /// execute worker, 0xFB begins the version check, and 0xF9 and 0xF7 go to MouseFail. The
        /// other listed codes do nothing.
        /// </summary>
        private async void DfuctlCharacteristic_ValueChanged(GattCharacteristic sender, GattValueChangedEventArgs args)
        {
            CLocalize local = CLocalize.getInstance();
            Thread.CurrentThread.CurrentUICulture = local.getCulture();
            byte[] data;
            CryptographicBuffer.CopyToByteArray(args.CharacteristicValue, out data);
            if (data == null || data.Length < 4)
            {
                return;
            }
            switch (data[3])
            {
                case 0x00:  //success
                    // Success replies shorter than 16 bytes carry no size fields and are ignored.
                    if (data.Length < 16)
                    {
                        break;
                    }
                    if (curState == eState.STATE_SEL_INITPKT)
                    {
                        // A success reply carries three little-endian 32-bit fields: the CRC at
                        // bytes 4-7, the offset at 8-11 and the largest object size at 12-15,
                        // which is stored in initpktmax. For example, bytes 00 10 00 00 at 8-11
                        // give offset 4096.
                        SelCRC32 = (UInt32)((data[4] << 0) | (data[5] << 8) | (data[6] << 16) | (data[7] << 24));
                        offset = (UInt32)((data[8] << 0) | (data[9] << 8) | (data[10] << 16) | (data[11] << 24));
                        initpktmax = (UInt32)((data[12] << 0) | (data[13] << 8) | (data[14] << 16) | (data[15] << 24));
                        // Division that rounds up: 10000 bytes with a maximum of 4096 give (10000
                        // + 4095) / 4096 = 3 chunks.
                        initpkttotal = (int)((Common.updateInfo.GetInitPKTDataLen() + initpktmax - 1) / initpktmax);
                        // The device holds nothing yet at the start, so the header frame of stored
                        // CRC and total length is sent and the announcing of chunk 0 begins.
                        if (curpktno == 0 && offset == 0)
                        {

                            // The two starting bytes go into the buffer DetachBuffer hands to the
                            // reader and are read back into resetbytes, which the lines below
                            // overwrite. The frame written afterwards is eight bytes: the stored
                            // init-packet CRC, then the init-packet length, each as its four low
                            // bytes in little-endian order.
                            DataWriter dataWriterCreatePKT = new DataWriter();
                            byte[] dataStreamCreate = new byte[2];
                            dataStreamCreate[0] = 0x00;
                            dataStreamCreate[1] = 0x01;
                            dataWriterCreatePKT.WriteBytes(dataStreamCreate);

                            Windows.Storage.Streams.DataReader datareader = Windows.Storage.Streams.DataReader.FromBuffer(dataWriterCreatePKT.DetachBuffer());
                            byte[] resetbytes = new byte[2];
                            datareader.ReadBytes(resetbytes);
                            // Both stored CRCs are refreshed from the running values before the
                            // frame reads the init-packet one back.
                            Common.updateInfo.SetInitPKTCRC32(initpktcrc.FinishedValue);
                            Common.updateInfo.SetFWDCRC32(Fwdatacrc.FinishedValue);
                            Byte[] tempBytes;
                            tempBytes = BitConverter.GetBytes(Common.updateInfo.GetInitPKTCRC32());
                            resetbytes[0] = tempBytes[0];
                            resetbytes[1] = tempBytes[1];
                            dataWriterCreatePKT.WriteBytes(resetbytes);
                            tempBytes = BitConverter.GetBytes(Common.updateInfo.GetInitPKTCRC32());
                            resetbytes[0] = tempBytes[2];
                            resetbytes[1] = tempBytes[3];
                            dataWriterCreatePKT.WriteBytes(resetbytes);
                            tempBytes = BitConverter.GetBytes(Common.updateInfo.GetInitPKTDataLen());
                            resetbytes[0] = tempBytes[0];
                            resetbytes[1] = tempBytes[1];
                            dataWriterCreatePKT.WriteBytes(resetbytes);
                            tempBytes = BitConverter.GetBytes(Common.updateInfo.GetInitPKTDataLen());
                            resetbytes[0] = tempBytes[2];
                            resetbytes[1] = tempBytes[3];
                            dataWriterCreatePKT.WriteBytes(resetbytes);
                            try
                            {
                                status = await Common.dfuctlCharacteristic.WriteValueAsync(dataWriterCreatePKT.DetachBuffer());
                            }
                            catch (Exception)
                            {
                                status = GattCommunicationStatus.Unreachable;
                            }
                            if (status != GattCommunicationStatus.Success)
                            {
                                MouseFail();
                            }
                            else
                            {
                                if (!backgroundWorkerCreate.IsBusy)
                                    backgroundWorkerCreate.RunWorkerAsync();
                            }
                        }
                        else if (curpktno == 0 && offset > 0)
                        {
                            FileStream initpktfile = File.OpenRead(Common.strinitpktname);
                            // The resume is dropped, with nothing written, when the maximum is 0,
                            // when the offset is past the end of the file, or when rounding offset
                            // / maximum to the nearest whole number gives more than fits in the
                            // offset. With a maximum of 4096, 8192 gives 2 chunks, and 6000 gives
                            // 1.46, which rounds to 1 and is kept. 7000 gives 1.71, which rounds
                            // to 2, and since 8192 > 7000 the resume is dropped.
                            if (initpktmax == 0 || offset > initpktfile.Length
                                || Convert.ToInt64((float)offset / (float)initpktmax) * initpktmax > offset)
                            {
                                initpktfile.Close();
                                break;
                            }
                            byte[] initpktbyte = new byte[offset];
                            initpktfile.Read(initpktbyte, 0, Convert.ToInt32(offset));
                            initpktfile.Close();
                            // The same rounding sets the chunk to resume at, so 6000 bytes with a
                            // maximum of 4096 give chunk 1.
                            curpktno = Convert.ToInt32((float)offset / (float)initpktmax);
                            for (int i = 0; i < curpktno; i++)
                            {
                                // The CRC is fed chunk by chunk over the bytes already on the
                                // device, so it can be compared with SelCRC32.
                                initpktcrc.AddData(initpktbyte, (uint)(i * initpktmax), initpktmax);
                            }

                            // On a mismatch nothing is written, and only the no-response timer
                            // moves the update on.
                            if (Convert.ToUInt32(SelCRC32) == initpktcrc.FinishedValue)
                            {
                                // Sends the same eight-byte header frame as a fresh start, and
                                // then the create worker announces chunk curpktno.
                                DataWriter dataWriterCreatePKT = new DataWriter();
                                byte[] dataStreamCreate = new byte[2];
                                dataStreamCreate[0] = 0x00;
                                dataStreamCreate[1] = 0x00;
                                dataWriterCreatePKT.WriteBytes(dataStreamCreate);

                                Windows.Storage.Streams.DataReader datareader = Windows.Storage.Streams.DataReader.FromBuffer(dataWriterCreatePKT.DetachBuffer());
                                byte[] resetbytes = new byte[2];
                                datareader.ReadBytes(resetbytes);
                                Common.updateInfo.SetInitPKTCRC32(initpktcrc.FinishedValue);
                                Common.updateInfo.SetFWDCRC32(Fwdatacrc.FinishedValue);
                                Byte[] tempBytes;
                                tempBytes = BitConverter.GetBytes(Common.updateInfo.GetInitPKTCRC32());
                                resetbytes[0] = tempBytes[0];
                                resetbytes[1] = tempBytes[1];
                                dataWriterCreatePKT.WriteBytes(resetbytes);
                                tempBytes = BitConverter.GetBytes(Common.updateInfo.GetInitPKTCRC32());
                                resetbytes[0] = tempBytes[2];
                                resetbytes[1] = tempBytes[3];
                                dataWriterCreatePKT.WriteBytes(resetbytes);
                                tempBytes = BitConverter.GetBytes(Common.updateInfo.GetInitPKTDataLen());
                                resetbytes[0] = tempBytes[0];
                                resetbytes[1] = tempBytes[1];
                                dataWriterCreatePKT.WriteBytes(resetbytes);
                                tempBytes = BitConverter.GetBytes(Common.updateInfo.GetInitPKTDataLen());
                                resetbytes[0] = tempBytes[2];
                                resetbytes[1] = tempBytes[3];
                                dataWriterCreatePKT.WriteBytes(resetbytes);
                                try
                                {
                                    status = await Common.dfuctlCharacteristic.WriteValueAsync(dataWriterCreatePKT.DetachBuffer());
                                }
                                catch (Exception)
                                {
                                    status = GattCommunicationStatus.Unreachable;
                                }

                                if (status != GattCommunicationStatus.Success)
                                {
                                    MouseFail();
                                }
                                else
                                {
                                    if (!backgroundWorkerCreate.IsBusy)
                                        backgroundWorkerCreate.RunWorkerAsync();
                                }
                                
                            }

                        }
                    }
                    else if (curState == eState.STATE_SEL_FWDATA)
                    {
                        // The firmware select reply is read the same way: CRC, offset and maximum
                        // chunk size, each little-endian, followed by the chunk count, rounded up.
                        SelCRC32 = (UInt32)((data[4] << 0) | (data[5] << 8) | (data[6] << 16) | (data[7] << 24));
                        offset = (UInt32)((data[8] << 0) | (data[9] << 8) | (data[10] << 16) | (data[11] << 24));
                        fwdatamax = (UInt32)((data[12] << 0) | (data[13] << 8) | (data[14] << 16) | (data[15] << 24));
                        fwdatatotal = (int)((Common.updateInfo.GetFWDDataLen() + fwdatamax - 1) / fwdatamax);
                        // For a fresh firmware object it sends the eight-byte frame of the stored
                        // firmware CRC and firmware length, then starts announcing firmware chunk
                        // 0.
                        if (curpktno == 0 && offset == 0)
                        {
                            DataWriter resetDataWriter = new DataWriter();

                            byte[] dataStreamreset = new byte[2];
                            dataStreamreset[0] = 0x00;
                            dataStreamreset[1] = 0x00;
                            resetDataWriter.WriteBytes(dataStreamreset);

                            Windows.Storage.Streams.DataReader datareader = Windows.Storage.Streams.DataReader.FromBuffer(resetDataWriter.DetachBuffer());
                            byte[] resetbytes = new byte[2];
                            datareader.ReadBytes(resetbytes);

                            Common.updateInfo.SetInitPKTCRC32(initpktcrc.FinishedValue);
                            Common.updateInfo.SetFWDCRC32(Fwdatacrc.FinishedValue);
                            Byte[] tempBytes;
                            tempBytes = BitConverter.GetBytes(Common.updateInfo.GetFWDCRC32());
                            resetbytes[0] = tempBytes[0];
                            resetbytes[1] = tempBytes[1];
                            resetDataWriter.WriteBytes(resetbytes);
                            tempBytes = BitConverter.GetBytes(Common.updateInfo.GetFWDCRC32());
                            resetbytes[0] = tempBytes[2];
                            resetbytes[1] = tempBytes[3];
                            resetDataWriter.WriteBytes(resetbytes);

                            tempBytes = BitConverter.GetBytes(Common.updateInfo.GetFWDDataLen());
                            resetbytes[0] = tempBytes[0];
                            resetbytes[1] = tempBytes[1];
                            resetDataWriter.WriteBytes(resetbytes);
                            tempBytes = BitConverter.GetBytes(Common.updateInfo.GetFWDDataLen());
                            resetbytes[0] = tempBytes[2];
                            resetbytes[1] = tempBytes[3];
                            resetDataWriter.WriteBytes(resetbytes);
                            try
                            {
                                status = await Common.dfuctlCharacteristic.WriteValueAsync(resetDataWriter.DetachBuffer());
                            }
                            catch (Exception)
                            {
                                status = GattCommunicationStatus.Unreachable;
                            }

                            if (status != GattCommunicationStatus.Success)
                            {
                                MouseFail();
                            }
                            else
                            {
                                if (!backgroundWorkerCreateFWdata.IsBusy)
                                    backgroundWorkerCreateFWdata.RunWorkerAsync();
                            }
                        }
                        else if (curpktno == 0 && offset > 0)
                        {
                            // Resumes the firmware object with the same checks and rounding as the
                            // init-packet resume, but against the firmware file and fwdatamax.
                            FileStream initpktfile = File.OpenRead(Common.strfwname);
                            if (fwdatamax == 0 || offset > initpktfile.Length
                                || Convert.ToInt64((float)offset / (float)fwdatamax) * fwdatamax > offset)
                            {
                                initpktfile.Close();
                                break;
                            }
                            // curpktno is set here and set again below from the same division,
                            // once the bytes have been read.
                            curpktno = (int)((float)offset / (float)fwdatamax);
                            byte[] initpktbyte = new byte[offset];
                            initpktfile.Read(initpktbyte, 0, Convert.ToInt32(offset));
                            initpktfile.Close();
                            curpktno = Convert.ToInt32((float)offset / (float)fwdatamax);
                            for (int i = 0; i < curpktno; i++)
                            {
                                Fwdatacrc.AddData(initpktbyte, (uint)(i * fwdatamax), fwdatamax);
                            }

                            if (Convert.ToUInt32(SelCRC32) == Fwdatacrc.FinishedValue)
                            {
                                DataWriter resetDataWriter = new DataWriter();

                                byte[] dataStreamreset = new byte[2];
                                dataStreamreset[0] = 0x00;
                                dataStreamreset[1] = 0x00;
                                resetDataWriter.WriteBytes(dataStreamreset);

                                Windows.Storage.Streams.DataReader datareader = Windows.Storage.Streams.DataReader.FromBuffer(resetDataWriter.DetachBuffer());
                                byte[] resetbytes = new byte[2];
                                datareader.ReadBytes(resetbytes);
                                Common.updateInfo.SetInitPKTCRC32(initpktcrc.FinishedValue);
                                Common.updateInfo.SetFWDCRC32(Fwdatacrc.FinishedValue);
                                Byte[] tempBytes;
                                tempBytes = BitConverter.GetBytes(Common.updateInfo.GetFWDCRC32());
                                resetbytes[0] = tempBytes[0];
                                resetbytes[1] = tempBytes[1];
                                resetDataWriter.WriteBytes(resetbytes);
                                tempBytes = BitConverter.GetBytes(Common.updateInfo.GetFWDCRC32());
                                resetbytes[0] = tempBytes[2];
                                resetbytes[1] = tempBytes[3];
                                resetDataWriter.WriteBytes(resetbytes);
                                tempBytes = BitConverter.GetBytes(Common.updateInfo.GetFWDDataLen());
                                resetbytes[0] = tempBytes[0];
                                resetbytes[1] = tempBytes[1];
                                resetDataWriter.WriteBytes(resetbytes);
                                tempBytes = BitConverter.GetBytes(Common.updateInfo.GetFWDDataLen());
                                resetbytes[0] = tempBytes[2];
                                resetbytes[1] = tempBytes[3];
                                resetDataWriter.WriteBytes(resetbytes);
                                try
                                {
                                    status = await Common.dfuctlCharacteristic.WriteValueAsync(resetDataWriter.DetachBuffer());
                                }
                                catch (Exception)
                                {
                                    status = GattCommunicationStatus.Unreachable;
                                }

                                if (status != GattCommunicationStatus.Success)
                                {
                                    MouseFail();
                                }
                                else
                                {
                                    if (!backgroundWorkerCreateFWdata.IsBusy)
                                        backgroundWorkerCreateFWdata.RunWorkerAsync();
                                }
                            }

                        }
                    }
                         break;

                case 0xFF:  //DFU_STATE_UPDATESTART
                         break;

                case 0xFE:     //DFU_STATE_RECVFWDATA
                         break;

                case 0xFD:     //DFU_STATE_RECVINITPKT
                    // The device has taken a chunk. In either create state the execute worker
                    // sends 0x04 and goes on to the next step.
                    if (curState == eState.STATE_CREATE_INITPKT)
                    {
                        try
                        {
                            if (!backgroundWorkerexcutecmd.IsBusy)
                                backgroundWorkerexcutecmd.RunWorkerAsync();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Sel initpkt error" + ex.Message);
                        }
                    }
                    else if (curState == eState.STATE_CREATE_FWDATA)
                    {
                        try
                        {
                            if (!backgroundWorkerexcutecmd.IsBusy)
                                backgroundWorkerexcutecmd.RunWorkerAsync();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Sel fwdata error" + ex.Message);
                        }
                    }
                         break;

                case 0xFC:     //DFU_STATE_VALIDATEFW
                         break;

                // After the device reports success, the version is requested on the write
                // characteristic. timerCheckVer shows a failure if no matching reply arrives
                // within 5 s. The mouse has answered the last execute, so the no-response timer
                // stops, or its tick would start the finished update over.
                case 0xFB:     //DFU_STATE_UPDATESUCCESS
                    Invoke(new MethodInvoker(timersendsuccessnoresponse.Stop));

                    DataWriter dataWriterCheckVer = new DataWriter();
                    byte[] dataStreamChk = new byte[8];
	                dataStreamChk[0] = 0x00;	//CRC
                    dataStreamChk[1] = 0x00;   //CRC
                    dataStreamChk[2] = 0x00;    //length
                    dataStreamChk[3] = 0x00;    //length
                    dataStreamChk[4] = 0x00;    //length
                    dataStreamChk[5] = 0x81;    //opcode
                    dataStreamChk[6] = 0x00;    //parameter;
                    dataStreamChk[7] = 0x00;    //parameter;
                    dataWriterCheckVer.WriteBytes(dataStreamChk);
                     try
                     {
                         status = await Common.wrCharacteristic.WriteValueAsync(dataWriterCheckVer.DetachBuffer());
                     }
                     catch (Exception)
                     {
                         status = GattCommunicationStatus.Unreachable;
                     }
                     if (status == GattCommunicationStatus.Success)
                     {
                         curcmd = FWCMD.GET_FWVER;
                         Invoke(new MethodInvoker(timerCheckVer.Start));
                     }

                         break;

                case 0xF9:    //DFU_STATE_UPDATEFAIL
                         // Update failure and low-voltage status both go through MouseFail and
                         // count toward its retry limit.
                         MouseFail();
                         break;

                case 0xF8:    //DFU_STATE_INVALID_BANK
                         break;

                case 0xF7:    //DFU_STATE_LOW_VOLTAGE
                         MouseFail();
                         break;

                case 0xF6:    //DFU_STATE_ENTER_DFU
                         break;

                case 0xF5:    //DFU_STATE_CRC32_FAIL;
                         break;

                case 0xF4:    //DFU_STATE_PKT_FAIL;
                        break;

                case 0xFA: //MS_fwver
                    // Requests the firmware version on the write characteristic with the same
                    // eight-byte frame. Unlike the 0xFB case, no timeout is started and the write
                    // status is not used further.
                    curcmd = FWCMD.GET_FWVER;
                    DataWriter dataWriterChkVer = new DataWriter();
                    byte[] dataStreamChkVer = new byte[8];
                    dataStreamChkVer[0] = 0x00;	//CRC
                    dataStreamChkVer[1] = 0x00;   //CRC
                    dataStreamChkVer[2] = 0x00;    //length
                    dataStreamChkVer[3] = 0x00;    //length
                    dataStreamChkVer[4] = 0x00;    //length
                    dataStreamChkVer[5] = 0x81;    //opcode
                    dataStreamChkVer[6] = 0x00;    //parameter;
                    dataStreamChkVer[7] = 0x00;    //parameter;
                    dataWriterChkVer.WriteBytes(dataStreamChkVer);
                    try
                    {
                        status = await Common.wrCharacteristic.WriteValueAsync(dataWriterChkVer.DetachBuffer());
                    }
                    catch (Exception)
                    {
                        status = GattCommunicationStatus.Unreachable;
                    }

                    break;

                default :
                    break;
            }
        }

        /// <summary>
        /// Runs once when the page loads. It attaches the version handler, then up to five times
        /// waits a second, turns the read characteristic's notifications off and, a second later,
        /// on again, and if that works sends the eight-byte version request. The first request
        /// written successfully starts the 5 s timerCheckVer and ends the loop, and an exception
        /// just moves on to the next attempt.
        /// </summary>
        private async void backgroundWorkerCheckVer_DoWork(object sender, DoWorkEventArgs e)
        {
            // The handler is attached even when Common.Service is null, and FormClosed detaches
            // it.
            Common.rdCharacteristic.ValueChanged += this.RdCharacteristic_ValueChanged;
            if (Common.Service == null)
            {
                return;
            }
            // Each attempt spends about two seconds in its sleeps, so five failed attempts take at
            // least ten seconds.
            for (int i = 0; i < 5; i++)
            {
                System.Threading.Thread.Sleep(1000);
                try
                {
                    GattCommunicationStatus ret = await Common.rdCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.None);
                    System.Threading.Thread.Sleep(1000);
                    ret = await Common.rdCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.Notify);
                    if (ret == GattCommunicationStatus.Success)
                    {
                        curcmd = FWCMD.GET_FWVER;

                        DataWriter dataWriter = new DataWriter();
                        byte[] dataStream = new byte[8];
                        dataStream[0] = 0x00;	//CRC
                        dataStream[1] = 0x00;   //CRC
                        dataStream[2] = 0x00;    //length
                        dataStream[3] = 0x00;    //length
                        dataStream[4] = 0x00;    //length
                        dataStream[5] = 0x81;    //opcode
                        dataStream[6] = 0x00;    //parameter;
                        dataStream[7] = 0x00;    //parameter;
                        dataWriter.WriteBytes(dataStream);
                        ret = await Common.wrCharacteristic.WriteValueAsync(dataWriter.DetachBuffer());
                        if (ret == GattCommunicationStatus.Success)
                        {
                            Invoke(new MethodInvoker(timerCheckVer.Start));
                            return;
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Reads version replies from the read characteristic while curcmd is GET_FWVER. A reply
        /// counts only when byte 0 is at least 1 and byte 7 is 2, and it then stops timerCheckVer,
        /// stores the version and compares it with the target. Exceptions are swallowed, so a reply
        /// under 8 bytes leaves timerCheckVer running to report failure.
        /// </summary>
        private void RdCharacteristic_ValueChanged(GattCharacteristic sender, GattValueChangedEventArgs args)
        {
            CLocalize local = CLocalize.getInstance();
            Thread.CurrentThread.CurrentUICulture = local.getCulture();
            byte[] data;
            CryptographicBuffer.CopyToByteArray(args.CharacteristicValue, out data);
            switch (curcmd)
            {
                case FWCMD.GET_FWVER:
                    try
                    {
                        string minipcever = "";
                        if (data[0] >= 0x01 && data[7] == 0x02)
                        {
                            timerCheckVer.Stop();
                            timerCheckVer.Enabled = false;
                            // Bytes 0 to 2 become a three-part version, with the second and third
                            // parts in two digits. Bytes 1, 2 and 3 give "1.02.03", which Version
                            // reads as 1.2.3.
                            minipcever = String.Format("{0:0}.{1:00}.{2:00}", data[0], data[1], data[2]);
                            Common.updateInfo.SetCurMouseFWVer(minipcever);
                            int ret;
                            // The versions are compared number by number. A negative result
                            // means the device is older than the target, so the Update button is
                            // enabled again. Otherwise the update counts as passed.
                            ret = new Version(minipcever).CompareTo(new Version(Common.updateInfo.GetMouseFWVer()));
                            // The stored result is what MouseUpdate_Load uses to colour the target
                            // label the next time the page opens.
                            Common.updateInfo.SetMouseSameVer(ret);
                            if (ret < 0)
                            {
                                EnableMyButton(buttonUpdate, true, Resources.button_update_normal);
                                if (Common.updateInfo.GetDockPID() == "0249")
                                {
                                    Common.SetCtrText(labelCurFWver, ResourceStr.kbver + minipcever, Common.lightgray);
                                }
                                else
                                {
                                    Common.SetCtrText(labelCurFWver, ResourceStr.mousever + minipcever, Common.lightgray);
                                }
                                Common.SetCtrText(labeltargetver, ResourceStr.newver + Common.updateInfo.GetMouseFWVer(), Common.greendarktheme);
                            }
                            else
                            {
                                // On success the page shows the success text, hides the
                                // device-version label, shows the target version in grey, renames
                                // Update to Next so the next click leaves, and sets
                                // Common.MousePass.
                                Common.SetCtrText(labelUpdateSucess, ResourceStr.updatesuccessful, Common.greendarktheme);
                                Common.SetControlVisiable(labelNotereset,false);
                                Common.SetControlVisiable(labelCurFWver, false);
                                if (Common.updateInfo.GetDockPID() == "0249")
                                {
                                    Common.SetCtrText(labeltargetver, ResourceStr.kbver + Common.updateInfo.GetMouseFWVer(), Common.lightgray);
                                }
                                else
                                {
                                    Common.SetCtrText(labeltargetver, ResourceStr.mousever + Common.updateInfo.GetMouseFWVer(), Common.lightgray);
                                }
                                Common.SetCtrText(buttonUpdate, ResourceStr.next, Common.btnfontcolor);
                                EnableMyButton(buttonUpdate, true, Resources.button_update_normal);
                                Common.MousePass = true;

                            }
                        }

                    }
                    catch (Exception)
                    {
                       
                    }

                break;

            }
        }

        /// <summary>
        /// Handles a failed write or a failure status, and each call counts one toward
        /// Common.MSUnReach. Within the limit it clears the chunk index and CRCs and starts again
        /// from the init-packet select. Past it, Retry closes the page toward a reconnect page, and
        /// Cancel shows the failure text and enables SKIP.
        /// </summary>
        private void MouseFail()
        {
            // The UI culture is set on the calling thread, which can be a worker or notification
            // thread, so the localized message box and labels use the chosen language.
            CLocalize local = CLocalize.getInstance();
            Thread.CurrentThread.CurrentUICulture = local.getCulture();
            timersendsuccessnoresponse.Enabled = false;
            timersendsuccessnoresponse.Stop();
            ++updaterfailretry;
            if (updaterfailretry <= Common.MSUnReach)
            {
                curpktno = 0;
                initpktcrc.ResetCRC();
                Fwdatacrc.ResetCRC();
                // backgroundWorkerSelInitPKT sets STATE_SEL_INITPKT itself before its write.
                curState = eState.STATE_SEL_FWDATA;
                if (!backgroundWorkerSelInitPKT.IsBusy)
                    backgroundWorkerSelInitPKT.RunWorkerAsync();
            }
            else
            {
                if (MessageBox.Show(ResourceStr.mousefail, 
                this.Text, 
                MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Retry)
                {
                    // When Common.iswin8point1 holds for the device, Retry goes to the RemoveDFUMS
                    // page. Otherwise the DFU connection flag is cleared and ConectDFUMS comes
                    // next.
                    if (Common.iswin8point1(device))
                    {
                        Common.NextPage = PageIndex.RemoveDFUMS;
                        Common.CloseWinForm(this);
                    }
                    else
                    {
                        Common.dfuconn = false;
                        Common.NextPage = PageIndex.ConectDFUMS;
                        Common.CloseWinForm(this);
                    }
                }
                else
                {
                    Common.SetCtrText(labelUpdateInfor, ResourceStr.updatefail, Color.Red);
                    EnableMyButton(buttonCancel, true, Resources.button_cancel_normal);
                }
            }
        }

        private delegate void EnableCtrldelegate(MyButton ctrl, bool enable, Image img);
        private void EnableMyBTN(MyButton ctrl, bool enable, Image image)
        {
            ctrl.Enabled = enable;
            ctrl.BackgroundImage = image;
        }
        /// <summary>
        /// Sets a button's Enabled state and image from any thread. Off the UI thread it calls
        /// EnableMyBTN through Invoke, which sets both, and on the UI thread only Enabled changes
        /// while the image stays.
        /// </summary>
        private void EnableMyButton(MyButton ctrl, bool enable, Image img)
        {
            
            if (ctrl.InvokeRequired)
            {
                EnableCtrldelegate tmp = new EnableCtrldelegate(EnableMyBTN);
                ctrl.Invoke(tmp, new object[] { ctrl, enable, img });
            }
            else
            {
                ctrl.Enabled = enable;
            }            
        }

        private delegate void CtrlTxtdelegate(MyButton ctrl, string txt, Image img);
        private void MyBTNTxt(MyButton ctrl, string txt, Image img)
        {
            ctrl.Text = txt;
        }
        /// <summary>
        /// Sets a button's text from any thread, going through Invoke when needed. The image
        /// argument is not used.
        /// </summary>
        private void SetMyButtonTxt(MyButton ctrl, string txt, Image img)
        {
            if (ctrl.InvokeRequired)
            {
                CtrlTxtdelegate tmp = new CtrlTxtdelegate(MyBTNTxt);
                ctrl.Invoke(tmp, new object[] { ctrl, txt, img });
            }
            else
            {
                ctrl.Text = txt;
            }
        }

        /// <summary>
        /// Fires when no reply comes within 10 s of a successful write. Each tick counts one toward
        /// Common.MAX_RETRY, sharing the counter with MouseFail. Within the limit it turns the
        /// control notifications off and on again and restarts from the init-packet select. Past
        /// the limit the user chooses Retry or Cancel, with the same outcomes as in MouseFail.
        /// </summary>
        private async void timersendsuccessnoresponse_Tick(object sender, EventArgs e)
        {
            CLocalize local = CLocalize.getInstance();
            Thread.CurrentThread.CurrentUICulture = local.getCulture();
            timersendsuccessnoresponse.Enabled = false;
            timersendsuccessnoresponse.Stop();
            ++updaterfailretry;
            if (updaterfailretry <= Common.MAX_RETRY)
            {
                try
                {
                    GattCommunicationStatus ret = await Common.dfuctlCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.None);
                    Thread.Sleep(1000);
                    ret = await Common.dfuctlCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.Notify);
                    // The sequence restarts only if notifications were re-enabled. If not, the
                    // timer runs again, so the next tick tries once more or asks the user.
                    if (ret == GattCommunicationStatus.Success)
                    {
                        curpktno = 0;
                        initpktcrc.ResetCRC();
                        Fwdatacrc.ResetCRC();
                        if (!backgroundWorkerSelInitPKT.IsBusy)
                            backgroundWorkerSelInitPKT.RunWorkerAsync();
                    }
                    else
                    {
                        timersendsuccessnoresponse.Start();
                    }
                }
                catch (Exception)
                {
                    timersendsuccessnoresponse.Start();
                }
            }
            else
            {
                if (MessageBox.Show(ResourceStr.mousefail, this.Text,
                    MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Retry)
                {
                    if (Common.iswin8point1(device))
                    {
                        Common.NextPage = PageIndex.RemoveDFUMS;
                        Common.CloseWinForm(this);
                    }
                    else
                    {
                        Common.dfuconn = false;
                        Common.NextPage = PageIndex.ConectDFUMS;
                        Common.CloseWinForm(this);
                    }
                }
                else
                {
                    Common.SetCtrText(labelUpdateInfor, ResourceStr.updatefail, Color.Red);
                    EnableMyButton(buttonCancel, true, Resources.button_cancel_normal);
                }
            }
        }

        /// <summary>
        /// Runs after the form is first shown. It sets Close as the default next page, so closing
        /// with no button press leads there, then fits the header and places the buttons from the
        /// real size.
        /// </summary>
        private void MouseUpdate_Shown(object sender, EventArgs e)
        {
            Common.NextPage = PageIndex.Close;
            // The scale is the width over the 730 px design width, so a 1095 px form gives 1.5,
            // and the logo width is scaled by it.
            float scale = (float)this.Width / 730f;
            // The auto-sized header loses one point of font size at a time until it fits beside
            // the logo with 50 px to spare.
            while (labelHeader.Width > this.Width - Common.logowidth * scale - 50)
                labelHeader.Font = new System.Drawing.Font(labelHeader.Font.FontFamily, labelHeader.Font.Size - 1.0f);
            // Update sits 40 px from the right edge and Common.hspacebtnbottom from the bottom,
            // and SKIP sits to its left with a gap of Common.wspacebutton.
            buttonUpdate.Location = new System.Drawing.Point(Size.Width - buttonUpdate.Width - 40, Size.Height - buttonUpdate.Height - Common.hspacebtnbottom);
            buttonCancel.Location = new System.Drawing.Point(buttonUpdate.Location.X - Common.wspacebutton - buttonCancel.Width, buttonUpdate.Location.Y);
            timersendsuccessnoresponse.Enabled = false;
            timersendsuccessnoresponse.Stop();
        }

        /// <summary>
        /// No valid version reply came within 5 s of the request, so the failure text shows in red
        /// on the note label and SKIP is enabled. Update stays as it was.
        /// </summary>
        private void timerCheckVer_Tick(object sender, EventArgs e)
        {
            timerCheckVer.Enabled = false;
            timerCheckVer.Stop();
            Common.SetCtrText(labelNotereset, ResourceStr.updatefail, Color.Red);
            EnableMyButton(buttonCancel, true, Resources.button_cancel_normal);
        }

        /// <summary>
        /// The characteristics outlive the page, so its handlers leave with it.
        /// </summary>
        private void MouseUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            Common.rdCharacteristic.ValueChanged -= RdCharacteristic_ValueChanged;
            Common.dfuctlCharacteristic.ValueChanged -= DfuctlCharacteristic_ValueChanged;
        }

        /// <summary>
        /// A press on a button also feeds the drag handler, then shows the pressed image.
        /// </summary>
        private void buttonCancel_MouseDown(object sender, MouseEventArgs e)
        {
            MouseUpdate_MouseDown(sender, e);
            buttonCancel.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_cancel_clicked;
        }

        private void buttonUpdate_MouseDown(object sender, MouseEventArgs e)
        {
            MouseUpdate_MouseDown(sender, e);
            buttonUpdate.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_click;
        }

        /// <summary>
        /// Keyboard focus shows the same images as mouse hover, and losing focus restores the
        /// normal image.
        /// </summary>
        private void buttonCancel_Enter(object sender, EventArgs e)
        {
            buttonCancel.BackgroundImage = Resources.button_cancel_hover;
        }

        private void buttonCancel_Leave(object sender, EventArgs e)
        {
            buttonCancel.BackgroundImage = Resources.button_cancel_normal;
        }

        private void buttonUpdate_Enter(object sender, EventArgs e)
        {
            buttonUpdate.BackgroundImage = Resources.button_update_hover;
        }

        private void buttonUpdate_Leave(object sender, EventArgs e)
        {
            buttonUpdate.BackgroundImage = Resources.button_update_normal;
        }

    }
}
