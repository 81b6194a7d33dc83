/*
 * Saves options with two clocks and a named first clock, then opens the form and checks that it
 * shows them. It edits clock 2 through the real click and list controls, then reloads the file to
 * check that closing saved the new zone and kept clock 1 as it was.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClockNet;
using Xunit;

namespace Ceasuri.Tests {
	public class Form1Tests : WorkingFolder {
		[Fact]
		public void ShowsTheSavedClocksAndSavesAPickedZone()
		{
			Options saved = Options.LoadFromFile();
			saved.ClocksCount = 2;
			saved.ClockTick = false;
			saved.clock1Label = "Kathmandu office";
			saved.clock1Offset = new TimeSpan(5, 45, 0);
			saved.clock1Index = 39;
			saved.SaveToFile();

			using(Form1 form = new Form1()) {
				form.Show();
				// The clocks are found through the control tree because the field is private.
				// AddRange kept their order, so clocks[1] is clock 2.
				AnalogClock[] clocks = form.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<AnalogClock>().ToArray();
				Assert.Equal(new[] { true, true, false, false, false, false }, clocks.Select(clock => clock.Visible));
				Assert.Equal("Kathmandu office", clocks[0].Text);
				Assert.Equal(new TimeSpan(5, 45, 0), clocks[0].UtcOffset);
				Assert.False(clocks[0].Tick);

				// The user clicks clock 2, then picks the Marquesas Islands in the list.
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(clocks[1], new object[] { EventArgs.Empty });
				// Setting the inner list's index raises the selector's zone change, which writes
				// into Options for clock 2, the clock clicked last.
				form.Controls.OfType<TimeZonesSelector>().Single().Controls.OfType<ListBox>().Single().SelectedIndex = 3;
				Assert.Equal("Marquesas Islands", clocks[1].Text);
				form.Close();
			}

			Options loaded = Options.LoadFromFile();
			Assert.Equal("Marquesas Islands", loaded.clock2Label);
			Assert.Equal(new TimeSpan(-9, -30, 0), loaded.clock2Offset);
			Assert.Equal(3, loaded.clock2Index);
			Assert.Equal("Kathmandu office", loaded.clock1Label);
			Assert.Equal(new TimeSpan(5, 45, 0), loaded.clock1Offset);
			Assert.Equal(39, loaded.clock1Index);
		}
	}
}
