/*
 * Shows a progress dialog while an update downloads. ApplyUpdate passes the form and its progress
 * bar to AutoUpdate.DownloadUpdate.
 */
using System;
using System.Windows.Forms;

namespace Ascension.Forms.Dialog
{
    public partial class AutoUpdateForm : Form
    {
        public AutoUpdateForm()
        {
            InitializeComponent();
        }

        private void AutoUpdateForm_Load(object sender, EventArgs e)
        {

        }

        public void ApplyUpdate()
        {
            Ascension.Update.AutoUpdate.DownloadUpdate(this, progressBar1);
        }

        private void panelEx1_Click(object sender, EventArgs e)
        {

        }

        private void AutoUpdateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Exiting here ends the whole process with code 0 as soon as any close begins.
            Environment.Exit(0);
        }

        private void AutoUpdateForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Environment.Exit(0);
        }
    }
}
