using System;

namespace time.track.logic.Dtos
{
    public class MovementDto
    {
        public DateTime Date { get; set; }
        public string MovimentType { get; set; }
        public string WorkCode { get; set; }
        public Guid idTaskManagement { get; set; }
        public bool IgnoreToBreakTime { get; set; }
        public bool Approved { get; set; } = true;
    }
}
