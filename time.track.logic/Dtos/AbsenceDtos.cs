using System;

namespace time.track.logic.Dtos
{
    public class ReasonDto
    {
        public Guid IdReasons { get; set; }
        public string Name { get; set; }
        public int DiscountFromExpectedHours { get; set; }
        public bool Dispensation { get; set; }
    }

    public class AbsenceDto
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int Hours { get; set; }
        public int Minutes { get; set; }
        public string Reason { get; set; }
    }

    public class AbsenceWithReasonDto
    {
        public AbsenceDto Absence { get; set; }
        public ReasonDto Reason { get; set; }
    }

    public class VacationDto
    {
        public Guid IdVacations { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime DateOfProccess { get; set; }
        public decimal NumberDays { get; set; }
    }

    public class TypeExtraHourDto
    {
        public Guid IdTypeExtraHours { get; set; }
        public Guid IdTypeExtraHoursByCountry { get; set; }
        public int NumberHours { get; set; }
    }
}
