/*
 * Runs a three-stage presentation countdown. The user sets minutes, seconds and an on/off state
 * for three gates, and each edit is written straight into the settings object. Start begins a
 * stopwatch and a TickTimerMod callback. Each tick reads the elapsed time and, on the UI thread,
 * draws it as mm:ss into the picture box, fills the current stage's progress bar, and flashes the
 * form red with a sound when the stage changes or the last gate passes. formState decides which
 * controls FormControl enables. Edits and resizes go through one-shot timers before the column
 * widths or font size are recomputed. Closing sets a flag and waits for a running tick.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BlinkPresentationTimer
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// The six spin boxes in minute, second order for gates 1 to 3, so FormControl can disable
        /// all of them in one loop.
        /// </summary>
        private List<NumericUpDown> nudTimers = new List<NumericUpDown>();
        /// <summary>
        /// Current mode. FormControl handles Setting and Started explicitly and treats any other
        /// value as paused. The tick callback sets it back to Setting once the last gate passes.
        /// </summary>
        FormState formState;
        /// <summary>
        /// True only while LoadSetting copies settings into the controls, so the ValueChanged
        /// handlers neither write those values back nor start tmSetProgressLength.
        /// </summary>
        private bool updating = false;
        private Settings settings = new Settings();

        /// <summary>
        /// One-shot timer for column widths. Its Tick stops it before calling SetProgressLength, so
        /// edits made within 500 ms lead to a single recompute.
        /// </summary>
        private System.Windows.Forms.Timer tmSetProgressLength = new System.Windows.Forms.Timer();
        /// <summary>
        /// Stays null until the first Start. Pause, Stop and FormClosing therefore check it before
        /// use.
        /// </summary>
        private TickTimerMod tmRepeat = null;
        /// <summary>
        /// Holds the presentation time. It is stopped on pause and started again on resume, so
        /// paused time never reaches Elapsed.
        /// </summary>
        private Stopwatch swTimer = new Stopwatch();

        /// <summary>
        /// Cached picture box size, refreshed in SizeChanged. DrawTime and SizeChangedProc do
        /// nothing while either side is under 10 px.
        /// </summary>
        private int pbTimerWidth = 100;
        private int pbTimerHeight = 100;
        /// <summary>
        /// Font size in points for the time text, set by SizeChangedProc and read by DrawTime.
        /// </summary>
        private float fontSize = 30;
        /// <summary>
        /// Set for the duration of DrawTime so a nested call returns at once instead of drawing.
        /// </summary>
        private bool drawing = false;
        private object drawSync = new object();

        /// <summary>
        /// Rising counter that DrawTime increments with Interlocked to pick a bmpBuffer slot.
        /// </summary>
        private int circularIndex = 0;
        /// <summary>
        /// Stage found by the current tick: 0 to 2 for the gates, 3 after the last gate.
        /// stageBuffer keeps the previous tick's stage, and -1 means no tick has run since Start.
        /// </summary>
        private int spanStage = 0;
        private int stageBuffer = 0;

        /// <summary>
        /// One-shot resize timer. Its Tick stops it and then runs SizeChangedProc.
        /// </summary>
        private System.Windows.Forms.Timer tmSizeChanged = new System.Windows.Forms.Timer();
        /// <summary>
        /// Scratch surface used only to measure text in SizeChangedProc.
        /// </summary>
        private Bitmap bmpCheck = new Bitmap(200, 200);

        /// <summary>
        /// closing is set first thing in FormClosing so that tick callbacks stop touching the form.
        /// access is true while a tick callback runs, and FormClosing waits for it to clear.
        /// </summary>
        private bool closing = false;
        private bool access = false;

        /// <summary>
        /// Bitmaps that DrawTime draws into and hands to pbTime. A slot is reused while its size
        /// still matches the picture box.
        /// </summary>
        private readonly CircularBuffer<Bitmap> bmpBuffer = new CircularBuffer<Bitmap>(8);
        public Form1()
        {
            InitializeComponent();
            settings.LoadBackUp();

            // Cached before the first SizeChangedProc and DrawTime below, because both bail out
            // while these stay at their sizes below 10 px.
            pbTimerWidth = pbTime.Width;
            pbTimerHeight = pbTime.Height;

            nudTimers.Add(nudT1m);
            nudTimers.Add(nudT1s);
            nudTimers.Add(nudT2m);
            nudTimers.Add(nudT2s);
            nudTimers.Add(nudT3m);
            nudTimers.Add(nudT3s);

            btnStart.Image = Properties.Resources.Start;
            btnPause.Image = Properties.Resources.Pause;
            btnStop.Image = Properties.Resources.Stop;
            btnSoundTest.Image = Properties.Resources.Note;

            List<Button> iconButtons = new List<Button>() { btnStart, btnPause, btnStop, btnSoundTest };
            foreach (Button icnb in iconButtons)
            {
                icnb.BackColor = Color.White;
                // Keeps each icon button's colour in step with its state, white when enabled and
                // dark gray when disabled, so the toggles in FormControl can be seen.
                icnb.EnabledChanged += new EventHandler((sender, e) =>
                {
                    if (icnb.Enabled)
                    {
                        icnb.BackColor = Color.White;
                    }
                    else
                    {
                        icnb.BackColor = Color.DarkGray;
                    }
                });

                if (icnb.Image != null)
                {
                    icnb.TextImageRelation = TextImageRelation.ImageBeforeText;
                    // Rescales the icon to 60% of the button height while keeping its aspect
                    // ratio. Example: a 51 px button and a 64x32 icon give rt 2 and a 61x31
                    // bitmap, since 30.6 rounds to 31 and 61.2 to 61.
                    float rt = (float)icnb.Image.Width / icnb.Image.Height;
                    Bitmap bmp = new Bitmap(Convert.ToInt32(icnb.Height * 0.6 * rt), Convert.ToInt32(icnb.Height * 0.6));
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.DrawImage(icnb.Image, 0, 0, bmp.Width, bmp.Height);
                    }
                    icnb.Image = bmp;
                }
            }

            // Makes sure column styles 0 to 2 exist and use percent sizing, because
            // SetProgressLength indexes all three and writes percentages into them.
            for (int i = 0; i < 3; i++)
            {
                if (tlpProgress.ColumnStyles.Count <= i)
                {
                    tlpProgress.ColumnStyles.Add(new ColumnStyle());
                }
                tlpProgress.ColumnStyles[i].SizeType = SizeType.Percent;
            }

            // The handler stops the timer before working, so each Start leads to one
            // SetProgressLength call.
            tmSetProgressLength.Interval = 500;
            tmSetProgressLength.Tick += new EventHandler((sender, e) =>
            {
                tmSetProgressLength.Stop();
                SetProgressLength();
            });

            settings.LoadBackUp();
            // Runs with updating set, so pushing the stored values into the controls does not feed
            // back into settings.
            LoadSetting();

            tmSizeChanged.Interval = 200;
            tmSizeChanged.Tick += new EventHandler(TmSizeChanged_Tick);
            // Started once here, so its tick runs SizeChangedProc again 200 ms after construction,
            // in addition to the direct call below.
            tmSizeChanged.Start();

            SetProgressLength();
            FormControl();
            // Runs before DrawTime so the initial "00:00" is drawn with a font fitted to the box.
            SizeChangedProc();
            DrawTime(new TimeSpan(0));
        }

        /// <summary>
        /// False until the Shown check passes. While it is false, the minute boxes stay disabled in
        /// Setting mode.
        /// </summary>
        bool PassAccepted = false;
        /// <summary>
        /// The password check runs once the form is visible, because the dialog is shown with this
        /// form as its owner. FormControl then reapplies the result to the minute boxes.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            PassAccepted = CheckPass();
            FormControl();
        }

        private void SetProgressLength()
        {
            try
            {
                // The list holds cumulative gate end times in seconds, as btnStart_Click and
                // tmRepeat_Tick also read it, and its last entry is the total.
                List<double> tList = settings.GetGateTimeList();
                double all = tList[tList.Count - 1];

                // A total under 0.9 s is treated as zero. Every column gets the same weight, which
                // avoids dividing by it and makes the three columns share the width equally.
                if (all < 0.9)
                {
                    tlpProgress.ColumnStyles[0].Width = 100f;
                    tlpProgress.ColumnStyles[1].Width = 100f;
                    tlpProgress.ColumnStyles[2].Width = 100f;

                }
                else
                {
                    // Each column's width is its gate's share of the total. Example: {60, 360,
                    // 420} gives 14.3, 71.4 and 14.3 percent.
                    tlpProgress.ColumnStyles[0].Width = Convert.ToSingle(tList[0] / all * 100);
                    tlpProgress.ColumnStyles[1].Width = Convert.ToSingle((tList[1] - tList[0]) / all * 100);
                    tlpProgress.ColumnStyles[2].Width = Convert.ToSingle((tList[2] - tList[1]) / all * 100);
                }
            }
            catch (Exception err)
            {
                MessageHandling.ShowErrorMessage(err);
            }
        }

        private void LoadSetting()
        {
            try
            {
                // Cleared in finally, so the handlers work again even after a failed load. A
                // stored value outside a box's Minimum or Maximum makes the Value setter throw,
                // and the controls after it are left unchanged.
                updating = true;

                nudT1m.Value = settings.GateT1.Min;
                nudT1s.Value = settings.GateT1.Sec;
                cbT1.Checked = settings.GateT1.Active;

                nudT2m.Value = settings.GateT2.Min;
                nudT2s.Value = settings.GateT2.Sec;
                cbT2.Checked = settings.GateT2.Active;

                nudT3m.Value = settings.GateT3.Min;
                nudT3s.Value = settings.GateT3.Sec;
                cbT3.Checked = settings.GateT3.Active;
            }
            catch (Exception err)
            {
                MessageHandling.ShowErrorMessage(err);
            }
            finally
            {
                updating = false;
            }
        }

        /// <summary>
        /// Maps formState onto the controls. In Setting, the second boxes are always editable and
        /// the minute boxes only after the password check. The other states lock every box, and
        /// Paused relabels the pause button "Restart". The check boxes are never disabled here.
        /// </summary>
        private void FormControl()
        {
            if (formState == FormState.Setting)
            {
                nudT1m.Enabled = PassAccepted;
                nudT2m.Enabled = PassAccepted;
                nudT3m.Enabled = PassAccepted;
                nudT1s.Enabled = true;
                nudT2s.Enabled = true;
                nudT3s.Enabled = true;

                btnPause.Text = "Pause";

                btnStart.Enabled = true;
                btnPause.Enabled = false;
                btnStop.Enabled = false;
                btnSoundTest.Enabled = true;
            }
            else if (formState == FormState.Started)
            {
                foreach (NumericUpDown NUD in nudTimers)
                {
                    NUD.Enabled = false;
                }
                btnPause.Text = "Pause";

                btnStart.Enabled = false;
                btnPause.Enabled = true;
                btnStop.Enabled = true;
                btnSoundTest.Enabled = false;
            }
            else
            {
                foreach (NumericUpDown NUD in nudTimers)
                {
                    NUD.Enabled = false;
                }
                btnPause.Text = "Restart";

                btnStart.Enabled = false;
                btnPause.Enabled = true;
                btnStop.Enabled = true;
                btnSoundTest.Enabled = false;
            }
        }

        private bool CheckPass()
        {
            // A pass already held by settings skips the dialog. Otherwise the form is disabled
            // while the dialog is open. OK stores the typed text and checks again, while Cancel or
            // an exception returns false. Enabled is restored in finally on every path.
            if (settings.CheckPass())
            {
                return true;
            }
            else
            {
                try
                {
                    Enabled = false;
                    PassDlg dlg = new PassDlg();
                    dlg.StartPosition = FormStartPosition.CenterParent;
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        settings.Pass = dlg.Txt;
                        if (settings.CheckPass())
                        {
                            return true;
                        }
                        else { return false; }
                    }
                    else
                    { return false; }
                }
                catch (Exception e)
                {
                    MessageHandling.ShowErrorMessage(e);
                    return false;
                }
                finally
                {
                    Enabled = true;
                }
            }
        }

        private void nudT1m_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (updating)
                {
                    return;
                }
                else
                {
                    // Stores whole minutes for gate 1 and schedules a column-width recompute.
                    int nudNum = (int)nudT1m.Value;

                    settings.GateT1.Min = nudNum;
                    tmSetProgressLength.Start();
                }
            }
            catch (Exception err)
            {
                MessageHandling.ShowErrorMessage(err);
            }
        }

        private void nudT1s_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (updating)
                {
                    return;
                }
                else
                {
                    // The second box accepts -1 to 60 so that its arrows can step past either end,
                    // and these branches turn that into a carry. Example: at 4:59 the up arrow
                    // gives 60, which becomes 0 with minutes 5. The Value writes re-enter this
                    // handler, and the minute handler, with in-range values, and those calls store
                    // the result in settings. At 0:00 the down arrow puts the box back to 0.
                    if (nudT1s.Value >= 60)
                    {
                        nudT1s.Value = 0;
                        nudT1m.Value++;
                    }
                    else if (nudT1s.Value < 0)
                    {
                        if (nudT1m.Value == 0)
                        {
                            nudT1s.Value = 0;
                        }
                        else
                        {
                            nudT1s.Value = 59;
                            nudT1m.Value--;
                        }
                    }
                    else
                    {
                        settings.GateT1.Sec = (int)nudT1s.Value;
                        tmSetProgressLength.Start();
                    }
                }
            }
            catch (Exception err)
            {
                MessageHandling.ShowErrorMessage(err);
            }
        }

        private void nudT2m_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (updating)
                {
                    return;
                }
                else
                {
                    int nudNum = (int)nudT2m.Value;

                    settings.GateT2.Min = nudNum;
                    tmSetProgressLength.Start();
                }
            }
            catch (Exception err)
            {
                MessageHandling.ShowErrorMessage(err);
            }
        }

        private void nudT2s_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (updating)
                {
                    return;
                }
                else
                {
                    // The same carry between the seconds and minutes boxes as in
                    // nudT1s_ValueChanged, for gate 2.
                    if (nudT2s.Value >= 60)
                    {
                        nudT2s.Value = 0;
                        nudT2m.Value++;
                    }
                    else if (nudT2s.Value < 0)
                    {
                        if (nudT2m.Value == 0)
                        {
                            nudT2s.Value = 0;
                        }
                        else
                        {
                            nudT2s.Value = 59;
                            nudT2m.Value--;
                        }
                    }
                    else
                    {
                        settings.GateT2.Sec = (int)nudT2s.Value;
                        tmSetProgressLength.Start();
                    }
                }
            }
            catch (Exception err)
            {
                MessageHandling.ShowErrorMessage(err);
            }
        }

        private void nudT3m_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (updating)
                {
                    return;
                }
                else
                {
                    int nudNum = (int)nudT3m.Value;

                    settings.GateT3.Min = nudNum;
                    tmSetProgressLength.Start();
                }
            }
            catch (Exception err)
            {
                MessageHandling.ShowErrorMessage(err);
            }
        }

        private void nudT3s_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (updating)
                {
                    return;
                }
                else
                {
                    // The same carry between the seconds and minutes boxes as in
                    // nudT1s_ValueChanged, for gate 3.
                    if (nudT3s.Value >= 60)
                    {
                        nudT3s.Value = 0;
                        nudT3m.Value++;
                    }
                    else if (nudT3s.Value < 0)
                    {
                        if (nudT3m.Value == 0)
                        {
                            nudT3s.Value = 0;
                        }
                        else
                        {
                            nudT3s.Value = 59;
                            nudT3m.Value--;
                        }
                    }
                    else
                    {
                        settings.GateT3.Sec = (int)nudT3s.Value;
                        tmSetProgressLength.Start();
                    }
                }
            }
            catch (Exception err)
            {
                MessageHandling.ShowErrorMessage(err);
            }
        }

        private void cbT1_Click(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }
            // Click is raised after a user toggle has already updated Checked, so the new state is
            // what gets stored. Setting Checked in code, as LoadSetting does, does not raise
            // Click.
            settings.GateT1.Active = cbT1.Checked;
            tmSetProgressLength.Start();
        }

        private void cbT2_Click(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }
            settings.GateT2.Active = cbT2.Checked;
            tmSetProgressLength.Start();
        }

        private void cbT3_Click(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }
            settings.GateT3.Active = cbT3.Checked;
            tmSetProgressLength.Start();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                // Bars are emptied first, then their maxima are set to each gate's own length from
                // the cumulative list. Example: {300, 600, 900} gives three bars of 300.
                pbT1.Value = 0;
                pbT2.Value = 0;
                pbT3.Value = 0;

                List<double> tList = settings.GetGateTimeList();
                pbT1.Maximum = Convert.ToInt32(tList[0]);
                pbT2.Maximum = Convert.ToInt32(tList[1] - tList[0]);
                pbT3.Maximum = Convert.ToInt32(tList[2] - tList[1]);
                formState = FormState.Started;
                // A fresh stopwatch makes the elapsed time start from zero on every Start.
                swTimer = new Stopwatch();
                swTimer.Start();

                tmRepeat = new TickTimerMod(new TimerCallback(tmRepeat_Tick), 1000, 0);
                tmRepeat.Start(null);

                // -1 tells the first tick that there is no previous stage, so it records one
                // without blinking.
                spanStage = -1;
                stageBuffer = -1;

                FormControl();
            }
            catch (Exception err)
            {
                MessageHandling.ShowErrorMessage(err);
            }
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            try
            {
                // Switches between Started and Paused. Pausing stops the stopwatch and sets Pause
                // on the tick timer, and resuming calls Stopwatch.Start, which adds to the time
                // already elapsed rather than resetting it.
                if (formState == FormState.Started)
                {
                    if (tmRepeat != null)
                    {
                        tmRepeat.Pause = true;
                    }
                    formState = FormState.Paused;
                    swTimer.Stop();
                    FormControl();
                }
                else if (formState == FormState.Paused)
                {
                    formState = FormState.Started;
                    if (tmRepeat != null)
                    {
                        tmRepeat.Pause = false;
                    }
                    swTimer.Start();
                    FormControl();
                }
            }
            catch (Exception err)
            {
                MessageHandling.ShowErrorMessage(err);
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns to Setting. The time display and bars keep their last values until the
                // next Start resets them.
                formState = FormState.Setting;
                swTimer.Stop();
                if (tmRepeat != null)
                {
                    tmRepeat.Stop();
                }
                FormControl();
            }
            catch (Exception err)
            {
                MessageHandling.ShowErrorMessage(err);
            }
        }

        private void tmRepeat_Tick(object input)
        {
            TimeSpan span;
            List<double> tList;
            try
            {
                // Read on the callback's own thread before marshalling. closing is checked here
                // and again inside the delegate, because the form may begin to close in between.
                span = swTimer.Elapsed;
                tList = settings.GetGateTimeList();
                if (closing)
                {
                    return;
                }
                // Stays set through the synchronous Invoke until finally clears it, which lets
                // FormClosing wait for this tick to finish.
                access = true;
                Invoke(new MethodInvoker(() =>
                {
                    if (closing)
                    {
                        return;
                    }
                    // Drawn here, on the UI thread, as the picture box may only be touched there.
                    DrawTime(span);

                    // Picks the stage by comparing elapsed seconds with the cumulative gate ends.
                    // Example: with {300, 600, 900} and 450 s, the second branch runs with t2 =
                    // 150 and bar 1 full. A change from the stage of the previous tick triggers a
                    // blink. The rounded value is only written when it stays within the bar's
                    // Maximum.
                    if (span.TotalSeconds < tList[0])
                    {
                        int t1 = Convert.ToInt32(span.TotalSeconds);
                        if (t1 <= pbT1.Maximum)
                        {
                            pbT1.Value = t1;
                        }
                        pbT2.Value = 0;
                        pbT3.Value = 0;
                        spanStage = 0;
                        if (spanStage != stageBuffer && stageBuffer >= 0)
                        {
                            Blink(2);
                        }
                    }
                    else if (span.TotalSeconds < tList[1])
                    {
                        int t2 = Convert.ToInt32(span.TotalSeconds - tList[0]);
                        if (t2 <= pbT2.Maximum)
                        {
                            pbT2.Value = t2;
                        }
                        pbT1.Value = pbT1.Maximum;
                        pbT3.Value = 0;
                        spanStage = 1;
                        if (spanStage != stageBuffer && stageBuffer >= 0)
                        {
                            Blink(2);
                        }
                    }
                    else if (span.TotalSeconds < tList[2])
                    {
                        int t3 = Convert.ToInt32(span.TotalSeconds - tList[1]);
                        if (t3 <= pbT3.Maximum)
                        {
                            pbT3.Value = t3;
                        }
                        pbT1.Value = pbT1.Maximum;
                        pbT2.Value = pbT2.Maximum;
                        spanStage = 2;
                        if (spanStage != stageBuffer && stageBuffer >= 0)
                        {
                            Blink(2);
                        }
                    }
                    else
                    {
                        // Elapsed time has reached the last gate. The code fills every bar, stops
                        // the stopwatch and the timer, returns to Setting and always blinks.
                        formState = FormState.Setting;
                        pbT1.Value = pbT1.Maximum;
                        pbT2.Value = pbT2.Maximum;
                        pbT3.Value = pbT3.Maximum;
                        swTimer.Stop();
                        tmRepeat.Stop();
                        FormControl();
                        spanStage = 3;
                        Blink(2);
                    }
                }));
                // Runs after Invoke has returned, so spanStage already holds this tick's stage for
                // the next tick to compare against.
                stageBuffer = spanStage;
            }
            catch (Exception err)
            {
                MessageHandling.ShowErrorMessage(err);
            }
            finally
            {
                access = false;
            }
        }

        private void DrawTime(TimeSpan span)
        {
            // Skips tiny boxes and nested calls while drawing is set.
            if (pbTimerWidth < 10 || pbTimerHeight < 10 || drawing)
            {
                return;
            }
            try
            {
                drawing = true;

                // After 255 the counter goes back to 0. Exchange returns the previous value, so
                // this frame uses that value (e.g. 256) and the next frame uses 1.
                int idx = Interlocked.Increment(ref circularIndex);
                if (idx > 255)
                {
                    idx = Interlocked.Exchange(ref circularIndex, 0);
                }

                // A slot gets a new bitmap when it is empty or when a resize has changed the box
                // size. The old bitmap is disposed first.
                if (bmpBuffer[idx] == null || bmpBuffer[idx].Width != pbTimerWidth || bmpBuffer[idx].Height != pbTimerHeight)
                {
                    bmpBuffer[idx]?.Dispose();
                    bmpBuffer[idx] = new Bitmap(pbTimerWidth, pbTimerHeight);
                }

                using (Graphics g = Graphics.FromImage(bmpBuffer[idx]))
                {
                    g.Clear(Color.Transparent);
                    // Minutes are the floor of the total minutes and are not capped at 59, while
                    // seconds are the 0 to 59 component. Example: 3725 s shows "62:05".
                    string txt = $"{Math.Floor(span.TotalMinutes):00}:{span.Seconds:00}";

                    // Uses the size fitted by SizeChangedProc, and centres the text by half the
                    // leftover width and height.
                    Font font = new Font("Arial", fontSize);
                    SizeF size = g.MeasureString(txt, font);

                    var txtB = new SolidBrush(Color.White);
                    var point = new PointF()
                    {
                        X = (bmpBuffer[idx].Width - size.Width) * 0.5f,
                        Y = (bmpBuffer[idx].Height - size.Height) * 0.5f,
                    };

                    g.DrawString(txt, font, txtB, point);
                    font.Dispose();
                    txtB.Dispose();
                }
                pbTime.Image = bmpBuffer[idx];
            }
            catch (Exception err)
            {
                MessageHandling.ShowErrorMessage(err);
            }
            finally
            {
                drawing = false;
            }
        }

        private async Task Blink(int num)
        {
            try
            {
                // Plays one sound, then flashes red and black num times for 500 ms each, so num 2
                // takes about 2 s. Called from the UI thread, each await resumes there, so the
                // BackColor writes stay on it.
                SystemSounds.Asterisk.Play();
                for (int i = 0; i < num; i++)
                {
                    this.BackColor = Color.Red;
                    await Task.Delay(500);
                    this.BackColor = Color.Black;
                    await Task.Delay(500);
                }
            }
            catch (Exception err)
            {
                MessageHandling.ShowErrorMessage(err);
            }
        }

        private async void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Set before anything else so a new tick returns before it calls Invoke.
                closing = true;
                settings.SaveBackUp();
                if (access)
                {
                    // The wait polls every 100 ms on a worker thread. A running tick clears access
                    // only after its Invoke, which needs the UI thread, has returned.
                    await Task.Run(() =>
                    {
                        while (access)
                        {
                            Thread.Sleep(100);
                        }
                    });
                }
                if (tmRepeat != null)
                {
                    tmRepeat.Stop();
                }
                if (swTimer != null)
                {
                    swTimer.Stop();
                }
            }
            catch (Exception err)
            {
                MessageHandling.ShowErrorMessage(err);
            }
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // Caches the new size for DrawTime and starts the resize timer, so the font is fitted
            // on the timer's tick rather than on every SizeChanged event.
            pbTimerWidth = pbTime.Width;
            pbTimerHeight = pbTime.Height;
            tmSizeChanged.Start();
        }

        private void btnSoundTest_Click(object sender, EventArgs e)
        {
            // Only plays in Setting, the only state in which FormControl enables the button.
            if (formState != FormState.Setting)
            {
                return;
            }
            SystemSounds.Asterisk.Play();
        }

        private void TmSizeChanged_Tick(object sender, EventArgs e)
        {
            tmSizeChanged.Stop();
            SizeChangedProc();
        }

        private void SizeChangedProc()
        {
            if (pbTimerWidth < 10 || pbTimerHeight < 10)
            {
                return;
            }

            try
            {
                // Grows the font from 10 pt in 1-point steps until the sample "88:88" no longer
                // fits within 90% of the box width or height. It then steps back by one to the
                // last size that fitted, or to 9 if even 10 pt did not fit. Boxes under 10 px keep
                // the previous fontSize.
                float fSize = 10f;
                using (Graphics g = Graphics.FromImage(bmpCheck))
                {
                    g.Clear(Color.Transparent);

                    Font font = new Font("Arial", fSize);
                    string txt = $"{88:00}:{88:00}";
                    while (true)
                    {
                        font.Dispose();
                        font = new Font("Arial", fSize);
                        SizeF size = g.MeasureString(txt, font);
                        float sa = pbTimerWidth * 0.9f - size.Width;
                        float sb = pbTimerHeight * 0.9f - size.Height;
                        float sMin = Math.Min(sa, sb);
                        // The loop ends once either margin is zero or negative.
                        if (!(sMin > 0))
                        {
                            break;
                        }
                        fSize += 1;
                    }
                    font.Dispose();
                    fSize -= 1;
                }
                fontSize = fSize;
            }
            catch(Exception err)
            {
                MessageHandling.ShowErrorMessage(err);
            }
        }
    }
}
