/*
 * Checks that a message reaches the output box of the MapForm that holds the reporting control,
 * even when that control is nested. A control that sits on no MapForm must not raise an error.
 */
using System.Windows.Forms;
using Ascension.Communications.Output;
using Ascension.Forms;
using Xunit;

namespace Ascension.Tests
{
    public class OutputMessengerTests
    {
        [Fact]
        public void WritesEachNonBlankLineStampedIntoTheMapForm()
        {
            MapForm form = new MapForm();
            Panel panel = new Panel();
            Button reporter = new Button();
            panel.Controls.Add(reporter);
            form.Controls.Add(panel);

            OutputMessenger.OutputMessage("first\n\n   \nsecond", reporter);

            // Blank and whitespace-only lines are dropped; the stamp allows up to 9 seconds to
            // pass after the form is created.
            Assert.Matches(@"^\[00:00:0\d\] first\n\[00:00:0\d\] second\n$", form.rtbOutputBox.Text);
        }

        [Fact]
        public void DropsTheMessageOfAControlInNoMapForm()
        {
            OutputMessenger.OutputMessage("lost", new Form());
        }
    }
}
