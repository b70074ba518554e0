using System;
using time.track.logic;
using time.track.logic.Dtos;
using Xunit;

namespace time.track.tests
{
    public class CoreAbsenceTimeTests
    {
        // a 09:00-18:00 schedule with a fixed 13:00-14:00 break, and one whose hour of break falls anywhere in 11:00-15:00
        static readonly Guid FixedBreak = new Guid("f0000000-0000-0000-0000-000000000001");
        static readonly Guid FlexibleBreak = new Guid("f0000000-0000-0000-0000-000000000002");
        readonly Core core;

        public CoreAbsenceTimeTests()
        {
            TestDatabase.Create();
            TestDatabase.Execute("INSERT INTO SchedulesBreaks (idSchedulesBreaks, idSchedules, entryHour, exitHour, duration) VALUES " +
                "('e0000000-0000-0000-0000-000000000001', '" + FixedBreak + "', '1900-01-01 13:00:00', '1900-01-01 14:00:00', 60), " +
                "('e0000000-0000-0000-0000-000000000002', '" + FlexibleBreak + "', '1900-01-01 11:00:00', '1900-01-01 15:00:00', 60)");
            core = new Logic().Core;
        }

        static ScheduleDto Schedule(Guid id, string minWorkHours = "08:00", string day = "2026-12-10")
        {
            DateTime date = DateTime.Parse(day);
            return new ScheduleDto { IdSchedules = id, Date = date, EntryHourDate = date.AddHours(9), ExitHourDate = date.AddHours(18), MinWorkHours = DateTime.MinValue + TimeSpan.Parse(minWorkHours) };
        }

        TimeSpan Absence(ScheduleDto schedule, string start, string stop, int breakTakenMinutes = 0)
        {
            return core.CalculateAbsenceTime(schedule, schedule.Date, schedule.Date + TimeSpan.Parse(start), schedule.Date + TimeSpan.Parse(stop), TimeSpan.FromMinutes(breakTakenMinutes));
        }

        [Fact]
        public void AWholeDaysAbsenceCountsTheDaysExpectedTime()
        {
            Assert.Equal(TimeSpan.FromHours(7), Absence(Schedule(FixedBreak, "07:00"), "08:00", "19:00"));
            ScheduleDto schedule = Schedule(FixedBreak);
            Assert.Equal(TimeSpan.FromHours(9), core.GetAbsenceDurationWithSchedule(schedule.EntryHourDate, schedule.ExitHourDate, schedule.Date.AddHours(8), schedule.Date.AddHours(19), false));
        }

        [Theory]
        [InlineData("07:00", "11:00", "02:00")]
        [InlineData("16:00", "20:00", "02:00")]
        [InlineData("10:00", "12:00", "02:00")]
        [InlineData("12:00", "15:00", "02:00")]
        [InlineData("13:30", "17:00", "03:00")]
        [InlineData("13:00", "14:00", "00:00")]
        [InlineData("06:00", "08:00", "00:00")]
        [InlineData("19:00", "21:00", "00:00")]
        public void CountsTheAbsencesTimeWithinTheScheduleLessTheBreak(string start, string stop, string expected)
        {
            Assert.Equal(TimeSpan.Parse(expected), Absence(Schedule(FixedBreak), start, stop));
        }

        [Theory]
        [InlineData("10:00", "16:00", 0, "05:00")]
        [InlineData("10:00", "16:00", 60, "06:00")]
        [InlineData("09:00", "14:30", 0, "05:00")]
        [InlineData("11:30", "17:00", 0, "05:00")]
        public void AFlexibleBreakNotYetTakenIsRemovedWhereTheAbsenceLeavesNoRoomForIt(string start, string stop, int breakTakenMinutes, string expected)
        {
            Assert.Equal(TimeSpan.Parse(expected), Absence(Schedule(FlexibleBreak), start, stop, breakTakenMinutes));
        }

        [Theory]
        [InlineData("2026-12-10", "04:00")]
        [InlineData("2026-12-12", "00:00")]
        public void AWeekScheduleExpectsAFifthOfItsWeekOnWeekdays(string day, string expected)
        {
            ScheduleDto schedule = Schedule(FixedBreak, "00:00", day);
            schedule.WeekSchedule = true;
            schedule.MinWeekWorkHours = DateTime.MinValue.AddHours(20);

            Assert.Equal(TimeSpan.Parse(expected), Absence(schedule, "08:00", "19:00"));
        }

        [Fact]
        public void WithoutAScheduleNothingCounts()
        {
            Assert.Equal(TimeSpan.Zero, core.CalculateAbsenceTime(null, new DateTime(2026, 12, 10), new DateTime(2026, 12, 10, 9, 0, 0), new DateTime(2026, 12, 10, 18, 0, 0), TimeSpan.Zero));
        }

        [Fact]
        public void AnExemptScheduleCountsTheWholeAbsenceHoursOnlyOnesOvernightToo()
        {
            ScheduleDto schedule = Schedule(FixedBreak);
            schedule.Isento = true;

            Assert.Equal(TimeSpan.FromHours(6), core.CalculateAbsenceTime(schedule, schedule.Date, DateTime.MinValue.AddHours(20), DateTime.MinValue.AddHours(2), TimeSpan.Zero));
            Assert.Equal(TimeSpan.FromHours(10), core.GetAbsenceDurationWithSchedule(schedule.EntryHourDate, schedule.ExitHourDate, schedule.Date.AddHours(7), schedule.Date.AddHours(17), true));
        }
    }
}
