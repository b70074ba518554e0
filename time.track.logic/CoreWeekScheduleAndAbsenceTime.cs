/*
 * Works out how an employee's extra hours are booked and how much working time an absence costs,
 * as part of the Core class. AddExtraHoursWeekSchedule trims the day's extra time and can round
 * it. It then offers the hours to the employee's extra-hour types in a fixed order: until-limit,
 * after-limit, third, second, first and then default. Each share is recorded through
 * AddExtraHoursDto, and the method ends once a type takes the whole remainder.
 * CalculateAbsenceTime moves the absence times onto the given day, gets the overlap with the
 * schedule from GetAbsenceDurationWithSchedule and subtracts overlapping breaks from
 * GetTotalBreaksTimeOnAbsence. It then caps the result at the schedule's minimum work time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Records extraHours worked on date as one or more extra-hour entries, measured in hours
        /// rounded to two decimals, each written with date as both start and end.
        /// </summary>
        public void AddExtraHoursWeekSchedule(EmployeesWorkResumeInformation employeesWorkResumeInformation, DateTime date, TimeSpan extraHours)
        {
            // Drops the seconds so the rounding and the hour total work in whole minutes; for
            // example 1:37:45 becomes 1:37:00.
            extraHours = extraHours.Subtract(TimeSpan.FromSeconds(extraHours.Seconds));
            var extraHourTypes = employeesWorkResumeInformation.Employee.DifferentTypeExtraHours;
            double totalExtraHours;
            //arredondar extraHours conforme parametrização
            if (_logic.Parameters.ParametersDto.RoundParamExtraHours)
            {
                // Rounds the minutes down to a multiple of MinTimeForExtraHours. With 15, division
                // gives 4 passes: pass 0 clears 1–14 minutes, and later passes pull 16–29 to 15,
                // 31–44 to 30 and 46–59 to 45. So 1:37 becomes 1:30, or 1.5 hours, and exact
                // multiples fail the strict comparisons and stay as they are.
                int minValue = _logic.Parameters.ParametersDto.MinTimeForExtraHours;
                int division = 60 / minValue;
                for (int i = 0; i < division; i++)
                {
                    if (i == 0)
                    {
                        // Below the first step the minutes are removed, leaving whole hours only.
                        if (extraHours.Minutes > 0 && extraHours.Minutes < minValue)
                        {
                            extraHours = extraHours.Subtract(TimeSpan.FromMinutes(extraHours.Minutes));
                        }
                    }
                    else
                    {
                        if (extraHours.Minutes > (minValue * i) && extraHours.Minutes < (minValue * (i + 1)))
                        {
                            int aux = extraHours.Minutes;
                            // Adding the negative span (minValue*i minus the current minutes)
                            // moves the time down to this slot's lower bound.
                            extraHours = extraHours.Add(TimeSpan.FromMinutes((minValue * i) - aux));
                        }
                    }
                }

                totalExtraHours = extraHours.TotalHours;
            }
            else
            {
                totalExtraHours = extraHours.TotalHours;
            }

            // Two decimals keep values such as 20 minutes (0.333…) from carrying long fractions
            // into the booked quantity.
            totalExtraHours = Math.Round(totalExtraHours, 2);

            // Nothing is booked when trimming or rounding leaves no positive time.
            if (totalExtraHours <= 0)
                return;

            // Each entry carries the type id, its NumberHours limit and the country-specific type
            // id passed on to every booking.
            var extraHoursList = GetEmployeeTypeExtraHour(
                employeesWorkResumeInformation.Employee.IdEmployees,
                employeesWorkResumeInformation.Employee.Country,
                employeesWorkResumeInformation.EmployeeParameters.DifferentTypeExtraHours);

            // The until-limit type takes hours while the employee's total for the current
            // processing period is still under its NumberHours limit.
            var processExtraHoursUntilAfterLimitExtraHours = extraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursUntilLimit);
            if (processExtraHoursUntilAfterLimitExtraHours != null)
            {
                var limit = processExtraHoursUntilAfterLimitExtraHours.NumberHours;

                if (limit > 0)
                {
                    double quantidade = 0;
                    // The period starts on the configured day of date's month, and goes back one
                    // month if that day is still ahead of date; for example, first day 21 and date
                    // 10 March gives 21 February.
                    var fromDate = new DateTime(date.Year, date.Month, _logic.Parameters.ParametersDto.FirstDayOfProcessingExtraHoursUntilAndAfterLimit);
                    if (fromDate > date)
                    {
                        fromDate = fromDate.AddMonths(-1);
                    }
                    // Sums what was booked from the period start up to one second before date's
                    // midnight, so hours already on date itself are left out.
                    var tableExtraHoursMonth = _logic.DbMethods.GetEmployeeDatePeriodExtraHours(employeesWorkResumeInformation.Employee.IdEmployees.ToString(), fromDate, date.Date.AddSeconds(-1), "");
                    for (int i = 0; i < tableExtraHoursMonth.Rows.Count; i++)
                    {
                        quantidade += SharedUtils.GetDouble(tableExtraHoursMonth.Rows[i]["quantity"], 0);
                    }

                    if (quantidade < limit)
                    {
                        // Only the part that fills the gap to the limit goes to this type, and the
                        // rest moves on. For example, limit 10, 8.5 already booked and 3 new
                        // hours: 1.5 is booked here and 1.5 carries on.
                        if (quantidade + totalExtraHours > limit)
                        {
                            double aux = limit - quantidade;
                            if (aux > 0)
                            {
                                AddExtraHoursDto(employeesWorkResumeInformation.Employee.IdEmployees, date, date, (decimal)aux,
                                    processExtraHoursUntilAfterLimitExtraHours.IdTypeExtraHours, processExtraHoursUntilAfterLimitExtraHours.IdTypeExtraHoursByCountry);
                            }
                            totalExtraHours -= aux;
                        }
                        else
                        {
                            if (totalExtraHours > 0)
                            {
                                AddExtraHoursDto(employeesWorkResumeInformation.Employee.IdEmployees, date, date, (decimal)totalExtraHours,
                                    processExtraHoursUntilAfterLimitExtraHours.IdTypeExtraHours, processExtraHoursUntilAfterLimitExtraHours.IdTypeExtraHoursByCountry);
                            }
                            // All remaining hours fit under the limit, so no later type is used.
                            return;
                        }
                    }
                }
            }

            // The after-limit type takes every remaining hour once the period total has reached
            // its limit; below the limit it is skipped and the tiered types follow.
            var processExtraHoursAfterLimitExtraHours = extraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursAfterLimit);
            if (processExtraHoursAfterLimitExtraHours != null)
            {
                var limit = processExtraHoursAfterLimitExtraHours.NumberHours;
                if (limit > 0)
                {
                    double quantidade = 0;
                    var fromDate = new DateTime(date.Year, date.Month, _logic.Parameters.ParametersDto.FirstDayOfProcessingExtraHoursUntilAndAfterLimit);
                    if (fromDate > date)
                    {
                        fromDate = fromDate.AddMonths(-1);
                    }
                    // This window ends at date itself rather than before the day, unlike the
                    // until-limit sum above.
                    var tableExtraHoursMonth = _logic.DbMethods.GetEmployeeDatePeriodExtraHours(employeesWorkResumeInformation.Employee.IdEmployees.ToString(), fromDate, date, "");
                    for (int i = 0; i < tableExtraHoursMonth.Rows.Count; i++)
                    {
                        quantidade += SharedUtils.GetDouble(tableExtraHoursMonth.Rows[i]["quantity"], 0);
                    }

                    if (quantidade >= limit)
                    {
                        if (totalExtraHours > 0)
                        {
                            AddExtraHoursDto(employeesWorkResumeInformation.Employee.IdEmployees, date, date, (decimal)totalExtraHours,
                                processExtraHoursAfterLimitExtraHours.IdTypeExtraHours, processExtraHoursAfterLimitExtraHours.IdTypeExtraHoursByCountry);
                        }
                        return;
                    }
                }
            }

            //verifica se é o 3º ou + tempo extra do mês, NON METE NAS HORAS não preenchidas
            if (totalExtraHours > 2)
            {
                // Hours beyond the second go to the third-hour type. For example, 3.5 hours books
                // 1.5 here, 1 to the second-hour type and 1 to the first.
                var processThirdAndMoreExtraHours = extraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursThirdExtraHour);
                if (processThirdAndMoreExtraHours != null)
                {
                    double aux = totalExtraHours - 2;
                    if (aux > 0)
                    {
                        //vai criar as horas 3º ou + ao mês
                        AddExtraHoursDto(employeesWorkResumeInformation.Employee.IdEmployees, date, date, (decimal)aux,
                            processThirdAndMoreExtraHours.IdTypeExtraHours, processThirdAndMoreExtraHours.IdTypeExtraHoursByCountry);
                    }
                    // After this step the remaining total is exactly 2.
                    totalExtraHours -= aux;
                }
            }

            if (totalExtraHours > 1)
            {

                // Hours beyond the first go to the second-hour type, leaving exactly 1.
                var processSecondExtraHours = extraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursSecondExtraHour);
                if (processSecondExtraHours != null)
                {
                    double aux = totalExtraHours - 1;
                    if (aux > 0)
                    {
                        //vai criar as horas 2º ou + ao mês
                        AddExtraHoursDto(employeesWorkResumeInformation.Employee.IdEmployees, date, date, (decimal)aux,
                            processSecondExtraHours.IdTypeExtraHours, processSecondExtraHours.IdTypeExtraHoursByCountry);
                    }
                    totalExtraHours -= aux;
                }
            }

            // The first-hour type takes whatever is left and ends the method. If it is missing,
            // the default type below gets the remainder, which may already have been reduced by
            // the tiers above.
            var processFirstExtraHours = extraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursFirstExtraHour);
            if (processFirstExtraHours != null)
            {
                if (totalExtraHours > 0)
                {
                    //vai criar as horas 1º ao mês
                    AddExtraHoursDto(employeesWorkResumeInformation.Employee.IdEmployees, date, date, (decimal)totalExtraHours,
                        processFirstExtraHours.IdTypeExtraHours, processFirstExtraHours.IdTypeExtraHoursByCountry);
                }
                return;
            }

            // Default type without limits, used only when no first-hour type exists.
            var processWithOutLimitExtraHours = extraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursDefault);
            if (processWithOutLimitExtraHours != null)
            {
                if (totalExtraHours > 0)
                {
                    AddExtraHoursDto(employeesWorkResumeInformation.Employee.IdEmployees, date, date, (decimal)totalExtraHours,
                        processWithOutLimitExtraHours.IdTypeExtraHours, processWithOutLimitExtraHours.IdTypeExtraHoursByCountry);
                }
                return;
            }

            // Reached when neither a first-hour nor a default type exists; the leftover hours are
            // only logged, not booked.
            Log.Debug((_logic.UseCloud ? _logic.ClientId + " " : "") + "There are " + totalExtraHours.ToString() + " extraHours that not be contabelized for employee " +
                employeesWorkResumeInformation.Employee.IdEmployees.ToString() + " on day " + Utils.DateTimeToString(date) + "!");

            return;
        }

        /// <summary>
        /// Returns the working time an absence costs on day, never more than the schedule's minimum
        /// work time; absenceStart and absenceStop may hold only a time of day.
        /// </summary>
        public TimeSpan CalculateAbsenceTime(ScheduleDto schedule, DateTime day, DateTime absenceStart, DateTime absenceStop, TimeSpan durationOfBreak)
        {
            // Years before 2010 are read as time-only values and moved onto day, keeping hour,
            // minute and second.
            if (absenceStart.Year < 2010)
            {
                absenceStart = new DateTime(day.Year, day.Month, day.Day, absenceStart.Hour, absenceStart.Minute, absenceStart.Second);
            }

            if (absenceStop.Year < 2010)
            {
                absenceStop = new DateTime(day.Year, day.Month, day.Day, absenceStop.Hour, absenceStop.Minute, absenceStop.Second);
            }

            // A stop earlier than the start is read as crossing midnight and moved to the next
            // day, so 22:00 to 06:00 becomes 8 hours.
            if (absenceStop < absenceStart)
            {
                absenceStop = absenceStop.AddDays(1);
            }

            // With no schedule there is no working time to lose, so the absence costs zero.
            if (schedule is null)
            {
                return TimeSpan.Zero;
            }

            var minWorkHours = schedule.MinWorkHours;
            // A week schedule with no daily minimum gets a weekday share of the weekly minimum:
            // MinWeekWorkHours' time of day divided by five, so 20:00 gives 4 hours. Saturday and
            // Sunday keep zero, which caps the result at zero.
            if (schedule.WeekSchedule && minWorkHours.Hour == 0 && minWorkHours.Minute == 0 && minWorkHours.Second == 0)
            {
                if (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday)
                {
                    double maxHoursByDay = schedule.MinWeekWorkHours.TimeOfDay.TotalHours / 5;  //5 dias da semana
                    minWorkHours = minWorkHours.AddHours(maxHoursByDay);
                }
            }

            var workDuration = GetAbsenceDurationWithSchedule(schedule.EntryHourDate, schedule.ExitHourDate, absenceStart, absenceStop, schedule.Isento);

            // Breaks are loaded once and stored on the schedule object, so later calls with the
            // same instance reuse them.
            if (schedule.BreaksList == null)
            {
                schedule.BreaksList = GetScheduleBreaks(schedule);
            }

            var totalBreaksTime = GetTotalBreaksTimeOnAbsence(absenceStart, absenceStop, schedule.BreaksList, durationOfBreak);

            // Breaks are subtracted only when they don't exceed the overlap, so the duration never
            // turns negative; otherwise the overlap is kept whole.
            if (workDuration >= totalBreaksTime)
            {
                workDuration = workDuration.Subtract(totalBreaksTime);
            }
            // Only the minimum's hour and minute are used, so its seconds are dropped.
            var minWorkTime = new TimeSpan(minWorkHours.Hour, minWorkHours.Minute, 0);

            if (workDuration >= minWorkTime)
            {
                return minWorkTime;
            }

            return workDuration;
        }

        /// <summary>
        /// Returns how much of the absence falls inside the schedule's entry–exit window, comparing
        /// full DateTime values. For example, schedule 09:00–18:00 with an absence of 14:00–20:00
        /// gives 4 hours.
        /// </summary>
        public TimeSpan GetAbsenceDurationWithSchedule(DateTime startScheduleAux, DateTime endScheduleAux, DateTime absenceStartAux, DateTime absenceStopAux, bool isento)
        {
            TimeSpan timeAbsence = TimeSpan.Zero;
            // When isento is set, the window is ignored and the whole absence counts.
            if (isento)
            {
                return absenceStopAux.Subtract(absenceStartAux);
            }
            // Absence covering the whole window: the window length, cut to whole minutes.
            if (absenceStartAux <= startScheduleAux && absenceStopAux >= endScheduleAux)
            {
                TimeSpan totalHoursTimeSpan = endScheduleAux.Subtract(startScheduleAux);
                return new TimeSpan(totalHoursTimeSpan.Days, totalHoursTimeSpan.Hours, totalHoursTimeSpan.Minutes, 0);
            }
            // Absence starting before the window and ending inside it: from window entry to
            // absence stop.
            if (absenceStartAux < startScheduleAux && absenceStopAux > startScheduleAux)
            {
                return absenceStopAux.Subtract(startScheduleAux);
            }
            // Absence starting inside the window and ending after it: from absence start to window
            // exit.
            if (absenceStopAux > endScheduleAux && absenceStartAux < endScheduleAux)
            {
                return endScheduleAux.Subtract(absenceStartAux);
            }
            else if (startScheduleAux <= absenceStartAux && endScheduleAux >= absenceStopAux) //se o funcionario faltou o dia em que é obrigado a estar no horario dele
            {
                return absenceStopAux.Subtract(absenceStartAux);
            }
            else if (absenceStopAux > endScheduleAux && absenceStartAux < endScheduleAux)
            {
                return endScheduleAux.Subtract(absenceStartAux);
            }

            // Absence wholly outside the window yields zero.
            return timeAbsence;
        }

        /// <summary>
        /// Sums the break time that lies inside the absence, counting only breaks whose
        /// ProccessTimeAndMovs is false.
        /// </summary>
        private TimeSpan GetTotalBreaksTimeOnAbsence(DateTime absenceStart, DateTime absenceStop, List<BreakDto> breaksList, TimeSpan durationOfBreak)
        {
            // Copies keep only hour and minute on 0001-01-01, so the comparisons with break
            // EntryHourDate and ExitHourDate go by time of day.
            DateTime absenceStartCopy = new DateTime(1, 1, 1, absenceStart.Hour, absenceStart.Minute, 0);
            DateTime absenceStopCopy = new DateTime(1, 1, 1, absenceStop.Hour, absenceStop.Minute, 0);

            var totalBreakDuration = TimeSpan.Zero;

            foreach (var scheduleBreak in breaksList)
            {
                if (scheduleBreak.ProccessTimeAndMovs is false)
                {
                    // A window longer than its duration is a floating break that can be taken
                    // anywhere inside the window.
                    if (scheduleBreak.TsInterval > scheduleBreak.TsDuration)//hora de almoço em range = true. exemplo 11h-15h - nao sei porque hora de almoço inicia as 01-01-0001 11:00:00 e nao as hour.now 11:00:00
                    {
                        // A floating break counts only when durationOfBreak is below its duration;
                        // otherwise it adds nothing.
                        if (durationOfBreak < scheduleBreak.TsDuration)
                        {
                            //caso 1 = absenceStart = dateTime.now 11:00, absenceStop = dateTime.now 15:00, scheduleBreak.EntryHourDate = 01-01-0001 11:00:00, scheduleBreak.ExitHourDate = 01-01-0001 15:00:00
                            if (absenceStartCopy <= scheduleBreak.EntryHourDate && absenceStopCopy >= scheduleBreak.ExitHourDate)
                            {
                                // Covering the whole window counts the break's duration, not the
                                // window length.
                                totalBreakDuration = totalBreakDuration.Add(scheduleBreak.TsDuration);//se sim, + duraçao
                            }
                            else
                            {
                                // Absence starting inside the window places the break at the
                                // window start and counts only its part after absence start. For
                                // example, window 11:00–15:00, 1 hour, absence from 11:30: 30
                                // minutes.
                                if (scheduleBreak.EntryHourDate < absenceStartCopy)
                                {
                                    if (scheduleBreak.EntryHourDate.AddMinutes(scheduleBreak.TsDuration.TotalMinutes) > absenceStartCopy)
                                    {
                                        var totalBreakDurationCopy = scheduleBreak.EntryHourDate.AddMinutes(scheduleBreak.TsDuration.TotalMinutes);
                                        TimeSpan absencesTime = totalBreakDurationCopy.Subtract(absenceStartCopy);//totalBreakDurationCopy - absenceStart

                                        totalBreakDuration = totalBreakDuration.Add(absencesTime);
                                        // Skips the end-side check so the same break isn't counted
                                        // twice.
                                        continue;
                                    }
                                }
                                // Absence ending inside the window places the break at the window
                                // end. For example, window 11:00–15:00, 1 hour, absence until
                                // 14:30: 14:30 minus 14:00 gives 30 minutes.
                                if (scheduleBreak.ExitHourDate > absenceStopCopy)
                                {
                                    if (scheduleBreak.ExitHourDate.AddMinutes((-1) * scheduleBreak.TsDuration.TotalMinutes) < absenceStopCopy)
                                    {
                                        TimeSpan absencesTime = absenceStopCopy.Subtract(scheduleBreak.ExitHourDate.AddMinutes((-1) * scheduleBreak.TsDuration.TotalMinutes));
                                        totalBreakDuration = totalBreakDuration.Add(absencesTime);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //hora de almoço na range de todo dia

                        //caso 1 = hora de almoço no total do dia de trabalho - absenceStart == entryHourDate && absenceStop == exitHourDate 
                        if (absenceStartCopy <= scheduleBreak.EntryHourDate && absenceStopCopy >= scheduleBreak.ExitHourDate)
                        {
                            // Fixed break fully covered: the window length, capped at TsDuration.
                            TimeSpan absencesTime = scheduleBreak.ExitHourDate.Subtract(scheduleBreak.EntryHourDate);
                            if(absencesTime > scheduleBreak.TsDuration)
                            {
                                absencesTime = scheduleBreak.TsDuration;
                            }
                            totalBreakDuration = totalBreakDuration.Add(absencesTime);//iguala a duraçao do almoço
                        }
                        //caso 2 = hora de almoço no comeco do dia de trabalho ou 15h - absenceStart == entryHourDate && absenceStop <= exitHourDate 
                        else if (scheduleBreak.EntryHourDate < absenceStartCopy && scheduleBreak.ExitHourDate > absenceStartCopy)
                        {
                            // Break starting before the absence and ending after its start:
                            // overlap runs from absence start to break exit.
                            TimeSpan absencesTime = scheduleBreak.ExitHourDate.Subtract(absenceStartCopy);
                            totalBreakDuration = totalBreakDuration.Add(absencesTime); //hora do almoço esta no comeco do dia de trabalho
                        }
                        //caso 3 = hora de almoço no final do dia de trabalho
                        else if (scheduleBreak.ExitHourDate > absenceStopCopy && scheduleBreak.EntryHourDate < absenceStopCopy)
                        {
                            // Break starting before absence stop and ending after it: overlap runs
                            // from break entry to absence stop.
                            TimeSpan absencesTime = absenceStopCopy.Subtract(scheduleBreak.EntryHourDate);
                            totalBreakDuration = totalBreakDuration.Add(absencesTime);
                        }
                    }
                }
            }
            // durationOfBreak affects floating breaks only; fixed breaks ignore it.
            return totalBreakDuration;
        }
    }
}
