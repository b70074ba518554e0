using System;
using System.Data;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using Xunit;

namespace time.track.tests
{
    // Core.AddMovement and Core.UpdateMovement on a fresh database: one employee with a 09:00-18:00
    // schedule (margins of 30 minutes), a device reporting tnaEvents, a time-and-access device and a time-only device.
    public class CoreMovementTests
    {
        const string Emp = "a1000000-0000-0000-0000-000000000001";
        const string Sched = "b1000000-0000-0000-0000-000000000001";
        const string TnaDevice = "c1000000-0000-0000-0000-000000000001";
        const string BothDevice = "c1000000-0000-0000-0000-000000000002";
        const string TimeDevice = "c1000000-0000-0000-0000-000000000003";
        const string AccessOnly = "36fed3ea-aede-4fa4-b826-b2e647d372b4";
        static readonly string Entry = Oids.idMovimentTypeEntry.ToString();
        static readonly string Exit = Oids.idMovimentTypeExit.ToString();
        static readonly ReasonDto Doctor = new ReasonDto { IdReasons = new Guid("d1000000-0000-0000-0000-000000000001") };

        public CoreMovementTests()
        {
            TestDatabase.Create();
            TestDatabase.Execute(
                "INSERT INTO Employees (idEmployees, number, name, differentParameters) VALUES ('" + Emp + "', '1', 'Ana', 0); " +
                "INSERT INTO Schedules (idSchedules, hourToChangeDay, entryHour, exitHour, startEntryHour, stopExitHour, minWorkHours) VALUES ('" + Sched +
                "', '1900-01-01 04:00:00', '1900-01-01 09:00:00', '1900-01-01 18:00:00', '1900-01-01 00:30:00', '1900-01-01 00:30:00', '1900-01-01 08:00:00'); " +
                "INSERT INTO EmployeesSchedules (idEmployeesSchedules, idEmployees, idSchedules, startDate) VALUES ('b2000000-0000-0000-0000-000000000001', '" + Emp + "', '" + Sched + "', '2024-01-01 00:00:00'); " +
                "INSERT INTO Devices (idDevices, type, isAccessDevice, isTimeDevice, allMovsTimeAndAccess) VALUES " +
                "('" + TnaDevice + "', '784a4bb1-4c4b-43e6-8207-e575c8643e46', 1, 1, 0), ('" + BothDevice + "', 'ef7d0dac-8a14-409a-9ea6-55cbafc80aa2', 1, 1, 0), " +
                "('" + TimeDevice + "', 'ef7d0dac-8a14-409a-9ea6-55cbafc80aa2', 0, 1, 0); " +
                "INSERT INTO Reasons (idReasons, name) VALUES ('" + Doctor.IdReasons + "', 'Doctor');");
        }

        static Logic NewLogic(string parameter = null, string value = "true")
        {
            if (parameter != null)
            {
                TestDatabase.Execute("INSERT INTO Parameters (name, value) VALUES ('" + parameter + "', '" + value + "')");
            }
            return new Logic();
        }

        static DateTime At(string time) => DateTime.Parse("2024-03-04 " + time);

        static string Add(Logic logic, string time, string type, string device = TimeDevice, int tnaEvent = -1, string workCode = "", ReasonDto reason = null)
        {
            return logic.Core.AddMovement(At(time), Emp, "Ana", Sched, type, device, "", "", workCode, tnaEvent, reason);
        }

        static DataTable Query(string sql) => TestDatabase.Db.GetFromDB(sql).Tables[0];

        static DataRow Mov(string time) =>
            Query("SELECT * FROM Moviments WHERE date = '2024-03-04 " + time + "'").Rows[0];

        static string Absences() =>
            string.Join(" ", Query("SELECT startDate, endDate, hours, minutes FROM Absences ORDER BY startDate").Rows.Cast<DataRow>()
                .Select(r => ((DateTime)r[0]).ToString("HH:mm") + "-" + ((DateTime)r[1]).ToString("HH:mm") + "=" + r[2] + "h" + r[3]));

        static void AssertKind(string time, bool isTime, bool isAccess, string type = null)
        {
            DataRow row = Mov(time);
            Assert.Equal((isTime, isAccess), ((bool)row["isTimeMoviment"], (bool)row["isAccessMoviment"]));
            if (type != null)
            {
                Assert.Equal(type, row["movimentType"].ToString());
            }
        }

        static ScheduleDto DaySchedule(Logic logic) => new Schedules(logic, Emp, At("00:00"), true, true).SchedulesDto;

        static void Insert(string id, string time, string workCode = "")
        {
            TestDatabase.Execute("INSERT INTO Moviments (idMoviments, date, idEmployees, movimentType, workCode, aprovmentLevel, approved, isTimeMoviment, isAccessMoviment, insertType, manualyClassified) VALUES ('" +
                id + "', '2024-03-04 " + time + "', '" + Emp + "', '" + Exit + "', '" + workCode + "', 0, 1, 1, 1, 0, 0)");
        }

