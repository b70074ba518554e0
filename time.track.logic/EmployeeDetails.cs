using System;
using System.Collections.Generic;
using System.Data;
using DataLayer;
using time.track.logic.Dtos;

namespace time.track.logic
{
    public class EmployeeDetails
    {
        public UserDetails User { get; set; } = new UserDetails();
        public RoleDetails Role { get; set; } = new RoleDetails();
        public EmployeeDetail Employee { get; set; } = new EmployeeDetail();
        public List<Guid> DepartmentIds { get; set; } = new List<Guid>();
        public TreeDto TreeDepartmentFocused { get; set; }

        public EmployeeDetails()
        {
        }

        public EmployeeDetails(DbMethods dbMethods, string userLogin)
        {
            DataTable user = userLogin == null ? null : dbMethods.GetUserByLogin(userLogin);
            if (user == null || user.Rows.Count == 0)
            {
                return;
            }
            DataRow row = user.Rows[0];
            User.IdUsers = Guid.Parse(row["idUsers"].ToString());
            Role.OnlyIsDataBool = Convert.ToBoolean(row["onlyIsData"]);
            if (row["idEmployees"] != DBNull.Value)
            {
                Employee.IdEmployees = Guid.Parse(row["idEmployees"].ToString());
                Employee.AllowAllDocumentsType = Convert.ToBoolean(row["allowAllDocumentsType"]);
            }
            if (row["idDepartment"] != DBNull.Value)
            {
                TreeDepartmentFocused = new TreeDto() { Id = Guid.Parse(row["idDepartment"].ToString()), Name = row["department"].ToString() };
            }
            DataTable departments = dbMethods.GetUserDepartments(User.IdUsers);
            if (departments == null)
            {
                return;
            }
            foreach (DataRow department in departments.Rows)
            {
                DepartmentIds.Add(Guid.Parse(department["idDepartments"].ToString()));
            }
        }

        public class UserDetails
        {
            public Guid IdUsers { get; set; }
        }

        public class RoleDetails
        {
            public bool OnlyIsDataBool { get; set; }
        }

        public class EmployeeDetail
        {
            public Guid IdEmployees { get; set; }
            public bool AllowAllDocumentsType { get; set; }
        }
    }
}
