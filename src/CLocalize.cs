using System.Globalization;
using System.Threading;

namespace AtherisCustomerFWU
{
    /// <summary>
    /// Holds the UI culture chosen at start, so that worker threads show the same language.
    /// </summary>
    public class CLocalize
    {
        private static CLocalize instance;
        private CultureInfo culture;

        private CLocalize()
        {
            culture = Thread.CurrentThread.CurrentUICulture;
        }

        public static CLocalize getInstance()
        {
            if (instance == null)
                instance = new CLocalize();
            return instance;
        }

        public CultureInfo getCulture()
        {
            return culture;
        }
    }
}
