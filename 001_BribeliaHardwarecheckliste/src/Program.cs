using System;
using System.Windows.Forms;

namespace Bribelia.Hardwarecheckliste
{
    class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Blocks until the main window closes; args are ignored, and STAThread is required for
            // Windows Forms.
            Application.Run(new MainWindow());
        }
    }
}
