using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BlinkPresentationTimer.Tests
{
    /// <summary>
    /// Keeps the backup in a folder of the tests' own, and drives Form1 through its controls.
    /// </summary>
    public abstract class TestBase
    {
        protected static readonly string AppData = Path.Combine(Path.GetTempPath(), "BlinkPresentationTimer.Tests");

        static TestBase()
        {
            // Mono takes the application-data folder from XDG_CONFIG_HOME.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
        }

        /// <summary>
        /// Each test starts with no backup, as at the first start.
        /// </summary>
        protected TestBase()
        {
            DeleteBackUp();
        }

        protected static void DeleteBackUp()
        {
            if (Directory.Exists(AppData))
            {
                Directory.Delete(AppData, true);
            }
        }

        /// <summary>
        /// Form1 shown as Program.Main shows it, with the pass dialog of its first show answered.
        /// </summary>
        protected static Form1 ShowForm(string pass = "")
        {
            Form1 form = new Form1();
            bool answered = false;
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer() { Interval = 100 })
            {
                answer.Tick += (sender, e) =>
                {
                    PassDlg dlg = Application.OpenForms.OfType<PassDlg>().FirstOrDefault();
                    if (dlg != null)
                    {
                        answer.Stop();
                        Find<TextBox>(dlg, "txtPass").Text = pass;
                        Find<Button>(dlg, "btnOK").PerformClick();
                        answered = true;
                    }
                };
                answer.Start();
                form.Show();
                PumpUntil(() => answered, 5000);
            }
            Pump(200);
            return form;
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        protected static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// A click on a check box, which toggles it and raises its Click event.
        /// </summary>
        protected static void Click(CheckBox box)
        {
            typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(box, new object[] { EventArgs.Empty });
        }

        protected static void PumpUntil(Func<bool> done, int milliseconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        protected static void Pump(int milliseconds)
        {
            PumpUntil(() => false, milliseconds);
        }
    }
}
