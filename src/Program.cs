using System;
using System.Windows.Forms;

namespace Calculator
{
    /// <summary>
    /// Start of the calculator
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Main entry point of the application
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new FrmCalculator());
        }
    }
}
