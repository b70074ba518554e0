using System;
using System.Collections.Generic;
using System.Data;
using time.track.logic.Dtos;
using time.track.utils.Shared;

namespace time.track.logic
{
    public class Schedules
    {
        private readonly Logic _logic;

        public ScheduleDto SchedulesDto { get; } = new ScheduleDto { IdSchedules = Oids.idScheduleNoSchedule, BreaksList = new List<BreakDto>() };

        public Schedules(Logic logic, string idSchedule)
        {
            _logic = logic;
            Load(_logic.DbMethods.getSchedule(idSchedule));
        }

        public Schedules(Logic logic, string idEmployee, DateTime date, bool loadDates, bool loadBreaks)
        {
            _logic = logic;
            Load(_logic.DbMethods.getEmployeeSchedule(idEmployee, date));
            SchedulesDto.Date = date.Date;
            if (loadDates)
            {
                SchedulesDto.StartOfDay = date.Date.Add(SchedulesDto.HourToChangeDay.TimeOfDay).AddDays(SchedulesDto.StartPreviousDay ? -1 : 0);
                SchedulesDto.EndOfDay = SchedulesDto.StartOfDay.AddDays(1).AddSeconds(-1);
                SchedulesDto.EntryHourDate = DateOnDay(SchedulesDto.EntryHour);
                SchedulesDto.ExitHourDate = DateOnDay(SchedulesDto.ExitHour);
                SchedulesDto.StartEntryHourDate = SchedulesDto.EntryHourDate.Subtract(SchedulesDto.StartEntryHour.TimeOfDay);
                SchedulesDto.StopExitHourDate = SchedulesDto.ExitHourDate.Add(SchedulesDto.StopExitHour.TimeOfDay);
            }
            if (loadBreaks)
            {
                LoadScheduleBreaks(SchedulesDto.StartOfDay, SchedulesDto.EndOfDay);
            }
        }

        public void LoadScheduleBreaks(DateTime startOfDay, DateTime endOfDay)
        {
            SchedulesDto.BreaksList = ReadBreaks(_logic.DbMethods.getScheduleBreaks(SchedulesDto.IdSchedules.ToString()), startOfDay, endOfDay);
        }

        internal static List<BreakDto> ReadBreaks(DataTable breaks, DateTime startOfDay, DateTime endOfDay)
        {
            List<BreakDto> breaksList = new List<BreakDto>();
            if (breaks == null)
            {
                return breaksList;
            }
            foreach (DataRow row in breaks.Rows)
            {
                BreakDto breakDto = new BreakDto();
                breakDto.EntryHourDate = DateOnDay(startOfDay, endOfDay, Convert.ToDateTime(row["entryHour"]));
                breakDto.ExitHourDate = DateOnDay(startOfDay, endOfDay, Convert.ToDateTime(row["exitHour"]));
                breakDto.StartEntryHourDate = breakDto.EntryHourDate.Subtract(GetTime(row["startEntryHour"]));
                breakDto.StopExitHourDate = breakDto.ExitHourDate.Add(GetTime(row["stopExitHour"]));
                breakDto.TsDuration = TimeSpan.FromMinutes(Convert.ToInt32(row["duration"]));
                breakDto.TsInterval = breakDto.ExitHourDate - breakDto.EntryHourDate;
                breakDto.ProccessTimeAndMovs = SharedUtils.GetBool(row["proccessTimeAndMovs"], false);
                breaksList.Add(breakDto);
            }
            return breaksList;
        }

        private void Load(DataTable schedule)
        {
            if (schedule == null || schedule.Rows.Count == 0)
            {
                return;
            }
            DataRow row = schedule.Rows[0];
            SchedulesDto.IdSchedules = (Guid)row["idSchedules"];
            SchedulesDto.EmployeeHasSchedule = SchedulesDto.IdSchedules != Oids.idScheduleNoSchedule;
            SchedulesDto.HourToChangeDay = GetHour(row["hourToChangeDay"]);
            SchedulesDto.StartPreviousDay = SharedUtils.GetBool(row["startPreviousDay"], false);
            SchedulesDto.EntryHour = GetHour(row["entryHour"]);
            SchedulesDto.ExitHour = GetHour(row["exitHour"]);
            SchedulesDto.StartEntryHour = GetHour(row["startEntryHour"]);
            SchedulesDto.StopExitHour = GetHour(row["stopExitHour"]);
            SchedulesDto.MinWorkHours = GetHour(row["minWorkHours"]);
            SchedulesDto.MinWeekWorkHours = GetHour(row["minWeekWorkHours"]);
            SchedulesDto.WeekSchedule = SharedUtils.GetBool(row["weekSchedule"], false);
            SchedulesDto.Isento = SharedUtils.GetBool(row["isento"], false);
            SchedulesDto.MonthIsento = SharedUtils.GetBool(row["monthIsento"], false);
            SchedulesDto.IgnoreBreakHours = SharedUtils.GetBool(row["ignoreBreakHours"], false);
            SchedulesDto.NotDiscountBreakIfWorkLessThanMinutes = row["notDiscountBreakIfWorkLessThanMinutes"] == DBNull.Value ? 0 : Convert.ToInt32(row["notDiscountBreakIfWorkLessThanMinutes"]);
            SchedulesDto.ChangedSchedule = SharedUtils.GetBool(row["changedSchedule"], false);
            SchedulesDto.TsExpectedWorkHours = SchedulesDto.MinWorkHours.TimeOfDay;
        }

        private DateTime DateOnDay(DateTime hour)
        {
            return DateOnDay(SchedulesDto.StartOfDay, SchedulesDto.EndOfDay, hour);
        }

        private static DateTime DateOnDay(DateTime startOfDay, DateTime endOfDay, DateTime hour)
        {
            DateTime date = startOfDay.Date.Add(hour.TimeOfDay);
            if (date < startOfDay)
            {
                date = date.AddDays(1);
            }
            if (date > endOfDay && endOfDay > startOfDay)
            {
                date = date.AddDays(-1);
            }
            return date;
        }

        private static DateTime GetHour(object value)
        {
            return value == DBNull.Value ? DateTime.MinValue : DateTime.MinValue.Add(Convert.ToDateTime(value).TimeOfDay);
        }

        private static TimeSpan GetTime(object value)
        {
            return GetHour(value).TimeOfDay;
        }
    }
}
