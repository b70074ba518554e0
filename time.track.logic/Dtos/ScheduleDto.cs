using System;
using System.Collections.Generic;

namespace time.track.logic.Dtos
{
    public class ScheduleDto
    {
        public Guid IdSchedules { get; set; }
        public DateTime Date { get; set; }
        public DateTime HourToChangeDay { get; set; }
        public bool StartPreviousDay { get; set; }
        public DateTime EntryHour { get; set; }
        public DateTime ExitHour { get; set; }
        public DateTime StartEntryHour { get; set; }
        public DateTime StopExitHour { get; set; }
        public DateTime MinWorkHours { get; set; }
        public DateTime MinWeekWorkHours { get; set; }
        public bool WeekSchedule { get; set; }
        public bool Isento { get; set; }
        public bool MonthIsento { get; set; }
        public bool IgnoreBreakHours { get; set; }
        public int NotDiscountBreakIfWorkLessThanMinutes { get; set; }
        public bool ChangedSchedule { get; set; }
        public bool EmployeeHasSchedule { get; set; }
        public DateTime StartOfDay { get; set; }
        public DateTime EndOfDay { get; set; }
        public DateTime EntryHourDate { get; set; }
        public DateTime ExitHourDate { get; set; }
        public DateTime StartEntryHourDate { get; set; }
        public DateTime StopExitHourDate { get; set; }
        public TimeSpan TsExpectedWorkHours { get; set; }
        public List<BreakDto> BreaksList { get; set; }
    }

    public class BreakDto
    {
        public DateTime EntryHourDate { get; set; }
        public DateTime ExitHourDate { get; set; }
        public DateTime StartEntryHourDate { get; set; }
        public DateTime StopExitHourDate { get; set; }
        public TimeSpan TsDuration { get; set; }
        public TimeSpan TsInterval { get; set; }
        public bool ProccessTimeAndMovs { get; set; }
    }
}
