using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.SessionState;
using time.track_portal.Temperature;
using Xunit;

namespace time.track.tests
{
    public class PortalDashboardTests
    {
        const string Sales = "b0000000-0000-0000-0000-000000000001";
        const string Other = "b0000000-0000-0000-0000-000000000002";
        static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");

        public PortalDashboardTests()
        {
            TestDatabase.Create();
            TestDatabase.Execute(
                "INSERT INTO Departments VALUES ('" + Sales + "', 'Sales'), ('" + Other + "', 'Other'); " +
                "INSERT INTO Roles VALUES ('c0000000-0000-0000-0000-000000000001', 0), ('c0000000-0000-0000-0000-000000000002', 1); " +
                "INSERT INTO Employees (idEmployees, idDepartment, number, name) VALUES ('a0000000-0000-0000-0000-000000000001', '" + Sales + "', '1', 'Ana'), " +
                "('a0000000-0000-0000-0000-000000000002', '" + Sales + "', '2', 'Bruno'), ('a0000000-0000-0000-0000-000000000003', '" + Other + "', '3', 'Carla'); " +
                "INSERT INTO Users VALUES ('d0000000-0000-0000-0000-000000000001', 'boss', NULL, 'c0000000-0000-0000-0000-000000000001'), " +
                "('d0000000-0000-0000-0000-000000000002', 'data', NULL, 'c0000000-0000-0000-0000-000000000002'); " +
                "INSERT INTO UsersDepartments VALUES ('d0000000-0000-0000-0000-000000000001', '" + Sales + "'); " +
                "INSERT INTO TemperatureRecord VALUES ('e0000000-0000-0000-0000-000000000001', '" + Today + " 00:05:00', 38.4, 1, 'Door'), " +
                "('e0000000-0000-0000-0000-000000000002', '" + Today + " 00:01:00', 36.5, 0, 'Hall'), ('e0000000-0000-0000-0000-000000000003', '2020-01-01 08:00:00', 39, 1, 'Door'); ");
        }

        // Runs a page in an ASP.NET application domain whose Web.config is the tests' App.config.
        public class PageHost : MarshalByRefObject
        {
            public string[] Run(Type pageType, string login, string query, params string[] fields)
            {
                HttpContext context = new HttpContext(new SimpleWorkerRequest("page.aspx", query, new StringWriter()));
                SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                    new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
                if (login != null)
                {
                    context.Session[BasePageExtended.TimeTrackLogicSessionKey] = new TimeTrackLogic(login);
                }
                HttpContext.Current = context;
                Page page = (Page)Activator.CreateInstance(pageType);
                page.ProcessRequest(context);
                return fields.Select(name => pageType.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page) as string).ToArray();
            }
        }

        static readonly PageHost Host = StartHost();

        static PageHost StartHost()
        {
            string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "web");
            Directory.CreateDirectory(Path.Combine(root, "bin"));
            foreach (string assembly in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                File.Copy(assembly, Path.Combine(root, "bin", Path.GetFileName(assembly)), true);
            }
            return (PageHost)ApplicationHost.CreateApplicationHost(typeof(PageHost), "/", root);
        }

        [Fact]
        public void TemperatureSourceListsTodaysRecordsRedWhenElevated()
        {
            string records = Host.Run(typeof(DashTemperatureSource), "boss", "", "dataSourceMoviments")[0];

            Assert.Equal("{\"ID\": \"e0000000-0000-0000-0000-000000000001\",\"divMovimentType\": \"divMovimentTypeRed\",\"EmployeeClass\": \"red\", \"Temperature\": \"38.4\", " +
                "\"ImageMovimentType\": \"../images/image_moviment_type_red_temperature.png\", \"MovimentDate\": \"" + Today + "\", \"MovimentHour\": \"00:05\", \"Device\": \"Door\" }, " +
                "{\"ID\": \"e0000000-0000-0000-0000-000000000002\",\"divMovimentType\": \"divMovimentType\",\"EmployeeClass\": \"green\", \"Temperature\": \"36.5\", " +
                "\"ImageMovimentType\": \"../images/image_moviment_type_green_temperature.png\", \"MovimentDate\": \"" + Today + "\", \"MovimentHour\": \"00:01\", \"Device\": \"Hall\" }", records);
        }
    }
}
