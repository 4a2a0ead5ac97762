/*
 * Checks that the phase times, the tick boxes and the pass survive a restart. A form is edited and
 * then closed, which leaves a back-up that a fresh Settings loads and that a second form shows
 * again.
 */
using System.Windows.Forms;
using Xunit;

namespace BlinkPresentationTimer.Tests
{
    public class BackUpTests : TestBase
    {
        [Fact]
        public void SettingsClosedWithShowAtTheNextStart()
        {
            // The pass given here is read back from the back-up further down, so closing the form
            // must store it along with the times.
            using (Form1 form = ShowForm("typed"))
            {
                Find<NumericUpDown>(form, "nudT1m").Value = 75;
                Find<NumericUpDown>(form, "nudT1s").Value = 30;
                Find<NumericUpDown>(form, "nudT2m").Value = 0;
                Find<NumericUpDown>(form, "nudT2s").Value = 45;
                // The click unticks cbT2, which starts out ticked like cbT1 and cbT3, so the
                // second form must restore an unticked phase and not only its numbers.
                Click(Find<CheckBox>(form, "cbT2"));
                Find<NumericUpDown>(form, "nudT3m").Value = 2;
                Find<NumericUpDown>(form, "nudT3s").Value = 5;
                form.Close();
            }

            Settings loaded = new Settings();
            loaded.LoadBackUp();
            Assert.Equal("typed", loaded.Pass);

            // A second form opened with no pass must pick up the saved values: 75:30 keeps its
            // minutes above 59, and cbT1 and cbT3, never clicked, stay ticked.
            using (Form1 form = ShowForm())
            {
                Assert.Equal(75, Find<NumericUpDown>(form, "nudT1m").Value);
                Assert.Equal(30, Find<NumericUpDown>(form, "nudT1s").Value);
                Assert.True(Find<CheckBox>(form, "cbT1").Checked);
                Assert.Equal(0, Find<NumericUpDown>(form, "nudT2m").Value);
                Assert.Equal(45, Find<NumericUpDown>(form, "nudT2s").Value);
                Assert.False(Find<CheckBox>(form, "cbT2").Checked);
                Assert.Equal(2, Find<NumericUpDown>(form, "nudT3m").Value);
                Assert.Equal(5, Find<NumericUpDown>(form, "nudT3s").Value);
                Assert.True(Find<CheckBox>(form, "cbT3").Checked);
            }
        }
    }
}
