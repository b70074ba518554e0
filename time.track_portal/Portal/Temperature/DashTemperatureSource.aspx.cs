/*
 * Builds a comma-separated list of JSON-style objects, one per temperature record, and stores it
 * in the protected string dataSourceMoviments. Page_Load calls updateGraphs, which calls
 * buildDataSourceMoviments, which gets its rows from GetTable. GetTable picks its query according
 * to the current role's OnlyIsDataBool flag, keeps the table in sDtMovs and keys it by
 * idTemperatureRecord. Exceptions are logged and not rethrown, and a failure while building leaves
 * the list empty.
 */
using System;
using System.Data;
using System.Web;
using time.track.logic;
using time.track.utils.Shared;

namespace time.track_portal.Temperature
{

    public class DashTemperatureSource : BasePageExtended
    {
        protected string _result;

        /// <summary>
        /// Holds the objects without surrounding brackets; it is empty when GetTable returns null,
        /// when there are no rows, or when building throws.
        /// </summary>
        protected string dataSourceMoviments;
        protected string dataSourceTime;
        protected int dataSourceTimeValueYear;
        protected int dataSourceTimeValueMonth;
        protected int dataSourceTimeValueDay;
        protected int dataSourceTimeSelectedValueStartHour;
        protected int dataSourceTimeSelectedValueStartMin;
        protected int dataSourceTimeSelectedValueStartSec;
        protected int dataSourceTimeSelectedValueEndHour;
        protected int dataSourceTimeSelectedValueEndMin;
        protected int dataSourceTimeSelectedValueEndSec;

        /// <summary>
        /// Rewritten for each row, so after the loop it holds the class of the last row, or its
        /// earlier value if there were no rows.
        /// </summary>
        protected string classDivMovimentType;

        /// <summary>
        /// Any exception from the steps below is logged here and not rethrown.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {

                loadLanguageResources();

                updateGraphs();

            }
            catch (Exception ex)
            {
                Log.Error("PageLoad error: " + ex.Message, ex);
            }
        }

        private void loadLanguageResources()
        {
        }

        public void updateGraphs()
        {
            try
            {
                buildDataSourceMoviments();
            }
            catch (Exception e)
            {
                // Building may have appended some rows before it threw, so clearing here keeps a
                // truncated list out of the result.
                dataSourceMoviments = "";
                Log.Error("buildDataSourceMoviments error: " + e.Message, e);
            }

            Log.Debug("dataSourceMoviments: " + dataSourceMoviments);

        }

        public void buildDataSourceMoviments()
        {

            // Cleared first so that repeated calls do not append to earlier output.
            dataSourceMoviments = string.Empty;

            DataTable allEmployeesMoviment = GetTable();
            if (allEmployeesMoviment != null)
            {

                for (int i = 0; i < allEmployeesMoviment.Rows.Count; i++)
                {
                    // Adds a separator before every row except the first, so three rows give
                    // "{...}, {...}, {...}".
                    if (i != 0)
                    {
                        dataSourceMoviments += ", ";
                    }

                    var imageMovimentType = "";
                    string employeeClass;

                    // True selects the red image and class, and false selects green; a DBNull in
                    // this column makes Convert.ToBoolean throw, which updateGraphs catches.
                    if (Convert.ToBoolean(allEmployeesMoviment.Rows[i]["elevated"]))
                    {
                        imageMovimentType = "../images/image_moviment_type_red_temperature.png";
                        classDivMovimentType = "divMovimentTypeRed";
                        employeeClass = "red";
                    }
                    else
                    {
                        imageMovimentType = "../images/image_moviment_type_green_temperature.png";
                        classDivMovimentType = "divMovimentType";
                        employeeClass = "green";
                    }

                    // Split into a yyyy-MM-dd date and a 24-hour HH:mm time, which become two
                    // separate fields.
                    DateTime dateTime = Convert.ToDateTime(allEmployeesMoviment.Rows[i]["date"]);

                    string date = dateTime.ToString("yyyy-MM-dd");
                    string time = dateTime.ToString("HH:mm");

                    // Database text goes through JavaScriptStringEncode so that quotes and
                    // backslashes cannot close the string literal, while the image path, class and
                    // formatted date and time come from this method and are inserted as they are.
                    dataSourceMoviments = dataSourceMoviments
                        + "{\"ID\": \"" + HttpUtility.JavaScriptStringEncode(allEmployeesMoviment.Rows[i]["idTemperatureRecord"].ToString())
                        + "\",\"divMovimentType\": \"" + classDivMovimentType
                        + "\",\"EmployeeClass\": \"" + employeeClass
                        + "\", \"Temperature\": \"" + HttpUtility.JavaScriptStringEncode(allEmployeesMoviment.Rows[i]["temperature"].ToString())
                        + "\", \"ImageMovimentType\": \"" + imageMovimentType
                        + "\", \"MovimentDate\": \"" + date
                        + "\", \"MovimentHour\": \"" + time
                        + "\", \"Device\": \"" + HttpUtility.JavaScriptStringEncode(allEmployeesMoviment.Rows[i]["device"].ToString())
                        + "\" }";
                }
            }

        }
        /// <summary>
        /// Returns null when TimeTrackLogic is null, and buildDataSourceMoviments treats that as
        /// having no rows.
        /// </summary>
        private DataTable GetTable()
        {
            if (TimeTrackLogic != null)
            {
                // Roles with OnlyIsDataBool query with filter 0 and equal fixed start and end
                // dates instead of today's window.
                if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
                {
                    DataTable result = TimeTrackLogic.Logic.DbMethods.GetTemperatureRecord(0, new DateTime(1999, 01, 01), new DateTime(1999, 01, 01));
                    // The table is kept in sDtMovs as well as returned.
                    sDtMovs = result;
                    // The key is set only when rows exist, and it allows lookups by
                    // idTemperatureRecord through Rows.Find.
                    if (sDtMovs.Rows.Count > 0)
                        result.PrimaryKey = new DataColumn[] { result.Columns["idTemperatureRecord"] };
                    return result;
                }


                // For other roles, records are filtered by radioButtonTemperatureFilterSelected
                // from midnight today up to the current moment.
                DataTable result2 = TimeTrackLogic.Logic.DbMethods.GetTemperatureRecord(radioButtonTemperatureFilterSelected, DateTime.Now.Date, DateTime.Now);
                sDtMovs = result2;
                if (sDtMovs.Rows.Count > 0)
                    result2.PrimaryKey = new DataColumn[] { result2.Columns["idTemperatureRecord"] };
                return result2;
            }

            return null;
        }
    }
}
