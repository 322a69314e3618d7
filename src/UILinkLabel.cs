using System.Windows.Forms;

namespace AtherisCustomerFWU
{
    /// <summary>
    /// Link label whose focus rectangle shows only once ShowFocusRect is set.
    /// </summary>
    public class UILinkLabel : LinkLabel
    {
        public bool ShowFocusRect { get; set; }

        protected override bool ShowFocusCues
        {
            get { return ShowFocusRect; }
        }
    }
}
