using System;
using System.Drawing;
using System.IO;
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

        public const int MaxPictureSize = 400;

        public static bool GetBoolFromString(string value)
        {
            return SharedUtils.GetBool(value, false);
        }

        public static int CalculateYearsToDate(DateTime startDate, DateTime endDate)
        {
            int years = endDate.Year - startDate.Year;
            if (endDate < startDate.AddYears(years))
            {
                years--;
            }
            return years;
        }

        public static Bitmap Bytes2Bitmap(byte[] bytes)
        {
            return new Bitmap(new MemoryStream(bytes));
        }

        public static Bitmap ScaleImage(Bitmap image, out bool changed)
        {
            double ratio = Math.Min((double)MaxPictureSize / image.Width, (double)MaxPictureSize / image.Height);
            changed = ratio < 1;
            if (!changed)
            {
                return image;
            }
            return new Bitmap(image, (int)(image.Width * ratio), (int)(image.Height * ratio));
        }
    }
}
