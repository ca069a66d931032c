/*
 * Starts the application: it enables visual styles, sets the text rendering default, then runs
 * Form1 as the main window.
 */
using System;
using System.Windows.Forms;

namespace KorektaKosztuSprzedazy
{
    static class Program
    {
        /// <summary>
        /// Główny punkt wejścia dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
	    }
   }
}
