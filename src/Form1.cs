/*
 * Shows up to six analog clocks in two rows and lets the user pick each clock's time zone, keeping
 * every choice in an Options object that is loaded at construction and saved on closing. Clicking
 * a clock makes it the one the zone list edits. A zone pick writes that clock's label, offset and
 * list index into Options by reflection, and ShowClocks then copies all six clocks' settings back
 * from Options. A double-click switches the window between its short and tall heights.
 */
#region Using directives

using System;

using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ClockNet;
#endregion

namespace Ceasuri {
	public class Form1 : Form {
		#region Fields

		private Options options;

		private AnalogClock[] clocks = new AnalogClock[6];

		/// <summary>
		/// The number, 1 to 6, of the clock whose zone the list shows and sets.
		/// </summary>
		private int editedClock = 1;

		#endregion

		#region Constructors

		public Form1()
		{
			InitializeComponent();
			try {
				options = Options.LoadFromFile();
			}
			catch(Exception ex) {
				// The file is left as it is: nothing is saved on this way out.
				MessageBox.Show(ex.Message + Environment.NewLine + ex.InnerException.Message, "Ceasuri", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Exits at once because options is still null here and the rest of the constructor
				// reads it.
				Environment.Exit(1);
			}
			// The window opens MinHeight tall, which holds two rows of three clocks.
			Height = options.MinHeight;
			// Each clock is a square half the client height, less 6 pixels for the flow panel's
			// default 3-pixel margins, so two rows fill the height and three columns set the
			// width. The clock panel takes the full client height, so the controls panel and the
			// zone list show only in the extra height that the tall size gives.
			int side = ClientSize.Height / 2 - 6;
			flowLayoutPanel1.Height = ClientSize.Height;
			ClientSize = new Size(3 * (side + 6), ClientSize.Height);
			for(int i = 0; i < clocks.Length; i++) {
				clocks[i] = new AnalogClock();
				clocks[i].Size = new Size(side, side);
				// The Tag is the 1-based clock number that clock_Click copies into editedClock and
				// that ClockOption turns into a property name.
				clocks[i].Tag = i + 1;
				clocks[i].Click += new EventHandler(clock_Click);
				clocks[i].DoubleClick += new EventHandler(clock_DoubleClick);
			}
			flowLayoutPanel1.Controls.AddRange(clocks);
			numericUpDown1.Value = options.ClocksCount;
			checkBox1.Checked = options.ClockTick;
			timeZonesSelector1.SelectedIndex = options.clock1Index;
			Opacity = options.FormOpacity;
			ShowClocks();
		}

		#endregion

		#region Methods

		/// <summary>
		/// The Options property clockNLabel, clockNOffset or clockNIndex of clock n.
		/// </summary>
		private static PropertyInfo ClockOption(int n, string name)
		{
			return typeof(Options).GetProperty("clock" + n + name);
		}

		private void ShowClocks()
		{
			for(int n = 1; n <= clocks.Length; n++) {
				AnalogClock clock = clocks[n - 1];
				clock.Text = (string)ClockOption(n, "Label").GetValue(options);
				clock.UtcOffset = (TimeSpan)ClockOption(n, "Offset").GetValue(options);
				clock.Tick = options.ClockTick;
				clock.Visible = n <= options.ClocksCount;
			}
		}

		private void clock_Click(object sender, EventArgs e)
		{
			editedClock = (int)((Control)sender).Tag;
			timeZonesSelector1.SelectedIndex = (int)ClockOption(editedClock, "Index").GetValue(options);
		}

		private void clock_DoubleClick(object sender, EventArgs e)
		{
			// Toggles the height: from MaxHeight back to MinHeight, and from any other height to
			// MaxHeight.
			Height = Height == options.MaxHeight ? options.MinHeight : options.MaxHeight;
		}

		private void timeZonesSelector1_SelectedZoneChanged(object sender, EventArgs e)
		{
			TimeZonesItem zone = timeZonesSelector1.SelectedZone;
			ClockOption(editedClock, "Label").SetValue(options, zone.Text);
			ClockOption(editedClock, "Offset").SetValue(options, zone.UtcOffset);
			ClockOption(editedClock, "Index").SetValue(options, timeZonesSelector1.SelectedIndex);
			ShowClocks();
		}

		private void numericUpDown1_ValueChanged(object sender, EventArgs e)
		{
			options.ClocksCount = (int)numericUpDown1.Value;
			ShowClocks();
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			options.ClockTick = checkBox1.Checked;
			ShowClocks();
		}

		private void Form1_Activated(object sender, EventArgs e)
		{
			// Fades by the gap up to the focus opacity, for example 0.99 - 0.70 = 0.29 after a
			// blur. Utils ignores a step that would take opacity outside 0 to 1.
			Utils.FadeIn(this, options.onFocusOpacity - (float)Opacity);
		}

		private void Form1_Deactivate(object sender, EventArgs e)
		{
			Utils.FadeOut(this, (float)Opacity - options.onBlurOpacity);
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			options.SaveToFile();
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.timeZonesSelector1 = new Ceasuri.TimeZonesSelector();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.numericUpDown1);
			this.panel1.Controls.Add(this.checkBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(300, 30);
			this.panel1.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 8);
			this.label1.Name = "label1";
			this.label1.Text = "Clocks:";
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(60, 5);
			this.numericUpDown1.Maximum = new decimal(new int[] {6, 0, 0, 0});
			this.numericUpDown1.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(45, 20);
			this.numericUpDown1.TabIndex = 0;
			this.numericUpDown1.Value = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(125, 6);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.TabIndex = 1;
			this.checkBox1.Text = "Second hand";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// timeZonesSelector1
			// 
			this.timeZonesSelector1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.timeZonesSelector1.Name = "timeZonesSelector1";
			this.timeZonesSelector1.TabIndex = 2;
			this.timeZonesSelector1.SelectedZoneChanged += new System.EventHandler(this.timeZonesSelector1_SelectedZoneChanged);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.timeZonesSelector1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.flowLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "Ceasuri";
			this.Activated += new System.EventHandler(this.Form1_Activated);
			this.Deactivate += new System.EventHandler(this.Form1_Deactivate);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private FlowLayoutPanel flowLayoutPanel1;
		private Panel panel1;
		private Label label1;
		private NumericUpDown numericUpDown1;
		private CheckBox checkBox1;
		private TimeZonesSelector timeZonesSelector1;
	}
}
