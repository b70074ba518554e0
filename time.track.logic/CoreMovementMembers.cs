using System;
using System.Collections.Generic;
using System.Data;
using time.track.logic.Dtos;
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {
        private bool IsDuplicatedMoviment(DateTime date, string idEmployee, bool compareSeconds)
        {
            DataTable moviments = compareSeconds
                ? _logic.DbMethods.GetMoviment(idEmployee, date)
                : _logic.DbMethods.GetLastEmployeeMovimentsFromintervalAll(idEmployee, date.AddSeconds(-date.Second), date.AddSeconds(59 - date.Second), false, DateTime.MinValue);
            return moviments != null && moviments.Rows.Count > 0;
        }

        public string CheckReasonsContingent(string idEmployee, string idAbsence, string idReason, DateTime startDate, DateTime endDate, bool allDay, bool onlyApproved)
        {
            DataTable reason = _logic.DbMethods.getReason(idReason);
            if (reason == null || reason.Rows.Count == 0 || Convert.ToInt32(reason.Rows[0]["contingentHours"]) <= 0)
            {
                return "";
            }
            int contingentHours = Convert.ToInt32(reason.Rows[0]["contingentHours"]);
            DateTime startOfYear = new DateTime(startDate.Year, 1, 1);
            DataTable used = _logic.DbMethods.GetEmployeeReasonAbsencesMinutes(idEmployee, idReason, startOfYear, startOfYear.AddYears(1).AddSeconds(-1), idAbsence, onlyApproved);
            double usedMinutes = used != null && used.Rows.Count > 0 ? SharedUtils.GetDouble(used.Rows[0]["totalMinutes"]) : 0;
            TimeSpan period = allDay ? TimeSpan.FromDays((endDate.Date - startDate.Date).Days + 1) : endDate - startDate;
            if (usedMinutes + period.TotalMinutes > contingentHours * 60)
            {
                return $"The yearly contingent of {contingentHours} hours of the reason {reason.Rows[0]["name"]} would be passed";
            }
            return "";
        }

        public bool ProcessAbsencesToDB(Guid idEmployee, DateTime startDate, DateTime endDate, Guid idReason, string notes, bool approved, bool automatic, Guid idUserApproved, bool allDay, string fileName, bool addAudit, bool checkExisting, out string idAbsence, string auditDescription, string origin)
        {
            idAbsence = "";
            if (checkExisting)
            {
                DataTable absences = _logic.DbMethods.GetEmployeeDatePeriodAbsencesWithInclude(idEmployee.ToString(), startDate, endDate);
                if (absences == null || absences.Rows.Count > 0)
                {
                    return false;
                }
            }
            TimeSpan length = endDate - startDate;
            string id = Guid.NewGuid().ToString();
            if (!_logic.DbMethods.insertAbsence(id, idEmployee, startDate, endDate, idReason, (int)length.TotalHours, length.Minutes, notes, approved, automatic, allDay, idUserApproved, fileName))
            {
                return false;
            }
            idAbsence = id;
            if (addAudit)
            {
                string description = auditDescription != "" ? auditDescription : $"Absence {Utils.DateTimeToString(startDate)} - {Utils.DateTimeToString(endDate)} ({idEmployee})";
                addSystemAudit(Oids.idAuditTypeAbsence.ToString(), description, description, description, description, _logic.EmployeeDetails.User.IdUsers.ToString(), origin);
            }
            return true;
        }

        public void addSystemAudit(string idAuditType, string descriptionPT, string descriptionEN, string descriptionFR, string descriptionES, string idUser, string origin)
        {
            _logic.DbMethods.addSystemAudit(idAuditType, descriptionPT, descriptionEN, descriptionFR, descriptionES, idUser, origin);
        }

        public List<BreakDto> GetScheduleBreaks(ScheduleDto schedule)
        {
            return Schedules.ReadBreaks(_logic.DbMethods.getScheduleBreaks(schedule.IdSchedules.ToString()), DateTime.MinValue, DateTime.MinValue);
        }

        public bool HasEmployeeSchedule(string idEmployee, DateTime date, out DataTable scheduleTable, out bool nightWork, out bool monthIsento)
        {
            scheduleTable = _logic.DbMethods.getEmployeeSchedule(idEmployee, date);
            nightWork = monthIsento = false;
            if (scheduleTable == null || scheduleTable.Rows.Count == 0 || (Guid)scheduleTable.Rows[0]["idSchedules"] == Oids.idScheduleNoSchedule)
            {
                return false;
            }
            nightWork = SharedUtils.GetBool(scheduleTable.Rows[0]["nightWork"], false);
            monthIsento = SharedUtils.GetBool(scheduleTable.Rows[0]["monthIsento"], false);
            return true;
        }
    }
}
