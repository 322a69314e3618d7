/*
 * Runs the wizard as a loop of forms. Each pass builds the form for Common.NextPage and runs it as
 * the main form until it closes. The loop ends when a page sets NextPage to Close. The culture
 * singleton is created first, on the UI thread, so it captures that thread's UI culture.
 */
using System;
using System.Windows.Forms;

namespace AtherisCustomerFWU
{
    static class Program
    {
        /// <summary>
        /// Shows the pages one after another; each page sets Common.NextPage before it closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CLocalize.getInstance();
            Common.updateInfo = new UpdateInfo();
            DeviceInterface device = new DeviceInterface();
            // Windows 8 (6.2) or later is supported.
            bool ossupport = device.GetWindowsVersion() >= new Version(6, 2);
            bool havebt = false, bton = false, supportble = false;

            Common.NextPage = PageIndex.WelcomePage;
            // A page that closes without changing NextPage is simply run again.
            while (Common.NextPage != PageIndex.Close)
            {
                switch (Common.NextPage)
                {
                    case PageIndex.WelcomePage:
                        // The Bluetooth state is read again each time the welcome page opens, so a
                        // radio switched on in the meantime is seen.
                        device.haveBT(ref havebt, ref bton, ref supportble);
                        Application.Run(new FormWelcome(device, ossupport, havebt, bton, supportble));
                        break;
                    // The package updates no receiver, so that step goes on to the mouse.
                    case PageIndex.DongleUpdate:
                    case PageIndex.ConectAtherisMS:
                        Application.Run(new ConectAtherisMS(device));
                        break;
                    // All three DFU steps share one page.
                    case PageIndex.AddDfuMS:
                    case PageIndex.RemoveDFUMS:
                    case PageIndex.ConectDFUMS:
                        Application.Run(new ConectDFUMS(device));
                        break;
                    case PageIndex.MouseUpdate:
                        Application.Run(new MouseUpdate(device));
                        break;
                    case PageIndex.FormSummary:
                        Application.Run(new FormSummary());
                        break;
                }
            }
        }
    }
}
