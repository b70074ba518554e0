using System;
using System.Data;
using System.Linq;
using Data;
using Xunit;

namespace time.track.tests
{
    public class TrackingRequestsTests
    {
        const string Ana = "a0000000-0000-0000-0000-000000000001";
        const string Boss = "a0000000-0000-0000-0000-000000000002";
        const string Other = "a0000000-0000-0000-0000-000000000003";
        readonly Employees employees = new Employees();

        public TrackingRequestsTests()
        {
            TestDatabase.Create();
            TestDatabase.Execute(
                "INSERT INTO Employees (idEmployees, number, name) VALUES ('" + Ana + "', '1', 'Ana'), ('" + Boss + "', '2', 'Boss'), ('" + Other + "', '3', 'Other'); " +
                "INSERT INTO Reasons (idReasons, name) VALUES ('c0000000-0000-0000-0000-000000000001', 'Doctor'); " +
                "INSERT INTO Vacations (idVacations, startDate) VALUES ('d0000000-0000-0000-0000-000000000001', '2026-08-03 00:00:00'); " +
                "INSERT INTO Absences (idAbsences, startDate, reason) VALUES ('d0000000-0000-0000-0000-000000000002', '2026-07-20 09:00:00', 'c0000000-0000-0000-0000-000000000001'); " +
                "INSERT INTO Moviments (idMoviments, date, justification) VALUES ('d0000000-0000-0000-0000-000000000003', '2026-07-10 08:00:00', 'forgot card'); " +
                // pending vacation, approved absence, rejected-then-deleted movement, and one of another employee
                Request("e1", "vacations", "d0000000-0000-0000-0000-000000000001", Ana, "2026-07-01 10:00:00", null, null) +
                Request("e2", "absences", "d0000000-0000-0000-0000-000000000002", Ana, "2026-07-02 10:00:00", "approved", null) +
                Request("e3", "moviments", "d0000000-0000-0000-0000-000000000003", Ana, "2026-07-03 10:00:00", "rejected", Other) +
                Request("e4", "vacations", "d0000000-0000-0000-0000-000000000001", Other, "2026-07-04 10:00:00", null, null));
        }

        static string Request(string id, string type, string idGeneral, string employee, string date, string state, string deletedBy)
        {
            return String.Format("INSERT INTO TrackingRequests (idTrackingRequests, typeOfTracking, idGeneral, idEmployeesRequest, idEmployeesWhoMadeTheRequest, dateRequest, approvedRejected, idEmployeesApprovedRejected, dateApprovedRejected, deleted, idEmployeesDeleted, dateDeleted) " +
                "VALUES ('{0}000000-0000-0000-0000-000000000000', '{1}', '{2}', '{3}', '{3}', '{4}', {5}, {6}, {7}, {8}, {9}, {10}); ",
                id, type, idGeneral, employee, date,
                state == null ? "NULL" : "'" + state + "'", state == null ? "NULL" : "'" + Boss + "'", state == null ? "NULL" : "'" + date + "'",
                deletedBy == null ? "NULL" : "'1'", deletedBy == null ? "NULL" : "'" + deletedBy + "'", deletedBy == null ? "NULL" : "'" + date + "'");
        }

        DataTable Requests(DateTime start, DateTime end, bool byOccurrence)
        {
            return employees.getTrackingRequestsCompleteByEmployeeAndDate("'" + Ana + "'", start, end, byOccurrence);
        }

        [Fact]
        public void ListsEachKindAndStateOfTheEmployeesRequestsByRequestDate()
        {
            DataTable requests = Requests(new DateTime(2026, 7, 1), new DateTime(2026, 7, 31), false);

            Assert.Equal(new[] { "vacations", "absences", "moviments" }, requests.Rows.Cast<DataRow>().Select(r => r["typeOfTracking"].ToString()));
            Assert.Equal(new[] { "", "Boss", "Boss" }, requests.Rows.Cast<DataRow>().Select(r => r["nameEmployeeApprove"].ToString()));
            Assert.Equal(new[] { "", "", "Other" }, requests.Rows.Cast<DataRow>().Select(r => r["nameEmployeeDeleted"].ToString()));
            Assert.Equal(new[] { "", "Doctor", "forgot card" }, requests.Rows.Cast<DataRow>().Select(r => r["notes"].ToString()));
            Assert.Equal("Ana", requests.Rows[0]["name"]);
        }

        [Fact]
        public void SearchByOccurrenceDateUsesTheVacationAbsenceAndMovementDates()
        {
            DataTable requests = Requests(new DateTime(2026, 7, 15), new DateTime(2026, 8, 31), true);

            Assert.Equal(new[] { "vacations", "absences" }, requests.Rows.Cast<DataRow>().Select(r => r["typeOfTracking"].ToString()));
            Assert.Empty(Requests(new DateTime(2026, 7, 15), new DateTime(2026, 8, 31), false).Rows);
        }

        [Fact]
        public void DeletedRequestIsListedWithTheDeletersName()
        {
            employees.updateTrackingRequestsDeleted("e1000000-0000-0000-0000-000000000000", "1", Boss, new DateTime(2026, 7, 5, 12, 0, 0));
            TestDatabase.Execute("UPDATE TrackingRequests SET approvedRejected = 'approved', idEmployeesApprovedRejected = '" + Other + "' WHERE idTrackingRequests = 'e1000000-0000-0000-0000-000000000000'");

            DataRow vacation = Requests(new DateTime(2026, 7, 1), new DateTime(2026, 7, 31), false).Rows[0];

            Assert.Equal("Boss", vacation["nameEmployeeDeleted"]);
            Assert.Equal("Other", vacation["nameEmployeeApprove"]);
            Assert.Equal(new DateTime(2026, 7, 5, 12, 0, 0), Convert.ToDateTime(vacation["dateDeleted"]));
        }
    }
}
