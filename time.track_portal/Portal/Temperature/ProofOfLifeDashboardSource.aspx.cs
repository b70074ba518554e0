/*
 * Reads an optional date range and option number from the request, then builds four JSON-style
 * strings from database queries limited to the current employee's department ids. These are a
 * per-employee proof-of-life list, a two-slice pie of status counts, a per-day totals series and
 * per-year bar values. Page_Load must set startDate, endDate and optionSelected before it calls
 * updateGraphs, because the first two queries use them. A missing logic object or missing employee
 * details makes updateGraphs return without building anything.
 */
using System;
using System.Data;
using System.Web;
using time.track.logic;
using time.track.utils.Shared;
using Resources = time.track.logic.Resources;

namespace time.track_portal.Temperature
{
    public class ProofOfLifeDashboardSource : BasePageExtended
    {
        protected string _result;
        /// <summary>
        /// Objects separated by commas without surrounding brackets, and empty when the query
        /// returns no rows.
        /// </summary>
        protected string dataSourceProofOfLife;
        /// <summary>
        /// Set only when the employee table is not null; otherwise it keeps its earlier value,
        /// which is null on a new page instance.
        /// </summary>
        protected string dataSourceProofOfLifePie;
        /// <summary>
        /// The entries use unquoted keys (date, total), unlike the other lists.
        /// </summary>
        protected string dataSourceProofOfLifeLine;
        protected string dataSourceProofOfLifeBar;

        /// <summary>
        /// Passed as the first argument of GetEmployeesProofOfLife, and it stays 0 unless the
        /// request supplies an integer.
        /// </summary>
        private int optionSelected;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Both default to the current moment, so a request with no parameters asks for a
                // range that starts and ends now.
                startDate = DateTime.Now;
                endDate = DateTime.Now;
                optionSelected = 0;

                // A value rejected by a parse is logged here, and building still goes ahead;
                // parameters read before it keep their parsed values and those after keep their
                // defaults, so a valid startDate with a bad endDate leaves optionSelected at 0.
                try
                {
                    // The ?? "" check treats a missing parameter and an empty one the same way.
                    if ((Request["startDate"] ?? "") != "")
                    {
                        startDate = DateTime.Parse((Request["startDate"] ?? ""));
                    }

                    if ((Request["endDate"] ?? "") != "")
                    {
                        endDate = DateTime.Parse((Request["endDate"] ?? ""));
                    }

                    if ((Request["optionSelected"] ?? "") != "")
                    {
                        optionSelected = int.Parse((Request["optionSelected"] ?? ""));
                    }

                }
                catch (Exception ex)
                {
                    Log.Error("PageLoad error: " + ex.Message, ex);
                }

                loadLanguageResources();