        [Fact]
        public void AddMovementRecordsTheMovementAndReturnsItsId()
        {
            string id = Add(NewLogic(), "08:55:00", Entry);

            DataRow row = Mov("08:55:00");
            Assert.Equal(id, row["idMoviments"].ToString());
            Assert.Equal(Emp, row["idEmployees"].ToString());
            Assert.Equal(Entry, row["movimentType"].ToString());
            Assert.True((bool)row["approved"]);
            AssertKind("08:55:00", true, false);
        }

        [Fact]
        public void AddMovementReturnsMinusOneForTheSameMovementTwice()
        {
            Logic logic = NewLogic();
            Assert.NotEqual("-1", Add(logic, "08:55:00", Entry));

            Assert.Equal("-1", Add(logic, "08:55:00", Entry));
            Assert.Equal(1, Convert.ToInt32(Query("SELECT COUNT(*) FROM Moviments").Rows[0][0]));
        }

        [Fact]
        public void AddMovementFromATnaDeviceIsTimeForEvents0And1AndAccessOtherwise()
        {
            Logic logic = NewLogic();
            Add(logic, "08:00:00", Entry, TnaDevice, 0);
            Add(logic, "12:00:00", Exit, TnaDevice, 1);
            Add(logic, "13:00:00", Entry, TnaDevice, 5);

            AssertKind("08:00:00", true, false);
            AssertKind("12:00:00", true, false);
            AssertKind("13:00:00", false, true);
        }

        [Fact]
        public void AddMovementFromATimeAndAccessDeviceKeepsFirstAndLastOfTheShiftAsTime()
        {
            Logic logic = NewLogic();
            Add(logic, "08:00:00", Entry, BothDevice);
            Add(logic, "12:00:00", Exit, BothDevice);
            Add(logic, "17:00:00", Exit, BothDevice);
            Add(logic, "10:00:00", Entry, BothDevice);

            AssertKind("08:00:00", true, true, Entry);
            AssertKind("12:00:00", false, true, AccessOnly);
            AssertKind("17:00:00", true, true, Exit);
            AssertKind("10:00:00", false, true, Entry);
        }

        [Fact]
        public void AddMovementWithTimeBetweenAccessMovsTurnsCloseMovementsToAccess()
        {
            Logic logic = NewLogic("TimeBetweenAccessMovs", "5");
            Add(logic, "08:00:00", Entry, BothDevice);
            Add(logic, "08:03:00", Exit, BothDevice);
            Add(logic, "12:00:00", Exit, BothDevice);

            AssertKind("08:00:00", false, true, AccessOnly);
            AssertKind("08:03:00", false, true, Exit);
            AssertKind("12:00:00", true, true, Exit);
        }

        [Fact]
        public void AddMovementWithWorkCodeAndReasonAddsTheAbsenceUpToTheSchedule()
        {
            Logic logic = NewLogic();
            Add(logic, "10:30:00", Entry, workCode: "5", reason: Doctor);
            Add(logic, "16:00:00", Exit, workCode: "5", reason: Doctor);

            Assert.Equal("09:00-10:30=1h30 16:00-18:00=2h0", Absences());
        }

        [Fact]
        public void AddMovementAddsNoWorkCodeAbsenceWhenOneIsThereOrAMovementCameBefore()
        {
            TestDatabase.Execute("INSERT INTO Absences (idAbsences, idEmployees, startDate, endDate, reason, hours, minutes) VALUES " +
                "('e1000000-0000-0000-0000-000000000001', '" + Emp + "', '2024-03-04 17:00:00', '2024-03-04 18:00:00', '" + Doctor.IdReasons + "', 1, 0)");
            Logic logic = NewLogic();
            Add(logic, "08:50:00", Entry);
            Add(logic, "10:30:00", Entry, workCode: "5", reason: Doctor);
            Add(logic, "16:00:00", Exit, workCode: "5", reason: Doctor);
            Add(logic, "13:00:00", Exit, workCode: "5");

            Assert.Equal("17:00-18:00=1h0", Absences());
        }

        [Fact]
        public void AddMovementAddsNoWorkCodeAbsenceBeyondTheReasonsYearlyContingent()
        {
            TestDatabase.Execute("UPDATE Reasons SET contingentHours = 3; INSERT INTO Absences (idAbsences, idEmployees, startDate, endDate, reason, hours, minutes, approved) VALUES " +
                "('e1000000-0000-0000-0000-000000000001', '" + Emp + "', '2024-01-10 09:00:00', '2024-01-10 11:00:00', '" + Doctor.IdReasons + "', 2, 0, 1)");
            Logic logic = NewLogic();
            Add(logic, "10:30:00", Entry, workCode: "5", reason: Doctor);
            Add(logic, "17:00:00", Exit, workCode: "5", reason: Doctor);

            Assert.Equal("09:00-11:00=2h0 17:00-18:00=1h0", Absences());
        }

