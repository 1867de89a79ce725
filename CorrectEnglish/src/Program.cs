using System;
using System.Windows.Forms;

using VelteVel.Views;

namespace VelteVel
{
    public class Program
    {
        /// <summary>
        /// Windows Forms requires STA for the UI thread, clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Blocks until the console window closes, then the process exits.
            try
            {
                Application.Run(new ConsoleWindow());
            }
            catch (ObjectDisposedException)
            {
                // Under Mono a window that closes itself while loading (the licence or trial
                // screen was closed) ends the message loop this way.
            }
        }
    }
}
