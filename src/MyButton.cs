using System.Windows.Forms;

namespace CustomerFirmwareUpdater
{
    /// <summary>
    /// Image button of the pages. The focus rectangle shows only once ShowFocusRect is set, which
    /// the pages do at the first Tab.
    /// </summary>
    public class MyButton : Button
    {
        public bool ShowFocusRect { get; set; }

        /// <summary>
        /// Set by the designers on every button; the pages swap the images themselves when they
        /// change Enabled.
        /// </summary>
        public bool EnabledSet { get; set; }

        protected override bool ShowFocusCues
        {
            get { return ShowFocusRect; }
        }
    }
}
