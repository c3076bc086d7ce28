/*
 * Starts the WinForms app only when the process holds the Administrator role, and otherwise
 * relaunches the same executable through the shell "runas" verb and exits. Once elevated, a named
 * mutex keyed on the product name lets just the instance that created it show the
 * GalvenixRDManagementTool form, while later instances show a message. WhitelistClass is a plain
 * property bag of strings and string lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Principal;
using System.Threading;

namespace BrameZa
{
    static class Program
    {
        /// <summary>
        /// Held in a static field so the mutex object stays referenced while Application.Run is
        /// executing.
        /// </summary>
        static Mutex mutex;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (!IsUserAdministrator())
            {
                RestartAsAdmin();
                // The non-elevated copy stops here without taking the mutex, so it cannot block
                // the elevated copy it just launched.
                return;
            }

            bool createdNew;

            // With initiallyOwned true, createdNew reports whether this call created the name; if
            // another process already did, this instance does not own it.
            mutex = new Mutex(true, Application.ProductName, out createdNew);

            if (createdNew)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new GalvenixRDManagementTool());

                // Reached when the main form closes and Run returns.
                mutex.ReleaseMutex();
            }
            else
            {
                MessageBox.Show($@"Application {Application.ProductName} is already running.");
            }
        }


        // This method checks whether current user is administrator or not.
        private static bool IsUserAdministrator()
        {
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
            }
        }


        // This method tries to restart the current application with administrator privileges.
        private static void RestartAsAdmin()
        {
            var processInfo = new ProcessStartInfo
            {
                UseShellExecute = true,
                WorkingDirectory = Environment.CurrentDirectory,
                FileName = Application.ExecutablePath,
                Verb = "runas"
            };

            try
            {
                // The "runas" verb requires UseShellExecute and raises the elevation prompt;
                // declining it makes Start throw, which the catch below turns into a message.
                Process.Start(processInfo);
            }

            catch
            {
                MessageBox.Show(@"Administrator privileges are required to Run ObleTro Tool.", @"Permission Denied", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Runs whether or not the relaunch started.
            Application.Exit();
        }

    }

    internal class WhitelistClass
    {
        public string complianceLevel { get; set; }
        public string deviceCode { get; set; }
        public string deviceStatus { get; set; }
        public string isDeviceWhiteListed { get; set; }
        public string modelId { get; set; }
        public string serialNo { get; set; }
        public string uidaiRegistrationStatus { get; set; }
        public IList<string> errors { get; set; }
        public IList<string> registrationDetails { get; set; }
    }
}
