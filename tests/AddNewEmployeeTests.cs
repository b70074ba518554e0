using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Compilation;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Web.UI;
using Xunit;

namespace time.track.tests
{
    public class AddNewEmployeeTests
    {
        const string Maria = "a1000000-0000-0000-0000-000000000001";
        const string Rui = "a1000000-0000-0000-0000-000000000002";
        const string Page = "time.track_portal/partnerEmployee/AddNewEmployee.aspx";

        public AddNewEmployeeTests()
        {
            TestDatabase.Create();
            string photo;
            using (MemoryStream png = new MemoryStream())
            {
                new Bitmap(4, 3).Save(png, ImageFormat.Png);
                photo = BitConverter.ToString(png.ToArray()).Replace("-", "");
            }
            TestDatabase.Execute(
                "INSERT INTO Departments VALUES ('b1000000-0000-0000-0000-000000000001', 'Sales'), ('b1000000-0000-0000-0000-000000000002', 'Other'); " +
                "INSERT INTO UsersDepartments VALUES ('d1000000-0000-0000-0000-000000000001', 'b1000000-0000-0000-0000-000000000001'); INSERT INTO Roles VALUES ('c1000000-0000-0000-0000-000000000001', 0); " +
                "INSERT INTO Users (idUsers, login, idEmployees, idRoles, automaticApproval, changePasswordNextLogin, adminApproval, need2FA) VALUES " +
                "('d1000000-0000-0000-0000-000000000001', 'admin', NULL, 'c1000000-0000-0000-0000-000000000001', 0, 0, 0, 0), ('d1000000-0000-0000-0000-000000000002', 'maria', '" + Maria + "', NULL, 1, 0, 1, 0); " +
                "INSERT INTO Countries VALUES ('11000000-0000-0000-0000-000000000001', 'Portugal'), ('11000000-0000-0000-0000-000000000003', 'France'); " +
                "INSERT INTO Cities VALUES ('12000000-0000-0000-0000-000000000001', 'Lisboa'), ('12000000-0000-0000-0000-000000000002', 'Porto'); " +
                "INSERT INTO GmtTimes VALUES ('0', 'GMT'), ('1', 'GMT+1'); " +
                "INSERT INTO Employees (idEmployees, idDepartment, number, name, dateBirth, joinDate, exitDate, a1, identityTicketDate, insuranceStartDate, insuranceEndDate, gender, deficiency, " +
                "maritalStatus, devicePrivilege, hoursPackage, differentPackageHoursConfigurations, differentParameters, differentTypeExtraHours, allowAllZones, allowAllTasks, allowAllDocumentsType, " +
                "removeLunchHour, removeLunchHourWithoutMoviments, ignoreHolidays, ignoreExtraHours, dislocated, country, city, identityTicket, photo) VALUES " +
                "('" + Maria + "', 'b1000000-0000-0000-0000-000000000001', '42', 'Maria Joana Silva', '1990-05-20', '2015-03-01', '2030-12-31', '2024-01-01', '2031-01-01', '2025-01-01', '2027-01-01', " +
                "1, 0, 1, 2, 1, 1, 1, 0, 0, 1, 1, 1, 0, 0, 0, 0, '11000000-0000-0000-0000-000000000003', '12000000-0000-0000-0000-000000000002', '0', 'maria.png'); " +
                "INSERT INTO Employees (idEmployees, idDepartment, number, name, rhEmployeeNumber, ignoreExtraHours, country, city, photo) VALUES " +
                "('" + Rui + "', 'b1000000-0000-0000-0000-000000000002', '7', 'Rui', 'RH-7', 1, '11000000-0000-0000-0000-000000000001', '12000000-0000-0000-0000-000000000001', 'defaultMen.gif'); " +
                "INSERT INTO EmployeesPictures VALUES ('" + Maria + "', 'maria.png', X'" + photo + "'); " +
                "INSERT INTO EmployeesPackageHours VALUES ('" + Maria + "', 'hourPackageDayToUse', '2;3;8'), ('" + Maria + "', 'hoursPackageAutomaticallyApproved', 'True'); " +
                "INSERT INTO EmployeesParameters VALUES ('f1000000-0000-0000-0000-000000000001', '" + Maria + "', 'gmtTime', '1'), ('f1000000-0000-0000-0000-000000000002', '" + Maria + "', 'twoMovesADay', '1'); " +
                "INSERT INTO Parameters VALUES ('HourPackageDayToUse', '1;7'); " +
                "INSERT INTO HoursPackage VALUES ('16000000-0000-0000-0000-000000000001', '" + Maria + "', " + Last.Month + ", " + Last.Year + ", 500); " +
                "INSERT INTO HoursPackageMovements VALUES ('17000000-0000-0000-0000-000000000001', '" + Maria + "', '" + DateTime.Now.ToString("yyyy-MM-01 10:00:00") + "', 120, 1); " +
                "INSERT INTO EmployeesSuperior VALUES ('1b000000-0000-0000-0000-000000000001', '" + Maria + "', '" + Rui + "', 1, '0;1'); " +
                "INSERT INTO Training VALUES ('20000000-0000-0000-0000-000000000001', '" + Maria + "', 'First aid', '2026-04-10', 'Course', 150); " +
                "INSERT INTO RFIDCards VALUES ('23000000-0000-0000-0000-000000000001', '" + Maria + "', 'CARD-77', 1);");
        }

