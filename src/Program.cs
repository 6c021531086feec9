/*
 * Starts the application by enabling visual styles, then runs Form1's message loop until that form
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Apriory
{
    static class Program
    {
        /// <summary>
        /// Точка входа в приложение.
        /// </summary>
        [STAThread]
        static void Main()
        {   
            Application.EnableVisualStyles();
            // This must run before any window is created, so it has to stay ahead of new Form1().
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());

        }
    }
}
