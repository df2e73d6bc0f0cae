/*
 * Starts the sidebar by running an frmSidebar window on a single-threaded apartment thread with
 * visual styles turned on.
 */
using System;
using System.Windows.Forms;

namespace GaltaRio.Sidebar
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmSidebar());
        }
    }
}
