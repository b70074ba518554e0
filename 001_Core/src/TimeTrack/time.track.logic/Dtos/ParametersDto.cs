using System;

namespace time.track.logic.Dtos
{
    public class ParametersDto
    {
        public bool RequiredApprovalMovementsOutsideSchedule { get; set; }
        public bool AccessTimeMovimentWithWorkCode { get; set; }
        public int TimeBetweenAccessMovs { get; set; }
        public bool ApprovalExtraHoursRequired { get; set; }
        public bool HolidayAsNormalDayIfEmployeeHasSchedule { get; set; }
        public int TimeToRemoveOnDayWithoutSchedule { get; set; }
        public int MinWorkTimeOnDayWithoutScheduleToRemoveTime { get; set; }
        public bool RoundParamExtraHours { get; set; }
        public int MinTimeForExtraHours { get; set; }
        public int FirstDayOfProcessingExtraHoursUntilAndAfterLimit { get; set; }
        public bool TimeBeforeOrAfterScheduleAsDayOff { get; set; }
        public bool ExtraHoursOnHolidaysGoesNormal { get; set; }
        public bool ExtraHoursOnSaturdayGoesNormal { get; set; }
        public bool ExtraHoursOnSundayGoesNormal { get; set; }
        public bool IgnoreSecondsOfMovements { get; set; }
    }
}
