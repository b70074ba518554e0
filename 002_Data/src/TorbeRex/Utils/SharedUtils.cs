using System;
using System.Globalization;

namespace time.track.utils.Shared {
	public static class SharedUtils {
		public static String DateTimeToString(DateTime date, String format) {
			return date.ToString(format, CultureInfo.InvariantCulture);
		}
	}
}
