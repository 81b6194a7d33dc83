#region Using directives

using System;

using ClockNet;
#endregion

namespace Ceasuri {
	/// <summary>
	/// Pairs a UTC offset with its display text for a time-zone choice.
	/// </summary>
	internal class TimeZonesItem {
     
		#region Properties
		
		public TimeSpan UtcOffset {
			get;
		    set;
		}
		
		public string Text {
			get;
		    set;
		}

		#endregion
	}
}
