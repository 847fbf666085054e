using System;
using System.Windows.Forms;

namespace ImportHistory
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. Form1_Load reads the switches itself.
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
