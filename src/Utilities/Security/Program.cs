/*
 * Starts the application by running FormMain as the main window, passing it a fixed numeric limit.
 */
using System;
using System.Windows.Forms;
using Utilities.Security;

namespace Utilities.Security
{
    /// <summary>
    /// Processes that run in the respective program(s) usually start here. Many program(s) contain a single class.
    /// </summary>
    static class eCrypt
    {
        /// <summary>
        /// Passed unchanged to the FormMain constructor as its only argument.
        /// </summary>
        private static int _iMaxPathLength = 240;

        /// <summary> The application"s main entry point. Program specific initializations are performed here before the main window object is constructed.
        /// </summary>
        [STAThread]
        [System.Diagnostics.DebuggerHidden]
        static void Main()
        {
            // Both calls must come before the first window is created, which here is FormMain in
            // the next statement.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain(_iMaxPathLength));
        }
    }        // End class eCrypt
}            // End namespace
