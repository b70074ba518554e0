using System;
using System.Data;
using System.IO;
using System.Linq;
using Data;
using time.track.logic;
using time.track.logic.Dtos;

namespace Example
{
    // The library's example: a fresh database, one employee's day of movements through AddMovement,
    // the day's summary through ResumeWorkHours, and what was saved.
    public static class Program
    {
        const string Employee = "a0000000-0000-0000-0000-000000000001";
        const string Schedule = "b0000000-0000-0000-0000-000000000001";
        const string Device = "c0000000-0000-0000-0000-000000000001";

        public static void Main()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            File.Delete(Path.Combine(folder, "example.db"));
            MainObject db = new MainObject();
            db.ExecuteScalar(File.ReadAllText(Path.Combine(folder, "Schema.sql")), false, true, false);
            db.ExecuteScalar(
                "INSERT INTO Parameters (name, value) VALUES ('RoundParamExtraHours', 'true'), ('MinTimeForExtraHours', '15'); " +
                "INSERT INTO Employees (idEmployees, number, name, country, differentParameters) VALUES ('" + Employee + "', '7', 'Ana', 'PT', 0); " +
                "INSERT INTO Devices (idDevices, type, isAccessDevice, isTimeDevice, allMovsTimeAndAccess) VALUES ('" + Device + "', 'ef7d0dac-8a14-409a-9ea6-55cbafc80aa2', 0, 1, 0); " +
                "INSERT INTO Schedules (idSchedules, hourToChangeDay, entryHour, exitHour, minWorkHours) VALUES ('" + Schedule + "', '1900-01-01 05:00:00', '1900-01-01 09:00:00', '1900-01-01 18:00:00', '1900-01-01 08:00:00'); " +
                "INSERT INTO SchedulesBreaks (idSchedulesBreaks, idSchedules, entryHour, exitHour, duration) VALUES ('b0000000-0000-0000-0000-000000000002', '" + Schedule + "', '1900-01-01 13:00:00', '1900-01-01 14:00:00', 60); " +
                "INSERT INTO EmployeesSchedules (idEmployeesSchedules, idEmployees, idSchedules, startDate) VALUES ('b0000000-0000-0000-0000-000000000003', '" + Employee + "', '" + Schedule + "', '2026-01-01 00:00:00'); " +
                "INSERT INTO TypeExtraHoursByCountry (idTypeExtraHoursByCountry, idTypeExtraHours, country, numberHours) VALUES " +
                "('d0000000-0000-0000-0000-000000000001', '" + Oids.idTypeExtraHoursFirstExtraHour + "', 'PT', 0), ('d0000000-0000-0000-0000-000000000002', '" + Oids.idTypeExtraHoursSecondExtraHour + "', 'PT', 0);",
                false, true, false);

            Logic logic = new Logic();
            DateTime day = new DateTime(2026, 3, 10);
            string[] types = { Oids.idMovimentTypeEntry.ToString(), Oids.idMovimentTypeExit.ToString() };
            string[] times = { "09:00", "13:00", "14:00", "19:40" };
            for (int i = 0; i < times.Length; i++)
            {
                string id = logic.Core.AddMovement(day + TimeSpan.Parse(times[i]), Employee, "Ana", Schedule, types[i % 2], Device, "", "", "", -1, null);
                Console.WriteLine("AddMovement {0} -> {1}", times[i], id);
            }

            EmployeesWorkResumeInformation info = new EmployeesWorkResumeInformation();
            info.Employee = new EmployeeDto { IdEmployees = Guid.Parse(Employee), Number = "7", Name = "Ana", Country = "PT" };
            info.SchedulesDictionary[day] = null;
            foreach (DataRow row in logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(Employee, day, day.AddDays(1).AddSeconds(-1), true).Rows)
            {
                info.MovementsList.Add(new MovementDto { Date = Convert.ToDateTime(row["date"]), MovimentType = row["movimentType"].ToString() });
            }
            Console.WriteLine("ResumeWorkHours -> {0}", logic.Core.ResumeWorkHours(info, day));

            DataRow resume = db.GetFromDB("SELECT * FROM WorkResume").Tables[0].Rows[0];
            Console.WriteLine("WorkResume {0:yyyy-MM-dd}: effective {1:HH:mm}, extra {2:HH:mm}, late {3}, fault {4}, {5}",
                resume["date"], resume["efectiveWorkHours"], resume["extraHours"], resume["late"], resume["fault"], resume["comments"]);
            foreach (DataRow row in db.GetFromDB("SELECT idTypeExtraHours, quantity FROM ExtraHours ORDER BY idTypeExtraHours").Tables[0].Rows)
            {
                Console.WriteLine("ExtraHours {0}: {1} h", (Guid)row["idTypeExtraHours"] == Oids.idTypeExtraHoursFirstExtraHour ? "first hour" : "second hour", row["quantity"]);
            }
        }
    }
}
