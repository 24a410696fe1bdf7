/*
 * Starts the application and can run it several times in one process: each pass initializes the
 * database, shows MainForm and calls DatabaseManager.Terminate, and it loops again only when the
 * form sets Restart.
 */
using System;
using System.Windows.Forms;

namespace QuoteSys
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool restart = false;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            do
            {
                restart = false;
                bool isNew = false;
                try
                {
                    // An initialization exception shows its message and stack trace, then ends the
                    // program.
                    isNew = Initialize();
                }
                catch (Exception e)
                {
                    MessageBox.Show("Error initializing database: " + e.Message + "\nat: " + e.StackTrace);
                    break;
                }
                MainForm form = new MainForm(isNew);
                // A new database whose wizard was not completed never runs the form, so restart
                // stays false and the program exits.
                if (!isNew || form.WizardCompleted)
                {
                    Application.Run(form);
                    restart = form.Restart;
                }
                DatabaseManager.Terminate();
            } while (restart);
        }

        private static bool Initialize()
        {
            return DatabaseManager.Instance.CreatedNew;
        }
    }
}
