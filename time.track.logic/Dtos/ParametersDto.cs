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
    
        public bool HoursPackageAutomaticallyApproved { get; set; }
        public bool HoursPackageNegativeValues { get; set; }
        public bool HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork { get; set; }
        public bool HourPackageUseAutomaticallyAbsences { get; set; }
        public bool HourPackageUseAutomaticallyDelays { get; set; }
        public bool HourPackagePermitDiscountFullDayOfAbsence { get; set; }
        public bool HourPackageFullDayHoliday { get; set; }
        public bool HourPackageNotCountNightWork { get; set; }
        public bool HourPackageOnlyUnroundedTimeOfExtraHoursCounts { get; set; }
        public bool HourPackageNeedEmployeeJustification { get; set; }
        public bool RejectedMovementsOutsideScheduleCreateMovementOnSchedule { get; set; }
        public string HourPackageDayToUse { get; set; } = "";
        public string HourPackageDayToUseNegative { get; set; } = "";
        public string HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours { get; set; } = "";
        public int HourPackageMinDayMinutes { get; set; }
        public int HourPackageMaxDayMinutes { get; set; }
        public int HourPackageMaxMonthMinutes { get; set; }
        public int HourPackageMaxMonthPass { get; set; }
        public int HourPackageMaxQuarterPass { get; set; }
        public int HourPackageFirstToExtraHours { get; set; }
        public int HourPackageFirstToPackageHours { get; set; }
        public int HoursPackagePercent { get; set; }
        public int HourPackageMaxDayMinutesNegative { get; set; }
        public int HourPackageMaxMonthMinutesNegative { get; set; }
        public int HourPackageNumberOfMinutesToAccumulateForEachExtraHours { get; set; }
        public int HourPackageFirstHourPercentage { get; set; }
        public int HourPackageSecondHourPercentage { get; set; }
        public int HourPackageThirdHourPercentage { get; set; }
        public int HourPackageSaturdayPercentage { get; set; }
        public int HourPackageSundayPercentage { get; set; }
        public int HourPackageHolidayPercentage { get; set; }
        public int HourPackageHolidayFixedValue { get; set; }
        public int HourPackageHolidayMinTimeToUseFixedValue { get; set; }
        public DateTime ExtraHourNightShift { get; set; }
        public DateTime ExtraHourNightShiftEnd { get; set; }
    }
}
