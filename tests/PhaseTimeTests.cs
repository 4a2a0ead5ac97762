/*
 * Checks how the minute and second fields of each phase feed the gates in Settings. Seconds carry
 * into minutes in both directions and never go below zero. An unticked phase counts as zero, while
 * the progress columns only resize some time after the edit.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace BlinkPresentationTimer.Tests
{
    public class PhaseTimeTests : TestBase
    {
        [Fact]
        public void SecondsRollOverAndEditsLandInTheGates()
        {
            using (Form1 form = ShowForm())
            {
                // The form's own Settings instance is read, so the gate totals reflect edits made
                // through the controls.
                Settings settings = Field<Settings>(form, "settings");

                // 5:00 stepped to 5:60 becomes 6:00.
                Find<NumericUpDown>(form, "nudT1s").Value = 60;
                Assert.Equal(6, Find<NumericUpDown>(form, "nudT1m").Value);
                Assert.Equal(0, Find<NumericUpDown>(form, "nudT1s").Value);
                Assert.Equal(360, settings.GateT1.GetTotalSeconds());

                // 5:00 stepped below 0 becomes 4:59.
                Find<NumericUpDown>(form, "nudT2s").Value = -1;
                Assert.Equal(4, Find<NumericUpDown>(form, "nudT2m").Value);
                Assert.Equal(59, Find<NumericUpDown>(form, "nudT2s").Value);
                Assert.Equal(299, settings.GateT2.GetTotalSeconds());

                // At 0 minutes a step below 0 stays at 0.
                Find<NumericUpDown>(form, "nudT3m").Value = 0;
                Find<NumericUpDown>(form, "nudT3s").Value = -1;
                Assert.Equal(0, Find<NumericUpDown>(form, "nudT3s").Value);
                Assert.Equal(0, settings.GateT3.GetTotalSeconds());
            }
        }

        [Fact]
        public void UntickedPhaseCountsZeroAndColumnsResizeAfterTheEdits()
        {
            using (Form1 form = ShowForm())
            {
                CheckBox cbT2 = Find<CheckBox>(form, "cbT2");
                Click(cbT2);
                Assert.False(cbT2.Checked);
                // The list is cumulative: T1 ends at 300 s, the unticked T2 adds nothing and so
                // also ends at 300, and T3 ends at 600. The column widths of 50, 0 and 50 below
                // match those shares.
                Assert.Equal(new List<double>() { 300, 300, 600 }, Field<Settings>(form, "settings").GetGateTimeList());

                TableLayoutColumnStyleCollection columns = Find<TableLayoutPanel>(form, "tlpProgress").ColumnStyles;
                // Just after the click the middle column still holds its equal third, which shows
                // the resize is delayed and does not happen on the click itself.
                Assert.Equal(100f / 3, columns[1].Width, 2);
                Pump(800);
                Assert.Equal(50f, columns[0].Width, 2);
                Assert.Equal(0f, columns[1].Width, 2);
                Assert.Equal(50f, columns[2].Width, 2);
            }
        }
    }
}
