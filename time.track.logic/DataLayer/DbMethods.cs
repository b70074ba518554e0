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
                "SELECT e.rhEmployeeNumber, e.name, d.name as department, p.dateProofOfLife as DateProofOfLife, p.dateNextProofOfLife, ISNULL(p.notes, '') as notes, p.status " +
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

        public DataTable GetEmployeeDetails(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT e.*, d.name as department, d.name as depName, c.name as cityName, co.name as countryName, n.name as nationalityName, " +
                "pc.name as passportCountryName, ic.name as identityTicketCityName, ad.name as academicDegreeName " +
                "FROM [Employees] e LEFT JOIN [Departments] d ON d.idDepartments = e.idDepartment LEFT JOIN [Cities] c ON c.idCities = e.city " +
                "LEFT JOIN [Countries] co ON co.idCountries = e.country LEFT JOIN [Countries] n ON n.idCountries = e.nationality " +
                "LEFT JOIN [Countries] pc ON pc.idCountries = e.passportCountry LEFT JOIN [Cities] ic ON ic.idCities = e.identityTicketCity " +
                "LEFT JOIN [AcademicDegrees] ad ON ad.idAcademicDegrees = e.academicDegree " +
                "WHERE e.idEmployees = '{0}'"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetCountries()
        {
            return GetTable("SELECT idCountries, name FROM [Countries] ORDER BY name");
        }

        public DataTable GetCities()
        {
            return GetTable("SELECT idCities, name FROM [Cities] ORDER BY name");
        }

        public DataTable GetAcademicDegrees()
        {
            return GetTable("SELECT idAcademicDegrees, name FROM [AcademicDegrees] ORDER BY name");
        }

        public DataTable GetWorkRegimes()
        {
            return GetTable("SELECT idWorkRegimes, name FROM [WorkRegimes] ORDER BY name");
        }

        public DataTable GetIdentificationTypes()
        {
            return GetTable("SELECT idIdentificationTypes, name FROM [IdentificationTypes] ORDER BY name");
        }

        public DataTable GetGmtTimes()
        {
            return GetTable("SELECT value, name FROM [GmtTimes] ORDER BY name");
        }

        public DataTable getSalaryType()
        {
            return GetTable("SELECT idSalaryType, name FROM [SalaryType] ORDER BY name");
        }

        public DataTable GetAllTypeExtraHours()
        {
            return GetTable("SELECT idTypeExtraHours, name FROM [TypeExtraHours] ORDER BY name");
        }

        public DataTable getEmployeesPackageHours(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT name, value FROM [EmployeesPackageHours] WHERE idEmployees = '{0}'"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public byte[] getEmployeeProfilePicture(string photo, string idEmployee, bool logQuery)
        {
            return ExecuteScalar(String.Format(
                "SELECT picture FROM [EmployeesPictures] WHERE idEmployees = '{0}' AND photo = '{1}'"
                , (idEmployee ?? "").Replace("'", "''")
                , (photo ?? "").Replace("'", "''")), logQuery, false, false) as byte[];
        }

        public DataTable GetEmployeeUser(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT login, ISNULL(automaticApproval, 0) as automaticApproval, ISNULL(changePasswordNextLogin, 0) as changePasswordNextLogin, ISNULL(adminApproval, 0) as adminApproval, ISNULL(need2FA, 0) as need2FA FROM [Users] WHERE idEmployees = '{0}'"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetEmployeeSuperior(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT s.idEmployeeSuperior, e.name as superiorName, s.level, s.typeOfLevel as typeOfLevelText " +
                "FROM [EmployeesSuperior] s INNER JOIN [Employees] e ON e.idEmployees = s.idEmployeesSuperior WHERE s.idEmployees = '{0}' ORDER BY s.level"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetEmployeeVacationsDays(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT idEmployeesVacationsDays, year, total, older, used, total + older - used as unused FROM [EmployeesVacationsDays] WHERE idEmployees = '{0}' ORDER BY year DESC"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetEmployeesNotAllowVacations(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT idEmployeesNotAllowVacations, startDate, endDate FROM [EmployeesNotAllowVacations] WHERE idEmployees = '{0}' ORDER BY startDate"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetEmployeeAllProfiles(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT p.idEmployeeProfile, s.name as schedule, p.dataInit, p.dataEnd " +
                "FROM [EmployeesProfile] p INNER JOIN [Schedules] s ON s.idSchedules = p.idSchedules WHERE p.idEmployees = '{0}' ORDER BY p.dataInit"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetEmployeeServices(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT es.idEmployeesServices, s.name, es.startDate, es.endDate " +
                "FROM [EmployeesServices] es INNER JOIN [Services] s ON s.idServices = es.idServices WHERE es.idEmployees = '{0}' ORDER BY es.startDate"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetEmployeeCareerFunction(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT cf.idEmployeeCareerFunction, c.name as careerName, cf.careerStartDate, cf.careerEndDate " +
                "FROM [EmployeesCareerFunction] cf INNER JOIN [Careers] c ON c.idCareers = cf.idCareers WHERE cf.idEmployees = '{0}' ORDER BY cf.careerStartDate"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable getEmployeeContingent(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT ec.idEmployeesContingent, r.name, ec.startDate, ec.endDate, ec.balance, ec.balanceUsed " +
                "FROM [EmployeesContingent] ec INNER JOIN [Reasons] r ON r.idReasons = ec.idReasons WHERE ec.idEmployees = '{0}' ORDER BY r.name"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetEmployeeContingentValues(string idEmployeesContingent)
        {
            return GetTable(String.Format(
                "SELECT cv.idEmployeesContingentValues, r.name, cv.startDate, cv.endDate, cv.balance, cv.balanceUsed " +
                "FROM [EmployeesContingentValues] cv INNER JOIN [EmployeesContingent] ec ON ec.idEmployeesContingent = cv.idEmployeesContingent " +
                "INNER JOIN [Reasons] r ON r.idReasons = ec.idReasons WHERE cv.idEmployeesContingent = '{0}' ORDER BY cv.startDate"
                , (idEmployeesContingent ?? "").Replace("'", "''")));
        }

        public DataTable GetEmployeeDocuments(string idEmployee, string idsDocumentsType)
        {
            return GetTable(String.Format(
                "SET DATEFORMAT ymd " +
                "SELECT idDocuments, name, expirationDate FROM [Documents] WHERE idEmployees = '{0}'{1} ORDER BY name"
                , (idEmployee ?? "").Replace("'", "''")
                , idsDocumentsType == "" ? "" : " AND idDocumentsType IN (" + idsDocumentsType + ")"));
        }

        public string GetListOfIdsEmployeesDocumentsType(string idEmployee)
        {
            DataTable documentsType = GetTable(String.Format("SELECT idDocumentsType FROM [EmployeesDocumentsType] WHERE idEmployees = '{0}'", (idEmployee ?? "").Replace("'", "''")));
            if (documentsType == null || documentsType.Rows.Count == 0)
            {
                return "NULL";
            }
            List<string> ids = new List<string>();
            foreach (DataRow row in documentsType.Rows)
            {
                ids.Add("'" + row["idDocumentsType"] + "'");
            }
            return String.Join(", ", ids);
        }

        public DataTable getAllAptitudeExamsEmployee(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT ae.idAptitudeExamsEmployee, a.name, ae.expirationDate, ae.exameDate, ae.description " +
                "FROM [AptitudeExamsEmployee] ae INNER JOIN [AptitudeExams] a ON a.idAptitudeExams = ae.idAptitudeExams WHERE ae.idEmployees = '{0}' ORDER BY ae.exameDate"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetEmployeeOperationalSkills(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT eo.idEmployeeOperationalSkill, o.name, eo.dateEnd " +
                "FROM [EmployeesOperationalSkills] eo INNER JOIN [OperationalSkills] o ON o.idOperationalSkills = eo.idOperationalSkills WHERE eo.idEmployees = '{0}' ORDER BY o.name"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetEmployeeSkills(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT es.idEmployeeSkill, s.name, es.dateEnd " +
                "FROM [EmployeesSkills] es INNER JOIN [Skills] s ON s.idSkills = es.idSkills WHERE es.idEmployees = '{0}' ORDER BY s.name"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetEmployeeContracts(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT idEmployeesContracts, name, startDate, endDate FROM [EmployeesContracts] WHERE idEmployees = '{0}' ORDER BY startDate"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetEmployeeWorkCity(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT w.idEmployeesWorkCity, c.name as cityName, w.startDate " +
                "FROM [EmployeesWorkCity] w INNER JOIN [Cities] c ON c.idCities = w.idCities WHERE w.idEmployees = '{0}' ORDER BY w.startDate"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable getAllTraining(string idEmployee)
        {
            return AddHoursString(GetTable(String.Format(
                "SELECT idTraining, name, dateTraining, description, numberOfHours FROM [Training] WHERE idEmployees = '{0}' ORDER BY dateTraining"
                , (idEmployee ?? "").Replace("'", "''"))), "numberOfHours", "numberOfHoursStr");
        }

        public DataTable GetEmployeesAutomaticInsOuts(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT idEmployeesAutomaticInsOuts, beginDate, endDate, time, daysToRepeat, onlyAddIfHaveMovements FROM [EmployeesAutomaticInsOuts] WHERE idEmployees = '{0}' ORDER BY beginDate"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetEmployeeRfidCards(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT idRFIDCards, number, active FROM [RFIDCards] WHERE idEmployees = '{0}'"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetAllHoursPackageFiltrerByIdEmployeeAndDate(string idEmployee, int month, int year)
        {
            return GetTable(String.Format(
                "SELECT idHoursPackage, month, year, balance FROM [HoursPackage] WHERE idEmployees = '{0}' AND month = {1} AND year = {2}"
                , (idEmployee ?? "").Replace("'", "''"), month, year));
        }

        public DataTable GetAllHoursPackageFiltrerByIdEmployeeAndBeforeDate(string idEmployee, DateTime date)
        {
            return GetTable(String.Format(
                "SELECT idHoursPackage, month, year, balance FROM [HoursPackage] WHERE idEmployees = '{0}' AND year * 100 + month < {1} ORDER BY year DESC, month DESC"
                , (idEmployee ?? "").Replace("'", "''"), date.Year * 100 + date.Month));
        }

        public DataTable GetTotalHoursPackageFromMonthOfEmployee(string idEmployee, int month, int year, int approved)
        {
            DateTime start = new DateTime(year, month, 1);
            return GetTable(String.Format(
                "SET DATEFORMAT ymd " +
                "SELECT SUM(minutes) FROM [HoursPackageMovements] WHERE idEmployees = '{0}' AND date >= '{1}' AND date < '{2}'{3}"
                , (idEmployee ?? "").Replace("'", "''")
                , SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss")
                , SharedUtils.DateTimeToString(start.AddMonths(1), "yyyy-MM-dd HH:mm:ss")
                , approved == -1 ? "" : " AND approved = " + approved));
        }

        public void InsertHoursPackage(string idEmployee, DateTime date, int balance)
        {
            ExecuteScalar(String.Format(
                "INSERT INTO [HoursPackage] (idHoursPackage, idEmployees, month, year, balance) VALUES ('{0}', '{1}', {2}, {3}, {4})"
                , Guid.NewGuid()
                , (idEmployee ?? "").Replace("'", "''")
                , date.Month
                , date.Year
                , balance), false, false, false);
        }

        public DataTable GetHoursPackageManualAdjustments(string idEmployee)
        {
            return AddHoursString(GetTable(String.Format(
                "SELECT idHoursPackageManualAdjustments, month, year, balance FROM [HoursPackageManualAdjustments] WHERE idEmployees = '{0}' ORDER BY year DESC, month DESC"
                , (idEmployee ?? "").Replace("'", "''"))), "balance", "balanceStr");
        }

        public DataTable GetAllHoursPackageFiltrerByIdEmployee(string idEmployee)
        {
            return AddHoursString(GetTable(String.Format(
                "SELECT idHoursPackage, month, year, balance FROM [HoursPackage] WHERE idEmployees = '{0}' ORDER BY year DESC, month DESC"
                , (idEmployee ?? "").Replace("'", "''"))), "balance", "balanceStr");
        }

        public DataTable GetEmployeesZones(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT ez.idEmployeesZones, z.name " +
                "FROM [EmployeesZones] ez INNER JOIN [Zones] z ON z.idZones = ez.idZones WHERE ez.idEmployees = '{0}' ORDER BY z.name"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetEmployeesDocumentsType(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT ed.id, d.name " +
                "FROM [EmployeesDocumentsType] ed INNER JOIN [DocumentsType] d ON d.idDocumentsType = ed.idDocumentsType WHERE ed.idEmployees = '{0}' ORDER BY d.name"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetEmployeesTaskManagement(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT et.idEmployeesTaskManagement, t.name " +
                "FROM [EmployeesTaskManagement] et INNER JOIN [TaskManagement] t ON t.idTaskManagement = et.idTaskManagement WHERE et.idEmployees = '{0}' ORDER BY t.name"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetEmployeesSalary(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT es.idEmployeesSalary, st.name, es.date, es.value " +
                "FROM [EmployeesSalary] es INNER JOIN [SalaryType] st ON st.idSalaryType = es.idSalaryType WHERE es.idEmployees = '{0}' ORDER BY es.date DESC"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        public DataTable GetEmployeesTypeExtraHours(string idEmployee)
        {
            return GetTable(String.Format(
                "SELECT t.idTypeExtraHours, t.name " +
                "FROM [EmployeesTypeExtraHours] et INNER JOIN [TypeExtraHoursByCountry] c ON c.idTypeExtraHoursByCountry = et.idTypeExtraHoursByCountry " +
                "INNER JOIN [TypeExtraHours] t ON t.idTypeExtraHours = c.idTypeExtraHours WHERE et.idEmployees = '{0}' ORDER BY t.name"
                , (idEmployee ?? "").Replace("'", "''")));
        }

        private static DataTable AddHoursString(DataTable table, string minutesColumn, string hoursColumn)
        {
            if (table == null)
            {
                return null;
            }
            table.Columns.Add(hoursColumn, typeof(string));
            foreach (DataRow row in table.Rows)
            {
                int minutes = row[minutesColumn] == DBNull.Value ? 0 : Convert.ToInt32(row[minutesColumn]);
                row[hoursColumn] = (minutes < 0 ? "-" : "") + Math.Abs(minutes) / 60 + ":" + (Math.Abs(minutes) % 60).ToString("00");
            }
            return table;
        }
    
        public DataTable GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(string idEmployee, DateTime startDate, DateTime endDate, bool onlyTimeMoviments)
        {
            string sql = String.Format(
                "SET DATEFORMAT ymd " +
                "SELECT idMoviments, date, movimentType, insertType, manualyClassified FROM [Moviments] " +
                "WHERE idEmployees = '{0}' AND date BETWEEN '{1}' AND '{2}' AND (workCode IS NULL OR workCode IN ('', '0', '1', '-1')){3} " +
                "ORDER BY date"
                , Text(idEmployee), Date(startDate), Date(endDate), onlyTimeMoviments ? " AND isTimeMoviment = 1" : "");
            return GetTable(sql);
        }

        public DataTable GetLastEmployeeMovimentsFromintervalAll(string idEmployee, DateTime startDate, DateTime endDate, bool onlyTimeMoviments, DateTime excludeDate)
        {
            string sql = String.Format(
                "SET DATEFORMAT ymd " +
                "SELECT idMoviments, date, movimentType, insertType, manualyClassified FROM [Moviments] " +
                "WHERE idEmployees = '{0}' AND date BETWEEN '{1}' AND '{2}' AND date <> '{3}'{4} " +
                "ORDER BY date"
                , Text(idEmployee), Date(startDate), Date(endDate), Date(excludeDate), onlyTimeMoviments ? " AND isTimeMoviment = 1" : "");
            return GetTable(sql);
        }

        public DataTable GetMoviment(string idEmployee, DateTime date)
        {
            string sql = String.Format(
                "SET DATEFORMAT ymd " +
                "SELECT m.idMoviments, m.aprovmentLevel, m.workCode, m.manualyClassified, m.isTimeMoviment, m.isAccessMoviment, m.insertType, m.approved, m.movimentType, " +
                "ISNULL(e.differentParameters, 0) as differentParameters " +
                "FROM [Moviments] m LEFT JOIN [Employees] e ON e.idEmployees = m.idEmployees " +
                "WHERE m.idEmployees = '{0}' AND m.date = '{1}'"
                , Text(idEmployee), Date(date));
            return GetTable(sql);
        }

        public string addMoviment(DateTime date, string idEmployee, string movimentType, string idDevice, string photo, string idUser, string justification, string workCode, string idTaskManagement, string observations, bool approved, bool isTimeMoviment, bool isAccessMoviment, bool automatic, int insertType, bool manualyClassified)
        {
            string idMoviment = Guid.NewGuid().ToString();
            string sql = String.Format(
                "SET DATEFORMAT ymd " +
                "INSERT INTO [Moviments] (idMoviments, date, idEmployees, movimentType, idDevices, photo, idUsers, justification, workCode, idTaskManagement, observations, " +
                "approved, aprovmentLevel, isTimeMoviment, isAccessMoviment, automatic, insertType, manualyClassified) " +
                "VALUES ('{0}', '{1}', '{2}', '{3}', {4}, '{5}', {6}, '{7}', '{8}', {9}, '{10}', {11}, 0, {12}, {13}, {14}, {15}, {16})"
                , idMoviment, Date(date), Text(idEmployee), Text(movimentType), IdOrNull(idDevice), Text(photo), IdOrNull(idUser), Text(justification), Text(workCode)
                , IdOrNull(idTaskManagement), Text(observations), Bit(approved), Bit(isTimeMoviment), Bit(isAccessMoviment), Bit(automatic), insertType, Bit(manualyClassified));
            try
            {
                ExecuteScalar(sql, false, true, false);
                return idMoviment;
            }
            catch (Exception)
            {
                return "-1";
            }
        }

        public void updateMovimentInsertType(string idMoviment, int insertType, bool isTimeMoviment, bool isAccessMoviment, string movimentType)
        {
            string sql = String.Format(
                "UPDATE [Moviments] SET insertType = {0}, isTimeMoviment = {1}, isAccessMoviment = {2}, movimentType = '{3}' WHERE idMoviments = '{4}'"
                , insertType, Bit(isTimeMoviment), Bit(isAccessMoviment), Text(movimentType), Text(idMoviment));
            ExecuteScalar(sql, false, false, false);
        }

        public void updateMovimentType(string idMoviment, string movimentType)
        {
            string sql = String.Format("UPDATE [Moviments] SET movimentType = '{0}' WHERE idMoviments = '{1}'", Text(movimentType), Text(idMoviment));
            ExecuteScalar(sql, false, false, false);
        }

        public void updateMovimentApproved(string idMoviment, bool approved)
        {
            string sql = String.Format("UPDATE [Moviments] SET approved = {0} WHERE idMoviments = '{1}'", Bit(approved), Text(idMoviment));
            ExecuteScalar(sql, false, false, false);
        }

        public DataTable getDevicesById(string idDevice)
        {
            string sql = String.Format(
                "SELECT type, isAccessDevice, isTimeDevice, ISNULL(allMovsTimeAndAccess, 0) as allMovsTimeAndAccess FROM [Devices] WHERE idDevices = '{0}'"
                , Text(idDevice));
            return GetTable(sql);
        }

        public DataTable getEmployee(string idEmployee, bool onlyActive)
        {
            string sql = String.Format(
                "SELECT idEmployees, number, name, country, ISNULL(differentParameters, 0) as differentParameters FROM [Employees] WHERE idEmployees = '{0}'{1}"
                , Text(idEmployee), onlyActive ? " AND active = 1" : "");
            return GetTable(sql);
        }

        public DataTable GetEmployeesParameters(string idEmployee)
        {
            string sql = String.Format("SELECT name, value FROM [EmployeesParameters] WHERE idEmployees = '{0}'", Text(idEmployee));
            return GetTable(sql);
        }

        public DataTable GetEmployeeDatePeriodAbsencesWithInclude(string idEmployee, DateTime startDate, DateTime endDate)
        {
            string sql = String.Format(
                "SET DATEFORMAT ymd " +
                "SELECT idAbsences, startDate, endDate, reason FROM [Absences] WHERE idEmployees = '{0}' AND startDate <= '{2}' AND endDate >= '{1}'"
                , Text(idEmployee), Date(startDate), Date(endDate));
            return GetTable(sql);
        }

        public DataTable GetEmployeeAbsencesFromDate(string idEmployee, DateTime startDate, DateTime stopDate, DateTime date, bool isento, bool onlyApproved, bool includeSystemFaults)
        {
            if (isento)
            {
                startDate = date.Date;
                stopDate = date.Date.AddDays(1).AddSeconds(-1);
            }
            string sql = String.Format(
                "SET DATEFORMAT ymd " +
                "SELECT idAbsences, reason as idReason, startDate, endDate, hours, minutes FROM [Absences] " +
                "WHERE idEmployees = '{0}' AND startDate <= '{2}' AND endDate >= '{1}'{3}{4}"
                , Text(idEmployee), Date(startDate), Date(stopDate), onlyApproved ? " AND approved = 1" : ""
                , includeSystemFaults ? "" : " AND reason <> '" + time.track.logic.Oids.idReasonSystemFault + "'");
            return GetTable(sql);
        }

        public bool insertAbsence(string idAbsence, Guid idEmployee, DateTime startDate, DateTime endDate, Guid idReason, int hours, int minutes, string notes, bool approved, bool automatic, bool allDay, Guid idUsersApproved, string fileName)
        {
            string sql = String.Format(
                "SET DATEFORMAT ymd " +
                "INSERT INTO [Absences] (idAbsences, idEmployees, startDate, endDate, reason, hours, minutes, notes, approved, automatic, allDay, idUsersApproved, fileName) " +
                "VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', {5}, {6}, '{7}', {8}, {9}, {10}, {11}, '{12}')"
                , Text(idAbsence), idEmployee, Date(startDate), Date(endDate), idReason, hours, minutes, Text(notes), Bit(approved), Bit(automatic), Bit(allDay)
                , idUsersApproved == Guid.Empty ? "NULL" : "'" + idUsersApproved + "'", Text(fileName));
            try
            {
                ExecuteScalar(sql, false, true, false);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public DataTable getReason(string idReason)
        {
            string sql = String.Format("SELECT idReasons, name, ISNULL(contingentHours, 0) as contingentHours FROM [Reasons] WHERE idReasons = '{0}'", Text(idReason));
            return GetTable(sql);
        }

        public DataTable GetEmployeeReasonAbsencesMinutes(string idEmployee, string idReason, DateTime startDate, DateTime endDate, string excludeIdAbsence, bool onlyApproved)
        {
            string sql = String.Format(
                "SET DATEFORMAT ymd " +
                "SELECT ISNULL(SUM(ISNULL(hours, 0) * 60 + ISNULL(minutes, 0)), 0) as totalMinutes FROM [Absences] " +
                "WHERE idEmployees = '{0}' AND reason = '{1}' AND startDate BETWEEN '{2}' AND '{3}'{4}{5}"
                , Text(idEmployee), Text(idReason), Date(startDate), Date(endDate), excludeIdAbsence != "" ? " AND idAbsences <> '" + Text(excludeIdAbsence) + "'" : ""
                , onlyApproved ? " AND approved = 1" : "");
            return GetTable(sql);
        }

        public void addSystemAudit(string idAuditType, string descriptionPT, string descriptionEN, string descriptionFR, string descriptionES, string idUser, string origin)
        {
            string sql = String.Format(
                "SET DATEFORMAT ymd " +
                "INSERT INTO [SystemAudit] (idSystemAudit, idAuditType, date, idUsers, descriptionPT, descriptionEN, descriptionFR, descriptionES, origin) " +
                "VALUES ('{0}', {1}, '{2}', {3}, '{4}', '{5}', '{6}', '{7}', '{8}')"
                , Guid.NewGuid(), IdOrNull(idAuditType), Date(DateTime.Now), IdOrNull(idUser), Text(descriptionPT), Text(descriptionEN), Text(descriptionFR), Text(descriptionES), Text(origin));
            ExecuteScalar(sql, false, false, false);
        }

        public DataTable getSchedule(string idSchedule)
        {
            string sql = String.Format("SELECT s.*, 0 as changedSchedule FROM [Schedules] s WHERE s.idSchedules = '{0}'", Text(idSchedule));
            return GetTable(sql);
        }

        public DataTable getEmployeeSchedule(string idEmployee, DateTime date)
        {
            string sql = String.Format(
                "SET DATEFORMAT ymd " +
                "SELECT s.*, ISNULL(es.changedSchedule, 0) as changedSchedule FROM [EmployeesSchedules] es, [Schedules] s " +
                "WHERE es.idSchedules = s.idSchedules AND es.idEmployees = '{0}' AND es.startDate <= '{1}' AND (es.endDate IS NULL OR es.endDate >= '{1}') " +
                "ORDER BY es.startDate DESC"
                , Text(idEmployee), Date(date.Date));
            return GetTable(sql);
        }

        public DataTable getScheduleBreaks(string idSchedule)
        {
            string sql = String.Format(
                "SELECT entryHour, exitHour, startEntryHour, stopExitHour, ISNULL(duration, 0) as duration, ISNULL(proccessTimeAndMovs, 0) as proccessTimeAndMovs " +
                "FROM [SchedulesBreaks] WHERE idSchedules = '{0}' ORDER BY entryHour"
                , Text(idSchedule));
            return GetTable(sql);
        }

        public DataTable getEmployeeMonthAbsence(string idEmployee, int year, int month)
        {
            string sql = String.Format("SELECT reason FROM [MonthAbsences] WHERE idEmployees = '{0}' AND year = {1} AND month = {2}", Text(idEmployee), year, month);
            return GetTable(sql);
        }

        public DataTable getEmployeeHolidays(string idEmployee, DateTime date)
        {
            string sql = String.Format(
                "SET DATEFORMAT ymd " +
                "SELECT ISNULL(h.halfDay, 0) as halfDay FROM [Holidays] h LEFT JOIN [Employees] e ON e.idEmployees = '{0}' " +
                "WHERE h.date BETWEEN '{1}' AND '{2}' AND (h.country IS NULL OR h.country = e.country)"
                , Text(idEmployee), Date(date.Date), Date(date.Date.AddDays(1).AddSeconds(-1)));
            return GetTable(sql);
        }

        public DataTable GetEmployeeOwnTypeExtraHours(string idEmployee)
        {
            string sql = String.Format(
                "SELECT t.idTypeExtraHours, t.idTypeExtraHoursByCountry, ISNULL(t.numberHours, 0) as numberHours " +
                "FROM [EmployeesTypeExtraHours] et, [TypeExtraHoursByCountry] t WHERE et.idTypeExtraHoursByCountry = t.idTypeExtraHoursByCountry AND et.idEmployees = '{0}'"
                , Text(idEmployee));
            return GetTable(sql);
        }

        public DataTable GetCountryTypeExtraHours(string country)
        {
            string sql = String.Format(
                "SELECT idTypeExtraHours, idTypeExtraHoursByCountry, ISNULL(numberHours, 0) as numberHours FROM [TypeExtraHoursByCountry] WHERE country = '{0}'"
                , Text(country));
            return GetTable(sql);
        }

        public DataTable GetEmployeeDatePeriodExtraHours(string idEmployee, DateTime startDate, DateTime endDate, string idTypeExtraHours)
        {
            string sql = String.Format(
                "SET DATEFORMAT ymd " +
                "SELECT idExtraHours, date, quantity, idTypeExtraHours FROM [ExtraHours] WHERE idEmployees = '{0}' AND date BETWEEN '{1}' AND '{2}'{3}"
                , Text(idEmployee), Date(startDate), Date(endDate), idTypeExtraHours != "" ? " AND idTypeExtraHours = '" + Text(idTypeExtraHours) + "'" : "");
            return GetTable(sql);
        }

        public void addExtraHours(Guid idEmployee, DateTime date, DateTime dateProcess, decimal quantity, Guid idTypeExtraHours, Guid idTypeExtraHoursByCountry)
        {
            string sql = String.Format(
                "SET DATEFORMAT ymd " +
                "INSERT INTO [ExtraHours] (idExtraHours, idEmployees, date, dateProcess, quantity, idTypeExtraHours, idTypeExtraHoursByCountry) " +
                "VALUES ('{0}', '{1}', '{2}', '{3}', {4}, '{5}', '{6}')"
                , Guid.NewGuid(), idEmployee, Date(date), Date(dateProcess), quantity.ToString(System.Globalization.CultureInfo.InvariantCulture), idTypeExtraHours, idTypeExtraHoursByCountry);
            ExecuteScalar(sql, false, false, false);
        }

        public void deleteExtraHoursOfDay(Guid idEmployee, DateTime dateProcess)
        {
            string sql = String.Format("SET DATEFORMAT ymd DELETE FROM [ExtraHours] WHERE idEmployees = '{0}' AND dateProcess = '{1}'", idEmployee, Date(dateProcess));
            ExecuteScalar(sql, false, false, false);
        }

        public DataTable GetEmployeeVacationFromDate(string idEmployee, DateTime date)
        {
            string sql = String.Format(
                "SET DATEFORMAT ymd " +
                "SELECT idVacations, startDate, endDate, numberDays FROM [Vacations] WHERE idEmployees = '{0}' AND startDate <= '{2}' AND ISNULL(endDate, startDate) >= '{1}'"
                , Text(idEmployee), Date(date.Date), Date(date.Date.AddDays(1).AddSeconds(-1)));
            return GetTable(sql);
        }

        public bool saveWorkResume(time.track.logic.Dtos.WorkResumeDto resume, int dispensationMinutes, bool halfDayHoliday)
        {
            string values = String.Format(
                "idSchedules = '{0}', efectiveWorkHours = '{1}', fullEfectiveWorkHours = '{2}', extraHours = '{3}', lateTime = '{4}', late = {5}, fault = {6}, " +
                "isOnAbsences = {7}, isOnVacancies = {8}, isHoliday = {9}, halfDayHoliday = {10}, absenceHours = {11}, absenceMinutes = {12}, dispensationMinutes = {13}, " +
                "hasExceptions = {14}, extraHoursAproved = {15}, idWorkInformation = '{16}', comments = '{17}'"
                , resume.IdSchedule, Date(resume.EfectiveWorkHours), Date(resume.FullEfectiveWorkHours), Date(resume.ExtraHours), Date(resume.LateTime), Bit(resume.Late), Bit(resume.Fault)
                , Bit(resume.IsOnAbsences), Bit(resume.IsOnVacancies), Bit(resume.IsHoliday), Bit(halfDayHoliday), resume.AbsenceHours, resume.AbsenceMinutes, dispensationMinutes
                , resume.HasExceptions, Bit(resume.ExtraHoursAproved), resume.IdWorkInformation, Text(resume.Comments));
            string sql = "SET DATEFORMAT ymd ";
            if (resume.IsNew)
            {
                resume.IdWorkResume = Guid.NewGuid();
                sql += String.Format("INSERT INTO [WorkResume] (idWorkResume, idEmployees, date) VALUES ('{0}', '{1}', '{2}'); ", resume.IdWorkResume, resume.IdEmployee, Date(resume.Date));
            }
            sql += String.Format("UPDATE [WorkResume] SET {0} WHERE idWorkResume = '{1}'", values, resume.IdWorkResume);
            try
            {
                ExecuteScalar(sql, false, true, false);
                resume.IsNew = false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string Text(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        private static string Date(DateTime date)
        {
            return SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss");
        }

        private static string Bit(bool value)
        {
            return value ? "1" : "0";
        }

        private static string IdOrNull(string id)
        {
            return String.IsNullOrEmpty(id) ? "NULL" : "'" + Text(id) + "'";
        }
    
    }
}
