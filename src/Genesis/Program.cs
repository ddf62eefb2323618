/*
 * Starts the Windows Forms configuration window only if this process is the first to own the named
 * mutex; any later launch exits at once.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Genesis
{
    static class Program
    {
        /// <summary>
        /// Held in a static field so the mutex stays referenced, and owned, for the life of the
        /// process.
        /// </summary>
        static System.Threading.Mutex mutex;

        [STAThread]
        static void Main()
        {
            //Enable single process running

            mutex = new System.Threading.Mutex(true, "GenesisConfig", out bool isOnlyInstance);
            if (!isOnlyInstance)
            {
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
