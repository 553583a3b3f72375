/*
 * Starts the Windows Forms application on a single-threaded apartment thread, with visual styles
 * on, and runs the Login form until it closes.
 */
using System;
using System.Windows.Forms;

namespace Belsarex.indFace2x.GUI
{
    static class Program
    {
        /// <summary>
        /// Uygulamanın temel giriş noktası.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new Login());
        }
    }
}
