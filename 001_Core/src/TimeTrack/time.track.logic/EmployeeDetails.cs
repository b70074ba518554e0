using System;

namespace time.track.logic
{
    public class EmployeeDetails
    {
        public UserDetails User { get; set; } = new UserDetails();

        public class UserDetails
        {
            public Guid IdUsers { get; set; }
        }
    }
}
