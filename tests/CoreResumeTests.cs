using System;
using System.Data;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using Xunit;

namespace time.track.tests
{
    // Core.ResumeWorkHours on a fresh database: an employee with a 09:00-18:00 schedule (8 hours, a one-hour
    // break at 13:00), extra hours rounded to 15 minutes, and the country's first and second extra-hour types.
    public class CoreResumeTests
    {
        const string Emp = "a3000000-0000-0000-0000-000000000001";
        const string Sched = "b3000000-0000-0000-0000-000000000001";
        static readonly DateTime Day = new DateTime(2026, 3, 10);
        static readonly ReasonDto Doctor = new ReasonDto { IdReasons = new Guid("d3000000-0000-0000-0000-000000000001"), Name = "Doctor", DiscountFromExpectedHours = 1 };

        public CoreResumeTests()
        {
            TestDatabase.Create();
            TestDatabase.Execute(
                "INSERT INTO Parameters (name, value) VALUES ('RoundParamExtraHours', 'true'), ('MinTimeForExtraHours', '15'); " +
                "INSERT INTO Employees (idEmployees, number, name, country) VALUES ('" + Emp + "', '7', 'Ana', 'PT'); " +
                "INSERT INTO Schedules (idSchedules, hourToChangeDay, entryHour, exitHour, minWorkHours) VALUES ('" + Sched +
                "', '1900-01-01 05:00:00', '1900-01-01 09:00:00', '1900-01-01 18:00:00', '1900-01-01 08:00:00'); " +
                "INSERT INTO SchedulesBreaks (idSchedulesBreaks, idSchedules, entryHour, exitHour, duration) VALUES ('b3000000-0000-0000-0000-000000000002', '" + Sched +
                "', '1900-01-01 13:00:00', '1900-01-01 14:00:00', 60); " +
                "INSERT INTO EmployeesSchedules (idEmployeesSchedules, idEmployees, idSchedules, startDate) VALUES ('b3000000-0000-0000-0000-000000000003', '" + Emp + "', '" + Sched + "', '2026-01-01 00:00:00'); " +
                "INSERT INTO TypeExtraHoursByCountry (idTypeExtraHoursByCountry, idTypeExtraHours, country, numberHours) VALUES " +
                "('c3000000-0000-0000-0000-000000000001', '" + Oids.idTypeExtraHoursFirstExtraHour + "', 'PT', 0), ('c3000000-0000-0000-0000-000000000002', '" + Oids.idTypeExtraHoursSecondExtraHour + "', 'PT', 0);");
        }

        static EmployeesWorkResumeInformation Info(params string[] times)
        {
            EmployeesWorkResumeInformation info = new EmployeesWorkResumeInformation();
            info.Employee = new EmployeeDto { IdEmployees = Guid.Parse(Emp), Number = "7", Name = "Ana", Country = "PT" };
            info.SchedulesDictionary[Day] = null;
            info.MovementsList = times.Select(t => new MovementDto { Date = Day + TimeSpan.Parse(t) }).ToList();
            return info;
        }

        static DataRow Resume(EmployeesWorkResumeInformation info)
        {
            Assert.True(new Logic().Core.ResumeWorkHours(info, Day));
            DataTable rows = Query("SELECT * FROM WorkResume");
            Assert.Equal(1, rows.Rows.Count);
            return rows.Rows[0];
        }

        static DataTable Query(string sql) => TestDatabase.Db.GetFromDB(sql).Tables[0];

        static string Time(DataRow row, string column) => Convert.ToDateTime(row[column]).ToString("HH:mm");

        static string ExtraHours() =>
            string.Join(" ", Query("SELECT idTypeExtraHours, quantity FROM ExtraHours ORDER BY idTypeExtraHours").Rows.Cast<DataRow>()
                .Select(r => (Guid)r[0] == Oids.idTypeExtraHoursFirstExtraHour ? "first " + Convert.ToDecimal(r[1]) : "second " + Convert.ToDecimal(r[1])));

        static Guid Information(DataRow row) => (Guid)row["idWorkInformation"];

