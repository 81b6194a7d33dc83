/*
 * Keeps the user's display settings and per-clock labels, UTC offsets and indices, and persists
 * them as XML in a settings file. LoadFromFile either reads that file with XmlSerializer or, when
 * it is absent, builds a default object in memory without writing it. SaveToFile writes every
 * public property back. The TimeSpan offsets are not written directly; string proxy properties
 * carry them under the original element names.
 */
#region Using directives

using System;

using System.IO;
using System.Xml.Serialization;
#endregion

namespace Ceasuri {
	public class Options {
       
        #region Constants

        /// <summary>
        /// Relative name, so the file is read and written in the process's current working
        /// directory.
        /// </summary>
        private const string SETTINGS_FILENAME = "settings.xml";

        #endregion

        #region Properties

        public float FormOpacity { get; set; }

        public int ClocksCount { get; set; }

        public bool ClockTick { get; set; }

        public float onFocusOpacity { get; set; }

        public float onBlurOpacity { get; set; }

        public int MinHeight { get; set; }

        public int MaxHeight { get; set; }

        public string clock1Label { get; set; }

        public string clock2Label { get; set; }

        public string clock3Label { get; set; }

        public string clock4Label { get; set; }

        public string clock5Label { get; set; }

        public string clock6Label { get; set; }

        /// <summary>
        /// XmlSerializer writes a TimeSpan as an empty element, so each offset is excluded here and
        /// carried instead by its matching clockNOffsetString property.
        /// </summary>
        [XmlIgnore]
		public TimeSpan clock1Offset { get; set; }

        [XmlIgnore]
        public TimeSpan clock2Offset { get; set; }

        [XmlIgnore]
        public TimeSpan clock3Offset { get; set; }

        [XmlIgnore]
        public TimeSpan clock4Offset { get; set; }

        [XmlIgnore]
        public TimeSpan clock5Offset { get; set; }

        [XmlIgnore]
        public TimeSpan clock6Offset { get; set; }

        public int clock1Index { get; set; }

        public int clock2Index { get; set; }

        public int clock3Index { get; set; }

        public int clock4Index { get; set; }

        public int clock5Index { get; set; }

        public int clock6Index { get; set; }

        /// <summary>
        /// Stores the offset in TimeSpan.ToString form, for example -05:00:00. When loading,
        /// TimeSpan.Parse reads it back exactly, and an element that is malformed makes
        /// deserialization throw.
        /// </summary>
        [XmlElement("clock1Offset")]
		public string clock1OffsetString
		{
			get
			{
				return clock1Offset.ToString();
			}
			set
			{
				clock1Offset = TimeSpan.Parse(value);
			}
		}

        [XmlElement("clock2Offset")]
		public string clock2OffsetString
		{
			get
			{
				return clock2Offset.ToString();
			}
			set
			{
				clock2Offset = TimeSpan.Parse(value);
			}
		}

        [XmlElement("clock3Offset")]
		public string clock3OffsetString
		{
			get
			{
				return clock3Offset.ToString();
			}
			set
			{
				clock3Offset = TimeSpan.Parse(value);
			}
		}

        [XmlElement("clock4Offset")]
		public string clock4OffsetString
		{
			get
			{
				return clock4Offset.ToString();
			}
			set
			{
				clock4Offset = TimeSpan.Parse(value);
			}
		}

        [XmlElement("clock5Offset")]
		public string clock5OffsetString
		{
			get
			{
				return clock5Offset.ToString();
			}
			set
			{
				clock5Offset = TimeSpan.Parse(value);
			}
		}

        [XmlElement("clock6Offset")]
		public string clock6OffsetString
		{
			get
			{
				return clock6Offset.ToString();
			}
			set
			{
				clock6Offset = TimeSpan.Parse(value);
			}
		}

        #endregion

        #region Methods

        /// <summary>
        /// Serializes this instance with a StreamWriter, which overwrites any existing file. The
        /// finally block releases the file even when serialization fails.
        /// </summary>
        public void SaveToFile()
        {
            XmlSerializer xs = new XmlSerializer(typeof(Options));
            StreamWriter sw = new StreamWriter(SETTINGS_FILENAME);
            try {
                xs.Serialize(sw, this);
            }
            finally {
                sw.Dispose();
            }
        }

        /// <summary>
        /// Defaults apply only when no file exists. Labels stay null, and offsets and indices stay
        /// zero. Any failure while opening or parsing an existing file is wrapped in a generic
        /// Exception, with the original kept as the inner exception, rather than falling back to
        /// defaults.
        /// </summary>
        public static Options LoadFromFile()
        {
            if(!File.Exists(SETTINGS_FILENAME)) {
                Options defaultSettings = new Options();
                defaultSettings.FormOpacity = 1.00f;
                defaultSettings.ClocksCount = 3;
                defaultSettings.ClockTick = true;
                defaultSettings.onFocusOpacity = 0.99f;
                defaultSettings.onBlurOpacity = 0.70f;
                defaultSettings.MinHeight = 380;
                defaultSettings.MaxHeight = 680;
                return defaultSettings;
            }
            else {
                try {
                    XmlSerializer xs = new XmlSerializer(typeof(Options));
                    StreamReader sr = new StreamReader(SETTINGS_FILENAME);
                    try {
                        return (Options)xs.Deserialize(sr);
                    }
                    finally {
                        sr.Dispose();
                    }
                }
                catch(Exception ex) {
                    throw new Exception("Error loading settings file.", ex);
                }
            }
        }

		#endregion
	}
}
