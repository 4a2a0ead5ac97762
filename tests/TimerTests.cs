/*
 * Drives the timer through the form's buttons. A full run of three short phases fills every bar
 * and returns to setting. Pause freezes the draw counter and the stopwatch until Restart, and Stop
 * ends the run with no later tick. Messages are pumped between steps so the form's timers can
 * fire.
 */
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BlinkPresentationTimer.Tests
{
    public class TimerTests : TestBase
    {
        [Fact]
        public void RunFillsEachBarAndEndsInSetting()
        {
            using (Form1 form = ShowForm())
            {
                // Three phases of 3 s: more ticks than the display has bitmaps.
                foreach (string phase in new[] { "T1", "T2", "T3" })
                {
                    Find<NumericUpDown>(form, "nud" + phase + "m").Value = 0;
                    Find<NumericUpDown>(form, "nud" + phase + "s").Value = 3;
                }
                // The time is drawn into the picture box on the UI thread only.
                int ui = Thread.CurrentThread.ManagedThreadId;
                bool offUi = false;
                // The |= keeps any single invalidation that comes from another thread, so one
                // stray draw is enough to fail the test.
                Find<PictureBox>(form, "pbTime").Invalidated += (sender, e) => offUi |= Thread.CurrentThread.ManagedThreadId != ui;
                Button start = Find<Button>(form, "btnStart");
                start.PerformClick();
                // Start disables itself at once, so its return to enabled below marks the end of
                // the run.
                Assert.False(start.Enabled);

                // The 9 s of phases fit well inside the 20 s limit, and the assert that follows
                // fails if the run never ends.
                PumpUntil(() => start.Enabled, 20000);
                Assert.True(start.Enabled);
                Assert.False(offUi);
                Assert.False(Find<Button>(form, "btnPause").Enabled);
                Assert.False(Find<Button>(form, "btnStop").Enabled);
                foreach (string bar in new[] { "pbT1", "pbT2", "pbT3" })
                {
                    ProgressBar pb = Find<ProgressBar>(form, bar);
                    // Each bar's maximum equals its phase length in seconds, which is 3 here, and
                    // a finished phase leaves the bar full.
                    Assert.Equal(3, pb.Maximum);
                    Assert.Equal(3, pb.Value);
                }
            }
        }

        [Fact]
        public void PauseHoldsTheTimeAndRestartGoesOn()
        {
            using (Form1 form = ShowForm())
            {
                Button pause = Find<Button>(form, "btnPause");
                Find<Button>(form, "btnStart").PerformClick();
                Pump(1500);
                pause.PerformClick();
                Assert.Equal("Restart", pause.Text);

                // circularIndex and the elapsed time of swTimer are both snapshotted here and must
                // stay unchanged while the timer is paused.
                int draws = Field<int>(form, "circularIndex");
                long held = Field<Stopwatch>(form, "swTimer").ElapsedMilliseconds;
                Pump(2000);
                Assert.Equal(draws, Field<int>(form, "circularIndex"));
                Assert.Equal(held, Field<Stopwatch>(form, "swTimer").ElapsedMilliseconds);

                // A second click on the same button resumes the run, and its label goes back to
                // Pause.
                pause.PerformClick();
                Assert.Equal("Pause", pause.Text);
                Pump(1500);
                Assert.True(Field<int>(form, "circularIndex") > draws);
                Assert.True(Field<Stopwatch>(form, "swTimer").ElapsedMilliseconds > held);
                // Stopping here ends the run before the form is disposed.
                Find<Button>(form, "btnStop").PerformClick();
            }
        }

        [Fact]
        public void StopReturnsToSettingAndNoTickFollows()
        {
            using (Form1 form = ShowForm())
            {
                Find<Button>(form, "btnStart").PerformClick();
                Pump(1500);
                Find<Button>(form, "btnStop").PerformClick();
                Assert.True(Find<Button>(form, "btnStart").Enabled);
                Assert.False(Find<Button>(form, "btnPause").Enabled);
                Assert.False(Find<Button>(form, "btnStop").Enabled);

                // After Stop the counter must not move during a further 1.5 s of pumping, which
                // shows that no tick follows.
                int draws = Field<int>(form, "circularIndex");
                Pump(1500);
                Assert.Equal(draws, Field<int>(form, "circularIndex"));
            }
        }
    }
}