        [Fact]
        public void SavesTheDayWithEffectiveTimeAndRoundedExtraHoursByType()
        {
            DataRow row = Resume(Info("09:00", "13:00", "14:00", "19:10"));

            Assert.Equal("08:00", Time(row, "efectiveWorkHours"));
            Assert.Equal("01:10", Time(row, "extraHours"));
            Assert.Equal(Oids.idWorkInformationExtraHours, Information(row));
            Assert.Equal(new Guid(Sched), (Guid)row["idSchedules"]);
            Assert.False(Convert.ToBoolean(row["late"]) || Convert.ToBoolean(row["fault"]));
            Assert.Equal("first 1", ExtraHours());
        }

        [Fact]
        public void SecondRunReplacesTheDaysRowsAndAClosedDayIsNotRecalculated()
        {
            EmployeesWorkResumeInformation info = Info("09:00", "13:00", "14:00", "19:10");
            Resume(info);
            info.MovementsList[3].Date = Day.AddHours(19).AddMinutes(40);

            DataRow row = Resume(info);
            Assert.Equal("01:40", Time(row, "extraHours"));
            Assert.Equal("first 1 second 0.5", ExtraHours());

            info.WorkResumesList[0].Closed = true;
            info.MovementsList.Clear();
            Logic logic = new Logic();
            Assert.True(logic.Core.ResumeWorkHours(info, Day));
            Assert.True(logic.Core.IgnoredRecalc);
            Assert.Equal("01:40", Time(Query("SELECT * FROM WorkResume").Rows[0], "extraHours"));
        }

        [Fact]
        public void LateEntryAndShortDayIsIncomplete()
        {
            DataRow row = Resume(Info("09:30", "13:00", "14:00", "18:00"));

            Assert.Equal("07:30", Time(row, "efectiveWorkHours"));
            Assert.Equal(Oids.idWorkInformationIncomplet, Information(row));
            Assert.True(Convert.ToBoolean(row["late"]));
            Assert.Equal("00:30", Time(row, "lateTime"));
            Assert.Equal("", ExtraHours());
        }

        [Fact]
        public void AbsenceThatDiscountsLowersTheExpectedTimeAndCoversTheLateEntryAndASystemFaultIsAFault()
        {
            EmployeesWorkResumeInformation info = Info("11:00", "13:00", "14:00", "18:00");
            info.AbsencesList.Add(Absence(9, 11, Doctor));
            DataRow row = Resume(info);

            Assert.Equal("06:00", Time(row, "efectiveWorkHours"));
            Assert.Equal(Oids.idWorkInformationNormal, Information(row));
            Assert.True(Convert.ToBoolean(row["isOnAbsences"]));
            Assert.Equal(2, Convert.ToInt32(row["absenceHours"]));
            Assert.False(Convert.ToBoolean(row["late"]) || Convert.ToBoolean(row["fault"]));

            info.AbsencesList.Add(Absence(18, 19, new ReasonDto { IdReasons = Oids.idReasonSystemFault, Name = "Fault" }));
            row = Resume(info);
            Assert.True(Convert.ToBoolean(row["fault"]));
            Assert.Equal(2, Convert.ToInt32(row["absenceHours"]));
        }

        static AbsenceWithReasonDto Absence(int from, int to, ReasonDto reason) => new AbsenceWithReasonDto
        {
            Absence = new AbsenceDto { StartDate = Day.AddHours(from), EndDate = Day.AddHours(to), Hours = to - from, Reason = reason.IdReasons.ToString() },
            Reason = reason
        };

        [Fact]
        public void DayWithoutMovementsIsAFaultAndDayWithoutScheduleIsAllExtra()
        {
            Assert.True(Convert.ToBoolean(Resume(Info())["fault"]));

            TestDatabase.Execute("DELETE FROM EmployeesSchedules; DELETE FROM WorkResume");
            DataRow row = Resume(Info("10:00", "12:15"));
            Assert.Equal(Oids.idScheduleNoSchedule, (Guid)row["idSchedules"]);
            Assert.Equal("02:15", Time(row, "extraHours"));
            Assert.False(Convert.ToBoolean(row["fault"]));
            Assert.Equal("first 1 second 1.25", ExtraHours());
        }

