/*
 * Checks that CheckPass refuses null, empty and typed passes, and that a form opened with a pass
 * keeps that pass in its settings while leaving only the seconds fields enabled.
 */
using System.Windows.Forms;
using Xunit;

namespace BlinkPresentationTimer.Tests
{
    public class PassTests : TestBase
    {
        [Fact]
        public void TypedAndEmptyPassesAreRefusedAndMinuteFieldsStayOff()
        {
            foreach (string pass in new[] { null, "", "pass", "0000" })
            {
                Assert.False(new Settings() { Pass = pass }.CheckPass());
            }

            // This typed pass fails CheckPass, so the minute fields are expected to be disabled
            // while the seconds fields stay editable.
            using (Form1 form = ShowForm("letmein"))
            {
                Assert.Equal("letmein", Field<Settings>(form, "settings").Pass);
                foreach (string name in new[] { "nudT1m", "nudT2m", "nudT3m" })
                {
                    Assert.False(Find<NumericUpDown>(form, name).Enabled);
                }
                foreach (string name in new[] { "nudT1s", "nudT2s", "nudT3s" })
                {
                    Assert.True(Find<NumericUpDown>(form, name).Enabled);
                }
            }
        }
    }
}
