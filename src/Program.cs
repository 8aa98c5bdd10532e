/*
 * Starts the application behind a single-instance guard built on a named mutex that the first
 * process creates and owns. Only that first process opens the update page and runs MainScreen;
 * later launches show a message and exit.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace VideoConverter
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool bln_created_new;
            // bln_created_new is false when the named mutex already exists, which sends this
            // launch to the message branch.
            Mutex mutex = new Mutex(true, "RenraTra", out bln_created_new);
            if (bln_created_new)
            {
                try
                {
                    // A failure to open the page is written to the console and does not stop the
                    // form from starting.
                    Process.Start("https://updates.example/download_update.php?src=opn");
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine("Exception: " + e.Message);
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainScreen());
                // Released after Run returns, which happens once the main form has closed.
                mutex.ReleaseMutex();
            }
            else
            {
                MessageBox.Show("This program is alreay running.", "RenraTra");
            }
        }
    }
}
