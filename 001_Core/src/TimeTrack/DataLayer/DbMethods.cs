using System;
using System.Collections.Generic;
using System.Data;
using Data;
using time.track.utils.Shared;

namespace DataLayer
{
    public class DbMethods : MainObject
    {
        public DataTable GetParameters()
        {
            return GetTable("SELECT name, value FROM [Parameters]");
        }

        private DataTable GetTable(string sql)
        {
            DataSet ds = GetFromDB(sql);
            if (ds != null && ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            Log.Info(sql);
            Log.Error("Error select !");
            return null;
        }

        public DataTable GetUserByLogin(string login)
        {
            return GetTable(String.Format(
                "SELECT u.idUsers, u.idEmployees, ISNULL(r.onlyIsData, 0) as onlyIsData, ISNULL(e.allowAllDocumentsType, 0) as allowAllDocumentsType, e.idDepartment, d.name as department " +
                "FROM [Users] u LEFT JOIN [Roles] r ON r.idRoles = u.idRoles LEFT JOIN [Employees] e ON e.idEmployees = u.idEmployees LEFT JOIN [Departments] d ON d.idDepartments = e.idDepartment " +
                "WHERE u.login = '{0}'"
                , (login ?? "").Replace("'", "''")));
        }

        public DataTable GetUserDepartments(Guid idUsers)
        {
            return GetTable(String.Format("SELECT idDepartments FROM [UsersDepartments] WHERE idUsers = '{0}'", idUsers));
        }

        public DataTable GetTemperatureRecord(int filter, DateTime startDate, DateTime endDate)
        {
            return GetTable(String.Format(
                "SET DATEFORMAT ymd " +
                "SELECT idTemperatureRecord, temperature, date, elevated, ISNULL(device, '') as device FROM [TemperatureRecord] " +
                "WHERE date BETWEEN '{0}' AND '{1}'{2} ORDER BY date DESC"
                , SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")
                , SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")
                , filter == 1 ? " AND elevated = 1" : filter == 2 ? " AND elevated = 0" : ""));
        }

        public DataTable GetEmployeesProofOfLife(int optionSelected, DateTime startDate, DateTime endDate, List<Guid> departmentIds)
        {
            return GetTable(String.Format(
                "SET DATEFORMAT ymd " +
                "SELECT e.number as rhEmployeeNumber, e.name, d.name as department, p.dateProofOfLife as DateProofOfLife, p.dateNextProofOfLife, ISNULL(p.notes, '') as notes, p.status " +
                "FROM [ProofOfLife] p INNER JOIN [Employees] e ON e.idEmployees = p.idEmployees LEFT JOIN [Departments] d ON d.idDepartments = e.idDepartment " +
                "WHERE e.idDepartment IN ({0}) AND p.dateNextProofOfLife BETWEEN '{1}' AND '{2}'{3} ORDER BY e.name"
                , DepartmentsIn(departmentIds)
                , SharedUtils.DateTimeToString(startDate.Date, "yyyy-MM-dd HH:mm:ss")
                , SharedUtils.DateTimeToString(endDate.Date.AddDays(1).AddSeconds(-1), "yyyy-MM-dd HH:mm:ss")
                , optionSelected == 1 ? " AND p.status = 0" : optionSelected == 2 ? " AND p.status = 1" : ""));
        }

        public DataTable GetEmployeesProofOfLifeTotalByDay(DateTime startDate, DateTime endDate, List<Guid> departmentIds)
        {
            return GetTable(String.Format(
                "SET DATEFORMAT ymd " +
                "SELECT CAST(p.dateProofOfLife AS date) as date, COUNT(*) as total " +
                "FROM [ProofOfLife] p INNER JOIN [Employees] e ON e.idEmployees = p.idEmployees " +
                "WHERE e.idDepartment IN ({0}) AND p.dateProofOfLife BETWEEN '{1}' AND '{2}' " +
                "GROUP BY CAST(p.dateProofOfLife AS date) ORDER BY CAST(p.dateProofOfLife AS date)"
                , DepartmentsIn(departmentIds)
                , SharedUtils.DateTimeToString(startDate.Date, "yyyy-MM-dd HH:mm:ss")
                , SharedUtils.DateTimeToString(endDate.Date.AddDays(1).AddSeconds(-1), "yyyy-MM-dd HH:mm:ss")));
        }

        public DataTable GetEmployeesProofOfLifeByYear(List<Guid> departmentIds)
        {
            return GetTable(String.Format(
                "SELECT YEAR(p.dateNextProofOfLife) as [year], " +
                "SUM(CASE WHEN p.status = 1 AND p.dateProofOfLife IS NULL THEN 1 ELSE 0 END) as totalPendent, " +
                "SUM(CASE WHEN p.status = 0 THEN 1 ELSE 0 END) as totalSuspended, " +
                "SUM(CASE WHEN p.status = 1 AND p.dateProofOfLife IS NOT NULL THEN 1 ELSE 0 END) as totalSuccess " +
                "FROM [ProofOfLife] p INNER JOIN [Employees] e ON e.idEmployees = p.idEmployees " +
                "WHERE e.idDepartment IN ({0}) GROUP BY YEAR(p.dateNextProofOfLife) ORDER BY YEAR(p.dateNextProofOfLife)"
                , DepartmentsIn(departmentIds)));
        }

        private static string DepartmentsIn(List<Guid> departmentIds)
        {
            return departmentIds.Count == 0 ? "NULL" : "'" + String.Join("', '", departmentIds) + "'";
        }
    }
}