        [Fact]
        public void AddMovementOutsideTheScheduleMarginsIsNotApprovedWhenRequired()
        {
            Logic logic = NewLogic("RequiredApprovalMovementsOutsideSchedule");
            Add(logic, "08:29:00", Entry);
            Add(logic, "08:31:00", Entry);
            Add(logic, "18:31:00", Exit);

            Assert.False((bool)Mov("08:29:00")["approved"]);
            Assert.True((bool)Mov("08:31:00")["approved"]);
            Assert.False((bool)Mov("18:31:00")["approved"]);
        }

        [Fact]
        public void AddMovementFollowsTheEmployeesOwnApprovalParameter()
        {
            TestDatabase.Execute("UPDATE Employees SET differentParameters = 1; INSERT INTO EmployeesParameters (idEmployeesParameters, idEmployees, name, value) VALUES " +
                "('f1000000-0000-0000-0000-000000000001', '" + Emp + "', 'requiredApprovalMovementsOutsideSchedule', 'true')");
            Add(NewLogic(), "07:00:00", Entry);

            Assert.False((bool)Mov("07:00:00")["approved"]);
        }

        [Fact]
        public void UpdateMovementChangesTheTypeAndReturnsTheId()
        {
            Logic logic = NewLogic();
            string id = Add(logic, "08:55:00", Entry);

            Assert.Equal(id, logic.Core.UpdateMovement(At("08:55:00"), Emp, Exit, DaySchedule(logic), null));
            Assert.Equal(Exit, Mov("08:55:00")["movimentType"].ToString());
            Assert.Equal("-1", logic.Core.UpdateMovement(At("09:55:00"), Emp, Exit, DaySchedule(logic), null));
        }

        [Fact]
        public void UpdateMovementStoresTheApprovalRangeOfAMovementNotYetApproved()
        {
            Add(NewLogic(), "08:00:00", Entry);
            Add(NewLogic(), "07:00:00", Entry);
            TestDatabase.Execute("UPDATE Moviments SET aprovmentLevel = 1 WHERE date = '2024-03-04 07:00:00'");
            Logic logic = NewLogic("RequiredApprovalMovementsOutsideSchedule");
            Assert.True((bool)Mov("08:00:00")["approved"]);

            logic.Core.UpdateMovement(At("08:00:00"), Emp, Entry, DaySchedule(logic), null);
            logic.Core.UpdateMovement(At("07:00:00"), Emp, Entry, DaySchedule(logic), null);

            Assert.False((bool)Mov("08:00:00")["approved"]);
            Assert.True((bool)Mov("07:00:00")["approved"]);
        }

        [Fact]
        public void UpdateMovementAddsTheWorkCodeAbsence()
        {
            Logic logic = NewLogic();
            Add(logic, "10:30:00", Entry, workCode: "5");
            Assert.Equal("", Absences());

            logic.Core.UpdateMovement(At("10:30:00"), Emp, Entry, DaySchedule(logic), Doctor);

            Assert.Equal("09:00-10:30=1h30", Absences());
        }

        [Fact]
        public void UpdateMovementTurnsATimeAndAccessMovementBetweenFirstAndLastToAccess()
        {
            Logic logic = NewLogic();
            Insert("e2000000-0000-0000-0000-000000000001", "08:00:00");
            Insert("e2000000-0000-0000-0000-000000000002", "12:00:00");
            Insert("e2000000-0000-0000-0000-000000000003", "17:00:00");

            logic.Core.UpdateMovement(At("12:00:00"), Emp, Exit, DaySchedule(logic), null);
            logic.Core.UpdateMovement(At("17:00:00"), Emp, Exit, DaySchedule(logic), null);

            AssertKind("12:00:00", false, true, AccessOnly);
            AssertKind("17:00:00", true, true, Exit);
            Assert.Equal(1, Mov("17:00:00")["insertType"]);
        }

        [Fact]
        public void UpdateMovementTurnsAnExitAndTheTimeMovementsRightAfterItToAccess()
        {
            Logic logic = NewLogic("TimeBetweenAccessMovs", "5");
            Insert("e2000000-0000-0000-0000-000000000001", "12:00:00");
            Insert("e2000000-0000-0000-0000-000000000002", "12:03:00");
            Insert("e2000000-0000-0000-0000-000000000003", "12:10:00");

            logic.Core.UpdateMovement(At("12:00:00"), Emp, Exit, DaySchedule(logic), null);

            AssertKind("12:00:00", false, true, AccessOnly);
            AssertKind("12:03:00", false, true, AccessOnly);
            AssertKind("12:10:00", true, true, Exit);
        }

        [Fact]
        public void UpdateMovementWithAccessTimeMovimentWithWorkCodeTurnsAWorkCodeMovementToAccess()
        {
            Logic logic = NewLogic("AccessTimeMovimentWithWorkCode");
            Insert("e2000000-0000-0000-0000-000000000001", "12:00:00", "5");

            logic.Core.UpdateMovement(At("12:00:00"), Emp, Exit, DaySchedule(logic), null);

            AssertKind("12:00:00", false, true, AccessOnly);
        }
    }
}
