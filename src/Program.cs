/*
 * Starts the program: fixes the UI culture to US English, keeps GDI-based text rendering as the
 * control default, and runs the main window until it is closed.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace BlockMania
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.GetCultureInfo("en-US");

            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormBlockMania());
        }
    }
}
