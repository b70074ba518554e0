using System;
using System.Configuration;
using DataLayer;

namespace time.track.logic
{
    public class Logic
    {
        public DbMethods DbMethods { get; }
        public Parameters Parameters { get; }
        public EmployeeDetails EmployeeDetails { get; }
        public Core Core { get; }
        public bool UseCloud { get; }
        public string ClientId { get; }

        public Logic(string userLogin = null)
        {
            UseCloud = ConfigurationManager.AppSettings["UseCloud"] == "true";
            ClientId = ConfigurationManager.AppSettings["ClientId"] ?? "";
            DbMethods = new DbMethods();
            Parameters = new Parameters(DbMethods);
            EmployeeDetails = new EmployeeDetails(DbMethods, userLogin);
            Core = new Core(this);
        }
    }
}
