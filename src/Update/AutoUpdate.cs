using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace Ascension.Update
{
    /// <summary>
    /// Updates the program from the server named by the UpdateServer setting, which holds
    /// version.txt (the newest version) and the newest Ascension.exe.
    /// </summary>
    public abstract class AutoUpdate
    {
        static private string Server
        {
            get { return ConfigurationManager.AppSettings["UpdateServer"]; }
        }

        /// <summary>
        /// Whether the server offers a version newer than the running one. A server that does not
        /// answer means no update.
        /// </summary>
        static public bool UpdateAvailable()
        {
            try
            {
                using (WebClient client = new WebClient())
                    return new Version(client.DownloadString(Server + "version.txt").Trim()) > Assembly.GetExecutingAssembly().GetName().Version;
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// Downloads the newest program beside the running one without blocking the dialog, showing
        /// the progress on the bar. Once it is done it takes the running program's place, is started,
        /// and the dialog is closed. A failed download leaves the installed program as it was.
        /// </summary>
        static public void DownloadUpdate(Form form, ProgressBar progressBar)
        {
            string program = Application.ExecutablePath;
            WebClient client = new WebClient();

            client.DownloadProgressChanged += (sender, e) => progressBar.Value = e.ProgressPercentage;
            client.DownloadFileCompleted += (sender, e) =>
            {
                if (e.Error != null)
                    MessageBox.Show(form, "The update could not be downloaded: " + e.Error.Message, form.Text);
                else
                {
                    // A running program can be renamed but not overwritten.
                    File.Delete(program + ".old");
                    File.Move(program, program + ".old");
                    File.Move(program + ".new", program);
                    Process.Start(program);
                }
                form.Close();
            };
            client.DownloadFileAsync(new Uri(Server + "Ascension.exe"), program + ".new");
        }
    }
}
