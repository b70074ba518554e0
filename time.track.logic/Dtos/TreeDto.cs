using System;

namespace time.track.logic.Dtos
{
    public class TreeDto
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
}
