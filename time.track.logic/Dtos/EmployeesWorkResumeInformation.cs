using System;
using System.Collections.Generic;

namespace time.track.logic.Dtos
{
    public class EmployeesWorkResumeInformation
    {
        public EmployeeDto Employee { get; set; } = new EmployeeDto();
        public EmployeeParametersDto EmployeeParameters { get; set; } = new EmployeeParametersDto();
        public List<WorkResumeDto> WorkResumesList { get; set; } = new List<WorkResumeDto>();
        public Dictionary<DateTime, ScheduleDto> SchedulesDictionary { get; set; } = new Dictionary<DateTime, ScheduleDto>();
        public List<MovementDto> MovementsList { get; set; } = new List<MovementDto>();
        public List<AbsenceWithReasonDto> AbsencesList { get; set; } = new List<AbsenceWithReasonDto>();
        public List<VacationDto> VacationsList { get; set; } = new List<VacationDto>();
    }

    public class EmployeeDto
    {
        public Guid IdEmployees { get; set; }
        public string Number { get; set; }
        public string Name { get; set; }
        public string Country { get; set; }
        public bool DifferentTypeExtraHours { get; set; }
        public int RemoveLunchHour { get; set; }
        public int RemoveLunchHourWithoutMoviments { get; set; }
    }

    public class EmployeeParametersDto
    {
        public bool DifferentTypeExtraHours { get; set; }
        public bool OneMoveADay { get; set; }
        public bool PackageHourDay { get; set; }
        public List<int> HourPackageDayToUse { get; set; } = new List<int>();
        public DateTime ExtraHourNightShift { get; set; }
        public DateTime ExtraHourNightShiftEnd { get; set; }
    }
}