                updateGraphs();

            }
            catch (Exception f)
            {
                Log.Error("PageLoad error: " + f.Message, f);
            }
        }


        private void loadLanguageResources()
        {
        }

        public void updateGraphs()
        {
            //First Graph
            if (TimeTrackLogic == null || TimeTrackLogic.Logic == null || TimeTrackLogic.Logic.EmployeeDetails == null)
            {
                // Returning early leaves all four data strings at their earlier values.
                return;
            }

            dataSourceProofOfLife = string.Empty;

            DataTable allEmployeesProofOfLife = TimeTrackLogic.Logic.DbMethods.GetEmployeesProofOfLife(optionSelected, startDate, endDate, TimeTrackLogic.Logic.EmployeeDetails.DepartmentIds);
            if (allEmployeesProofOfLife != null)
            {
                for (int i = 0; i < allEmployeesProofOfLife.Rows.Count; i++)
                {
                    if (i != 0)
                    {
                        dataSourceProofOfLife += ", ";
                    }

                    var status = "";
                    var divClass = "";
                    // Status 0 gives the red Delete image, and any other value gives green; the
                    // pie counts only 0 and 1, so a row with status 2 shows green here but falls
                    // in neither slice.
                    if (Convert.ToInt32(allEmployeesProofOfLife.Rows[i]["status"]) == 0)
                    {
                        status = "../images/Delete.png";
                        divClass = "proofOlLifeClassRed";
                    }
                    else
                    {
                        status = "../images/validar.png";
                        divClass = "proofOlLifeClassGreen";
                    }

                    var dateProofOfLife = "-";
                    // TryParse works on the string form, so DBNull gives "", which fails and
                    // leaves "-".
                    if (DateTime.TryParse(allEmployeesProofOfLife.Rows[i]["DateProofOfLife"].ToString(), out DateTime date))
                    {
                        dateProofOfLife = date.ToString("yyyy-MM-dd");
                    }

                    var dateNextProofOfLife = "-";
                    if (DateTime.TryParse(allEmployeesProofOfLife.Rows[i]["dateNextProofOfLife"].ToString(), out DateTime dateNext))
                    {
                        dateNextProofOfLife = dateNext.ToString("yyyy-MM-dd");
                    }

                    // Free-text columns are encoded, and Status carries an image path rather than
                    // a code.
                    dataSourceProofOfLife = dataSourceProofOfLife
                        + "{\"Number\": \"" + HttpUtility.JavaScriptStringEncode(allEmployeesProofOfLife.Rows[i]["rhEmployeeNumber"].ToString())
                        + "\",\"Name\": \"" + HttpUtility.JavaScriptStringEncode(allEmployeesProofOfLife.Rows[i]["name"].ToString())
                        + "\",\"Department\": \"" + HttpUtility.JavaScriptStringEncode(allEmployeesProofOfLife.Rows[i]["department"].ToString())
                        + "\",\"DateProofOfLife\": \"" + dateProofOfLife
                        + "\",\"DateNextProofOfLife\": \"" + dateNextProofOfLife
                        + "\",\"Notes\": \"" + HttpUtility.JavaScriptStringEncode(allEmployeesProofOfLife.Rows[i]["notes"].ToString())
                        + "\", \"Status\": \"" + status
                        + "\", \"divClass\": \"" + divClass
                        + "\" }";
                }

                // The "percent" values are row counts from DataTable.Select filter expressions: 3
                // rows with status 0 and 7 with status 1 give 3 and 7; the first slice ends with a
                // comma so that the second can follow.
                dataSourceProofOfLifePie = " { \"language\": \"" + Resources.Localization.Resx.Suspended + "\", \"percent\": "
                            + allEmployeesProofOfLife.Select("status = 0").Length
                            + ", \"color\": \"#E74E34\" },";
                dataSourceProofOfLifePie = dataSourceProofOfLifePie
                            + " { \"language\": \"" + Resources.Localization.Resx.Regular + "\", \"percent\": "
                            + allEmployeesProofOfLife.Select("status = 1").Length
                            + ", \"color\": \"#93C949\" }";
            }

            //Second Graph
            dataSourceProofOfLifeLine = "";

            // Limited by the date range and departments but not by optionSelected.
            DataTable dtProofOfLifeTotalByDay = TimeTrackLogic.Logic.DbMethods.GetEmployeesProofOfLifeTotalByDay(startDate, endDate, TimeTrackLogic.Logic.EmployeeDetails.DepartmentIds);
            foreach (DataRow rowsProofOfLifeTotalByDay in dtProofOfLifeTotalByDay.Rows)
            {
                // A separator is added only when the string already holds an entry.
                dataSourceProofOfLifeLine += dataSourceProofOfLifeLine == "" ? "" : ", ";
                // The doubled braces are literal braces in string.Format, so a row with total 5
                // gives {date: "yyyy-MM-dd", total: 5} with its own date.
                dataSourceProofOfLifeLine += string.Format("{{date: \"{0:yyyy-MM-dd}\", total: {1}}}",
                        Convert.ToDateTime(rowsProofOfLifeTotalByDay["date"]), //0
                        Convert.ToInt32(rowsProofOfLifeTotalByDay["total"].ToString()) //1
                        );
            }

            //Third Graph
            dataSourceProofOfLifeBar = "";

            // Filtered only by department, not by the date range; each row gives a quoted year and
            // three unquoted integer counts.
            DataTable allProofOfLifeByYear = TimeTrackLogic.Logic.DbMethods.GetEmployeesProofOfLifeByYear(TimeTrackLogic.Logic.EmployeeDetails.DepartmentIds);
            if (allProofOfLifeByYear != null && allProofOfLifeByYear.Rows.Count > 0)
            {
                foreach (DataRow row in allProofOfLifeByYear.Rows)
                {
                    dataSourceProofOfLifeBar += dataSourceProofOfLifeBar == "" ? "" : ", ";
                    dataSourceProofOfLifeBar += string.Format("{{year: \"{0}\", totalPendent: {1}, totalSuspended: {2}, totalSuccess: {3}}}",
                        row["year"], //0
                        Convert.ToInt32(row["totalPendent"]), //1
                        Convert.ToInt32(row["totalSuspended"]), //2
                        Convert.ToInt32(row["totalSuccess"]) //3
                        );
                }
            }

            // Only the first list is logged.
            Log.Debug("dataSourceProofOfLife: " + dataSourceProofOfLife);

        }

    }
}
