using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.utils.Shared;
using Xunit;

namespace time.track.tests
{
    public class CoreExtraHoursTests
    {
        static readonly Guid Emp = new Guid("b0000000-0000-0000-0000-000000000001");
        static readonly Dictionary<string, Guid> TypeIds = new Dictionary<string, Guid>
        {
            ["Default"] = Oids.idTypeExtraHoursDefault, ["First"] = Oids.idTypeExtraHoursFirstExtraHour, ["Second"] = Oids.idTypeExtraHoursSecondExtraHour,
            ["Third"] = Oids.idTypeExtraHoursThirdExtraHour, ["Saturdays"] = Oids.idTypeExtraHoursSaturdays, ["Sundays"] = Oids.idTypeExtraHoursSundays,
            ["Holidays"] = Oids.idTypeExtraHoursHolidays, ["Day"] = Oids.idTypeExtraHoursDay, ["Night"] = Oids.idTypeExtraHoursNight,
            ["UntilLimit"] = Oids.idTypeExtraHoursUntilLimit, ["AfterLimit"] = Oids.idTypeExtraHoursAfterLimit, ["OnDayOff"] = Oids.idTypeExtraHoursOnDayOff,
            ["FirstNight"] = Oids.idTypeExtraHoursFirstExtraHourNight, ["SecondNight"] = Oids.idTypeExtraHoursSecondExtraHourNight, ["OnDayOffNight"] = Oids.idTypeExtraHoursOnDayOffNight,
        };
        readonly Logic logic;

        public CoreExtraHoursTests()
        {
            TestDatabase.Create();
            TestDatabase.Execute("INSERT INTO Employees (idEmployees, name, country) VALUES ('" + Emp + "', 'Ana', 'PT'); " +
                "INSERT INTO Schedules (idSchedules, entryHour, exitHour, minWorkHours) VALUES ('f0000000-0000-0000-0000-000000000001', '1900-01-01 09:00:00', '1900-01-01 18:00:00', '1900-01-01 08:00:00')");
            logic = new Logic();
            logic.Parameters.ParametersDto.FirstDayOfProcessingExtraHoursUntilAndAfterLimit = 16;
        }

        // "First Second:10": the country's types of the employee, with their number of hours
        List<TypeExtraHourDto> Types(string types)
        {
            foreach (string[] type in types.Split(' ').Select(x => x.Split(':')))
            {
                TestDatabase.Execute(String.Format("INSERT INTO TypeExtraHoursByCountry (idTypeExtraHoursByCountry, idTypeExtraHours, country, numberHours) VALUES ('{0}', '{1}', 'PT', {2})",
                    Guid.NewGuid(), TypeIds[type[0]], type.Length > 1 ? type[1] : "0"));
            }
            return logic.Core.GetEmployeeTypeExtraHour(Emp, "PT", false);
        }

        static void Row(string day, double quantity, string type)
        {
            TestDatabase.Execute(String.Format(CultureInfo.InvariantCulture, "INSERT INTO ExtraHours (idExtraHours, idEmployees, date, dateProcess, quantity, idTypeExtraHours) VALUES ('{0}', '{1}', '{2} 00:00:00', '{2} 00:00:00', {3}, '{4}')",
                Guid.NewGuid(), Emp, day, quantity, TypeIds[type]));
        }

        // the day's ExtraHours rows, one "Type=hours" each, in name order
        string Rows(string day = "2026-12-10")
        {
            DataTable rows = logic.DbMethods.GetEmployeeDatePeriodExtraHours(Emp.ToString(), DateTime.Parse(day), DateTime.Parse(day), "");
            return String.Join(" ", rows.Rows.Cast<DataRow>()
                .Select(r => TypeIds.First(x => x.Value == Guid.Parse(r["idTypeExtraHours"].ToString())).Key + "=" + SharedUtils.GetDouble(r["quantity"]).ToString(CultureInfo.InvariantCulture))
                .OrderBy(x => x, StringComparer.Ordinal));
        }

        // worked from firstMovement to lastMovement (night window 22:00-06:00), under the 09:00-18:00 schedule or none
        void Add(string types, double hours, string day = "2026-12-10", string lastMovement = "20:00", bool hasSchedule = true, bool isHoliday = false, string firstMovement = "14:00")
        {
            DateTime date = DateTime.Parse(day);
            if (hasSchedule)
            {
                TestDatabase.Execute("INSERT INTO EmployeesSchedules (idEmployeesSchedules, idEmployees, idSchedules, startDate) VALUES ('" + Guid.NewGuid() + "', '" + Emp + "', 'f0000000-0000-0000-0000-000000000001', '2026-01-01 00:00:00')");
            }
            ScheduleDto schedule = new Schedules(logic, Emp.ToString(), date, true, true).SchedulesDto;
            List<MovementDto> movements = new List<MovementDto>
            {
                new MovementDto { Date = date + TimeSpan.Parse(firstMovement), MovimentType = Oids.idMovimentTypeEntry.ToString() },
                new MovementDto { Date = date + TimeSpan.Parse(lastMovement), MovimentType = Oids.idMovimentTypeExit.ToString() },
            };
            EmployeeParametersDto parameters = new EmployeeParametersDto { ExtraHourNightShift = DateTime.MinValue.AddHours(22), ExtraHourNightShiftEnd = DateTime.MinValue.AddHours(6) };
            logic.Core.AddExtraHours(Emp, date, TimeSpan.FromHours(hours), movements, parameters, schedule, Types(types), isHoliday);
        }

