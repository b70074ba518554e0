using System;
using time.track.utils.Shared;

namespace time.track.logic
{
    public static class Utils
    {
        public static string DateTimeToString(DateTime date)
        {
            return SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss");
        }

        public static string DateTimeToStringOnlyDate(DateTime date)
        {
            return SharedUtils.DateTimeToString(date, "yyyy-MM-dd");
        }

        public static DateTime GetEndDay(this DateTime date)
        {
            return date.Date.AddDays(1).AddSeconds(-1);
        }
    }
}
