using System;
using System.Windows.Forms;

namespace BradaNex
{
    static class Program
    {
        /// <summary>
        /// The main entry point: makes sure the database holds its schema, then opens the main
        /// window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            clsDatabaseSchema.EnsureSchema();
            Application.Run(new frmMDIParent());
        }
    }
}
