using System;
using System.Xml.Serialization;

namespace BlinkPresentationTimer
{
    /// <summary>
    /// Gateのカウントダウン時間
    /// </summary>
    public class Gate : IXmlSerializable
    {
        // private field. has no export.
        private TimeSpan _span;

        /// <summary>
        /// Countdown time of the Gate.
        /// </summary>
        [XmlIgnore]
        public TimeSpan Span
        {
            get => _span;
            set => _span = value;
        }

        /// <summary>
        /// Minute of EndTime of Passonly Gate
        /// </summary>
        public int Min
        {
            // Hours fold into minutes here, so 1 h 5 m reads as 65 rather than 5.
            get => (int)Math.Floor(Span.TotalMinutes);
            // Keeps the current Sec and drops any fraction of a second, so setting Min to 4 on
            // 2:30.7 gives 4:30.
            set => Span = new TimeSpan(0, value, Sec);
        }

        /// <summary>
        /// Second of Endtime of Passonly Gate
        /// </summary>
        public int Sec
        {
            // Only the 0–59 seconds part, which pairs with Min to rebuild the whole span.
            get => Span.Seconds;
            // Setting Sec rebuilds the span from the current Min, and TimeSpan carries overflow
            // upward: with Min 2, setting Sec to 75 gives 3:15, so Min then reads 3.
            set => Span = new TimeSpan(0, Min, value);
        }


        /// <summary>
        /// is this Item Active. when set to false , item was ignored.
        /// </summary>
        public bool Active { get; set; } = true;

        /// <summary>
        /// constructor with no parameter
        /// </summary>
        public Gate()
        {

        }

        /// <summary>
        /// copy constructor
        /// </summary>
        /// <param name="source"></param>
        public Gate(Gate source)
        {
            CopyFrom(source);
        }

        /// <summary>
        /// Return Total Seconds.
        /// </summary>
        /// <returns></returns>
        public double GetTotalSeconds()
        {
            // A switched-off gate adds nothing, so totals over several gates skip it.
            if (!Active) return 0;
            return Span.TotalSeconds;
        }

        /// <summary>
        /// Copy from item
        /// </summary>
        /// <param name="s">source</param>
        public void CopyFrom(Gate s)
        {
            Active = s.Active;
            // TimeSpan is a value type, so later edits to either gate do not affect the other.
            Span = s.Span;
        }

        #region implement interface

        /// <summary>
        /// No schema, Return NULL
        /// </summary>
        /// <returns></returns>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Gate item Load from XML。<br />
        /// Pleas see BlinkPresentationTimer.CommonSaveMethod.ReadXml
        /// </summary>
        /// <param name="reader">XML reader</param>
        public virtual void ReadXml(System.Xml.XmlReader reader)
        {
            CommonSaveMethod.ReadXml(reader, this);
        }

        /// <summary>
        ///  Save Gate to XML.<br />
        ///  Pleas see BlinkPresentationTimer.CommonSaveMethod.WriteXml
        /// </summary>
        /// <param name="writer">XML writer</param>
        public virtual void WriteXml(System.Xml.XmlWriter writer)
        {
            CommonSaveMethod.WriteXml(writer, this);
        }

        #endregion
    }
}
