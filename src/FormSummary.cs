/*
 * Fills and runs a borderless summary window that reports which devices were updated and decides
 * what happens after it closes. On load it styles the header and labels from ResourceStr and
 * Common, counts how many of Common.DonglePass and Common.MousePass are set, and picks a pair of
 * device names by the mouse PID. On Shown it shrinks the header font until it fits beside the logo
 * and places both buttons from the bottom-right corner. Each button sets Common.NextPage before
 * closing, and exit may start a program whose path is read from the registry. Mouse presses and
 * moves on the form, its labels and its buttons share lastPoint to drag the window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace AtherisCustomerFWU
{
    public partial class FormSummary : Form
    {

        /// <summary>
        /// Registry value name read under registryKey; its data is used as the path of the program
        /// to start.
        /// </summary>
        private const string registryName = "UIExePath";
        /// <summary>
        /// Client coordinates of the last mouse press; MouseMove moves the window by the distance
        /// from this point, so a press must come before a drag.
        /// </summary>
        Point lastPoint;
        /// <summary>
        /// Subkey of HKEY_LOCAL_MACHINE, opened read-only by GetSynapseInstallPath.
        /// </summary>
        string registryKey = @"SOFTWARE\Wow6432Node\Ixtelin\Synapse3\IxtelinSynapse";
        public FormSummary()
        {
            InitializeComponent();
        }
		

        private void FormSummary_Load(object sender, EventArgs e)
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            buttonClose.Text = ResourceStr.exit;
            myButtonstartagain.Text = ResourceStr.startagain;
            buttonClose.ForeColor = Common.btnfontcolor;
            myButtonstartagain.ForeColor = Common.btnfontcolor;
            Common.ResotreSleep();
            if (Common.fordummy)
            {
                // The upper-cased Title resource serves as a format string with the upper-cased
                // product name as its argument; in dummy mode "(DUMMY)" is appended to that name.
                labelHeader.Text = string.Format(ResourceStr.Title.ToUpper(), Common.updateInfo.GetProductName().ToUpper() + "(DUMMY)");
            }
            else
            {
                labelHeader.Text = string.Format(ResourceStr.Title.ToUpper(), Common.updateInfo.GetProductName().ToUpper());
            }
               
            labelHeader.ForeColor = Common.greendarktheme;
            Text = labelHeader.Text;

            labelupdatefinish.Text = ResourceStr.updatefinish;
            labelupdatefinish.ForeColor = Common.greendarktheme;
            labeldevupdatenew.Text = ResourceStr.deviceupdatenewver;          
            labeldevupdatenew.ForeColor = Color.White;
            labeldev1.ForeColor = Color.White;
            labeldev2.ForeColor = Color.White;
            // Counts the set pass flags, giving 0, 1 or 2, which selects the switch case below.
            int iCntDev = 0;
            if (Common.DonglePass)
                iCntDev++;
            if (Common.MousePass)
                iCntDev++;
            checkBoxlaunchsynapse.Text = ResourceStr.launchsynapse;
            // The box starts checked, so pressing exit starts the program unless the user unticks
            // it.
            checkBoxlaunchsynapse.Checked = true;
            checkBoxlaunchsynapse.ForeColor = Color.White;

            string strDonglename = "";
            string strMousename = "";
            // The PID is compared as a string; any unlisted value, empty included, falls through
            // to the last name pair.
            if (Common.updateInfo.GetMousePID() == "0082")
            {
                strDonglename = ResourceStr.basiliskxdonglename;
                strMousename = ResourceStr.basiliskxmousename;
            }
            else if (Common.updateInfo.GetMousePID() == "0248")
            {
                strDonglename = ResourceStr.protypedonglename;
                strMousename = ResourceStr.protypekbname;
            }
            else if (Common.updateInfo.GetMousePID() == "0095")
            {
                strDonglename = ResourceStr.OrochiV2dongle;
                strMousename = ResourceStr.OrochiV2mouse;
            }
            else
            {
                strDonglename = ResourceStr.Atherisdongle;
                strMousename = ResourceStr.Atherismouse;
            }
            int idx;
            switch (iCntDev)
            {
                // Neither flag is set: both texts are replaced and both device labels hidden.
                case 0:
                    labelupdatefinish.Text = ResourceStr.finished;                    
                    labeldevupdatenew.Text = ResourceStr.nodevupdated;
                    labeldev1.Visible = false;
                    labeldev2.Visible = false;
                    break;
                case 1:
                    labeldev1.Visible = true;
                    labeldev2.Visible = false;
                    // Exactly one flag is set in this case, so exactly one of these branches fills
                    // labeldev1.
                    if (Common.DonglePass)
                        labeldev1.Text = strDonglename;
                    else if (Common.MousePass)
                        labeldev1.Text = strMousename;
                    break;
                // Both flags are set here, so the dongle name lands in labeldev1 and, because idx
                // is then 1, the mouse name in labeldev2.
                case 2:
                    idx = 0;
                    labeldev1.Visible = true;
                    labeldev2.Visible = true;
                    if (Common.DonglePass)
                    {
                        idx++;
                        labeldev1.Text = strDonglename;
                    }
                    if (Common.MousePass)
                    {
                        if (idx == 0)
                            labeldev1.Text = strMousename;
                        else
                            labeldev2.Text = strMousename;
                        idx++;
                    }
                    break;
            }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Removes the two files named in Common, then ends the whole application rather than
            // only this form.
            File.Delete(Common.strfwname);
            File.Delete(Common.strinitpktname);
            BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_click;
            Common.ResotreSleep();
            Application.Exit();            
        }

        private void FormSummary_MouseDown(object sender, MouseEventArgs e)
        {
            Trace.WriteLine(string.Format("MouseDown at: {0},{1}.", e.X, e.Y));
            lastPoint = new Point(e.X, e.Y);
        }

        private void FormSummary_MouseMove(object sender, MouseEventArgs e)
        {
            // Example: a press at (10, 5) then a move to (14, 7) shifts the window 4 px right and
            // 2 px down; after the window moves, the cursor sits near lastPoint again, so the
            // offsets do not pile up.
            if (e.Button == MouseButtons.Left)
            {
                this.Left += e.X - lastPoint.X;
                this.Top += e.Y - lastPoint.Y;
            }
        }

        private void labelHeader_Click(object sender, EventArgs e)
        {

        }

        private void FormSummary_FormClosed(object sender, FormClosedEventArgs e)
        {
           
        }

        private void FormSummary_Shown(object sender, EventArgs e)
        {           
            // Close is the default next page, so closing without start again ends the flow.
            Common.NextPage = PageIndex.Close;
            // Scale of the current width against the designed 730 px; at 1095 px the ratio is 1.5
            // and the logo allowance grows by that factor.
            float widthratio = this.Width / 730.0f;
          
            while (labelHeader.Width > this.Width - Common.logowidth * widthratio - 50)
            {
                // The header is AutoSize, so each 1-point font step shrinks its Width until it
                // leaves logo width plus 50 px free.
                labelHeader.Font = new System.Drawing.Font(labelHeader.Font.FontFamily, labelHeader.Font.Size - 1);
            }
            // Close sits 40 px from the right edge and hspacebtnbottom from the bottom, lowered by
            // half the height beyond 27 px: a 41 px button moves down 7 px.
            buttonClose.Location = new Point(this.Size.Width - buttonClose.Width - 40, this.Size.Height - buttonClose.Height - Common.hspacebtnbottom + (buttonClose.Height-27)/2);
            // Start again sits left of close, separated by wspacebutton, on the same row.
            myButtonstartagain.Location = new Point(buttonClose.Location.X- Common.wspacebutton - myButtonstartagain.Width, buttonClose.Location.Y);
        }        

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Common.NextPage = PageIndex.Close;
            // The form is closed first; the program launch below still runs after Close returns.
            this.Close();
            if (checkBoxlaunchsynapse.Checked)
            {
                string UIPath = GetSynapseInstallPath();
                // An empty path means the key or value is missing or could not be read. Then, as
                // when the file it names is gone, nothing is started.
                if (UIPath != "" && File.Exists(UIPath))
                {
                    Process exeProcess = new Process();
                    ProcessStartInfo psInfo = new ProcessStartInfo(UIPath);
                    exeProcess.StartInfo = psInfo;
                    // With shell execution off, the path is started directly as an executable.
                    exeProcess.StartInfo.UseShellExecute = false;
                    exeProcess.Start();
                }
            }
        }

        private void myButtonstartagain_Click(object sender, EventArgs e)
        {
            // Asks the caller to show the welcome page again after this form closes.
            Common.NextPage = PageIndex.WelcomePage;
            this.Close();
        }

        private void buttonClose_MouseEnter(object sender, EventArgs e)
        {
            buttonClose.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_hover;
        }

        private void buttonClose_MouseLeave(object sender, EventArgs e)
        {
            buttonClose.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_normal;
        }

        private void myButtonstartagain_MouseEnter(object sender, EventArgs e)
        {
            myButtonstartagain.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_cancel_hover;
        }

        private void myButtonstartagain_MouseLeave(object sender, EventArgs e)
        {
            myButtonstartagain.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_cancel_normal;
        }
        /// <summary>
        /// Returns the registry value as a string, or "" when the key or value is missing or any
        /// exception occurs.
        /// </summary>
        private string GetSynapseInstallPath()
        {
            try
            {
                string sResult = "";
                RegistryKey key;
                // Opening the registry key
                key = Registry.LocalMachine.OpenSubKey(registryKey);

                // If the RegKey actually exists  
                if (key != null)
                {
                    sResult = key.GetValue(registryName, "").ToString();
                    Trace.WriteLine(sResult);
                    key.Close();
                }

                return sResult;
            }
            catch (Exception)
            {
                return "";
            }
        }

        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tab turns focus rectangles on for both buttons and nothing turns them off again; the
            // key still reaches the base class so focus moves.
            if (keyData == Keys.Tab)
            {
                myButtonstartagain.ShowFocusRect = true;
                buttonClose.ShowFocusRect = true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void myButtonstartagain_MouseDown(object sender, MouseEventArgs e)
        {
            // Records lastPoint as the form does, so dragging from the button works, then shows
            // the pressed image until MouseLeave or Leave restores it.
            FormSummary_MouseDown(sender, e);
            myButtonstartagain.BackgroundImage = Properties.Resources.button_cancel_clicked;
        }

        private void buttonClose_MouseDown(object sender, MouseEventArgs e)
        {
            FormSummary_MouseDown(sender, e);
            buttonClose.BackgroundImage = Properties.Resources.button_update_click;
        }

        /// <summary>
        /// Keyboard focus gets the same image as mouse hover; Leave restores the normal one.
        /// </summary>
        private void myButtonstartagain_Enter(object sender, EventArgs e)
        {
            myButtonstartagain.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_cancel_hover;
        }

        private void myButtonstartagain_Leave(object sender, EventArgs e)
        {
            myButtonstartagain.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_cancel_normal;
        }

        private void buttonClose_Enter(object sender, EventArgs e)
        {
            buttonClose.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_hover;
        }

        private void buttonClose_Leave(object sender, EventArgs e)
        {
            buttonClose.BackgroundImage = global::AtherisCustomerFWU.Properties.Resources.button_update_normal;
        }
    }
}
