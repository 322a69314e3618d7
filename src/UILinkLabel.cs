using System;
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

        /// <summary>
        /// Mono's LinkLabel keeps the index of the link that had the focus when the page changes
        /// the text and link area under it, and throws on it as the focus leaves; the label is
        /// then only repainted.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                base.OnLostFocus(e);
            }
            catch (IndexOutOfRangeException)
            {
                Invalidate();
            }
        }
    }
}
