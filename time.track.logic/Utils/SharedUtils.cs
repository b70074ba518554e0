using System;
using System.Globalization;
using time.track.logic;
using time.track.logic.Dtos;

namespace time.track.utils.Shared {
	public static class SharedUtils {
		public static String DateTimeToString(DateTime date, String format) {
			return date.ToString(format, CultureInfo.InvariantCulture);
		}

		public static DateTime GetMinimunDate() {
			return new DateTime(1900, 1, 1);
		}

		public static Boolean GetBool(Object value, Boolean defaultValue) {
			if(value == null || value == DBNull.Value) {
				return defaultValue;
			}
			String text = value.ToString().Trim();
			if(text == "1" || text == "0") {
				return text == "1";
			}
			return Boolean.TryParse(text, out Boolean result) ? result : defaultValue;
		}

		public static Double GetDouble(Object value, Double defaultValue = 0) {
			if(value == null || value == DBNull.Value) {
				return defaultValue;
			}
			return Double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out Double result) ? result : defaultValue;
		}

		public static Boolean IsWorkCodeMovement(String workCode) {
			return !String.IsNullOrEmpty(workCode) && workCode != "0" && workCode != "1" && workCode != "-1";
		}

		public static Boolean IsEntryMovement(String movimentType) {
			return String.Equals(movimentType, Oids.idMovimentTypeEntry.ToString(), StringComparison.OrdinalIgnoreCase)
				|| String.Equals(movimentType, Oids.idMovimentTypeBreakEntry.ToString(), StringComparison.OrdinalIgnoreCase);
		}

		public static Boolean IsExitMovement(String movimentType) {
			return String.Equals(movimentType, Oids.idMovimentTypeExit.ToString(), StringComparison.OrdinalIgnoreCase)
				|| String.Equals(movimentType, Oids.idMovimentTypeBreakExit.ToString(), StringComparison.OrdinalIgnoreCase);
		}

		public static Boolean IsSystemFault(String idReason, Boolean ignoreCase) {
			return String.Equals(idReason, Oids.idReasonSystemFault.ToString(), ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
		}

		public static Int32 GetDayOhWeek(Boolean isHoliday, DateTime date) {
			return isHoliday ? 7 : (Int32)date.DayOfWeek;
		}

		public static DateTime GetCorrectMovementDate(Boolean ignoreSeconds, MovementDto movement) {
			return ignoreSeconds ? movement.Date.AddSeconds(-movement.Date.Second) : movement.Date;
		}
	}
}
