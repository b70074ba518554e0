/*
 * Splits one day's extra time for an employee into portions of configured extra-hour types and
 * passes each portion to AddExtraHoursDto. A single running total, totalHours, is drawn down as
 * portions are recorded, and each later rule only sees what earlier rules left. The rules run in
 * this order: time on a neighbouring unscheduled day, time next to a holiday, the whole day as
 * holiday, Saturday or Sunday, an until-limit quota, an after-limit type, night tiers, third and
 * second tiers, day hours before the night shift, and finally a first or normal type. A rule whose
 * type is missing from typeExtraHoursList is skipped, and many rules return once they have taken
 * everything.
 */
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
        /// <summary>
        /// The code treats todayTimeMovementsList as ordered by time: index 0 is read as the first
        /// movement and the last index as the last. isHoliday alone decides whether the whole-day
        /// holiday rule is tried.
        /// </summary>
        public void AddExtraHours(Guid idEmployees, DateTime date, TimeSpan extraHours, List<MovementDto> todayTimeMovementsList, EmployeeParametersDto employeeParameters, ScheduleDto schedule, List<TypeExtraHourDto> typeExtraHoursList, bool isHoliday)
        {
            // Extra time becomes a number of hours; zero or negative means there is nothing to
            // record, so the method ends before any type lookup.
            double totalHours = GetExtraHours(extraHours);
            if (totalHours <= 0)
            {
                return;
            }
            // The day/night split is taken before any portion is recorded. It is used as is for an
            // unscheduled day off, and later it is clamped against whatever totalHours remains
            // before the night tiers run.
            var (extraHoursDay, extraHoursNight) = GetExtraHoursDayAndNight(totalHours, todayTimeMovementsList, schedule, employeeParameters);

            // Each type is looked up by its fixed id. FirstOrDefault takes the first match if an
            // id is duplicated and gives null when the type is not configured, and a null type
            // turns off every rule that uses it.
            var typeExtraHoursNormal = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursDefault);
            var typeExtraHoursFirst = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursFirstExtraHour);
            var typeExtraHoursSecond = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursSecondExtraHour);
            var typeExtraHoursThird = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursThirdExtraHour);
            var typeExtraHoursSaturdays = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursSaturdays);
            var typeExtraHoursSundays = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursSundays);
            var typeExtraHoursHolidays = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursHolidays);
            var typeExtraHoursDay = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursDay);
            var typeExtraHoursNight = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursNight);
            var typeExtraHoursUntilLimit = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursUntilLimit);
            var typeExtraHoursAfterLimit = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursAfterLimit);
            var typeExtraHoursOnDayOff = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursOnDayOff);
            var typeExtraHoursFirstNight = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursFirstExtraHourNight);
            var typeExtraHoursSecondNight = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursSecondExtraHourNight);
            var typeExtraHoursOnDayOffNight = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursOnDayOffNight);

            // Day-off time next to a scheduled day needs the day-off type, a schedule today, the
            // before/after-schedule-as-day-off parameter and at least one movement, since the list
            // is indexed directly below.
            if (typeExtraHoursOnDayOff != null && schedule.EmployeeHasSchedule && _logic.Parameters.ParametersDto.TimeBeforeOrAfterScheduleAsDayOff && todayTimeMovementsList.Count > 0)
            {
                //verificar se o colaborador tem entrada hoje e ontem antes do horario de entrada
                DateTime dateFirstMovement = todayTimeMovementsList[0].Date;
                DateTime dateLastMovement = todayTimeMovementsList[todayTimeMovementsList.Count - 1].Date;
                // The first movement must be before date.Date and before the scheduled start, and
                // the previous day must have no schedule; the out values of HasEmployeeSchedule
                // are discarded.
                if (dateFirstMovement < date.Date && dateFirstMovement < schedule.StartEntryHourDate && !HasEmployeeSchedule(idEmployees.ToString(), date.AddDays(-1), out _, out _, out _))
                {
                    for (int i = 0; i < todayTimeMovementsList.Count; i++)
                    {
                        MovementDto movement = todayTimeMovementsList[i];
                        DateTime dateTime = movement.Date;
                        // Each entry before the scheduled start is paired with the movement after
                        // it; an entry that is the last movement has no partner and is skipped.
                        if (dateTime < schedule.StartEntryHourDate && SharedUtils.IsEntryMovement(movement.MovimentType))
                        {
                            if (i + 1 < todayTimeMovementsList.Count)
                            {
                                DateTime dateTimeTemp = todayTimeMovementsList[i + 1].Date;
                                // The interval is capped at date, so only time before it counts.
                                // Example with date at midnight: an entry at 22:00 the day before
                                // and a next movement at 01:00 give 2 hours, not 3.
                                if (dateTimeTemp > date)
                                {
                                    dateTimeTemp = date;
                                }
                                double hoursExtrasDay = (dateTimeTemp - dateTime).TotalHours;
                                if (hoursExtrasDay > 0)
                                {
                                    if (hoursExtrasDay > totalHours)
                                    {
                                        // A portion never exceeds the hours still unassigned, so
                                        // the recorded portions cannot add up to more than the
                                        // day's total.
                                        hoursExtrasDay = totalHours;
                                    }
                                    // These earlier-day portions are passed with schedule.Date as
                                    // the first date argument, while the later-day portions below
                                    // pass nextDay.
                                    AddExtraHoursDto(idEmployees, schedule.Date, date, Convert.ToDecimal(hoursExtrasDay), typeExtraHoursOnDayOff.IdTypeExtraHours, typeExtraHoursOnDayOff.IdTypeExtraHoursByCountry);
                                    // totalHours is the budget shared by the whole method. At zero
                                    // nothing more is recorded; otherwise what is left goes on to
                                    // the later rules.
                                    totalHours -= hoursExtrasDay;
                                    if (totalHours <= 0)
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }

                // A last movement after 23:59:59 of date's calendar day and after the scheduled
                // exit means work ran into the next day. That time only counts as day-off time
                // when the next day has no schedule.
                if (dateLastMovement > date.Date.AddDays(1).AddSeconds(-1) && dateLastMovement > schedule.StopExitHourDate)
                {
                    DateTime nextDay = date.AddDays(1);
                    if (!HasEmployeeSchedule(idEmployees.ToString(), nextDay, out _, out _, out _))
                    {
                        // Walks backwards so the latest exits are counted first, pairing each exit
                        // after the scheduled exit with the movement before it.
                        for (int i = todayTimeMovementsList.Count - 1; i >= 0; i--)
                        {
                            MovementDto movement = todayTimeMovementsList[i];
                            DateTime dateTime = movement.Date;
                            if (dateTime > schedule.StopExitHourDate && SharedUtils.IsExitMovement(movement.MovimentType))
                            {
                                if (i - 1 >= 0)
                                {
                                    DateTime dateTimeTemp = todayTimeMovementsList[i - 1].Date;
                                    // The start is floored at nextDay, so only the part on the
                                    // following day counts. Example with date at midnight: a
                                    // previous movement at 20:00 and an exit at 03:00 the next day
                                    // give 3 hours, counted from 00:00.
                                    if (dateTimeTemp < nextDay)
                                    {
                                        dateTimeTemp = nextDay;
                                    }
                                    double hoursExtrasDay = (dateTime - dateTimeTemp).TotalHours;
                                    if (hoursExtrasDay > 0)
                                    {
                                        if (hoursExtrasDay > totalHours)
                                        {
                                            hoursExtrasDay = totalHours;
                                        }
                                        AddExtraHoursDto(idEmployees, nextDay, date, Convert.ToDecimal(hoursExtrasDay), typeExtraHoursOnDayOff.IdTypeExtraHours, typeExtraHoursOnDayOff.IdTypeExtraHoursByCountry);
                                        totalHours -= hoursExtrasDay;
                                        if (totalHours <= 0)
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (typeExtraHoursOnDayOff != null || typeExtraHoursOnDayOffNight != null)
            {
                //vamos colocar as horas extras como as restantes
                if (!schedule.EmployeeHasSchedule)
                {
                    // Reached only when the first day-off block did not run. With no schedule
                    // today the whole day is day-off time: night hours go to the night day-off
                    // type first, and extraHoursNight is zeroed so they are not counted twice.
                    if (typeExtraHoursOnDayOffNight != null && extraHoursNight > 0)
                    {
                        AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(extraHoursNight), typeExtraHoursOnDayOffNight.IdTypeExtraHours, typeExtraHoursOnDayOffNight.IdTypeExtraHoursByCountry);
                        extraHoursNight = 0;
                    }

                    // The total is rebuilt from the split, so night hours that had no night
                    // day-off type are added to the day-off type. The method returns below whether
                    // or not anything was recorded.
                    totalHours = extraHoursDay + extraHoursNight;

                    if (typeExtraHoursOnDayOff != null && totalHours > 0)
                    {
                        AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(totalHours), typeExtraHoursOnDayOff.IdTypeExtraHours, typeExtraHoursOnDayOff.IdTypeExtraHoursByCountry);
                    }

                    return;
                }
            }

            // Applies the same before/after-schedule test as the day-off block, but next to a
            // holiday. It also runs after the day-off block has recorded part of the hours, and
            // then works only with what remains of totalHours.
            if (typeExtraHoursHolidays != null && schedule.EmployeeHasSchedule && _logic.Parameters.ParametersDto.TimeBeforeOrAfterScheduleAsDayOff && todayTimeMovementsList.Count > 0)
            {
                // Both neighbouring days are checked for holidays up front; each answer gates one
                // of the two checks below.
                bool isHolidayDayBefore = VerifyHolidays(date.AddDays(-1), idEmployees.ToString());
                bool isHolidayDayAfter = VerifyHolidays(date.AddDays(1), idEmployees.ToString());
                //verificar se o colaborador tem entrada hoje e ontem antes do horario de entrada
                MovementDto movementFirst = todayTimeMovementsList[0];
                MovementDto movementLast = todayTimeMovementsList[todayTimeMovementsList.Count - 1];
                DateTime dateFirstMovement = movementFirst.Date;
                DateTime dateLastMovement = movementLast.Date;
                if (isHolidayDayBefore && dateFirstMovement < date.Date && dateFirstMovement < schedule.StartEntryHourDate)
                {
                    if (!HasEmployeeSchedule(idEmployees.ToString(), date.AddDays(-1), out _, out _, out _))
                    {
                        for (int i = 0; i < todayTimeMovementsList.Count; i++)
                        {
                            MovementDto movement = todayTimeMovementsList[i];
                            DateTime dateTime = movement.Date;
                            if (dateTime < schedule.StartEntryHourDate && SharedUtils.IsEntryMovement(movement.MovimentType))
                            {
                                if (i + 1 < todayTimeMovementsList.Count)
                                {
                                    DateTime dateTimeTemp = todayTimeMovementsList[i + 1].Date;
                                    if (dateTimeTemp > date)
                                    {
                                        dateTimeTemp = date;
                                    }
                                    double hoursExtrasDay = (dateTimeTemp - dateTime).TotalHours;
                                    if (hoursExtrasDay > 0)
                                    {
                                        if (hoursExtrasDay > totalHours)
                                        {
                                            hoursExtrasDay = totalHours;
                                        }
                                        // Unlike the day-off block, both holiday portions are
                                        // recorded with date as the first date argument.
                                        AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(hoursExtrasDay), typeExtraHoursHolidays.IdTypeExtraHours, typeExtraHoursHolidays.IdTypeExtraHoursByCountry);
                                        totalHours -= hoursExtrasDay;
                                        if (totalHours <= 0)
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Mirrors the later-day day-off case. The last movement must pass the end of
                // date's calendar day and the scheduled exit, and the holiday next day must have
                // no schedule.
                if (isHolidayDayAfter && dateLastMovement > date.Date.AddDays(1).AddSeconds(-1) && dateLastMovement > schedule.StopExitHourDate)
                {
                    DateTime nextDay = date.AddDays(1);
                    if (!HasEmployeeSchedule(idEmployees.ToString(), nextDay, out _, out _, out _))
                    {
                        for (int i = todayTimeMovementsList.Count - 1; i >= 0; i--)
                        {
                            MovementDto movement = todayTimeMovementsList[i];
                            DateTime dateTime = movement.Date;
                            if (dateTime > schedule.StopExitHourDate && SharedUtils.IsExitMovement(movement.MovimentType))
                            {
                                if (i - 1 >= 0)
                                {
                                    DateTime dateTimeTemp = todayTimeMovementsList[i - 1].Date;
                                    if (dateTimeTemp < nextDay)
                                    {
                                        dateTimeTemp = nextDay;
                                    }
                                    double hoursExtrasDay = (dateTime - dateTimeTemp).TotalHours;
                                    if (hoursExtrasDay > 0)
                                    {
                                        if (hoursExtrasDay > totalHours)
                                        {
                                            hoursExtrasDay = totalHours;
                                        }
                                        AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(hoursExtrasDay), typeExtraHoursHolidays.IdTypeExtraHours, typeExtraHoursHolidays.IdTypeExtraHoursByCountry);
                                        totalHours -= hoursExtrasDay;
                                        if (totalHours <= 0)
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The whole-day rules are tried as an else-if chain: holiday, then Saturday, then
            // Sunday. A holiday on a Saturday is never tested against the Saturday rule, even when
            // the holiday rule does not apply. Each condition reduces to: record unless the
            // matching GoesNormal parameter is set and the employee has a schedule today.
            if (isHoliday)
            {
                //vamos colocar as horas extras como as restantes
                if (typeExtraHoursHolidays != null && (!_logic.Parameters.ParametersDto.ExtraHoursOnHolidaysGoesNormal || (_logic.Parameters.ParametersDto.ExtraHoursOnHolidaysGoesNormal && !schedule.EmployeeHasSchedule)))
                {
                    // Once this rule applies, it returns even with zero hours, so no later rule
                    // sees this day.
                    if (totalHours > 0)
                    {
                        AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(totalHours), typeExtraHoursHolidays.IdTypeExtraHours, typeExtraHoursHolidays.IdTypeExtraHoursByCountry);
                    }
                    return;
                }
            }
            else if (date.DayOfWeek == DayOfWeek.Saturday)
            {
                // When ExtraHoursOnSaturdayGoesNormal is set and today is scheduled, or the
                // Saturday type is missing, the hours continue to the limit and tier rules.
                if (typeExtraHoursSaturdays != null && (!_logic.Parameters.ParametersDto.ExtraHoursOnSaturdayGoesNormal || (_logic.Parameters.ParametersDto.ExtraHoursOnSaturdayGoesNormal && !schedule.EmployeeHasSchedule)))
                {
                    //vamos colocar as horas extras como as restantes
                    if (totalHours > 0)
                    {
                        AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(totalHours), typeExtraHoursSaturdays.IdTypeExtraHours, typeExtraHoursSaturdays.IdTypeExtraHoursByCountry);
                    }
                    return;
                }
            }
            else if (date.DayOfWeek == DayOfWeek.Sunday)
            {
                if (typeExtraHoursSundays != null)
                {
                    // Same rule for Sundays: a missing Sunday type, or a scheduled Sunday with
                    // ExtraHoursOnSundayGoesNormal set, lets the hours continue below.
                    if (!_logic.Parameters.ParametersDto.ExtraHoursOnSundayGoesNormal || (_logic.Parameters.ParametersDto.ExtraHoursOnSundayGoesNormal && !schedule.EmployeeHasSchedule))
                    {
                        //vamos colocar as horas extras como as restantes
                        if (totalHours > 0)
                        {
                            AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(totalHours), typeExtraHoursSundays.IdTypeExtraHours, typeExtraHoursSundays.IdTypeExtraHoursByCountry);
                        }
                        return;
                    }
                }
            }

            if (typeExtraHoursUntilLimit != null)
            {
                // NumberHours is the quota for the period; zero or less disables this rule.
                int typeExtraHoursUntilLimitNumberHours = typeExtraHoursUntilLimit.NumberHours;
                if (typeExtraHoursUntilLimitNumberHours > 0)
                {
                    //Somar horas extras até ao limite
                    double totalExtraHoursUntilLimit = 0;
                    // The period starts on the configured day in date's month, moved back one
                    // month if that is after date. Example: start day 16 and date 10 March give 16
                    // February. The constructor throws if that day does not exist in the month.
                    DateTime dateTime = new DateTime(date.Year, date.Month, _logic.Parameters.ParametersDto.FirstDayOfProcessingExtraHoursUntilAndAfterLimit);
                    if (dateTime > date)
                    {
                        dateTime = dateTime.AddMonths(-1);
                    }
                    // The query ends one second before date's calendar day, so it sums earlier
                    // days of the period and not today's records.
                    DataTable dataTable = _logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployees.ToString(), dateTime, date.Date.AddSeconds(-1), Oids.idTypeExtraHoursUntilLimit.ToString());
                    for (int i = 0; i < dataTable.Rows.Count; ++i)
                    {
                        // The running sum is rounded to two decimals after each row before it is
                        // compared with the whole-number quota.
                        totalExtraHoursUntilLimit += SharedUtils.GetDouble(dataTable.Rows[i]["quantity"]);
                        totalExtraHoursUntilLimit = Math.Round(totalExtraHoursUntilLimit, 2);
                    }

                    // If the quota is already used up, nothing is recorded here and all the hours
                    // pass on.
                    if (totalExtraHoursUntilLimit < typeExtraHoursUntilLimitNumberHours)
                    {
                        // Example: quota 10, 8.5 already used and 3 hours today. Here 1.5 hours go
                        // to this type and the other 1.5 continue to the after-limit and tier
                        // rules. When everything fits, all of it is recorded here and the method
                        // returns.
                        if (totalExtraHoursUntilLimit + totalHours > typeExtraHoursUntilLimitNumberHours)
                        {
                            double maxHoursTemp = typeExtraHoursUntilLimitNumberHours - totalExtraHoursUntilLimit;
                            if (maxHoursTemp > 0)
                            {
                                AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(maxHoursTemp), typeExtraHoursUntilLimit.IdTypeExtraHours, typeExtraHoursUntilLimit.IdTypeExtraHoursByCountry);
                            }
                            totalHours -= maxHoursTemp;
                        }
                        else
                        {
                            if (totalHours > 0)
                            {
                                AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(totalHours), typeExtraHoursUntilLimit.IdTypeExtraHours, typeExtraHoursUntilLimit.IdTypeExtraHoursByCountry);
                            }
                            return;
                        }
                    }
                }
            }

            if (typeExtraHoursAfterLimit != null)
            {
                // The after-limit type's own NumberHours is the threshold; zero or less skips this
                // rule.
                int typeExtraHoursAfterLimitNumberHours = typeExtraHoursAfterLimit.NumberHours;
                if (typeExtraHoursAfterLimitNumberHours > 0)
                {
                    //Somar horas extras após o limite
                    double totalExtraHoursAfterLimit = 0;
                    DateTime dateTime = new DateTime(date.Year, date.Month, _logic.Parameters.ParametersDto.FirstDayOfProcessingExtraHoursUntilAndAfterLimit);
                    if (dateTime > date)
                    {
                        dateTime = dateTime.AddMonths(-1);
                    }
                    // This query filters by the until-limit type id and ends at date itself, not
                    // one second before the day as the query above does.
                    DataTable dataTable = _logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployees.ToString(), dateTime, date, Oids.idTypeExtraHoursUntilLimit.ToString());
                    for (int i = 0; i < dataTable.Rows.Count; ++i)
                    {
                        totalExtraHoursAfterLimit += SharedUtils.GetDouble(dataTable.Rows[i]["quantity"]);
                        totalExtraHoursAfterLimit = Math.Round(totalExtraHoursAfterLimit, 2);
                    }

                    // Once that total reaches the threshold, every remaining hour goes to the
                    // after-limit type. Below it, the hours continue to the tier rules.
                    if (totalExtraHoursAfterLimit >= typeExtraHoursAfterLimitNumberHours)
                    {
                        //vamos colocar as horas extras como as restantes
                        if (totalHours > 0)
                        {
                            AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(totalHours), typeExtraHoursAfterLimit.IdTypeExtraHours, typeExtraHoursAfterLimit.IdTypeExtraHoursByCountry);
                        }
                        return;
                    }
                }
            }

            //as horas já lançadas acima saem das diurnas e depois das noturnas
            extraHoursNight = Math.Min(extraHoursNight, totalHours);
            // Example: a split of 2 day hours and 1 night hour, with totalHours cut to 1.5 by
            // earlier rules, leaves 1 night hour and 0.5 day hours.
            extraHoursDay = Math.Round(totalHours - extraHoursNight, 2);
            //vamos verificar se existem horas noturnas
            if (extraHoursNight > 0)
            {
                // The night tiers treat the first hour of extra time as first tier and anything
                // beyond it as second tier, with day hours counted toward that first hour before
                // night hours.
                if (typeExtraHoursNight != null || typeExtraHoursFirstNight != null || typeExtraHoursSecondNight != null)
                {
                    if (extraHoursDay == 0)
                    {
                        // Example with no day hours: 2.5 night hours give 1.5 to the second night
                        // type and 1 to the first night type.
                        if (extraHoursNight > 1 && typeExtraHoursSecondNight != null)
                        {
                            double extraHoursTemp = extraHoursNight - 1;
                            if (extraHoursTemp > 0)
                            {
                                AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(extraHoursTemp), typeExtraHoursSecondNight.IdTypeExtraHours, typeExtraHoursSecondNight.IdTypeExtraHoursByCountry);
                            }
                            extraHoursNight -= extraHoursTemp;
                        }
                        if (extraHoursNight > 0 && typeExtraHoursFirstNight != null)
                        {
                            AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(extraHoursNight), typeExtraHoursFirstNight.IdTypeExtraHours, typeExtraHoursFirstNight.IdTypeExtraHoursByCountry);
                            extraHoursNight = 0;
                        }
                    }
                    else
                    {
                        // Example: 0.5 day hours and 1 night hour. Here 0.5 goes to the second
                        // night type, the first night type then takes min(1 - 0.5, 0.5) = 0.5, and
                        // the 0.5 day hours continue below.
                        if (extraHoursNight + extraHoursDay > 1 && typeExtraHoursSecondNight != null)
                        {
                            double extraHoursTemp = extraHoursNight + extraHoursDay - 1;
                            if (extraHoursTemp > 0)
                            {
                                AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(extraHoursTemp), typeExtraHoursSecondNight.IdTypeExtraHours, typeExtraHoursSecondNight.IdTypeExtraHoursByCountry);
                            }
                            extraHoursNight -= extraHoursTemp;
                        }
                        // The first night type takes only what is left of the first hour after day
                        // hours; with one or more day hours it takes nothing.
                        if (extraHoursNight > 0 && typeExtraHoursFirstNight != null && extraHoursDay < 1)
                        {
                            double temp = Math.Min(1 - extraHoursDay, extraHoursNight);
                            AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(temp), typeExtraHoursFirstNight.IdTypeExtraHours, typeExtraHoursFirstNight.IdTypeExtraHoursByCountry);
                            extraHoursNight -= temp;
                        }
                    }
                    // Night hours that no tier took, for example when the first and second night
                    // types are missing, go to the plain night type.
                    if (extraHoursNight > 0 && typeExtraHoursNight != null)
                    {
                        AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(extraHoursNight), typeExtraHoursNight.IdTypeExtraHours, typeExtraHoursNight.IdTypeExtraHoursByCountry);
                        extraHoursNight = 0;
                    }
                }
            }

            // Night hours that no night type took are added back here and are tiered like day
            // hours.
            totalHours = extraHoursDay + extraHoursNight;
            //vamos verificar se existem horas extras
            if (totalHours > 2 && typeExtraHoursThird != null)
            {
                // Hours past the second go to the third tier. Example: 3.25 hours give 1.25 here,
                // leaving 2; the second tier then takes 1, leaving 1 for the day, first or normal
                // types.
                double extraHoursTemp = totalHours - 2;
                if (extraHoursTemp > 0)
                {
                    AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(extraHoursTemp), typeExtraHoursThird.IdTypeExtraHours, typeExtraHoursThird.IdTypeExtraHoursByCountry);
                }
                totalHours -= extraHoursTemp;
            }

            // Without a third type, everything past the first hour goes to the second tier; for
            // example, 3 hours give 2 here.
            if (totalHours > 1 && typeExtraHoursSecond != null)
            {
                double extraHoursTemp = totalHours - 1;
                if (extraHoursTemp > 0)
                {
                    AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(extraHoursTemp), typeExtraHoursSecond.IdTypeExtraHours, typeExtraHoursSecond.IdTypeExtraHoursByCountry);
                }
                totalHours -= extraHoursTemp;
            }

            //vamos verificar se existem horas diurnas
            if (typeExtraHoursDay != null)
            {
                try
                {
                    // An empty movement list ends the method here, before the first and normal
                    // types are reached, so the remaining hours are not recorded.
                    if (todayTimeMovementsList == null || todayTimeMovementsList.Count == 0)
                    {
                        return;
                    }
                    MovementDto movement = todayTimeMovementsList[todayTimeMovementsList.Count - 1];
                    DateTime MovementDate = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, movement);
                    // The night-shift start is set on date's calendar day using only the time of
                    // day of ExtraHourNightShift; its date part is ignored.
                    DateTime NightShift = new DateTime(date.Year, date.Month, date.Day) + employeeParameters.ExtraHourNightShift.TimeOfDay;

                    // If the last movement, as adjusted by GetCorrectMovementDate, is at or before
                    // the night-shift start, all remaining hours are day hours.
                    if (MovementDate <= NightShift)
                    {
                        if (totalHours > 0)
                        {
                            AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(totalHours), typeExtraHoursDay.IdTypeExtraHours, typeExtraHoursDay.IdTypeExtraHoursByCountry);
                        }
                        return;
                    }

                    // Otherwise, time worked after the night-shift start is not counted as day
                    // time. Example: shift start 22:00, last movement 23:30 and 2 hours left. That
                    // leaves 1.5 hours after the shift start, so 0.5 go to the day type and 1.5
                    // remain. With only 1 hour left the difference is negative and nothing is
                    // recorded here.
                    TimeSpan TotalSpan = MovementDate - NightShift;
                    double extraDayshift = TotalSpan.TotalHours;
                    double extraHoursTemp = totalHours - extraDayshift;
                    if (extraHoursTemp > 0)
                    {
                        AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(extraHoursTemp), typeExtraHoursDay.IdTypeExtraHours, typeExtraHoursDay.IdTypeExtraHoursByCountry);
                        totalHours -= extraHoursTemp;
                    }
                }
                catch (Exception ex)
                {
                    // Errors in this block are logged, with the client id as a prefix when running
                    // in the cloud. The method then carries on with the hours still in totalHours.
                    Log.Debug((_logic.UseCloud ? _logic.ClientId + " " : "") + "Error process daily extra hours: " + ex.Message, ex);
                }
            }

            //colocar o tipo de hora extra sem ser singular, dupla ou tripla
            if (typeExtraHoursFirst != null)
            {
                // The first type wins over the normal type; either one ends the method even when
                // no hours are left.
                if (totalHours > 0)
                {
                    AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(totalHours), typeExtraHoursFirst.IdTypeExtraHours, typeExtraHoursFirst.IdTypeExtraHoursByCountry);
                }
                return;
            }
            if (typeExtraHoursNormal != null)
            {
                if (totalHours > 0)
                {
                    AddExtraHoursDto(idEmployees, date, date, Convert.ToDecimal(totalHours), typeExtraHoursNormal.IdTypeExtraHours, typeExtraHoursNormal.IdTypeExtraHoursByCountry);
                }
                return;
            }

            // Reached only when neither a first nor a normal type exists; the leftover hours are
            // logged, not recorded.
            Log.Debug((_logic.UseCloud ? _logic.ClientId + " " : "") + "There are " + totalHours + " extraHours that not be contabelized for employee " + idEmployees + " on day " + Utils.DateTimeToString(date) + "!");
        }
    }
}
