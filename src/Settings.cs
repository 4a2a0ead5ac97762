using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace BlinkPresentationTimer
{
    /// <summary>
    /// Settings of the timer, kept in a backup XML file between runs.
    /// </summary>
    public class Settings
    {
        // SHA-256 digest of the pass that unlocks the minute fields.
        private const string PassDigest = "d662ee0093ce62382549ef0d97b0aed827d7ecc9823ffea3bc5544a8767c1c1b";

        /// <summary>
        /// Gate of the first phase.
        /// </summary>
        public Gate GateT1 { get; set; } = new Gate() { Min = 5 };

        /// <summary>
        /// Gate of the second phase.
        /// </summary>
        public Gate GateT2 { get; set; } = new Gate() { Min = 5 };

        /// <summary>
        /// Gate of the third phase.
        /// </summary>
        public Gate GateT3 { get; set; } = new Gate() { Min = 5 };

        /// <summary>
        /// Pass typed by the user.
        /// </summary>
        public string Pass { get; set; } = "";

        /// <summary>
        /// Backup file in the user's application-data folder.
        /// </summary>
        private static string BackUpPath => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "BlinkPresentationTimer", "BackUp.xml");

        /// <summary>
        /// Returns the end of each phase in seconds: T1, T1+T2, T1+T2+T3.
        /// </summary>
        public List<double> GetGateTimeList()
        {
            double t1 = GateT1.GetTotalSeconds();
            double t2 = t1 + GateT2.GetTotalSeconds();
            return new List<double>() { t1, t2, t2 + GateT3.GetTotalSeconds() };
        }

        /// <summary>
        /// True only when the SHA-256 of Pass matches the held digest.
        /// </summary>
        public bool CheckPass()
        {
            if (string.IsNullOrEmpty(Pass))
            {
                return false;
            }
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Pass));
                return string.Concat(hash.Select(b => b.ToString("x2"))) == PassDigest;
            }
        }

        /// <summary>
        /// Writes the settings to the backup file.
        /// </summary>
        public void SaveBackUp()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(BackUpPath));
            using (StreamWriter sw = new StreamWriter(BackUpPath))
            {
                new XmlSerializer(typeof(Settings)).Serialize(sw, this);
            }
        }

        /// <summary>
        /// Reads the backup file into this instance; without a file the values stay.
        /// </summary>
        public void LoadBackUp()
        {
            try
            {
                if (!File.Exists(BackUpPath))
                {
                    return;
                }
                Settings s;
                using (StreamReader sr = new StreamReader(BackUpPath))
                {
                    s = (Settings)new XmlSerializer(typeof(Settings)).Deserialize(sr);
                }
                GateT1.CopyFrom(s.GateT1);
                GateT2.CopyFrom(s.GateT2);
                GateT3.CopyFrom(s.GateT3);
                Pass = s.Pass;
            }
            catch (Exception err)
            {
                MessageHandling.ShowErrorMessage(err);
            }
        }
    }
}
