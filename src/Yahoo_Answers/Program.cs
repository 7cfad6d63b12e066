using System;
using System.Windows.Forms;

namespace Yahoo_Answers
{
    static class Program
    {
        /// <summary>
        /// Opens the keyword watcher beside the Keyword Spy window, which frmSpyEye tells to reload
        /// after each save.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new KeywordWatcher().Show();
            Application.Run(new frmSpyEye());
        }
    }
}
