using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic.Dtos;
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {
        public bool IgnoredRecalc { get; set; }

        private void AddMonthAbsence(Guid idEmployee, DateTime date)
        {
            DataTable monthAbsence = _logic.DbMethods.getEmployeeMonthAbsence(idEmployee.ToString(), date.Year, date.Month);
            if (monthAbsence == null || monthAbsence.Rows.Count == 0)
            {
                return;
            }
            ProcessAbsencesToDB(idEmployee, date.Date, date.GetEndDay(), (Guid)monthAbsence.Rows[0]["reason"], "", true, true, Guid.Empty, true, "", false, true, out _, "", "");
        }

        private void GetExpectedBreakTimeFromSchedule(ScheduleDto schedule, WorkResumeDto resume)
        {
            if (schedule.BreaksList == null)
            {
                schedule.BreaksList = GetScheduleBreaks(schedule);
            }
            resume.BreakHoursToRemoveTimeSpan = TimeSpan.FromTicks(schedule.BreaksList.Sum(x => x.TsDuration.Ticks));
        }

        private bool CheckExceptions(string idEmployee, DateTime date, List<MovementDto> movLst)
        {
            bool exceptions = movLst.Count % 2 != 0 || movLst.Any(x => !x.Approved);
            if (exceptions)
            {
                Log.Debug($"Employee {idEmployee} has movements with exceptions on {Utils.DateTimeToStringOnlyDate(date)}");
            }
            return exceptions;
        }

        public (bool, bool) VerifyHolidaysWithHalfDay(DateTime date, Guid idEmployee)
        {
            DataTable holidays = _logic.DbMethods.getEmployeeHolidays(idEmployee.ToString(), date);
            if (holidays == null || holidays.Rows.Count == 0)
            {
                return (false, false);
            }
            return (true, SharedUtils.GetBool(holidays.Rows[0]["halfDay"], false));
        }

        public bool VerifyHolidays(DateTime date, string idEmployee)
        {
            return VerifyHolidaysWithHalfDay(date, Guid.Parse(idEmployee)).Item1;
        }

        private void CalculateBreakHours(WorkResumeDto resume, List<MovementDto> movLst)
        {
            TimeSpan breakHours = TimeSpan.Zero;
            for (int i = 1; i + 1 < movLst.Count; i += 2)
            {
                breakHours += movLst[i + 1].Date - movLst[i].Date;
            }
            resume.BreakHoursTimeSpan = breakHours;
        }

        public TimeSpan CalculateWorkHoursDto(List<MovementDto> movLst, ScheduleDto schedule, TimeSpan driveHour)
        {
            bool ignoreSeconds = _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements;
            TimeSpan workHours = driveHour;
            for (int i = 0; i + 1 < movLst.Count; i += 2)
            {
                workHours += SharedUtils.GetCorrectMovementDate(ignoreSeconds, movLst[i + 1]) - SharedUtils.GetCorrectMovementDate(ignoreSeconds, movLst[i]);
            }
            return workHours;
        }

        private TimeSpan GetAbsencesTotalTimeForDay(List<AbsenceWithReasonDto> absenceForDate, out TimeSpan discountedFromExpectedTime, out TimeSpan dispensationTime)
        {
            TimeSpan total = discountedFromExpectedTime = dispensationTime = TimeSpan.Zero;
            foreach (AbsenceWithReasonDto absence in absenceForDate.Where(x => !SharedUtils.IsSystemFault(x.Absence.Reason, true)))
            {
                TimeSpan time = new TimeSpan(absence.Absence.Hours, absence.Absence.Minutes, 0);
                total += time;
                if (absence.Reason.DiscountFromExpectedHours == 1)
                {
                    discountedFromExpectedTime += time;
                }
                if (absence.Reason.Dispensation)
                {
                    dispensationTime += time;
                }
            }
            return total;
        }

        private void VerifyFault(ScheduleDto schedule, List<MovementDto> movLst, WorkResumeDto resume)
        {
            if (schedule.TsExpectedWorkHours > TimeSpan.Zero && (movLst.Count < 2 || resume.FullEfectiveWorkHoursTimeSpan == TimeSpan.Zero))
            {
                resume.Fault = true;
            }
        }

        private void VerifyLate(List<AbsenceWithReasonDto> absenceForDate, List<MovementDto> movLst, ScheduleDto schedule, WorkResumeDto resume)
        {
            if (schedule.Isento || movLst.Count == 0 || movLst[0].Date <= schedule.EntryHourDate)
            {
                return;
            }
            DateTime firstEntry = movLst[0].Date;
            TimeSpan late = firstEntry - schedule.EntryHourDate;
            foreach (AbsenceWithReasonDto absence in absenceForDate)
            {
                DateTime start = absence.Absence.StartDate > schedule.EntryHourDate ? absence.Absence.StartDate : schedule.EntryHourDate;
                DateTime end = absence.Absence.EndDate < firstEntry ? absence.Absence.EndDate : firstEntry;
                if (end > start)
                {
                    late -= end - start;
                }
            }
            if (late > TimeSpan.Zero)
            {
                resume.LateTimeTimeSpan = late;
            }
        }

        private void ProccessTimeAndMovsFromBreaks(Guid idEmployee, ScheduleDto schedule, List<MovementDto> movLst, List<AbsenceWithReasonDto> absenceForDate, ref TimeSpan absenceTime)
        {
            foreach (BreakDto breakDto in schedule.BreaksList.Where(x => x.ProccessTimeAndMovs))
            {
                for (int i = 1; i + 1 < movLst.Count; i += 2)
                {
                    DateTime breakStart = movLst[i].Date;
                    DateTime breakEnd = movLst[i + 1].Date;
                    if (breakStart < breakDto.StartEntryHourDate || breakStart > breakDto.StopExitHourDate
                        || absenceForDate.Any(x => x.Absence.StartDate < breakEnd && x.Absence.EndDate > breakStart))
                    {
                        continue;
                    }
                    TimeSpan beyondBreak = breakEnd - breakStart - breakDto.TsDuration;
                    if (beyondBreak > TimeSpan.Zero)
                    {
                        Log.Debug($"Employee {idEmployee} passed the break by {beyondBreak}");
                        absenceTime += beyondBreak;
                    }
                }
            }
        }

        private void DiscountVacationsDayIfWork(Guid idEmployee, WorkResumeDto resume, bool empWorks, DateTime date, VacationDto vacationDto)
        {
            if (!empWorks)
            {
                return;
            }
            Log.Info($"Employee {idEmployee} worked on a vacation day ({Utils.DateTimeToStringOnlyDate(date)})");
        }

        private bool SaveWorkResume(EmployeesWorkResumeInformation employeesWorkResumeInformation, List<AbsenceWithReasonDto> absenceForDate, WorkResumeDto resume, DateTime date, List<MovementDto> movLst,
            TimeSpan dispensationHours, bool isHolidayAndHasHalfDay, ScheduleDto schedule, TimeSpan absenceTime, bool existsSystemFault)
        {
            TimeSpan absences = GetAbsencesTotalTimeForDay(absenceForDate, out _, out _).Add(absenceTime);
            resume.AbsenceHours = (int)absences.TotalHours;
            resume.AbsenceMinutes = absences.Minutes;
            resume.AbsenceDescription = string.Join(", ", absenceForDate.Select(x => x.Reason.Name));
            resume.Fault = resume.Fault || existsSystemFault;
            resume.HasMovementsToApprove = movLst.Any(x => !x.Approved);
            resume.ExtraHoursOriginalValue = resume.ExtraHours;
            resume.ExtraHoursToDisplay = string.Format("{0:00}:{1:00}", (int)resume.ExtraHoursTimeSpan.TotalHours, resume.ExtraHoursTimeSpan.Minutes);
            if (!_logic.DbMethods.saveWorkResume(resume, (int)dispensationHours.TotalMinutes, isHolidayAndHasHalfDay))
            {
                return false;
            }
            if (!employeesWorkResumeInformation.WorkResumesList.Contains(resume))
            {
                employeesWorkResumeInformation.WorkResumesList.Add(resume);
            }

            EmployeeDto employee = employeesWorkResumeInformation.Employee;
            _logic.DbMethods.deleteExtraHoursOfDay(employee.IdEmployees, date);
            if (schedule.WeekSchedule)
            {
                AddExtraHoursWeekSchedule(employeesWorkResumeInformation, date, resume.ExtraHoursTimeSpan);
            }
            else
            {
                AddExtraHours(employee.IdEmployees, date, resume.ExtraHoursTimeSpan, movLst, employeesWorkResumeInformation.EmployeeParameters, schedule,
                    GetEmployeeTypeExtraHour(employee.IdEmployees, employee.Country, employeesWorkResumeInformation.EmployeeParameters.DifferentTypeExtraHours), resume.IsHoliday);
            }
            return true;
        }

        public List<TypeExtraHourDto> GetEmployeeTypeExtraHour(Guid idEmployee, string country, bool differentTypeExtraHours)
        {
            DataTable types = differentTypeExtraHours ? _logic.DbMethods.GetEmployeeOwnTypeExtraHours(idEmployee.ToString()) : _logic.DbMethods.GetCountryTypeExtraHours(country);
            List<TypeExtraHourDto> typeExtraHoursList = new List<TypeExtraHourDto>();
            if (types == null)
            {
                return typeExtraHoursList;
            }
            foreach (DataRow row in types.Rows)
            {
                typeExtraHoursList.Add(new TypeExtraHourDto
                {
                    IdTypeExtraHours = (Guid)row["idTypeExtraHours"],
                    IdTypeExtraHoursByCountry = (Guid)row["idTypeExtraHoursByCountry"],
                    NumberHours = Convert.ToInt32(row["numberHours"])
                });
            }
            return typeExtraHoursList;
        }

        private void AddExtraHoursDto(Guid idEmployee, DateTime date, DateTime dateProcess, decimal quantity, Guid idTypeExtraHours, Guid idTypeExtraHoursByCountry)
        {
            _logic.DbMethods.addExtraHours(idEmployee, date, dateProcess, Math.Round(quantity, 2), idTypeExtraHours, idTypeExtraHoursByCountry);
        }

        public double GetExtraHours(TimeSpan extraHours)
        {
            extraHours = extraHours.Subtract(TimeSpan.FromSeconds(extraHours.Seconds));
            if (_logic.Parameters.ParametersDto.RoundParamExtraHours)
            {
                int minValue = _logic.Parameters.ParametersDto.MinTimeForExtraHours;
                extraHours = extraHours.Subtract(TimeSpan.FromMinutes(extraHours.Minutes % minValue));
            }
            return Math.Round(extraHours.TotalHours, 2);
        }

        public (double, double) GetExtraHoursDayAndNight(double totalHours, List<MovementDto> todayTimeMovementsList, ScheduleDto schedule, EmployeeParametersDto employeeParameters)
        {
            TimeSpan nightStart = employeeParameters.ExtraHourNightShift.TimeOfDay;
            TimeSpan nightEnd = employeeParameters.ExtraHourNightShiftEnd.TimeOfDay;
            if (todayTimeMovementsList == null || todayTimeMovementsList.Count == 0 || nightStart == nightEnd)
            {
                return (totalHours, 0);
            }
            DateTime extraEnd = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, todayTimeMovementsList[todayTimeMovementsList.Count - 1]);
            DateTime extraStart = extraEnd.AddHours(-totalHours);
            double nightHours = 0;
            for (DateTime day = extraStart.Date.AddDays(-1); day <= extraEnd.Date; day = day.AddDays(1))
            {
                DateTime windowStart = day + nightStart;
                DateTime windowEnd = day.AddDays(nightEnd <= nightStart ? 1 : 0) + nightEnd;
                DateTime from = windowStart > extraStart ? windowStart : extraStart;
                DateTime to = windowEnd < extraEnd ? windowEnd : extraEnd;
                if (to > from)
                {
                    nightHours += (to - from).TotalHours;
                }
            }
            nightHours = Math.Round(nightHours, 2);
            return (Math.Round(totalHours - nightHours, 2), nightHours);
        }
    }
}
