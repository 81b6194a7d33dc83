/*
 * Checks that selecting a list index in TimeZonesSelector yields the zone with the expected offset
 * and label, including half-hour and quarter-hour offsets.
 */
using System;
using Xunit;

namespace Ceasuri.Tests {
	public class TimeZonesSelectorTests {
		[Theory]
		[InlineData(3, "-09:30", "Marquesas Islands")]
		[InlineData(39, "05:45", "Nepal")]
		[InlineData(21, "00:00", "Morocco, Senegal, Ghana, Côte d'Ivoire")]
		public void SettingTheIndexGivesItsZone(int index, string offset, string text)
		{
			using(TimeZonesSelector selector = new TimeZonesSelector()) {
				selector.SelectedIndex = index;
				TimeZonesItem zone = selector.SelectedZone;
				Assert.Equal(TimeSpan.Parse(offset), zone.UtcOffset);
				Assert.Equal(text, zone.Text);
			}
		}
	}
}
