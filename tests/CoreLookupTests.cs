using System;
using System.Data;
using time.track.logic;
using Xunit;

namespace time.track.tests
{
    // The look-ups of Core on a fresh database: absences, vacations and the previous day's schedule of one employee.
    public class CoreLookupTests
    {
        const string Emp = "a6000000-0000-0000-0000-000000000001";
        const string Sched = "b6000000-0000-0000-0000-000000000001";
        static readonly DateTime Day = new DateTime(2026, 3, 10);

        public CoreLookupTests()
        {
            TestDatabase.Create();
            TestDatabase.Execute(
                "INSERT INTO Employees (idEmployees, number, name) VALUES ('" + Emp + "', '7', 'Ana'); " +
                "INSERT INTO Absences (idAbsences, idEmployees, startDate, endDate, reason, hours) VALUES " +
                "('c6000000-0000-0000-0000-000000000001', '" + Emp + "', '2026-03-10 09:00:00', '2026-03-10 11:00:00', 'd6000000-0000-0000-0000-000000000001', 2), " +
                "('c6000000-0000-0000-0000-000000000002', '" + Emp + "', '2026-03-11 09:00:00', '2026-03-11 18:00:00', '" + Oids.idReasonSystemFault + "', 8); " +
                "INSERT INTO Vacations (idVacations, idEmployees, startDate, endDate, numberDays) VALUES ('e6000000-0000-0000-0000-000000000001', '" + Emp + "', '2026-03-16 00:00:00', '2026-03-18 23:59:59', 3); " +
                "INSERT INTO Schedules (idSchedules, hourToChangeDay, startPreviousDay, entryHour, exitHour) VALUES ('" + Sched + "', '1900-01-01 06:00:00', 0, '1900-01-01 22:00:00', '1900-01-01 06:00:00'); " +
                "INSERT INTO EmployeesSchedules (idEmployeesSchedules, idEmployees, idSchedules, startDate, endDate) VALUES ('b6000000-0000-0000-0000-000000000002', '" + Emp + "', '" + Sched + "', '2026-03-01 00:00:00', '2026-03-10 00:00:00');");
        }

        [Fact]
        public void AbsenceCountsOnlyWhenItsReasonIsNotTheSystemFault()
        {
            Core core = new Logic().Core;

            Assert.True(core.IsEmployeeOnAbsenceForDate(Emp, Day, out DataTable absences, Day, Day.AddDays(1).AddSeconds(-1), false));
            Assert.Equal(1, absences.Rows.Count);
            Assert.False(core.IsEmployeeOnAbsenceForDate(Emp, Day.AddDays(1), out absences, Day.AddDays(1), Day.AddDays(2).AddSeconds(-1), false));
            Assert.Equal(1, absences.Rows.Count);
            // an exempt schedule looks only at the day itself
            Assert.False(core.IsEmployeeOnAbsenceForDate(Emp, Day.AddDays(2), out _, Day, Day.AddDays(3), true));
        }

        [Fact]
        public void VacationsGiveTheirNumberOfDays()
        {
            Core core = new Logic().Core;

            Assert.True(core.IsEmployeeOnVacations(Emp, new DateTime(2026, 3, 17), out int days));
            Assert.Equal(3, days);
            Assert.False(core.IsEmployeeOnVacations(Emp, new DateTime(2026, 3, 19), out days));
            Assert.Equal(0, days);
        }

        [Fact]
        public void PreviousDaysScheduleReachesIntoTheDayUntilItsChangeOfDay()
        {
            Core core = new Logic().Core;

            core.VerifyDayBeforeSchedule(Emp, Day, out bool passes, out DateTime from);
            Assert.True(passes);
            Assert.Equal(Day.AddHours(6), from);

            core.VerifyDayBeforeSchedule(Emp, Day.AddDays(2), out passes, out _);
            Assert.False(passes);

            TestDatabase.Execute("UPDATE Schedules SET startPreviousDay = 1");
            core.VerifyDayBeforeSchedule(Emp, Day, out passes, out from);
            Assert.False(passes);
            Assert.Equal(Day.AddHours(6), from);
        }
    }
}