        static VacationDto Vacation(int from, int to, decimal days)
        {
            TestDatabase.Execute("INSERT INTO Vacations (idVacations, idEmployees, startDate, endDate, numberDays) VALUES ('e3000000-0000-0000-0000-000000000001', '" + Emp + "', '2026-03-10 00:00:00', '2026-03-10 23:59:59', 1)");
            return new VacationDto { IdVacations = new Guid("e3000000-0000-0000-0000-000000000001"), StartDate = Day.AddHours(from), EndDate = Day.AddHours(to), NumberDays = days };
        }

        // a worked vacation day stays a vacation day, and a second run gives the same row
        static DataRow ResumeTwiceOnVacation(EmployeesWorkResumeInformation info)
        {
            string first = string.Join("|", Resume(info).ItemArray.Skip(1));
            DataRow row = Resume(info);
            Assert.Equal(first, string.Join("|", row.ItemArray.Skip(1)));
            Assert.True(Convert.ToBoolean(row["isOnVacancies"]));
            Assert.False(Convert.ToBoolean(row["late"]) || Convert.ToBoolean(row["fault"]));
            Assert.Equal(1, Query("SELECT * FROM Vacations").Rows.Count);
            return row;
        }

        [Fact]
        public void VacationDayExpectsNoWorkAndAWorkedOneIsAllExtra()
        {
            VacationDto vacation = Vacation(0, 24, 1);
            EmployeesWorkResumeInformation info = Info();
            info.VacationsList.Add(vacation);
            ResumeTwiceOnVacation(info);

            info = Info("09:00", "13:00", "14:00", "18:00");
            info.VacationsList.Add(vacation);
            TestDatabase.Execute("DELETE FROM WorkResume");
            DataRow row = ResumeTwiceOnVacation(info);
            Assert.Equal("00:00", Time(row, "efectiveWorkHours"));
            Assert.Equal("08:00", Time(row, "fullEfectiveWorkHours"));
            Assert.Equal("08:00", Time(row, "extraHours"));
            Assert.Equal(Oids.idWorkInformationExtraHours, Information(row));
            Assert.EndsWith("|| employee work and is on vacations or in absences", row["comments"].ToString());
            Assert.Equal("first 1 second 7", ExtraHours());
        }

        [Fact]
        public void WorkedHalfDayVacationExpectsTheOtherHalf()
        {
            EmployeesWorkResumeInformation info = Info("14:00", "18:00");
            info.VacationsList.Add(Vacation(9, 13, 0.5m));
            DataRow row = ResumeTwiceOnVacation(info);
            Assert.Equal("04:00", Time(row, "efectiveWorkHours"));
            Assert.Equal("00:00", Time(row, "extraHours"));
            Assert.Equal("", ExtraHours());
        }

        [Fact]
        public void WorkOnAHolidayIsExtraAndOnAHalfDayHolidayOnlyPastHalfTheExpectedTime()
        {
            TestDatabase.Execute("INSERT INTO Holidays (idHolidays, date, halfDay) VALUES ('f3000000-0000-0000-0000-000000000001', '2026-03-10 00:00:00', 0)");
            DataRow row = Resume(Info("09:00", "13:00"));
            Assert.True(Convert.ToBoolean(row["isHoliday"]));
            Assert.Equal("04:00", Time(row, "extraHours"));
            Assert.Equal("00:00", Time(row, "efectiveWorkHours"));

            TestDatabase.Execute("UPDATE Holidays SET halfDay = 1; DELETE FROM WorkResume");
            row = Resume(Info("09:00", "13:00", "14:00", "18:00"));
            Assert.True(Convert.ToBoolean(row["halfDayHoliday"]));
            Assert.Equal("04:00", Time(row, "efectiveWorkHours"));
            Assert.Equal("04:00", Time(row, "extraHours"));
        }
    }
}
