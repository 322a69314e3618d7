using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Windows.Devices.Bluetooth.GenericAttributeProfile;

namespace AtherisCustomerFWU
{
    /// <summary>
    /// State shared by the pages: the page to open next, the package, the Bluetooth objects, the
    /// theme and layout numbers, and the helpers that change controls from worker threads.
    /// </summary>
    public static class Common
    {
        public static PageIndex NextPage = PageIndex.WelcomePage;
        public static UpdateInfo updateInfo;
        public static bool fordummy = false;

        // The firmware package beside the exe, and the images UpdateInfo unpacks from it.
        public static string resfile = "AtherisFW.resources";
        public static string strinitpktname = "initpkt.dat";
        public static string strfwname = "fwdata.dat";

        public static Color greendarktheme = Color.FromArgb(68, 214, 44);
        public static Color lightgray = Color.FromArgb(200, 200, 200);
        public static Color btnfontcolor = Color.White;
        public static int logowidth = 150;
        public static int hspacebtnbottom = 24;
        public static int wspacebutton = 12;

        // Vendor service of the mouse: commands go to the write characteristic, answers come as
        // notifications on the read one.
        public static Guid razerserviceguid = new Guid("5a3c0001-7d2e-4b6f-9c1a-3e8f2d6b4a10");
        public static Guid razerwrCharacteristicguid = new Guid("5a3c0002-7d2e-4b6f-9c1a-3e8f2d6b4a10");
        public static Guid razerrdCharacteristicguid = new Guid("5a3c0003-7d2e-4b6f-9c1a-3e8f2d6b4a10");
        // DFU service of the mouse in DFU mode: commands on the control point, data on the packet.
        public static Guid dfumadisonserviceguid = new Guid("0000fe59-0000-1000-8000-00805f9b34fb");
        public static Guid dfuctlCharacteristicguid = new Guid("8ec90001-f315-4f60-9fb8-838830daea50");
        public static Guid dfupktCharacteristicguid = new Guid("8ec90002-f315-4f60-9fb8-838830daea50");

        public static GattDeviceService Service;
        public static GattCharacteristic wrCharacteristic;
        public static GattCharacteristic rdCharacteristic;
        public static GattDeviceService DfuService;
        public static GattCharacteristic dfuctlCharacteristic;
        public static GattCharacteristic dfupktCharacteristic;

        public static bool mouseconn = false;
        public static bool dfuexist = false;
        public static bool dfuconn = false;
        public static bool DonglePass = false;
        public static bool MousePass = false;

        // Failures and timeouts the update page restarts from before it asks the user.
        public static int MSUnReach = 3;
        public static int MAX_RETRY = 3;

        private static UInt64 dfumac;

        public static void SetDFUMac(UInt64 mac)
        {
            dfumac = mac;
        }

        public static UInt64 GetDFUMac()
        {
            return dfumac;
        }

        /// <summary>
        /// Windows 8.1 is version 6.3.
        /// </summary>
        public static bool iswin8point1(DeviceInterface device)
        {
            return device.GetWindowsVersion() == new Version(6, 3);
        }

        const uint ES_CONTINUOUS = 0x80000000;
        const uint ES_SYSTEM_REQUIRED = 0x00000001;
        const uint ES_DISPLAY_REQUIRED = 0x00000002;

        [DllImport("kernel32.dll")]
        static extern uint SetThreadExecutionState(uint esFlags);

        /// <summary>
        /// Keeps the system, and the display when asked, awake until ResotreSleep.
        /// </summary>
        public static void PreventSleep(bool display)
        {
            SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED | (display ? ES_DISPLAY_REQUIRED : 0));
        }

        public static void ResotreSleep()
        {
            SetThreadExecutionState(ES_CONTINUOUS);
        }

        /// <summary>
        /// Sets the text and colour of a control and shows it.
        /// </summary>
        public static void SetCtrText(Control ctrl, string text, Color color)
        {
            if ((ctrl.FindForm() ?? ctrl).InvokeRequired)
            {
                (ctrl.FindForm() ?? ctrl).Invoke(new Action<Control, string, Color>(SetCtrText), ctrl, text, color);
                return;
            }
            ctrl.Text = text;
            ctrl.ForeColor = color;
            ctrl.Visible = true;
        }

        public static void SetControlVisiable(Control ctrl, bool visible)
        {
            if ((ctrl.FindForm() ?? ctrl).InvokeRequired)
            {
                (ctrl.FindForm() ?? ctrl).Invoke(new Action<Control, bool>(SetControlVisiable), ctrl, visible);
                return;
            }
            ctrl.Visible = visible;
        }

        public static void SetProgressValue(CustomProgressBar.CustomProgressBar bar, int value)
        {
            if ((bar.FindForm() ?? (Control)bar).InvokeRequired)
            {
                (bar.FindForm() ?? (Control)bar).Invoke(new Action<CustomProgressBar.CustomProgressBar, int>(SetProgressValue), bar, value);
                return;
            }
            bar.Value = value;
        }

        public static void CloseWinForm(Form form)
        {
            if (form.InvokeRequired)
            {
                form.Invoke(new Action<Form>(CloseWinForm), form);
                return;
            }
            form.Close();
        }
    }
}
