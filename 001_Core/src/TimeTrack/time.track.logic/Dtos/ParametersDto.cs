using System;

namespace time.track.logic.Dtos
{
    public class ParametersDto
    {
    }
}
