/*
 * Records and re-evaluates employee clock movements. AddMovement rejects duplicates and may first
 * file an automatic absence for a late work-code entry or an early work-code exit. It then
 * classifies the movement as time, access or both from the device row and the parameters, decides
 * whether it falls inside the schedule's approved window, and inserts it. UpdateMovement reloads a
 * stored movement by employee and date, rewrites its type, recomputes approval while it is still
 * unapproved, applies the same absence rule, and may reclassify it and neighbouring movements.
 * Both methods reach the database, parameters and current user only through the shared _logic
 * instance.
 */
using DataLayer;
using System;
using System.Data;
using System.Linq;
using time.track.logic.Dtos;
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Shared context for every call here: database access (DbMethods), global parameters, the
        /// logged-in user and the client id used as a log prefix.
        /// </summary>
        private readonly Logic _logic;

        /// <summary>
        /// The logic instance is stored as given and reused by every method of the partial class.
        /// </summary>
        public Core(Logic logic)
        {
            _logic = logic;
        }

        #region AddMovement
        /// <summary>
        /// Returns "-1" for a duplicate or for any exception caught below. Otherwise it returns
        /// whatever addMoviment returns. The automatic absence, when one applies, is written before
        /// the movement is inserted. If the insert later fails, that absence stays in place.
        /// </summary>
        public string AddMovement(DateTime date, string idEmployee, string employeeName, string idSchedule, string moveType, string idDevice, string photo, string infoString, string workCode, int tnaEvent, ReasonDto reasonDto, string justification = "")
        {
            try
            {
                // Logs every input, including the photo argument, at debug level before any check
                // runs.
                Log.Debug($"addMove, date: {date}, idEmployee: {idEmployee}, employeeName: {employeeName}, idSchedule: {idSchedule}," +
                    $" moveType: {moveType}, idDevice: {idDevice}, photo: {photo}, infoString: {infoString}, workCode: {workCode}, tnaEvent: {tnaEvent}, justification: {justification}");

                // If is duplicated
                if (IsDuplicatedMoviment(date, idEmployee, true))
                    return ("-1");

                // The automatic absence applies only to work-code movements on a real schedule,
                // meaning neither the no-schedule id nor "-1", and only when a reason is supplied.
                // The reason's id becomes the absence reason.
                if (SharedUtils.IsWorkCodeMovement(workCode) && idSchedule != Oids.idScheduleNoSchedule.ToString() && idSchedule != "-1" && reasonDto != null)
                {
                    // Loads the schedule row to read its day-change hour, previous-day flag and
                    // entry/exit hours.
                    Schedules schedule = new Schedules(_logic, idSchedule);

                    // The working day runs from the schedule's day-change time on the movement's
                    // calendar day. For example, with HourToChangeDay 06:00 the window runs from
                    // 06:00 that day to 05:59:59 the next day.
                    DateTime startOfDay = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                    startOfDay = startOfDay.AddHours(schedule.SchedulesDto.HourToChangeDay.Hour).AddMinutes(schedule.SchedulesDto.HourToChangeDay.Minute);
                    if (schedule.SchedulesDto.StartPreviousDay)
                    {
                        // With StartPreviousDay set, the same window moves back one day. In the
                        // example above it becomes 06:00 of the previous day through 05:59:59 of
                        // the movement's day.
                        startOfDay = startOfDay.AddDays(-1);
                    }
                    // The window ends one second before a full day after its start, so it never
                    // overlaps the next day's start.
                    DateTime endOfDay = startOfDay.AddDays(1).AddSeconds(-1);

                    // Entry and exit hours are placed on the movement's calendar day. Unlike the
                    // approval check further down, they are not moved into the day window.
                    DateTime entryHourNoCountEarly = new DateTime(date.Year, date.Month, date.Day, schedule.SchedulesDto.EntryHour.Hour, schedule.SchedulesDto.EntryHour.Minute, schedule.SchedulesDto.EntryHour.Second);
                    DateTime exitHourNoCountLate = new DateTime(date.Year, date.Month, date.Day, schedule.SchedulesDto.ExitHour.Hour, schedule.SchedulesDto.ExitHour.Minute, schedule.SchedulesDto.ExitHour.Second);

                    // Check if the movement moviment is an Entry or an Exit
                    // Entry
                    if (SharedUtils.IsEntryMovement(moveType))
                    {
                        // there are no previous moviments
                        var noMoviments = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, startOfDay, date.AddSeconds(-1), false);
                        // An absence is only considered for the first movement of the day. The
                        // table must exist and be empty for the window start up to one second
                        // before this movement, and the movement must come after the scheduled
                        // entry.
                        if (noMoviments != null && noMoviments.Rows.Count == 0 && date > entryHourNoCountEarly)
                        {
                            // The search for existing absences is widened by 10 minutes on each
                            // side. For example, with entry 09:00 and a movement at 09:25, the
                            // search spans 08:50 to 09:35.
                            DateTime startMargin = entryHourNoCountEarly.AddMinutes(-10);
                            DateTime endMargin = date.AddMinutes(10);
                            // no absence already in the same moment of before entrHourNoCountearly
                            var absences = _logic.DbMethods.GetEmployeeDatePeriodAbsencesWithInclude(idEmployee, startMargin, endMargin);
                            // A null result is treated like no absences, so the automatic absence
                            // can still be created.
                            if (absences == null || absences.Rows.Count == 0)
                            {
                                // The absence is written only when the contingent check returns an
                                // empty string. It covers scheduled entry up to the movement, e.g.
                                // 09:00–09:25. The out result is discarded.
                                if (CheckReasonsContingent(idEmployee, "", reasonDto.IdReasons.ToString(), entryHourNoCountEarly, date, false, true) == "")
                                {
                                    // Add to database
                                    ProcessAbsencesToDB(Guid.Parse(idEmployee), entryHourNoCountEarly, date, reasonDto.IdReasons, "", true, true, Guid.Empty, false, "", true, true, out _, "", "");

                                }
                            }
                        }
                    }

                    // Exit
                    else if (SharedUtils.IsExitMovement(moveType))
                    {
                        // there are no future moviments already
                        var noMoviments = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, date.AddSeconds(1), endOfDay, false);
                        // Mirror of the entry rule: the exit must be the last movement of the day,
                        // with nothing from one second after it to the window end, and it must
                        // come before the scheduled exit.
                        if (noMoviments != null && noMoviments.Rows.Count == 0 && date < exitHourNoCountLate)
                        {
                            // The search runs from 10 minutes before the movement to 10 minutes
                            // after the scheduled exit. For example, an exit at 16:30 with a
                            // scheduled exit of 18:00 searches 16:20 to 18:10.
                            DateTime startMargin = date.AddMinutes(-10);
                            DateTime endMargin = exitHourNoCountLate.AddMinutes(10);

                            // no absence already in the same moment of before exitHourNoCountLate
                            var absences = _logic.DbMethods.GetEmployeeDatePeriodAbsencesWithInclude(idEmployee, startMargin, endMargin);
                            if (absences == null || absences.Rows.Count == 0)
                            {
                                // When no absence overlaps and the contingent check returns an
                                // empty string, the absence spans from the movement to the
                                // scheduled exit.
                                if (CheckReasonsContingent(idEmployee, "", reasonDto.IdReasons.ToString(), date, exitHourNoCountLate, false, true) == "")
                                {
                                    // Add to database
                                    ProcessAbsencesToDB(Guid.Parse(idEmployee), date, exitHourNoCountLate, reasonDto.IdReasons, "", true, true, Guid.Empty, false, "", true, true, out _, "", "");

                                }
                            }
                        }
                    }
                }
                // All flags start as time-and-access with insert type 0. They are changed only by
                // the device and parameter branches below.
                bool isTime = true;
                bool isAccess = true;
                bool allMovsTimeAndAccess = false;
                bool isAccessDevice = true;
                bool isTimeDevice = true;

                // Only the first returned device row is read. When no device row is found, the
                // hard-coded type id below is kept and both device flags stay true.
                DataTable devices = _logic.DbMethods.getDevicesById(idDevice);
                string devicetype = "ef7d0dac-8a14-409a-9ea6-55cbafc80aa2";
                if (devices != null && devices.Rows.Count > 0)
                {
                    devicetype = devices.Rows[0]["type"].ToString();

                    // A missing or unconvertible isAccessDevice value is swallowed, leaving the
                    // default of true.
                    try
                    {
                        isAccessDevice = Convert.ToBoolean(devices.Rows[0]["isAccessDevice"]);
                    }
                    catch { }
                    // The same applies to isTimeDevice: a conversion failure keeps it true.
                    try
                    {
                        isTimeDevice = Convert.ToBoolean(devices.Rows[0]["isTimeDevice"]);
                    }
                    catch { }

                    // This conversion is not guarded. A bad value goes to the outer catch, and the
                    // method returns "-1" without inserting.
                    allMovsTimeAndAccess = Convert.ToBoolean(devices.Rows[0]["allMovsTimeAndAccess"]);

                }

                int insertType = 0;
                // For these listed device types, the classification comes from tnaEvent rather
                // than directly from the device flags.
                if (devicetype == "784a4bb1-4c4b-43e6-8207-e575c8643e46" || devicetype == "f34daccb-5441-495d-a9e5-67ad7234d0d5" ||
                    devicetype == "c0598826-2bcd-49a3-84e3-e143a55d1c3b" || devicetype == "4691422f-76b5-423b-a221-bfbc28aa8830" ||
                    devicetype == "0e0d5693-15e4-41fe-8d58-5fce70077ef5" || devicetype == "8ee29a9c-3c15-434b-a35b-41405b338530" ||
                    devicetype == "fd056a54-eed3-4ea0-97b9-da7e9734b6c9" || devicetype == "8413ca58-45f0-411b-b85b-19c57ab09faf" ||
                    devicetype == "ea4d23bd-b9a6-46c1-ad5e-083a0860bb6a" || devicetype == "4ce6cb71-bf6e-4301-b08b-95d424592084"||
                    devicetype == "6e18502a-e9b0-4f3d-b271-7c69b9cac668")
                {

                    // A negative event marks the movement as both time and access.
                    if (tnaEvent < 0)
                    {
                        isTime = true;
                        isAccess = true;
                    }
                    else if (tnaEvent == 0 || tnaEvent == 1 || (isTimeDevice && !isAccessDevice))
                    {
                        isTime = true;
                        isAccess = false;
                    }
                    else
                    {
                        // Every other event on these devices is access only, e.g. event 5 on a
                        // device flagged for both.
                        isTime = false;
                        isAccess = true;
                    }
                }
                else
                {
                    // For all other devices, the movement takes the device's own time and access
                    // flags. Only a movement flagged for both goes through the extra rules below.
                    isTime = isTimeDevice;
                    isAccess = isAccessDevice;
                    try
                    {
                        // Implementado para trabalhar com os casos de ser necessário que os movs de tempo e acesso 
                        // estejam obrigatoriamente classificados, independentemente do horário do col.
                        if (isTime && isAccess)
                        {
                            // With this parameter on, a real work code (anything but "0", "1",
                            // empty or "-1") turns off the time flag and replaces the movement
                            // type with the fixed type id. Without a real work code the movement
                            // stays time and access.
                            if (_logic.Parameters.ParametersDto.AccessTimeMovimentWithWorkCode)
                            {
                                if (workCode != "0" && workCode != "1" && workCode != "" && workCode != "-1")
                                {
                                    isTime = false;
                                    moveType = "36fed3ea-aede-4fa4-b826-b2e647d372b4";
                                }
                                else
                                {
                                    isTime = true;
                                }
                            }
                            else if (!allMovsTimeAndAccess)
                            {
                                // When the device does not force every movement to count as both,
                                // the movement starts as not-time and is promoted back to time
                                // only by the rules that follow.
                                Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "moviment classified with time and access");
                                isTime = false;
                                // Without a real schedule the day window is plain midnight to
                                // 23:59:59. Otherwise it follows the same day-change and
                                // previous-day shift as above.
                                DateTime startOfDayShift2 = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                                if (idSchedule != Oids.idScheduleNoSchedule.ToString() && idSchedule != "-1")
                                {
                                    Schedules schedule2 = new Schedules(_logic, idSchedule);

                                    startOfDayShift2 = startOfDayShift2.AddHours(schedule2.SchedulesDto.HourToChangeDay.Hour).AddMinutes(schedule2.SchedulesDto.HourToChangeDay.Minute);
                                    if (schedule2.SchedulesDto.StartPreviousDay)
                                    {
                                        startOfDayShift2 = startOfDayShift2.AddDays(-1);
                                    }
                                }

                                DateTime endOfDayShift2 = startOfDayShift2.AddDays(1).AddSeconds(-1);
                                // A positive TimeBetweenAccessMovs switches to a proximity rule.
                                // For example, with 5 minutes, movements between date−5min and
                                // date+5min are fetched.
                                if(_logic.Parameters.ParametersDto.TimeBetweenAccessMovs > 0)
                                {
                                    Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "TimeBetweenAccessMovs has value:" + _logic.Parameters.ParametersDto.TimeBetweenAccessMovs );
                                    DataTable moviments2 = _logic.DbMethods.GetLastEmployeeMovimentsFromintervalAll(
                                    idEmployee,
                                    date.AddMinutes(-_logic.Parameters.ParametersDto.TimeBetweenAccessMovs),
                                    date.AddMinutes(_logic.Parameters.ParametersDto.TimeBetweenAccessMovs),
                                    true,
                                    date);
                                    // If the moviment is an exit, check for lasts entries. If the moviment is an entry, check for next exists. 
                                    if (moviments2 != null && moviments2.Rows.Count > 0)
                                    {
                                        // If there are neighbours, each one is rewritten with
                                        // insert type 0, not-time, access and the fixed type id.
                                        // The new movement also stays not-time. insertType remains
                                        // 0 on this path.
                                        Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Employee has moviments in period of time access. Update moviments to access only");
                                        foreach (DataRow row in moviments2.Rows)
                                        {
                                            _logic.DbMethods.updateMovimentInsertType(row["idMoviments"].ToString(), 0, false, true, "36fed3ea-aede-4fa4-b826-b2e647d372b4");
                                        }
                                    }
                                    else
                                    {
                                        Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Employee does not have moviments in the selected time, moviment will be time moviment");
                                        // With no neighbour in the window, the new movement counts
                                        // as time, still with insert type 0.
                                        isTime = true;
                                    }
                                }
                                else
                                {
                                    // Otherwise the movement is compared with the day's movements
                                    // that have no work code. Row 0 is taken as the first and the
                                    // last row as the last. The table is not checked for null
                                    // here, so a null result goes to the catch below.
                                    DataTable moviments2 = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, startOfDayShift2, endOfDayShift2, false);
                                    if (moviments2.Rows.Count > 0)
                                    {
                                        Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Employee has moviments in the schedule");
                                        DateTime dateFirstMoviment = Convert.ToDateTime(moviments2.Rows[0]["date"]);
                                        DateTime dateLastMoviment = Convert.ToDateTime(moviments2.Rows[moviments2.Rows.Count - 1]["date"]);

                                        Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "dateFirstMoviment:" + dateFirstMoviment.ToString("yyyy-MM-dd HH:mm:ss"));
                                        Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "dateLastMoviment:" + dateLastMoviment.ToString("yyyy-MM-dd HH:mm:ss"));
                                        Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "date:" + date.ToString("yyyy-MM-dd HH:mm:ss"));
                                        // A movement earlier than the day's first one becomes the
                                        // new first: it is marked as time with insertType 1.
                                        if (date < dateFirstMoviment)
                                        {
                                            Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Moviment before first moviment, this will be time moviment");
                                            isTime = true;
                                            insertType = 1;
                                            // The previous first movement loses its time role only
                                            // if it was itself insertType "1" and was not also the
                                            // last movement, i.e. the first and last dates differ.
                                            if (moviments2.Rows[0]["insertType"].ToString() == "1" && dateFirstMoviment != dateLastMoviment)
                                            {
                                                Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Update first moviment, remove time moviment");
                                                _logic.DbMethods.updateMovimentInsertType(moviments2.Rows[0]["idMoviments"].ToString(), 0, false, true, "36fed3ea-aede-4fa4-b826-b2e647d372b4");
                                            }
                                        }
                                        else if (date > dateLastMoviment)
                                        {
                                            Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Moviment after last moviment, this will be time moviment");
                                            isTime = true;
                                            insertType = 1;
                                            if (moviments2.Rows[moviments2.Rows.Count - 1]["insertType"].ToString() == "1" && dateFirstMoviment != dateLastMoviment)
                                            {
                                                Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Update last moviment, remove time moviment");
                                                _logic.DbMethods.updateMovimentInsertType(moviments2.Rows[moviments2.Rows.Count - 1]["idMoviments"].ToString(), 0, false, true, "36fed3ea-aede-4fa4-b826-b2e647d372b4");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The first movement of the day counts as time with
                                        // insertType 1.
                                        Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Does not exist moviments, this will be time moviment");
                                        isTime = true;
                                        insertType = 1;
                                    }
                                }   
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in classification is only logged. The flags set so far are
                        // kept and the insert still goes ahead.
                        Log.Error(ex.Message ?? "", ex);
                    }
                }


                // Defaults to approved. It can only become false when approval outside the
                // schedule is required and the schedule's Isento flag is not set.
                bool movIsInApprovedRange = true;
                // Only the no-schedule id skips this check. Any other id, "-1" included, is passed
                // to Schedules.
                if (idSchedule != Oids.idScheduleNoSchedule.ToString())
                {
                    bool requireApprovalOutsideSchedule = _logic.Parameters.ParametersDto.RequiredApprovalMovementsOutsideSchedule;
                    DataTable employee = _logic.DbMethods.getEmployee(idEmployee, false);
                    // When the employee row has differentParameters set, that employee's own
                    // parameter rows can override the global setting.
                    if (employee != null && employee.Rows.Count > 0 && Convert.ToBoolean(employee.Rows[0]["differentParameters"]))
                    {
                        DataTable employeeParameters= _logic.DbMethods.GetEmployeesParameters(idEmployee);
                        if (employeeParameters != null && employeeParameters.Rows.Count > 0)
                        {
                            for (int i = 0; i < employeeParameters.Rows.Count; i++)
                            {
                                string name = employeeParameters.Rows[i]["name"].ToString();
                                // Only the row named "requiredApprovalMovementsOutsideSchedule" is
                                // read. A value GetBool cannot read falls back to true here.
                                switch (name)
                                {
                                    case "requiredApprovalMovementsOutsideSchedule":
                                        requireApprovalOutsideSchedule = SharedUtils.GetBool(employeeParameters.Rows[i]["value"], true);
                                        break;
                                }
                            }
                        }
                    }
            
                    if (requireApprovalOutsideSchedule)
                    {
                        Schedules schedule = new Schedules(_logic, idSchedule);

                        if (!schedule.SchedulesDto.Isento)
                        {

                            // This builds the same shifted day window as the absence check, this
                            // time used to anchor the entry and exit hours.
                            DateTime startOfDayShift = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                            startOfDayShift = startOfDayShift.AddHours(schedule.SchedulesDto.HourToChangeDay.Hour).AddMinutes(schedule.SchedulesDto.HourToChangeDay.Minute);
                            if (schedule.SchedulesDto.StartPreviousDay)
                            {
                                startOfDayShift = startOfDayShift.AddDays(-1);
                            }
                            DateTime endOfDayShift = startOfDayShift.AddDays(1).AddSeconds(-1);
                            DateTime entryHour = new DateTime(date.Year, date.Month, date.Day, schedule.SchedulesDto.EntryHour.Hour, schedule.SchedulesDto.EntryHour.Minute, schedule.SchedulesDto.EntryHour.Second);
                            // The entry hour is moved into the day window. For example, with a
                            // 06:00 day change, an entry hour of 02:00 becomes 02:00 of the next
                            // day.
                            if (entryHour < startOfDayShift)
                            {
                                entryHour = entryHour.AddDays(1);
                            }
                            if (entryHour > endOfDayShift)
                            {
                                entryHour = entryHour.AddDays(-1);
                            }
                            // The earliest accepted entry is the entry hour minus the
                            // StartEntryHour time. For example, entry 09:00 with StartEntryHour
                            // 01:30 gives 07:30.
                            DateTime startEntryHour = entryHour.AddHours(-schedule.SchedulesDto.StartEntryHour.Hour).AddMinutes(-schedule.SchedulesDto.StartEntryHour.Minute).AddSeconds(-schedule.SchedulesDto.StartEntryHour.Second);

                            DateTime exitHour = new DateTime(date.Year, date.Month, date.Day, schedule.SchedulesDto.ExitHour.Hour, schedule.SchedulesDto.ExitHour.Minute, schedule.SchedulesDto.ExitHour.Second);
                            // The exit hour gets the same shift into the window, so a night
                            // shift's exit falls after its entry.
                            if (exitHour < startOfDayShift)
                            {
                                exitHour = exitHour.AddDays(1);
                            }

                            if (exitHour > endOfDayShift)
                            {
                                exitHour = exitHour.AddDays(-1);
                            }

                            // The latest accepted exit is the exit hour plus StopExitHour. For
                            // example, exit 18:00 plus 02:00 gives 20:00, so a movement at 21:00
                            // falls outside the range.
                            DateTime stopExitHour = exitHour.AddHours(schedule.SchedulesDto.StopExitHour.Hour).AddMinutes(schedule.SchedulesDto.StopExitHour.Minute).AddSeconds(schedule.SchedulesDto.StopExitHour.Second);
                            if (date < startEntryHour || date > stopExitHour)
                            {
                                // A movement outside the shift's accepted span needs approval,
                                // whatever its type.
                                movIsInApprovedRange = false;

                            }
                            else if (moveType == Oids.idMovimentTypeBreakExit.ToString() || moveType == Oids.idMovimentTypeBreakEntry.ToString())
                            {
                                // For break movements inside the shift, the movement is approved
                                // if it falls within at least one break window. With no breaks
                                // loaded it stays approved.
                                bool isBreak = false;
                                schedule.LoadScheduleBreaks(startOfDayShift, endOfDayShift);
                                foreach (BreakDto breakDto in schedule.SchedulesDto.BreaksList)
                                {
                                    if (date < breakDto.StartEntryHourDate || date > breakDto.StopExitHourDate)
                                    {
                                        movIsInApprovedRange = false;
                                    }
                                    else
                                    {
                                        isBreak = true;
                                    }
                                }
                                // A single matching break overrides any earlier mismatches in the
                                // loop.
                                if (isBreak && !movIsInApprovedRange)
                                {
                                    movIsInApprovedRange = true;
                                }
                            }
                        }
                    }
                }
                // The movement is inserted under the logged-in user's id with the computed
                // approval, time/access flags and insertType. The addMoviment result is returned
                // as is.
                return(_logic.DbMethods.addMoviment(date, idEmployee, moveType, idDevice, photo, _logic.EmployeeDetails.User.IdUsers.ToString(), "", workCode, "", "", movIsInApprovedRange, isTime, isAccess, true, insertType, false));
            }
            catch (Exception ex)
            {
                Log.Error("Error add moviment: " + ex.Message, ex);
            }
            // This is reached only after an exception, so any failure, including in the device or
            // schedule lookup, yields "-1".
            return "-1";

        }
        #endregion AddMovement
        
        #region UpdateMovement
        /// <summary>
        /// Returns "-1" when no stored movement matches the employee and date. Otherwise it returns
        /// that movement's id. Failures after the type update are logged and swallowed, so the id
        /// is still returned.
        /// </summary>
        public string UpdateMovement(DateTime movementDate, string idEmployees, string movementType, ScheduleDto schedule, ReasonDto reasonDto)
        {
            // Get moviment already added into database
            DataTable movimentFromDb = _logic.DbMethods.GetMoviment(idEmployees, movementDate);
            // A null result or an empty table both mean there is nothing to update.
            if (movimentFromDb == null || movimentFromDb.Rows.Count == 0)
                return "-1";

            // Only the first matching row is used. All the values read here are snapshots taken
            // before the type update below.
            DataRow row = movimentFromDb.Rows[0];
            string idMoviment = row["idMoviments"].ToString();
            string aprovementLevel = row["aprovmentLevel"].ToString();
            string workCode = row["workCode"].ToString();
            bool manualyClassified = SharedUtils.GetBool(row["manualyClassified"], true);
            bool isTimeMoviment = SharedUtils.GetBool(row["isTimeMoviment"], true);
            bool isAccess = SharedUtils.GetBool(row["isAccessMoviment"], false);
            string insertType = row["insertType"].ToString();
            // The per-employee parameters flag is taken from the movement row itself, not from a
            // separate employee lookup.
            bool differentParameters = SharedUtils.GetBool(row["differentParameters"], false);

            // Entry or exit
            _logic.DbMethods.updateMovimentType(idMoviment, movementType);

            if (aprovementLevel == "0")   // only update if moviment was not approved or repproved yet
            {
                // Approval is only recomputed for employees with a schedule. Otherwise the stored
                // approval stays untouched.
                if (schedule.EmployeeHasSchedule)
                {
                    bool movIsInApprovedRange = true;
                    // The employee override is read from that employee's parameter rows. Unlike
                    // AddMovement, an unreadable value falls back to false here.
                    bool RequiredMovementsOutsideSchedule = _logic.Parameters.ParametersDto.RequiredApprovalMovementsOutsideSchedule;
                    if (differentParameters)
                    {
                        DataTable employeeParameters = _logic.DbMethods.GetEmployeesParameters(idEmployees);
                        if (employeeParameters != null)
                        {
                            var requireApprovalOutsideSchedule = employeeParameters.AsEnumerable().FirstOrDefault(r => r.Field<string>("name") == "requiredApprovalMovementsOutsideSchedule");
                            if (requireApprovalOutsideSchedule != null)
                            {
                                RequiredMovementsOutsideSchedule= SharedUtils.GetBool(requireApprovalOutsideSchedule["value"], false);
                            }
                        }

                    }
                    // When approval is not required, or the schedule's Isento flag is set, the
                    // stored approval flag is left as it was.
                    if (RequiredMovementsOutsideSchedule && !schedule.Isento)
                    {
                        // This uses the DTO's precomputed accepted span. It is not rebuilt from
                        // the schedule row as AddMovement does.
                        if (movementDate < schedule.StartEntryHourDate || movementDate > schedule.StopExitHourDate)
                        {
                            movIsInApprovedRange = false;
                        }
                        else if (movementType == Oids.idMovimentTypeBreakExit.ToString() || movementType == Oids.idMovimentTypeBreakEntry.ToString())
                        {
                            bool isBreak = false;
                            // Breaks are loaded only when the list is empty. The result is stored
                            // on the caller's DTO, so later calls on the same object reuse it.
                            if (schedule.BreaksList.Count == 0)
                            {
                                schedule.BreaksList = GetScheduleBreaks(schedule);
                            }
                            foreach (BreakDto breakDto in schedule.BreaksList)
                            {
                                // A movement is approved when it lies inside at least one break
                                // window, exactly as in AddMovement.
                                if (movementDate < breakDto.StartEntryHourDate || movementDate > breakDto.StopExitHourDate)
                                {
                                    movIsInApprovedRange = false;
                                }
                                else
                                {
                                    isBreak = true;
                                }
                            }
                            if (isBreak && !movIsInApprovedRange)
                            {
                                movIsInApprovedRange = true;
                            }
                        }
                        // The approval flag is written back only on this path, after the range and
                        // break checks.
                        _logic.DbMethods.updateMovimentApproved(idMoviment, movIsInApprovedRange);
                    }
                }
            }

            /******************** Check if work code was defined for this moviment **********************/
            if (SharedUtils.IsWorkCodeMovement(workCode) && reasonDto != null && schedule.EmployeeHasSchedule)
            {
                // The work code comes from the stored row, not from a caller argument.
                var idReason = reasonDto.IdReasons;

                // Check if the movement moviment is an Entry or an Exit
                // Entry
                if (SharedUtils.IsEntryMovement(movementType))
                {
                    // there are no previous moviments
                    var noMoviments = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, schedule.StartOfDay, movementDate.AddSeconds(-1), false);
                    // This matches AddMovement's entry rule, using the DTO's day start and entry
                    // date instead of values rebuilt from the schedule.
                    if (noMoviments != null && noMoviments.Rows.Count == 0 && movementDate > schedule.EntryHourDate)
                    {
                        // no absence already in the same moment of before entrHourNoCountearly
                        var absences = _logic.DbMethods.GetEmployeeDatePeriodAbsencesWithInclude(idEmployees, schedule.EntryHourDate, movementDate);
                        // The absence lookup spans exactly scheduled entry to movement, without
                        // the 10-minute margins AddMovement adds.
                        if (absences == null || absences.Rows.Count == 0)
                        {
                            // The absence covers the scheduled entry hour up to the movement time,
                            // created only when the contingent check returns an empty string.
                            if (CheckReasonsContingent(idEmployees, "", idReason.ToString(), schedule.EntryHourDate, movementDate, false, true) == "")
                            {
                                // Add to database
                                ProcessAbsencesToDB(Guid.Parse(idEmployees), schedule.EntryHourDate, movementDate, idReason, "", true, true, Guid.Empty, false, "", true, true, out _, "", "");

                            }
                        }
                    }
                }

                // Exit
                else if (SharedUtils.IsExitMovement(movementType))
                {
                    // there are no future moviments already
                    var noMoviments = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, movementDate.AddSeconds(1), schedule.EndOfDay, false);
                    // Exit mirror: no later non-work-code movement up to the DTO's day end, and
                    // the movement before the scheduled exit.
                    if (noMoviments != null && noMoviments.Rows.Count == 0 && movementDate < schedule.ExitHourDate)
                    {
                        // no absence already in the same moment of before exitHourNoCountLate
                        var absences = _logic.DbMethods.GetEmployeeDatePeriodAbsencesWithInclude(idEmployees, movementDate, schedule.ExitHourDate);
                        if (absences == null || absences.Rows.Count == 0)
                        {
                            // The absence covers the movement up to the scheduled exit, again
                            // gated on the contingent check returning an empty string.
                            if (CheckReasonsContingent(idEmployees, "", idReason.ToString(), movementDate, schedule.ExitHourDate, false, true) == "")
                            {
                                // Add to database
                                ProcessAbsencesToDB(Guid.Parse(idEmployees), movementDate, schedule.ExitHourDate, idReason, "", true, true, Guid.Empty, false, "", true, true, out _, "", "");
                            }
                        }
                    }
                }

                

            }

            // Reclassification runs only for movements that were not manually classified and are
            // currently both time and access. Which branch runs depends on the parameters, checked
            // in order.
            try
            {

                // This value is written back only by the last branch. It stays 0 unless that
                // branch makes the movement a time movement.
                int insertTypeTemp = 0;
                // isTimeMoviment -> This access moviment is rigth already
                if (!manualyClassified && isTimeMoviment && isAccess && _logic.Parameters.ParametersDto.AccessTimeMovimentWithWorkCode)
                {
                    // A real work code, meaning anything but "0", "1", empty or "-1", rewrites the
                    // stored movement with the fixed type id, insert type 0 and access only.
                    if (workCode != "0" && workCode != "1" && workCode != "" && workCode != "-1")
                    {
                        _logic.DbMethods.updateMovimentInsertType(idMoviment, 0, false, true, "36fed3ea-aede-4fa4-b826-b2e647d372b4");
                    }
                }
                else if (!manualyClassified && isTimeMoviment && isAccess && _logic.Parameters.ParametersDto.TimeBetweenAccessMovs > 0)
                {
                    #region 26_04_2024_Check_Movimentos_Tempo_Mais_Antigos_E_Proximos_Para_Colocar_Como_Acesso
                    // The proximity rule only runs for exits, and only looks forward: from one
                    // second after the movement to TimeBetweenAccessMovs minutes later.
                    Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "TimeBetweenAccessMovs has value:" + _logic.Parameters.ParametersDto.TimeBetweenAccessMovs);
                    if (SharedUtils.IsExitMovement(movementType))
                    {
                        DataTable moviments2 = _logic.DbMethods.GetLastEmployeeMovimentsFromintervalAll(
                        idEmployees,
                        movementDate.AddSeconds(1),
                        movementDate.AddMinutes(_logic.Parameters.ParametersDto.TimeBetweenAccessMovs),
                        true,
                        movementDate);
                        if (moviments2 != null && moviments2.Rows.Count > 0)
                        {
                            bool updateCurrentMov = false;
                            Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Employee has moviments in period of time access. Update moviments to access only");
                            // Only the first non-manual movement in the window is rewritten, after
                            // which the loop stops. Manually classified neighbours are skipped.
                            foreach (DataRow row2 in moviments2.Rows)
                            {
                                if (!Convert.ToBoolean(row2["manualyClassified"]))
                                {
                                    Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Movs are not manualyClassified");

                                    updateCurrentMov = true;
                                    _logic.DbMethods.updateMovimentInsertType(row2["idMoviments"].ToString(), 0, false, true, "36fed3ea-aede-4fa4-b826-b2e647d372b4");
                                    break;
                                }
                            }

                            // The current exit is demoted too, but only when a neighbour was
                            // actually rewritten.
                            if (updateCurrentMov)
                            {
                                _logic.DbMethods.updateMovimentInsertType(idMoviment, 0, false, true, "36fed3ea-aede-4fa4-b826-b2e647d372b4");
                            }
                            else
                            {
                                Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "There are no movs not manualy classified in DataTable interval");
                            }
                        }
                        else
                        {
                            Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Employee does not have moviments in the selected time, moviment will be time moviment");
                        }
                    }
                    else
                    {
                        // Entries are left as they are on this path.
                        Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Moviment is entry, don't check if is access mov");
                    }
                    #endregion 
                }
                // Atualiza o insertType para 1 (indicar que n deve ser considerado mov 1) quando alteradas as horas do movimento
                else if ((insertType == "1" || aprovementLevel == "0") && !manualyClassified && isTimeMoviment && isAccess) //se mov de tempo, nao manual e de acesso, ou seja, sem contagem. E nao aprovado, quer dizer que 1 dos movs e execao
                {
                    // This branch runs when the movement is insertType "1" or not yet approved,
                    // was not classified by hand, and is both time and access.
                    try
                    {
                        if (isTimeMoviment && isAccess)
                        {
                            // The movement starts as not-time and is promoted only if it is the
                            // first or last of the day, or the only one.
                            isTimeMoviment = false;
                            // The day's movements without a work code are fetched. Row 0 is taken
                            // as the first and the last row as the last.
                            DataTable moviments2 = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, schedule.StartOfDay, schedule.EndOfDay, false);
                            if (moviments2.Rows.Count > 0)
                            {
                                DateTime dateFirstMoviment = Convert.ToDateTime(moviments2.Rows[0]["date"]);
                                DateTime dateLastMoviment = Convert.ToDateTime(moviments2.Rows[moviments2.Rows.Count - 1]["date"]);

                                // Unlike AddMovement, a movement equal to the first date also
                                // counts as first, since the comparison is inclusive.
                                if (movementDate <= dateFirstMoviment)
                                {
                                    isTimeMoviment = true;
                                    insertTypeTemp = 1;
                                    // The old first movement is demoted only if it was insertType
                                    // "1", the day has distinct first and last dates, and its date
                                    // differs from this movement's date.
                                    if (moviments2.Rows[0]["insertType"].ToString() == "1" && dateFirstMoviment != dateLastMoviment && movementDate != dateFirstMoviment)
                                    {
                                        _logic.DbMethods.updateMovimentInsertType(moviments2.Rows[0]["idMoviments"].ToString(), 0, false, true, "36fed3ea-aede-4fa4-b826-b2e647d372b4");
                                    }
                                }
                                else if (movementDate >= dateLastMoviment)
                                {
                                    isTimeMoviment = true;
                                    insertTypeTemp = 1;
                                    if (moviments2.Rows[moviments2.Rows.Count - 1]["insertType"].ToString() == "1" && dateFirstMoviment != dateLastMoviment && movementDate != dateLastMoviment)
                                    {
                                        _logic.DbMethods.updateMovimentInsertType(moviments2.Rows[moviments2.Rows.Count - 1]["idMoviments"].ToString(), 0, false, true, "36fed3ea-aede-4fa4-b826-b2e647d372b4");
                                    }
                                }
                            }
                            else
                            {
                                // With no other such movements the day's only movement counts as
                                // time, with insert type 1.
                                isTimeMoviment = true;
                                insertTypeTemp = 1;
                            }
                            // A movement that ends up not-time also takes the fixed type id,
                            // replacing the type written at the start of the method.
                            if (!isTimeMoviment)
                            {
                                movementType = "36fed3ea-aede-4fa4-b826-b2e647d372b4";
                            }
                            // The computed insert type, time flag, unchanged access flag and type
                            // are all written in a single call.
                            _logic.DbMethods.updateMovimentInsertType(idMoviment, insertTypeTemp, isTimeMoviment, isAccess, movementType);
                        }


                    }
                    catch (Exception ex)
                    {
                        Log.Error("", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }

            // The id is returned even if classification failed, because the exceptions above are
            // logged but not rethrown.
            return idMoviment;



        }
        #endregion UpdateMovement
    }
}
