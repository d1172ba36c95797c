using System;
using System.Windows.Forms;
using Ascension.Communications.Output;
using Ascension.Patches.File_Patches;

namespace Ascension.Forms
{
    public partial class MapForm : Form
    {
        /// <summary>
        /// When the window was initialised; the output box's timestamps count from it.
        /// </summary>
        public DateTime Initialized_Time;

        public MapForm()
        {
            InitializeComponent();
            Initialized_Time = DateTime.Now;
        }

        private void createPatchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string original, modded, patch;
            if (AskPath(new OpenFileDialog(), "Original map", out original) && AskPath(new OpenFileDialog(), "Modded map", out modded)
                && AskPath(new SaveFileDialog(), "Save patch as", out patch))
                Report(() => AscendedPatch.CreatePatch(original, modded, patch), "Patch written to " + patch);
        }

        private void applyPatchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string map, patch;
            if (AskPath(new OpenFileDialog(), "Map to patch", out map) && AskPath(new OpenFileDialog(), "Patch to apply", out patch))
                Report(() => AscendedPatch.ApplyPatchData(map, patch), "Patched " + map);
        }

        /// <summary>
        /// Shows the dialog; a cancelled dialog leaves the path empty.
        /// </summary>
        private bool AskPath(FileDialog dialog, string title, out string path)
        {
            using (dialog)
            {
                dialog.Title = title;
                path = dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : "";
            }
            return path != "";
        }

        /// <summary>
        /// Runs a patch job and writes its outcome, or why it failed, into the output box.
        /// </summary>
        private void Report(Action job, string done)
        {
            try
            {
                job();
                OutputMessenger.OutputMessage(done, this);
            }
            catch (Exception ex)
            {
                OutputMessenger.OutputMessage("Failed: " + ex.Message, this);
            }
        }
    }
}
