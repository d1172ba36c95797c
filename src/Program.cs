using System;
using System.Windows.Forms;

namespace Ascension
{
    static class Program
    {
        /// <summary>
        /// Opens the map window, or the update dialog when the update server offers a newer version.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (Update.AutoUpdate.UpdateAvailable())
            {
                Forms.Dialog.AutoUpdateForm updateForm = new Forms.Dialog.AutoUpdateForm();
                updateForm.Shown += (sender, e) => updateForm.ApplyUpdate();
                Application.Run(updateForm);
            }
            else
                Application.Run(new Forms.MapForm());
        }
    }
}
