using System;

namespace time.track.utils.Shared {
	public static class Log {
		public static void Debug(String message, Exception ex = null) {
			Write("DEBUG", message, ex);
		}

		public static void Info(String message, Exception ex = null) {
			Write("INFO", message, ex);
		}

		public static void Error(String message, Exception ex = null) {
			Write("ERROR", message, ex);
		}

		private static void Write(String level, String message, Exception ex) {
			Console.Error.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + level + " " + message + (ex != null ? Environment.NewLine + ex : ""));
		}
	}
}
