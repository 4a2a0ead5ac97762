/*
 * Checks the first state of the main window and its time display: the title, the button images,
 * which buttons are enabled before a run, that the time is drawn in white, and that enlarging the
 * window grows the time font.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace BlinkPresentationTimer.Tests
{
    public class StartTests : TestBase
    {
        [Fact]
        public void MainWindowOpensInSettingWithImagesAndTimeDrawn()
        {
            using (Form1 form = ShowForm())
            {
                Assert.Equal("Blink Presentation Timer", form.Text);
                foreach (string name in new[] { "btnStart", "btnPause", "btnStop", "btnSoundTest" })
                {
                    Assert.NotNull(Find<Button>(form, name).Image);
                }
                // Only Start and the sound test are enabled at first; Pause and Stop stay disabled
                // until a run begins.
                Assert.True(Find<Button>(form, "btnStart").Enabled);
                Assert.True(Find<Button>(form, "btnSoundTest").Enabled);
                Assert.False(Find<Button>(form, "btnPause").Enabled);
                Assert.False(Find<Button>(form, "btnStop").Enabled);

                // 00:00 is drawn in white on a clear bitmap.
                Bitmap time = (Bitmap)Find<PictureBox>(form, "pbTime").Image;
                bool white = false;
                // Sampling every second pixel along the middle row is enough to land on a stroke
                // of the digits, and the loop stops at the first white pixel.
                for (int x = 0; x < time.Width && !white; x += 2)
                {
                    white = time.GetPixel(x, time.Height / 2).ToArgb() == Color.White.ToArgb();
                }
                Assert.True(white);
            }
        }

        [Fact]
        public void ResizeRefitsTheTimeFont()
        {
            using (Form1 form = ShowForm())
            {
                float before = Field<float>(form, "fontSize");
                // Doubling both sides gives the time more room, so the refitted font must come out
                // larger; the pump lets the refit run after the resize.
                form.Size = new Size(form.Width * 2, form.Height * 2);
                Pump(600);
                Assert.True(Field<float>(form, "fontSize") > before);
            }
        }
    }
}
