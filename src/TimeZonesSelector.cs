/*
 * Shows a fixed list of time-zone entries and turns the picked one into a TimeZonesItem.
 * SelectedIndex sets the selection with settingIndex raised, so the list's change handler raises
 * SelectedZoneChanged only for the user's own picks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ceasuri
{
	public class TimeZonesSelector : UserControl
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// True only while the SelectedIndex setter runs.
		/// </summary>
		private bool settingIndex;

		public TimeZonesSelector()
		{
			InitializeComponent();
		}

		#region Properties

		public int SelectedIndex {
			get { return listBox1.SelectedIndex; }
			set {
				settingIndex = true;
				listBox1.SelectedIndex = value;
				settingIndex = false;
			}
		}

		/// <summary>
		/// Reads the picked entry, such as "(GMT-09:30) - Marquesas Islands \t", as its offset and
		/// its place names.
		/// </summary>
		internal TimeZonesItem SelectedZone {
			get {
				// Needs a picked entry; with none, SelectedItem gives null and the Substring calls
				// below fail.
				string entry = (string)listBox1.SelectedItem;
				TimeZonesItem zone = new TimeZonesItem();
				// Characters 4 to 9 follow "(GMT": "-09:30" parses to minus 9h30m, "+05:45" loses
				// its plus first, and " 00:00" parses despite its leading space.
				zone.UtcOffset = TimeSpan.Parse(entry.Substring(4, 6).TrimStart('+'));
				// Keeps the text after " - ", so "Marquesas Islands \t" becomes "Marquesas
				// Islands".
				zone.Text = entry.Substring(entry.IndexOf(" - ") + 3).TrimEnd(' ', '\t', ',');
				return zone;
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised when the user picks another entry, not when SelectedIndex is set.
		/// </summary>
		public event EventHandler SelectedZoneChanged;

		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(!settingIndex && SelectedZoneChanged != null)
				SelectedZoneChanged(this, e);
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// listBox1
			// 
			this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listBox1.FormattingEnabled = true;
			this.listBox1.IntegralHeight = false;
			this.listBox1.Items.AddRange(new object[] {
            "(GMT-12:00) - Baker Island, Howland Island (both uninhabited)",
            "(GMT-11:00) - Samoa, American Samoa",
            "(GMT-10:00) - Hawaii, Papeete \t",
            "(GMT-09:30) - Marquesas Islands \t",
            "(GMT-09:00) - Anchorage, Fairbanks, Juneau \t",
            "(GMT-08:00) - Vancouver, Portland",
            "(GMT-08:00) - Washington (U.S. state), Las Vegas, California, Baja California",
            "(GMT-07:00) - Alberta, Colorado, Arizona, Chihuahua, Sonora \t",
            "(GMT-06:00) - Costa Rica, El Salvador, Guatemala, Honduras, Nicaragua",
            "(GMT-06:00) - Dallas, Houston, Illinois, Manitoba, Mexico City, Saskatchewan",
            "(GMT-05:00) - Ottawa, Toronto, Montreal",
            "(GMT-05:00) - Boston, New York, North Carolina, Washington D.C., Miami",
            "(GMT-05:00) - Cuba, Jamaica, Haiti, Panama, Colombia, Continental Ecuador, Peru",
            "(GMT-04:30) - Venezuela \t",
            "(GMT-04:00) - Nova Scotia, Dominican Republic, Puerto Rico, Trinidad and Tobago",
            "(GMT-04:00) - Amazonas, Bolivia, Continental Chile, Paraguay, San Luis Province",
            "(GMT-03:30) - Newfoundland \t",
            "(GMT-03:00) - Rio de Janeiro, São Paulo, Argentina (except San Luis Province), Uruguay\t",
            "(GMT-02:00) - Fernando de Noronha, South Georgia and the South Sandwich Islands \t",
            "(GMT-01:00) - Azores, Cape Verde \t",
            "(GMT 00:00) - Iceland, United Kingdom, Ireland, Portugal",
            "(GMT 00:00) - Morocco, Senegal, Ghana, Côte d\'Ivoire ",
            "(GMT+01:00) - Albania, Slovenia, Macedonia, Croatia, Serbia, Bosnia & Herzegovina",
            "(GMT+01:00) - Norway, Sweden, Denmark, Germany",
            "(GMT+01:00) - Netherlands, Belgium, France, Switzerland, Austria, ",
            "(GMT+01:00) - Poland, Czech Republic, Slovakia, Hungary, Spain, Italy ",
            "(GMT+01:00) - Tunisia, Algeria, Nigeria, Cameroon, Angola, Kinshasa",
            "(GMT+02:00) - Finland, Lithuania, Latvia, Estonia, Belarus, ",
            "(GMT+02:00) - Ukraine, Romania, Bulgaria, Greece, Turkey, Cyprus, ",
            "(GMT+02:00) - Syria, Lebanon, Jordan, Palestine, Israel, Egypt, ",
            "(GMT+02:00) - Libya, Mozambique, Malawi, Zambia, Zimbabwe, South Africa",
            "(GMT+03:00) - Moscow, Saint Petersburg, Samara, ",
            "(GMT+03:00) - Iraq, Saudi Arabia, Yemen, ",
            "(GMT+03:00) - Sudan, Ethiopia, Somalia, Kenya, Uganda, Tanzania, Madagascar \t",
            "(GMT+03:30) - Iran \t",
            "(GMT+04:00) - Georgia, Armenia, Azerbaijan, United Arab Emirates, Oman, Seychelles, Mauritius \t",
            "(GMT+04:30) - Afghanistan \t",
            "(GMT+05:00) - Sverdlovsk, Uzbekistan, Pakistan, Maldives, Kazakhstan \t",
            "(GMT+05:30) - India, Sri Lanka \t",
            "(GMT+05:45) - Nepal",
            "(GMT+06:00) - Novosibirsk, Almaty, Bangladesh \t",
            "(GMT+06:30) - Myanmar, Cocos Islands \t",
            "(GMT+07:00) - Krasnoyarsk, Thailand, Vietnam, Jakarta \t",
            "(GMT+08:00) - Irkutsk, Ulan Bator, China, Taiwan, Hong Kong, ",
            "(GMT+08:00) - Philippines, Malaysia, Singapore, Western Australia \t",
            "(GMT+09:00) - Zabaykalsky, Japan, North Korea, South Korea, East Timor \t",
            "(GMT+09:30) - Northern Territory, South Australia",
            "(GMT+10:00) - Victoria, Tasmania, Queensland, New South Wales, Primorsky",
            "(GMT+10:30) - Lord Howe Island",
            "(GMT+11:00) - Kamchatka, Solomon Islands, New Caledonia \t",
            "(GMT+11:30) - Norfolk Island \t",
            "(GMT+12:00) - Fiji, New Zealand (the following day)",
            "(GMT+12:45) - Chatham Islands (the following day)",
            "(GMT+13:00) - Tonga (the following day)",
            "(GMT+14:00) - Line Islands (the following day)"});
			this.listBox1.Location = new System.Drawing.Point(0, 3);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(262, 117);
			this.listBox1.TabIndex = 0;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// TimeZonesSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listBox1);
			this.Name = "TimeZonesSelector";
			this.Size = new System.Drawing.Size(262, 133);
			this.ResumeLayout(false);

		}
		#endregion

		private ListBox listBox1;
	}
}
