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
                "INSERT INTO Employees (idEmployees, idDepartment, number, name, rhEmployeeNumber) VALUES ('a0000000-0000-0000-0000-000000000001', '" + Sales + "', '1', 'Ana', 'RH-1'), " +
                "('a0000000-0000-0000-0000-000000000002', '" + Sales + "', '2', 'Bruno', 'RH-2'), ('a0000000-0000-0000-0000-000000000003', '" + Other + "', '3', 'Carla', 'RH-3'); " +
                "INSERT INTO Users (idUsers, login, idEmployees, idRoles) VALUES ('d0000000-0000-0000-0000-000000000001', 'boss', NULL, 'c0000000-0000-0000-0000-000000000001'), " +
                "('d0000000-0000-0000-0000-000000000002', 'data', NULL, 'c0000000-0000-0000-0000-000000000002'); " +
                "INSERT INTO UsersDepartments VALUES ('d0000000-0000-0000-0000-000000000001', '" + Sales + "'); " +
                "INSERT INTO TemperatureRecord VALUES ('e0000000-0000-0000-0000-000000000001', '" + Today + " 00:05:00', 38.4, 1, 'Door'), " +
                "('e0000000-0000-0000-0000-000000000002', '" + Today + " 00:01:00', 36.5, 0, 'Hall'), ('e0000000-0000-0000-0000-000000000003', '2020-01-01 08:00:00', 39, 1, 'Door'); " +
                // done, suspended, pendent next year, done on the same day with its next date before the period, and one of another department
                "INSERT INTO ProofOfLife VALUES ('f0000000-0000-0000-0000-000000000001', 'a0000000-0000-0000-0000-000000000001', '2026-03-02 10:00:00', '2026-03-05 00:00:00', 'done', 1), " +
                "('f0000000-0000-0000-0000-000000000002', 'a0000000-0000-0000-0000-000000000002', NULL, '2026-03-20 00:00:00', 'late', 0), " +
                "('f0000000-0000-0000-0000-000000000003', 'a0000000-0000-0000-0000-000000000002', NULL, '2027-03-20 00:00:00', 'next', 1), " +
                "('f0000000-0000-0000-0000-000000000004', 'a0000000-0000-0000-0000-000000000002', '2026-03-02 15:00:00', '2026-02-25 00:00:00', '', 1), " +
                "('f0000000-0000-0000-0000-000000000005', 'a0000000-0000-0000-0000-000000000003', '2026-03-02 09:00:00', '2026-03-10 00:00:00', 'other', 0); ");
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
            return (PageHost)ApplicationHost.CreateApplicationHost(typeof(PageHost), "/", WebRoot());
        }

        public static string WebRoot()
        {
            string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "web");
            Directory.CreateDirectory(Path.Combine(root, "bin"));
            foreach (string assembly in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                File.Copy(assembly, Path.Combine(root, "bin", Path.GetFileName(assembly)), true);
            }
            return root;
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

        [Theory]
        [InlineData("1", "e0000000-0000-0000-0000-000000000001", "e0000000-0000-0000-0000-000000000002")]
        [InlineData("2", "e0000000-0000-0000-0000-000000000002", "e0000000-0000-0000-0000-000000000001")]
        public void TemperatureFilterKeepsElevatedOrNormalRecords(string filter, string kept, string left)
        {
            string records = Host.Run(typeof(DashTemperatureSource), "boss", "radioButtonTemperatureFilterSelected=" + filter, "dataSourceMoviments")[0];

            Assert.Contains(kept, records);
            Assert.DoesNotContain(left, records);
        }

        [Fact]
        public void OnlyIsDataRoleAndNobodySignedInSeeNoTemperatures()
        {
            Assert.Equal("", Host.Run(typeof(DashTemperatureSource), "data", "", "dataSourceMoviments")[0]);
            Assert.Equal("", Host.Run(typeof(DashTemperatureSource), null, "", "dataSourceMoviments")[0]);
        }

        static string[] ProofOfLife(string login, string query)
        {
            return Host.Run(typeof(ProofOfLifeDashboardSource), login, query, "dataSourceProofOfLife", "dataSourceProofOfLifePie", "dataSourceProofOfLifeLine", "dataSourceProofOfLifeBar");
        }

        [Fact]
        public void ProofOfLifeSourceListsTheUsersDepartmentsByStatusDayAndYear()
        {
            string[] sources = ProofOfLife("boss", "startDate=2026-03-01&endDate=2026-03-31&optionSelected=0");

            Assert.Equal("{\"Number\": \"RH-1\",\"Name\": \"Ana\",\"Department\": \"Sales\",\"DateProofOfLife\": \"2026-03-02\",\"DateNextProofOfLife\": \"2026-03-05\",\"Notes\": \"done\", " +
                "\"Status\": \"../images/validar.png\", \"divClass\": \"proofOlLifeClassGreen\" }, " +
                "{\"Number\": \"RH-2\",\"Name\": \"Bruno\",\"Department\": \"Sales\",\"DateProofOfLife\": \"-\",\"DateNextProofOfLife\": \"2026-03-20\",\"Notes\": \"late\", " +
                "\"Status\": \"../images/Delete.png\", \"divClass\": \"proofOlLifeClassRed\" }", sources[0]);
            Assert.Equal(" { \"language\": \"Suspended\", \"percent\": 1, \"color\": \"#E74E34\" }, { \"language\": \"Regular\", \"percent\": 1, \"color\": \"#93C949\" }", sources[1]);
            Assert.Equal("{date: \"2026-03-02\", total: 2}", sources[2]);
            Assert.Equal("{year: \"2026\", totalPendent: 0, totalSuspended: 1, totalSuccess: 2}, {year: \"2027\", totalPendent: 1, totalSuspended: 0, totalSuccess: 0}", sources[3]);
        }

        [Theory]
        [InlineData("1", "late", "done")]
        [InlineData("2", "done", "late")]
        public void ProofOfLifeOptionKeepsSuspendedOrRegular(string option, string kept, string left)
        {
            string[] sources = ProofOfLife("boss", "startDate=2026-03-01&endDate=2026-03-31&optionSelected=" + option);

            Assert.Contains(kept, sources[0]);
            Assert.DoesNotContain(left, sources[0]);
        }

        [Fact]
        public void ProofOfLifeDateThatDoesNotParseGoesOnWithToday()
        {
            TestDatabase.Execute("INSERT INTO ProofOfLife VALUES ('f0000000-0000-0000-0000-000000000006', 'a0000000-0000-0000-0000-000000000001', NULL, '" + Today + " 00:00:00', 'today', 1)");

            string[] sources = ProofOfLife("boss", "startDate=someday&endDate=2026-03-31");

            Assert.Contains("\"Notes\": \"today\"", sources[0]);
            Assert.DoesNotContain("late", sources[0]);
        }

        [Fact]
        public void UserWithoutDepartmentsSeesNoProofOfLife()
        {
            string[] sources = ProofOfLife("data", "startDate=2026-03-01&endDate=2026-03-31");

            Assert.Equal(new[] { "", " { \"language\": \"Suspended\", \"percent\": 0, \"color\": \"#E74E34\" }, { \"language\": \"Regular\", \"percent\": 0, \"color\": \"#93C949\" }", "", "" }, sources);
        }
    }
}