        static DateTime Last => DateTime.Now.AddMonths(-1);

        // A GET (form null) or a form POST of the page compiled from its markup, in an ASP.NET application domain.
        public class Host : MarshalByRefObject
        {
            public string[] Run(string query, string form)
            {
                StringWriter output = new StringWriter(), log = new StringWriter();
                HttpContext context = new HttpContext(new FormRequest(query, form, output));
                SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                    new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
                context.Session[BasePageExtended.TimeTrackLogicSessionKey] = new TimeTrackLogic("admin");
                HttpContext.Current = context;
                TextWriter error = Console.Error;
                Console.SetError(log);
                ((IHttpHandler)BuildManager.CreateInstanceFromVirtualPath("~/" + Page, typeof(Page))).ProcessRequest(context);
                Console.SetError(error);
                context.Response.Flush();
                return new[] { output.ToString(), log.ToString() };
            }
        }

        class FormRequest : SimpleWorkerRequest
        {
            readonly byte[] body;

            public FormRequest(string query, string form, TextWriter output) : base(Page, query, output)
            {
                body = form == null ? null : Encoding.UTF8.GetBytes(form);
            }

            public override string GetHttpVerbName() => body == null ? "GET" : "POST";
            public override byte[] GetPreloadedEntityBody() => body;
            public override bool IsEntireEntityBodyIsPreloaded() => true;
            public override string GetKnownRequestHeader(int index) =>
                body == null ? base.GetKnownRequestHeader(index) : index == HeaderContentType ? "application/x-www-form-urlencoded" : index == HeaderContentLength ? body.Length.ToString() : base.GetKnownRequestHeader(index);
        }

        static readonly Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", PortalDashboardTests.WebRoot());

        static string Open(string id) => host.Run(id == null ? "" : "id=" + id, null)[0];

        static string Value(string html, string id) => Regex.Match(html, "value=\"([^\"]*)\" name=\"" + id + "\"").Groups[1].Value;
        static bool Checked(string html, string id) => Regex.IsMatch(html, "id=\"" + id + "\" type=\"checkbox\" name=\"" + id + "\" checked");
        static string Selected(string html, string id) => Regex.Match(html, "id=\"" + id + "\">(?:(?!</select>).)*?selected=\"selected\">\\s*([^<]*?)\\s*</option>", RegexOptions.Singleline).Groups[1].Value;
        static string Grid(string html, string id) => Regex.Replace(Regex.Replace(Regex.Match(html, "<table id=\"" + id + "\".*?</table>", RegexOptions.Singleline).Value, "<[^>]+>", " "), "\\s+", " ").Trim();

        [Fact]
        public void FormOpensInTheResourceTexts()
        {
            string html = Open(null);

            Assert.Contains("<span id=\"ASPxLabelNum\">*Employee number:</span>", html);
            Assert.Matches("<legend>\\s*Personal information\\s*</legend>", html);
            Assert.Contains("Month Year Balance Balance (hours)", Grid(html, "ASPxGridViewPackageHours"));
            Assert.Matches("ASPxCheckBoxRemoveLunchHour\" />(<label[^>]*>)Automatically remove lunchtime", html);
            Assert.Contains(">Female</label>", html);
            Assert.Contains("value=\"Save\"", html);
        }

