using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace PhotoResizer
{
    /// <summary>
    /// The start of the program.
    /// </summary>
    public static class Program
    {
        #region Variables

        /// <summary>
        /// The main window, read by the panels and the main settings window.
        /// </summary>
        public static FormMain FormMain;

        #endregion
        #region Implementation

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ApplyLanguage();
            FormMain = new FormMain();
            Application.Run(FormMain);
        }

        /// <summary>
        /// Applies the language FormMainSettings saves; an empty value (auto) keeps the system one.
        /// </summary>
        public static void ApplyLanguage()
        {
            string language = C_Functions.GetUserValueString("Language", "");
            if (!string.IsNullOrEmpty(language))
            {
                CultureInfo culture = new CultureInfo(language);
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        #endregion
    }
}