        void AddWeek(string types, TimeSpan extraHours, bool differentTypes = false)
        {
            Types(types);
            EmployeesWorkResumeInformation information = new EmployeesWorkResumeInformation { Employee = new EmployeeDto { IdEmployees = Emp, Country = "PT" } };
            information.EmployeeParameters.DifferentTypeExtraHours = differentTypes;
            logic.Core.AddExtraHoursWeekSchedule(information, new DateTime(2026, 12, 10), extraHours);
        }

        [Fact]
        public void SplitsTheDaysExtraTimeIntoItsTypesOneRowEach()
        {
            Add("First Second Third", 3.5);

            Assert.Equal("First=1 Second=1 Third=1.5", Rows());
        }

        [Theory]
        [InlineData("Default", 1.5, "Default=1.5")]
        [InlineData("Second Default", 1.5, "Default=1 Second=0.5")]
        [InlineData("Third First", 1.75, "First=1.75")]
        public void TheThirdHourOnTheSecondThenTheFirstOrTheDefaultTypeTakeTheirParts(string types, double hours, string expected)
        {
            Add(types, hours);

            Assert.Equal(expected, Rows());
        }

        [Theory]
        [InlineData("2026-12-12", false, false, true, "Saturdays=3")]
        [InlineData("2026-12-13", false, false, true, "Sundays=3")]
        [InlineData("2026-12-10", true, false, true, "Holidays=3")]
        [InlineData("2026-12-12", false, true, true, "First=3")]
        [InlineData("2026-12-10", true, true, true, "First=3")]
        [InlineData("2026-12-13", false, true, false, "Sundays=3")]
        public void SaturdaySundayOrHolidayTimeGoesToItsTypeUnlessItGoesNormalUnderASchedule(string day, bool isHoliday, bool goesNormal, bool hasSchedule, string expected)
        {
            ParametersDto parameters = logic.Parameters.ParametersDto;
            parameters.ExtraHoursOnSaturdayGoesNormal = parameters.ExtraHoursOnSundayGoesNormal = parameters.ExtraHoursOnHolidaysGoesNormal = goesNormal;

            Add("Saturdays Sundays Holidays First", 3, day, "20:00", hasSchedule, isHoliday);

            Assert.Equal(expected, Rows(day));
        }

        [Theory]
        [InlineData(2, "UntilLimit:10 AfterLimit:10 First", "UntilLimit=3")]
        [InlineData(8.5, "UntilLimit:10 AfterLimit:10 First", "AfterLimit=1.5 UntilLimit=1.5")]
        [InlineData(10, "UntilLimit:10 AfterLimit:10 First", "AfterLimit=3")]
        [InlineData(8.5, "UntilLimit:10 First", "First=1.5 UntilLimit=1.5")]
        public void TheMonthsUntilLimitHoursFillUpToTheLimitAndTheAfterLimitTypeTakesTheRest(double before, string types, string expected)
        {
            // the month starts on the 16th: neither the row of the 10th nor the one of another type count
            Row("2026-11-10", 5, "UntilLimit");
            Row("2026-11-25", 4, "First");
            Row("2026-11-20", before, "UntilLimit");

            Add(types, 3);

            Assert.Equal(expected, Rows());
        }

        [Theory]
        [InlineData("FirstNight SecondNight Night First", 3, "First=1 SecondNight=2")]
        [InlineData("FirstNight SecondNight Night First", 1.5, "FirstNight=1 SecondNight=0.5")]
        [InlineData("Night First", 3, "First=1.5 Night=1.5")]
        [InlineData("FirstNight Night First", 0.5, "First=0.25 FirstNight=0.25", "22:15")]
        public void NightTimeGoesToTheNightTypes(string types, double hours, string expected, string lastMovement = "23:30")
        {
            Add(types, hours, lastMovement: lastMovement);

            Assert.Equal(expected, Rows());
        }

