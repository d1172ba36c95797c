/*
 * Appends timestamped lines to the output box of the MapForm that hosts a given control. The
 * public overload walks up the parent chain from the reporting control until it finds a control
 * whose exact type is MapForm, then hands off to the private overload. If no ancestor is a
 * MapForm, the walk reaches a null parent, the resulting exception is caught and the message is
 * dropped. The private overload stamps each non-blank line with the time elapsed since the form
 * was initialised.
 */
using System.Windows.Forms;
using System;

namespace Ascension.Communications.Output
{
    public abstract class OutputMessenger
    {
        static public void OutputMessage(string Message, Control reporter)
        {
            try
            {
                Control temp = reporter;
                while (temp.GetType() != typeof(Forms.MapForm))
                    temp = temp.Parent;

                OutputMessage(Message, (Forms.MapForm)temp);
            }
            catch
            {
                return;
            }
        }

        static private void OutputMessage(string Message, Forms.MapForm form)
        {
            // get time since form initialised
            // Timestamps show the time since the form was initialised, not the clock time. Hours
            // wraps at 24 because Days is ignored. For example, 1h 2m 5s prints as [01:02:05].
            TimeSpan since = DateTime.Now.Subtract(form.Initialized_Time);

            string hour, min, sec;

            hour = since.Hours.ToString();
            min = since.Minutes.ToString();
            sec = since.Seconds.ToString();
            // Each part is left-padded with zeros to two characters, so 5 minutes becomes "05".
            while (hour.Length != 2)
                hour = '0' + hour;
            while (min.Length != 2)
                min = '0' + min;
            while (sec.Length != 2)
                sec = '0' + sec;

            bool AutoScroll = true;
            // Auto-scroll happens only when the caret sits at or after the last character, so a
            // user who has moved the caret back keeps their place.
            if (form.rtbOutputBox.SelectionStart < form.rtbOutputBox.Text.Length - 1)
                AutoScroll = false;

            foreach (string line in Message.Split('\n'))
            {
                // Lines that are empty or contain only spaces are skipped.
                if (line.Replace(" ", "") != "")
                    form.rtbOutputBox.Text = form.rtbOutputBox.Text + '[' + hour + ':' + min + ':' + sec + "] " + line + "\n";
            }


            if (AutoScroll)
            {
                // Moving the caret to the end and scrolling to it keeps the newest lines in view.
                form.rtbOutputBox.SelectionStart = form.rtbOutputBox.Text.Length - 1;
                form.rtbOutputBox.ScrollToCaret();
            }
        }
    }
}
