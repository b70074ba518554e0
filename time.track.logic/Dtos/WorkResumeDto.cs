using System;
using time.track.utils.Shared;

namespace time.track.logic.Dtos
{
    public class WorkResumeDto
    {
        public Guid IdWorkResume { get; set; }
        public Guid IdEmployee { get; set; }
        public DateTime Date { get; set; }
        public int Day { get; set; }
        public int Month { get; set; }
        public int Year { get; set; }
        public bool IsNew { get; set; }
        public bool Closed { get; set; }
        public Guid IdSchedule { get; set; }
        public bool ChangedSchedule { get; set; }
        public bool Isento { get; set; }
        public Guid IdWorkInformation { get; set; }
        public DateTime LateTime { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime EfectiveWorkHours { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime FullEfectiveWorkHours { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime ExtraHours { get; set; } = SharedUtils.GetMinimunDate();
        public TimeSpan LateTimeTimeSpan { get => LateTime - SharedUtils.GetMinimunDate(); set => LateTime = SharedUtils.GetMinimunDate() + value; }
        public TimeSpan EfectiveWorkHoursTimeSpan { get => EfectiveWorkHours - SharedUtils.GetMinimunDate(); set => EfectiveWorkHours = SharedUtils.GetMinimunDate() + value; }
        public TimeSpan FullEfectiveWorkHoursTimeSpan { get => FullEfectiveWorkHours - SharedUtils.GetMinimunDate(); set => FullEfectiveWorkHours = SharedUtils.GetMinimunDate() + value; }
        public TimeSpan ExtraHoursTimeSpan { get => ExtraHours - SharedUtils.GetMinimunDate(); set => ExtraHours = SharedUtils.GetMinimunDate() + value; }
        public TimeSpan MinWorkHoursTimeSpan { get; set; }
        public TimeSpan BreakHoursTimeSpan { get; set; }
        public TimeSpan BreakHoursToRemoveTimeSpan { get; set; }
        public TimeSpan DriveHour { get; set; }
        public DateTime M1 { get; set; }
        public DateTime M2 { get; set; }
        public DateTime M3 { get; set; }
        public DateTime M4 { get; set; }
        public DateTime M5 { get; set; }
        public DateTime M6 { get; set; }
        public DateTime M7 { get; set; }
        public DateTime M8 { get; set; }
        public DateTime M9 { get; set; }
        public DateTime M10 { get; set; }
        public DateTime ExtraDiurnal { get; set; }
        public DateTime ExtraStart { get; set; }
        public DateTime ExtraEnd { get; set; }
        public DateTime ExtraNight { get; set; }
        public DateTime ExtraNightStart { get; set; }
        public DateTime ExtraNightEnd { get; set; }
        public DateTime WeeklyComplementaryBreakUntil8h { get; set; }
        public DateTime WeeklyComplementaryBreakAfter8h { get; set; }
        public DateTime HolidayUntil8h { get; set; }
        public DateTime HolidayAfter8h { get; set; }
        public DateTime CompensatoryBreak { get; set; }
        public DateTime WeeklyRequiredBreakUntil8h { get; set; }
        public DateTime WeeklyRequiredBreakAfter8h { get; set; }
        public DateTime NightWork { get; set; }
        public DateTime ExtraHoursOriginalValue { get; set; }
        public DateTime StartOfDay { get; set; }
        public DateTime EndOfDay { get; set; }
        public bool IsOnAbsences { get; set; }
        public bool IsOnVacancies { get; set; }
        public bool IsHoliday { get; set; }
        public bool Fault { get; set; }
        public bool Late { get; set; }
        public bool NotTratedExceptions { get; set; }
        public bool RemoveBreakHour { get; set; }
        public bool ExtraHoursAproved { get; set; }
        public bool HasMovementsToApprove { get; set; }
        public bool HasAbsencesToApprove { get; set; }
        public bool HasVacationsToApprove { get; set; }
        public bool HasHoursPackageToApprove { get; set; }
        public int HasExceptions { get; set; }
        public int IsPackageHoursDay { get; set; }
        public int AbsenceHours { get; set; }
        public int AbsenceMinutes { get; set; }
        public int Meal { get; set; }
        public int CompensatoryBreakSeconds { get; set; }
        public string Comments { get; set; }
        public string ExtraHoursToDisplay { get; set; }
        public string TextColor { get; set; }
        public string BackColor { get; set; }
        public string AbsenceDescription { get; set; }
        public string AbsenceDescriptionDetails { get; set; }
        public string AbsenceDescriptionCode { get; set; }
        public string AbsenceDescriptionOnlyName { get; set; }
    }
}
