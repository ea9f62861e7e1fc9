using System;
using System.Windows.Forms;

namespace EVSABEX
{
    static class Program
    {
        /// <summary>
        /// Starts the program. The command line may hold a project file, which Form1_Shown opens,
        /// followed by -master for the Master version.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form1 form = new Form1();
            form.MasterMode = Array.IndexOf(args, "-master") >= 0;
            Application.Run(form);
        }
    }
}
