using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


using time.track.logic.Dtos;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {
        public bool ResumeWorkHours(EmployeesWorkResumeInformation employeesWorkResumeInformation, DateTime date)
        {
            try
            {

                WorkResumeDto resume = employeesWorkResumeInformation.WorkResumesList
                    .FirstOrDefault(x => x.Date == date);
                if (resume == null)
                {
                    resume = new WorkResumeDto();
                    resume.IdEmployee = employeesWorkResumeInformation.Employee.IdEmployees;
                    resume.Date = date;
                    resume.Day = date.Day;
                    resume.Month = date.Month;
                    resume.Year = date.Year;
                    resume.IsNew = true;
                    resume.ExtraHoursAproved = !_logic.Parameters.ParametersDto
                        .ApprovalExtraHoursRequired;
                }

                if (resume.Closed)
                {
                    IgnoredRecalc = true;
                    return true;
                }

                Log.Info(
                    $"{(_logic.UseCloud ? _logic.ClientId + " " : "")}CALCULATE WORK HOURS - employee ({employeesWorkResumeInformation.Employee.IdEmployees}, {employeesWorkResumeInformation.Employee.Number}, {employeesWorkResumeInformation.Employee.Name}) on date {Utils.DateTimeToStringOnlyDate(date)}");

                ScheduleDto
                    schedule =
                        employeesWorkResumeInformation.SchedulesDictionary
                            [date.Date];

                if (schedule == null)
                {
                    schedule = new Schedules(_logic,
                        employeesWorkResumeInformation.Employee.IdEmployees.ToString(), date, true,
                        true).SchedulesDto;
                }

                AddMonthAbsence(employeesWorkResumeInformation.Employee.IdEmployees, date);

                List<MovementDto> movLst = employeesWorkResumeInformation.MovementsList
                    .Where(x => (x.idTaskManagement == Guid.Empty ||
                                 (x.idTaskManagement !=
                                  Guid.Empty && int.TryParse(x.WorkCode, out int workCode) && workCode >= 0 &&
                                  workCode <= 10)) &&
                                x.Date >= schedule.StartOfDay && x.Date <= schedule.EndOfDay).ToList();

                GetExpectedBreakTimeFromSchedule(schedule, resume);

                resume.IsOnAbsences =
                resume.IsOnVacancies =
                resume.Fault =
                resume.Late = false;
                resume.LateTime = SharedUtils.GetMinimunDate();
                resume.IdWorkInformation = Oids.idWorkInformationDefault;

                resume.EfectiveWorkHours = SharedUtils.GetMinimunDate();
                resume.FullEfectiveWorkHours = SharedUtils.GetMinimunDate();
                resume.ExtraHours = SharedUtils.GetMinimunDate();
                resume.NotTratedExceptions =
                    CheckExceptions(employeesWorkResumeInformation.Employee.IdEmployees.ToString(), date,
                        movLst);
                resume.HasExceptions =
                    resume.NotTratedExceptions
                        ? 1
                        : 0;
                resume.IdWorkInformation = Oids.idWorkInformationDefault;
                resume.Comments = string.Empty;
                resume.AbsenceHours = resume.AbsenceMinutes = 0;
                resume.RemoveBreakHour = false;

                for (int i = 0; i < 10; ++i)
                {
                    typeof(WorkResumeDto).GetProperty(string.Format("M{0}", i + 1))?.SetValue(
                        resume, i >= movLst.Count ? SharedUtils.GetMinimunDate() : movLst[i].Date);
                }

                resume.ExtraDiurnal = resume.ExtraStart = resume.ExtraEnd = resume.ExtraNight =
                    resume.ExtraNightStart = resume.ExtraNightEnd =
                        resume.WeeklyComplementaryBreakUntil8h =
                            resume.WeeklyComplementaryBreakAfter8h =
                                resume.HolidayUntil8h =
                                    resume.HolidayAfter8h =
                                        resume.CompensatoryBreak =
                                            resume.WeeklyRequiredBreakUntil8h =
                                                resume.WeeklyRequiredBreakAfter8h = SharedUtils.GetMinimunDate();
                resume.Meal = 0;
                resume.CompensatoryBreakSeconds = 0;

                resume.ExtraHoursToDisplay = "00:00";
                resume.TextColor = resume.BackColor = resume.AbsenceDescription =
                    resume.AbsenceDescriptionDetails = resume.AbsenceDescriptionCode =
                        resume.AbsenceDescriptionOnlyName =
                            string.Empty;
                resume.NightWork = resume.ExtraHoursOriginalValue = SharedUtils.GetMinimunDate();
                resume.HasMovementsToApprove = false;
                resume.HasAbsencesToApprove = false;
                resume.HasVacationsToApprove = false;
                resume.HasHoursPackageToApprove = false;
                resume.MinWorkHoursTimeSpan = schedule.TsExpectedWorkHours;
                resume.Isento = schedule.Isento;
                resume.IdSchedule = schedule.IdSchedules;
                resume.ChangedSchedule = schedule.ChangedSchedule;
                resume.StartOfDay = schedule.StartOfDay;
                resume.EndOfDay = schedule.EndOfDay;

                TimeSpan absencesTimeSpan = TimeSpan.Zero;
                bool removeLunchHour = employeesWorkResumeInformation.Employee.RemoveLunchHour == 1;
                var removeLunchHourWithoutMoviments =
                    employeesWorkResumeInformation.Employee.RemoveLunchHourWithoutMoviments == 1;
                TimeSpan dispensationHours = TimeSpan.Zero;
                bool empWorks = movLst.Count > 0;

                var (isHoliday, isHolidayAndHasHalfDay) =
                    VerifyHolidaysWithHalfDay(date, employeesWorkResumeInformation.Employee.IdEmployees);
                resume.IsHoliday = isHoliday;

                employeesWorkResumeInformation.EmployeeParameters.PackageHourDay =
                    employeesWorkResumeInformation.EmployeeParameters.HourPackageDayToUse
                        .Contains(SharedUtils.GetDayOhWeek(resume.IsHoliday, date));
                resume.IsPackageHoursDay =
                    employeesWorkResumeInformation.EmployeeParameters.PackageHourDay
                        ? 1
                        : 0;

                List<AbsenceWithReasonDto> absenceForDate = employeesWorkResumeInformation.AbsencesList.Where(x => x.Absence.StartDate >=
                                                                                   schedule.StartOfDay &&
                                                                                   x.Absence.StartDate <=
                                                                                   schedule.EndOfDay &&
                                                                                   x.Absence.EndDate >=
                                                                                   schedule.StartOfDay &&
                                                                                   x.Absence.EndDate <=
                                                                                   schedule.EndOfDay).ToList();
                resume.IsOnAbsences =
                    absenceForDate.Count > 0;

                TimeSpan absenceTime = default;
                var existsSystemFault = false;

                if (resume.IsOnAbsences)
                {
                    Log.Debug(
                        $"{(_logic.UseCloud ? _logic.ClientId + " " : "")}CALCULATE WORK HOURS - employee:{employeesWorkResumeInformation.Employee.IdEmployees} is on absences on date:{Utils.DateTimeToString(date)}");

                    foreach (AbsenceWithReasonDto rt in absenceForDate)
                    {
                        TimeSpan absenceTimeSpan = new TimeSpan(
                            rt.Absence.Hours,
                            rt.Absence.Minutes, 0);

                        if (!SharedUtils.IsSystemFault(rt.Absence.Reason, true))
                        {
                            if (rt.Reason.DiscountFromExpectedHours == 1)
                            {
                                resume.MinWorkHoursTimeSpan = resume.MinWorkHoursTimeSpan
                                    .Subtract(absenceTimeSpan);
                            }

                            absencesTimeSpan = absencesTimeSpan.Add(absenceTimeSpan);
                        }
                        else
                        {
                            existsSystemFault = true;
                        }
                    }

                    if (resume.MinWorkHoursTimeSpan.TotalMinutes < 0.0)
                    {
                        resume.MinWorkHoursTimeSpan = TimeSpan.Zero;
                    }
                }
                else
                {
                    Log.Debug(
                        $"{(_logic.UseCloud ? _logic.ClientId + " " : "")}CALCULATE WORK HOURS - employee:{employeesWorkResumeInformation.Employee.IdEmployees} isnt on absences on date:{Utils.DateTimeToString(date)}");
                }

                if (!empWorks || (schedule.IgnoreBreakHours ||
                                  employeesWorkResumeInformation.EmployeeParameters.OneMoveADay))
                {
                    resume.BreakHoursTimeSpan = TimeSpan.Zero;
                }
                else
                {
                    CalculateBreakHours(resume, movLst);
                }

                VacationDto vacationDto = employeesWorkResumeInformation.VacationsList.FirstOrDefault(x => ((x.StartDate >= date && x.StartDate <= date.Date.GetEndDay()) || x.DateOfProccess == date));

                resume.IsOnVacancies = vacationDto != null;

                if (resume.IsOnVacancies)
                {
                    Log.Debug(
                        $"{(_logic.UseCloud ? _logic.ClientId + " " : "")}CALCULATE WORK HOURS - employee:{employeesWorkResumeInformation.Employee.IdEmployees} is on vacations on date:{Utils.DateTimeToString(date)}");
                    DiscountVacationsDayIfWork(employeesWorkResumeInformation.Employee.IdEmployees, resume, empWorks, date, vacationDto);
                }
                else
                {
                    Log.Debug(
                        $"{(_logic.UseCloud ? _logic.ClientId + " " : "")}CALCULATE WORK HOURS - employee:{employeesWorkResumeInformation.Employee.IdEmployees} isnt on vacations on date:{Utils.DateTimeToString(date)}");
                }

                if (!resume.IsOnVacancies &&
                    (!resume.IsHoliday || (resume.IsHoliday && _logic.Parameters.ParametersDto
                        .HolidayAsNormalDayIfEmployeeHasSchedule &&
                                          schedule.EmployeeHasSchedule)))
                {
                    if (schedule.EmployeeHasSchedule)
                    {
                        if (!schedule.Isento)
                        {
                            ProccessTimeAndMovsFromBreaks(
                                employeesWorkResumeInformation.Employee.IdEmployees,
                                schedule, movLst, absenceForDate, ref absenceTime);
                        }

                        int movsCountNotIgnoredToBreakTime = movLst != null && movLst.Count(x => x.IgnoreToBreakTime == false) > 0 ? movLst.Count(x => x.IgnoreToBreakTime == false) : 0;

                        Log.Debug(
                            $"{(_logic.UseCloud ? _logic.ClientId + " " : "")}CALCULATE WORK HOURS - employee:{employeesWorkResumeInformation.Employee.IdEmployees} success selecting schedule details from scheduleID:{schedule.IdSchedules}");
                        if (empWorks)
                        {
                            if (employeesWorkResumeInformation.EmployeeParameters.OneMoveADay)
                            {
                                resume.EfectiveWorkHoursTimeSpan =
                                    resume.FullEfectiveWorkHoursTimeSpan =
                                        resume.MinWorkHoursTimeSpan;
                            }
                            else
                            {
                                resume.EfectiveWorkHoursTimeSpan =
                                    resume.FullEfectiveWorkHoursTimeSpan =
                                        CalculateWorkHoursDto(movLst, schedule, resume.DriveHour);
                            }

                            bool lastMovementAfterBreak = false;
                            bool firstMovementBeforeBreak = false;
                            DateTime firstMovDate = movLst[0].Date;
                            DateTime lastMovDate = movLst[movLst.Count - 1].Date;

                            if (!schedule.Isento && schedule.BreaksList.Count > 0)
                            {
                                foreach (BreakDto breakDto in schedule.BreaksList)
                                {
                                    if (firstMovDate < breakDto.EntryHourDate)
                                    {
                                        firstMovementBeforeBreak = true;
                                    }

                                    if (lastMovDate > breakDto.ExitHourDate)
                                    {
                                        lastMovementAfterBreak = true;
                                    }
                                }
                            }

                            if (!employeesWorkResumeInformation.EmployeeParameters.OneMoveADay &&
                                (removeLunchHour ||
                                removeLunchHourWithoutMoviments &&
                                resume.BreakHoursTimeSpan.TotalMinutes == 0.0 &&
                                 movsCountNotIgnoredToBreakTime == 2 &&
                                 (schedule.Isento | (lastMovementAfterBreak &&
                                                     firstMovementBeforeBreak)))
                                )
                            {
                                bool removeLunch = true;

                                if (schedule.NotDiscountBreakIfWorkLessThanMinutes > 0 && movsCountNotIgnoredToBreakTime == 2 &&
                                    resume.EfectiveWorkHoursTimeSpan.TotalMinutes <
                                    schedule.NotDiscountBreakIfWorkLessThanMinutes)
                                {
                                    removeLunch = false;
                                }

                                if (!schedule.Isento && removeLunch && removeLunchHour &&
                                    schedule.BreaksList.Count == 1)
                                {
                                    BreakDto breakDto = schedule.BreaksList[0];
                                    if (lastMovDate < breakDto.StartEntryHourDate)
                                    {
                                        removeLunch = false;
                                    }

                                    if (firstMovDate > breakDto.StopExitHourDate)
                                    {
                                        removeLunch = false;
                                    }
                                }

                                if (removeLunch &&
                                    resume.BreakHoursTimeSpan < resume.BreakHoursToRemoveTimeSpan)
                                {
                                    resume.RemoveBreakHour = true;
                                    if (resume.EfectiveWorkHoursTimeSpan -
                                        (resume.BreakHoursToRemoveTimeSpan - resume.BreakHoursTimeSpan) <=
                                        TimeSpan.Zero)
                                    {
                                        resume.EfectiveWorkHoursTimeSpan = TimeSpan.Zero;
                                    }
                                    else
                                    {
                                        resume.EfectiveWorkHoursTimeSpan -=
                                            (resume.BreakHoursToRemoveTimeSpan - resume.BreakHoursTimeSpan);
                                    }
                                }
                            }

                            resume.FullEfectiveWorkHoursTimeSpan = resume.EfectiveWorkHoursTimeSpan;

                            if (schedule.TsExpectedWorkHours == TimeSpan.Zero)
                            {
                                Log.Debug(
                                    $"{(_logic.UseCloud ? _logic.ClientId + " " : "")}CALCULATE WORK HOURS - employee:{employeesWorkResumeInformation.Employee.IdEmployees} doesnt have min work hours from schedule({schedule.IdSchedules}) on date:{Utils.DateTimeToString(date)}!");
                                resume.Comments += " || doesnt have min work hours";
                                resume.IdWorkInformation = Oids.idWorkInformationNormal;
                            }
                            else
                            {
                                Log.Debug(
                                    $"{(_logic.UseCloud ? _logic.ClientId + " " : "")}CALCULATE WORK HOURS - employee:{employeesWorkResumeInformation.Employee.IdEmployees} have min work hours ({schedule.TsExpectedWorkHours}) from schedule({schedule.IdSchedules}) on date:{Utils.DateTimeToString(date)}!");
                                resume.IdWorkInformation = Oids.idWorkInformationNormal;

                                if (resume.EfectiveWorkHoursTimeSpan <
                                    resume.MinWorkHoursTimeSpan)
                                {
                                    TimeSpan absenceSpan =
                                        GetAbsencesTotalTimeForDay(absenceForDate,
                                            out TimeSpan absencesTimeSpanOfCompleteTime,
                                            out dispensationHours);
                                    TimeSpan miwWorkHoursWithAbsenceCompleteTime =
                                        resume.MinWorkHoursTimeSpan.Add(absencesTimeSpanOfCompleteTime);

                                    if (absenceSpan > miwWorkHoursWithAbsenceCompleteTime)
                                    {
                                        absenceSpan = miwWorkHoursWithAbsenceCompleteTime;
                                    }

                                    if (resume.EfectiveWorkHoursTimeSpan.Add(absenceSpan) >=
                                        miwWorkHoursWithAbsenceCompleteTime)
                                    {
                                        resume.ExtraHoursTimeSpan = resume.EfectiveWorkHoursTimeSpan
                                            .Add(absenceSpan)
                                            .Subtract(miwWorkHoursWithAbsenceCompleteTime);

                                        if (resume.EfectiveWorkHoursTimeSpan >
                                            resume.ExtraHoursTimeSpan)
                                        {
                                            resume.EfectiveWorkHoursTimeSpan -=
                                                resume.ExtraHoursTimeSpan;
                                        }

                                        resume.Comments += "|| Work Extra Hours";
                                        resume.IdWorkInformation = Oids.idWorkInformationExtraHours;
                                    }
                                    else
                                    {
                                        resume.Comments += "|| not Work Expected Hours";
                                        resume.IdWorkInformation = Oids.idWorkInformationIncomplet;
                                    }
                                }
                                else if (resume.EfectiveWorkHoursTimeSpan >
                                         resume.MinWorkHoursTimeSpan)
                                {
                                    TimeSpan absenceSpan =
                                        GetAbsencesTotalTimeForDay(absenceForDate,
                                            out TimeSpan absencesTimeSpanOfCompleteTime,
                                            out dispensationHours);
                                    TimeSpan miwWorkHoursWithAbsenceCompleteTime =
                                        resume.MinWorkHoursTimeSpan.Add(absencesTimeSpanOfCompleteTime);

                                    if (absenceSpan.TotalMinutes > 0.0 &&
                                        resume.EfectiveWorkHoursTimeSpan.Add(absenceSpan) >=
                                        miwWorkHoursWithAbsenceCompleteTime)
                                    {
                                        resume.ExtraHoursTimeSpan = resume.EfectiveWorkHoursTimeSpan
                                            .Add(absenceSpan)
                                            .Subtract(miwWorkHoursWithAbsenceCompleteTime);

                                        if (resume.EfectiveWorkHoursTimeSpan >
                                            resume.ExtraHoursTimeSpan)
                                        {
                                            resume.EfectiveWorkHoursTimeSpan -=
                                                resume.ExtraHoursTimeSpan;
                                        }

                                        resume.Comments += "|| Work Extra Hours";
                                        resume.IdWorkInformation = Oids.idWorkInformationExtraHours;
                                    }
                                    else
                                    {
                                        resume.Comments += "|| Work Extra Hours";
                                        resume.ExtraHoursTimeSpan =
                                            resume.EfectiveWorkHoursTimeSpan -
                                            resume.MinWorkHoursTimeSpan;
                                        resume.EfectiveWorkHoursTimeSpan -=
                                            resume.ExtraHoursTimeSpan;
                                        resume.IdWorkInformation = Oids.idWorkInformationExtraHours;
                                    }
                                }
                                else
                                {
                                    resume.IdWorkInformation = Oids.idWorkInformationNormal;
                                }
                            }

                            if (!employeesWorkResumeInformation.EmployeeParameters.OneMoveADay)
                            {
                                VerifyFault(schedule, movLst, resume);
                                VerifyLate(absenceForDate, movLst, schedule, resume);
                            }

                            if (TimeSpan.Zero != resume.LateTimeTimeSpan)
                            {
                                resume.Late = true;
                            }
                        }
                        else if (!schedule.WeekSchedule && !schedule.MonthIsento && !(absencesTimeSpan.TotalMinutes != 0.0))
                        {
                            resume.Fault = true;
                        }
                    }
                    else
                    {
                        Log.Info(
                            $"{(_logic.UseCloud ? _logic.ClientId + " " : "")}CALCULATE WORK HOURS - Employee dont have any schedule selected");

                        if (empWorks)
                        {
                            resume.ExtraHoursTimeSpan = resume.FullEfectiveWorkHoursTimeSpan =
                                CalculateWorkHoursDto(movLst, schedule, resume.DriveHour);
                            if (resume.ExtraHoursTimeSpan.TotalMinutes > 0.0)
                            {
                                resume.IdWorkInformation = Oids.idWorkInformationExtraHours;
                            }

                            resume.Comments += "|| employee work and dont have expected schedule";

                            if (_logic.Parameters.ParametersDto.TimeToRemoveOnDayWithoutSchedule >
                                0 && resume.FullEfectiveWorkHoursTimeSpan.TotalMinutes >
                                _logic.Parameters.ParametersDto
                                    .MinWorkTimeOnDayWithoutScheduleToRemoveTime)
                            {
                                resume.FullEfectiveWorkHoursTimeSpan = resume
                                    .FullEfectiveWorkHoursTimeSpan
                                    .Add(-TimeSpan.FromMinutes(_logic.Parameters.ParametersDto
                                        .TimeToRemoveOnDayWithoutSchedule));
                                resume.ExtraHoursTimeSpan = resume.FullEfectiveWorkHoursTimeSpan;
                            }
                        }
                    }
                }
                else
                {
                    bool holidayWithHalfDay = false;
                    if (vacationDto != null)
                    {
                        if (vacationDto.NumberDays < 1)
                        {
                            holidayWithHalfDay = true;
                            DateTime start = vacationDto.StartDate;
                            DateTime end = vacationDto.EndDate;
                            var isAbsenceSpan = end - start;

                            if (isAbsenceSpan.TotalMinutes == 0 || isAbsenceSpan.Hours == 23)
                            {
                                isAbsenceSpan = new TimeSpan(schedule.TsExpectedWorkHours.Ticks / 2);
                            }
                            else
                            {
                                if (schedule.BreaksList.Count > 1)
                                {
                                    foreach (var breakDto in schedule.BreaksList)
                                    {
                                        if (breakDto.ExitHourDate < end)
                                        {
                                            isAbsenceSpan -= breakDto.ExitHourDate - breakDto.EntryHourDate;
                                        }
                                    }
                                }
                            }

                            resume.MinWorkHoursTimeSpan =
                                resume.MinWorkHoursTimeSpan.Add(-isAbsenceSpan);
                            if (resume.MinWorkHoursTimeSpan < TimeSpan.Zero)
                            {
                                resume.MinWorkHoursTimeSpan = TimeSpan.Zero;
                            }
                        }
                        else
                        {
                            resume.MinWorkHoursTimeSpan = TimeSpan.Zero;
                        }
                    }

                    if (resume.IsHoliday)
                    {
                        if (isHolidayAndHasHalfDay)
                        {
                            resume.MinWorkHoursTimeSpan =
                                new TimeSpan(resume.MinWorkHoursTimeSpan.Ticks / 2);
                        }
                        else
                        {
                            resume.MinWorkHoursTimeSpan = TimeSpan.Zero;
                        }
                    }

                    if (empWorks)
                    {
                        // Calculate extra hours time
                        resume.FullEfectiveWorkHoursTimeSpan =
                            CalculateWorkHoursDto(movLst, schedule, resume.DriveHour);

                        if (holidayWithHalfDay || isHolidayAndHasHalfDay)
                        {
                            resume.EfectiveWorkHoursTimeSpan = resume.FullEfectiveWorkHoursTimeSpan;
                            if (resume.EfectiveWorkHoursTimeSpan > resume.MinWorkHoursTimeSpan)
                            {
                                resume.ExtraHoursTimeSpan = resume.EfectiveWorkHoursTimeSpan -
                                                            resume.MinWorkHoursTimeSpan;
                                resume.EfectiveWorkHoursTimeSpan -= resume.ExtraHoursTimeSpan;
                            }
                        }
                        else
                        {
                            if (_logic.Parameters.ParametersDto.TimeToRemoveOnDayWithoutSchedule >
                                0 && resume.FullEfectiveWorkHoursTimeSpan.TotalMinutes >
                                _logic.Parameters.ParametersDto
                                    .MinWorkTimeOnDayWithoutScheduleToRemoveTime)
                            {
                                resume.FullEfectiveWorkHoursTimeSpan = resume
                                    .FullEfectiveWorkHoursTimeSpan
                                    .Add(-TimeSpan.FromMinutes(_logic.Parameters.ParametersDto
                                        .TimeToRemoveOnDayWithoutSchedule));
                            }

                            resume.ExtraHoursTimeSpan = resume.FullEfectiveWorkHoursTimeSpan;
                        }

                        if (resume.ExtraHoursTimeSpan > TimeSpan.Zero)
                        {
                            resume.IdWorkInformation = Oids.idWorkInformationExtraHours;
                        }

                        resume.Comments += "|| employee work and is on vacations or in absences";
                    }
                }

                return SaveWorkResume(employeesWorkResumeInformation, absenceForDate, resume, date, movLst,
                    dispensationHours, isHolidayAndHasHalfDay, schedule,
                    absenceTime, existsSystemFault);
            }
            catch (Exception ex)
            {
                Log.Error(
                    $"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Error getting resumeWorkHours from employee with ID: {employeesWorkResumeInformation.Employee.IdEmployees}  message error: {ex.Message}",
                    ex);
            }

            return false;
        }

        public bool IsEmployeeOnAbsenceForDate(string idEmployee, DateTime date, out DataTable employeeAbsences, DateTime start, DateTime stop, bool isento)
        {
            employeeAbsences = _logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, start, stop, date, isento, false, true);
            if (employeeAbsences != null && employeeAbsences.Rows.Count != 0)
            {
                for (int i = 0; i < employeeAbsences.Rows.Count; ++i)
                {
                    if (!SharedUtils.IsSystemFault(employeeAbsences.Rows[i]["idReason"].ToString(), true))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool IsEmployeeOnVacations(string idEmployee, DateTime date, out int numberOfDays)
        {
            numberOfDays = 0;
            var vacations = _logic.DbMethods.GetEmployeeVacationFromDate(idEmployee, date);

            if (vacations?.Rows.Count > 0)
            {
                numberOfDays = Convert.ToInt32(vacations.Rows[0]["numberDays"]);
                return true;
            }

            return false;
        }

        public void VerifyDayBeforeSchedule(string idEmployee, DateTime selectedDate, out bool dayBeforeSchedulePassToThisDay, out DateTime startExitHourBeforeSchedule)
        {
            dayBeforeSchedulePassToThisDay = false;
            startExitHourBeforeSchedule = new DateTime();

            if (HasEmployeeSchedule(idEmployee, selectedDate.AddDays(-1.0), out DataTable scheduleTable, out bool scheduleENightWork, out bool scheduleMonthIsento))
            {
                startExitHourBeforeSchedule =
                    Convert.ToDateTime(scheduleTable.Rows[0]["hourToChangeDay"]);

                var startPreviousDay = false;

                if (scheduleTable.Rows[0]["startPreviousDay"].ToString() != "")
                {
                    startPreviousDay = Convert.ToBoolean(scheduleTable.Rows[0]["startPreviousDay"]);
                }

                startExitHourBeforeSchedule =
                    new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day,
                        startExitHourBeforeSchedule.Hour, startExitHourBeforeSchedule.Minute,
                        startExitHourBeforeSchedule.Second);

                if (startExitHourBeforeSchedule.Hour > 0 && startPreviousDay == false)
                {
                    dayBeforeSchedulePassToThisDay = true;
                }
            }
        }
    }
}