        [Theory]
        [InlineData("21:00", "Day=3")]
        [InlineData("23:30", "Day=1.5 First=1.5")]
        public void TheDayTypeTakesThePartBeforeTheNightShift(string lastMovement, string expected)
        {
            Add("Day First", 3, lastMovement: lastMovement);

            Assert.Equal(expected, Rows());
        }

        [Theory]
        [InlineData("OnDayOff OnDayOffNight First", false, "OnDayOff=1.5 OnDayOffNight=1.5")]
        [InlineData("OnDayOff First", false, "OnDayOff=3")]
        [InlineData("OnDayOff First", true, "First=3")]
        public void ADayWithoutScheduleGoesToTheDayOffTypes(string types, bool hasSchedule, string expected)
        {
            Add(types, 3, lastMovement: "23:30", hasSchedule: hasSchedule);

            Assert.Equal(expected, Rows());
        }

        [Theory]
        [InlineData("OnDayOff First", false, "-02:00", "02:00", "First=2 OnDayOff=2", "")]
        [InlineData("OnDayOff First", false, "20:00", "1.02:00", "First=4", "OnDayOff=2")]
        [InlineData("Holidays First", true, "-02:00", "02:00", "First=2 Holidays=2", "")]
        public void TimeBeforeOrAfterTheScheduleOnADayOffOrHolidayGoesToItsType(string types, bool holidayBefore, string firstMovement, string lastMovement, string expected, string expectedNextDay)
        {
            // the schedule only on the 10th: the 9th and the 11th are days off
            logic.Parameters.ParametersDto.TimeBeforeOrAfterScheduleAsDayOff = true;
            TestDatabase.Execute("INSERT INTO EmployeesSchedules (idEmployeesSchedules, idEmployees, idSchedules, startDate, endDate) VALUES ('" + Guid.NewGuid() + "', '" + Emp + "', 'f0000000-0000-0000-0000-000000000001', '2026-12-10 00:00:00', '2026-12-10 00:00:00')" +
                (holidayBefore ? "; INSERT INTO Holidays (idHolidays, date, country) VALUES ('" + Guid.NewGuid() + "', '2026-12-09 00:00:00', 'PT')" : ""));

            Add(types, (TimeSpan.Parse(lastMovement) - TimeSpan.Parse(firstMovement)).TotalHours, lastMovement: lastMovement, hasSchedule: false, firstMovement: firstMovement);

            Assert.Equal(expected, Rows());
            Assert.Equal(expectedNextDay, Rows("2026-12-11"));
        }

        [Theory]
        [InlineData(-120)]
        [InlineData(10)]
        public void ZeroNegativeOrRoundedAwayTimeAddsNothing(int minutes)
        {
            logic.Parameters.ParametersDto.RoundParamExtraHours = true;
            logic.Parameters.ParametersDto.MinTimeForExtraHours = 15;

            Add("First", minutes / 60.0);
            AddWeek("Default", TimeSpan.FromMinutes(minutes));

            Assert.Equal("", Rows());
        }

        [Theory]
        [InlineData(true, "First=1 Second=1 Third=1.5")]
        [InlineData(false, "First=1 Second=1 Third=1.67")]
        public void AWeekScheduleRoundsDownToTheParametersMinutesThenSplitsThirdSecondAndFirst(bool round, string expected)
        {
            logic.Parameters.ParametersDto.RoundParamExtraHours = round;
            logic.Parameters.ParametersDto.MinTimeForExtraHours = 15;

            AddWeek("First Second Third", new TimeSpan(3, 40, 0));

            Assert.Equal(expected, Rows());
        }

        [Fact]
        public void AWeekScheduleCountsAllTheMonthsExtraHoursAgainstTheLimitAndTheRestGoesToTheDefault()
        {
            Row("2026-11-25", 4, "First");
            Row("2026-11-20", 4.5, "UntilLimit");

            AddWeek("UntilLimit:10 Default", TimeSpan.FromHours(3));

            Assert.Equal("Default=1.5 UntilLimit=1.5", Rows());
        }

        [Fact]
        public void AnEmployeeWithDifferentTypesGetsItsOwnTypesInsteadOfItsCountrys()
        {
            TestDatabase.Execute("INSERT INTO TypeExtraHoursByCountry (idTypeExtraHoursByCountry, idTypeExtraHours, country) VALUES ('c0000000-0000-0000-0000-000000000001', '" + Oids.idTypeExtraHoursDefault + "', 'XX'); " +
                "INSERT INTO EmployeesTypeExtraHours (idEmployeesTypeExtraHours, idEmployees, idTypeExtraHoursByCountry) VALUES ('c0000000-0000-0000-0000-000000000002', '" + Emp + "', 'c0000000-0000-0000-0000-000000000001')");

            AddWeek("First", TimeSpan.FromHours(1.5), true);

            Assert.Equal("Default=1.5", Rows());
        }
    }
}