        [Fact]
        public void EmployeeOpensWithItsDataGridsPhotoAndAnAudit()
        {
            string html = Open(Maria);

            Assert.Equal("Maria Joana Silva", Value(html, "ASPxTextBoxName"));
            Assert.Contains("<span id=\"SelectionTree_DdNodes\"><input type=\"text\" value=\"Sales\"", html);
            Assert.Equal("", Value(html, "ASPxTextBoxIdentityTicket"));
            Assert.Equal("Maria Silva", Value(html, "ASPxTextBoxDeviceName"));
            Assert.Equal("CARD-77", Value(html, "ASPxTextBoxCardNumber"));
            Assert.Equal("France", Selected(html, "ASPxComboBoxCountry"));
            Assert.Equal("Porto", Selected(html, "ASPxComboBoxCity"));
            Assert.Equal("GMT+1", Selected(html, "ASPxComboBoxGmtTime"));
            Assert.Matches("name=\"ASPxRadioButtonListGender\" id=\"\\w+\" value=\"1\" checked", html);
            Assert.True(Checked(html, "ASPxCheckBoxAutoApprove") && Checked(html, "ASPxCheckBoxtwoMovesADay") && Checked(html, "ASPxCheckBoxAutomaticApproval"));
            Assert.False(Checked(html, "ASPxCheckBoxAllZones"));
            Assert.Contains("value=\"Monday; Tuesday; Holiday; \"", html);
            Assert.Contains("Leadership Leader level Type of approval Rui 1 0;1", Grid(html, "ASPxGridViewChefia"));
            Assert.Contains("First aid", Grid(html, "ASPxGridViewTraining"));
            Assert.Contains("2:30", Grid(html, "ASPxGridViewTraining"));
            Assert.Contains("name=\"ASPxButtonTasksAdd\" value=\"Add\" disabled=\"disabled\"", html);
            Assert.Contains("name=\"ASPxButtonZoneAdd\" value=\"Add\" id=", html);
            Assert.Matches("<img id=\"ASPxImagePhoto\" src=\"[^\"]*maria\\.png\\?r=[^\"]+\"", html);
            Assert.Equal("Employee Maria Joana Silva", TestDatabase.Db.ExecuteScalar("SELECT descriptionEN FROM SystemAudit", false, true, false));
        }

        [Theory]
        [InlineData("", 620)]
        [InlineData("('HourPackageMaxMonthPass', '300')", 420)]
        [InlineData("('HourPackageMaxMonthPass', '300'), ('HourPackageMaxMonthMinutes', '400')", 400)]
        public void MonthWithoutPackageRowGetsLastBalanceWithinTheLimits(string limits, int balance)
        {
            if (limits != "")
            {
                TestDatabase.Execute("INSERT INTO Parameters VALUES " + limits);
            }

            string html = Open(Maria);

            Assert.Contains("<span id=\"ASPxLabel38\">Package hours balance: " + balance + " minutes</span>", html);
            Assert.Equal(balance, Convert.ToInt32(TestDatabase.Db.ExecuteScalar("SELECT balance FROM HoursPackage WHERE month = " + DateTime.Now.Month + " AND year = " + DateTime.Now.Year, false, true, false)));
        }

        [Fact]
        public void MonthRowIsShownAsItIsAndNoPackageShowsZero()
        {
            TestDatabase.Execute("INSERT INTO HoursPackage VALUES ('16000000-0000-0000-0000-000000000002', '" + Maria + "', " + DateTime.Now.Month + ", " + DateTime.Now.Year + ", 55)");

            Assert.Contains("Package hours balance: 55 minutes", Open(Maria));
            Assert.Contains("Package hours balance: 0 minutes", Open(Rui));
            Assert.Equal(2, Convert.ToInt32(TestDatabase.Db.ExecuteScalar("SELECT COUNT(*) FROM HoursPackage", false, true, false)));
        }

        [Fact]
        public void MinimalEmployeeOpensTheWholeFormAndEmptyLunchAndHolidayFlagsAreLogged()
        {
            string[] page = host.Run("id=" + Rui, null);

            Assert.Equal("RH-7", Value(page[0], "ASPxTextBoxPrimaverCode"));
            Assert.Equal(3, Regex.Matches(page[1], " ERROR ").Count); // only the three empty flags below

            Assert.False(Checked(page[0], "ASPxCheckBoxRemoveLunchHour") || Checked(page[0], "ASPxCheckBoxHolidaysIgnored"));
            Assert.True(Checked(page[0], "ASPxCheckBoxExtraHoursIgnored"));
            Assert.Equal("Lisboa", Selected(page[0], "ASPxComboBoxCity"));
            Assert.Contains("<span id=\"SelectionTree_DdNodes\"><input type=\"text\" value=\"\"", page[0]);
            Assert.Matches("<img id=\"ASPxImagePhoto\" src=\"[^\"]*images/defaultMen\\.gif\"", page[0]);
            Assert.Contains("value=\"Sunday; Saturday; \"", page[0]);
            Assert.Contains("removeLunchHour not defined for employee (id):  " + Rui, page[1]);
            Assert.Contains("holidaysIgnored not defined for employee (id):  " + Rui, page[1]);
        }

        [Theory]
        [InlineData("not-an-email", true)]
        [InlineData("maria@example.com", false)]
        public void PersonalEmailIsValidatedOnSubmit(string email, bool invalid)
        {
            string form = "";
            foreach (Match hidden in Regex.Matches(Open(null), "<input type=\"hidden\" name=\"(\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            {
                form += hidden.Groups[1].Value + "=" + Uri.EscapeDataString(hidden.Groups[2].Value) + "&";
            }

            string html = host.Run("", form + "ASPxTextBoxPersonalEmail=" + Uri.EscapeDataString(email) + "&ButtonSave=Save")[0];

            Assert.Equal(invalid, Regex.IsMatch(html, "id=\"RegularExpressionValidator8\"[^>]*color:Red;\">Invalid e-mail<"));
        }
    }
}
