using System;
using System.Data;
using System.Drawing;
using DevExpress.Web;

public partial class AddNewEmployee : BasePageExtended
{
    protected string deleteFingerPrint;
    protected string deleteFaces;
    protected string yes;
    protected string no;

    private string idEmployee;
    private string numberEmployee;
    private string pin;
    private string idRfidCard;
    private string idDepartmentMine;
    private bool mine;
    private Bitmap photo;
    private bool sessionPhotoChanged;
    private string sessionPhotoFileName;
    private bool hasTypeExtraHoursData;

    private DataTable dtEmployeeSuperior;
    private DataTable dtEmployeeVacations;
    private DataTable dtEmployeeVacationsNotAllowed;
    private DataTable dtEmployeeProfile;
    private DataTable dtEmployeeServices;
    private DataTable dtEmployeeCareerFunction;
    private DataTable dtEmployeeContingent;
    private DataTable dtEmployeeContingentValues;
    private DataTable dtDocuments;
    private DataTable dtAptitudeExams;
    private DataTable dtOperationalRequirements;
    private DataTable dtSkills;
    private DataTable dtContracts;
    private DataTable dtEmployeeWorkCity;
    private DataTable dtTraining;
    private DataTable dtEmployeesAutomaticInsOuts;
    private DataTable dtHoursPackageManualAdjustments;
    private DataTable dtHoursPackage;
    private DataTable dtEmployeesZones;
    private DataTable dtEmployeesDocumentsType;
    private DataTable dtEmployeesTaskManagement;
    private DataTable dtEmployeesSalary;
    private DataTable dtEmployeesTypeExtraHours;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (TimeTrackLogic == null)
        {
            return;
        }
        loadLanguageResources();

        DataTable countries = DbMethods.GetCountries();
        BindComboBox(ASPxComboBoxCountry, countries, "idCountries");
        BindComboBox(ASPxComboBoxNationality, countries, "idCountries");
        BindComboBox(ASPxComboBoxPassportCountry, countries, "idCountries");
        DataTable cities = DbMethods.GetCities();
        BindComboBox(ASPxComboBoxCity, cities, "idCities");
        BindComboBox(ASPxComboBoxIdentityTicketPlace, cities, "idCities");
        BindComboBox(ASPxComboBoxWorkCity, cities, "idCities");
        BindComboBox(ASPxComboBoxAcademicDegree, DbMethods.GetAcademicDegrees(), "idAcademicDegrees");
        BindComboBox(ASPxComboBoxRegime, DbMethods.GetWorkRegimes(), "idWorkRegimes");
        DataTable identificationTypes = DbMethods.GetIdentificationTypes();
        BindComboBox(ASPxComboBoxIdentityTicketType1, identificationTypes, "idIdentificationTypes");
        BindComboBox(ASPxComboBoxIdentityTicketType2, identificationTypes, "idIdentificationTypes");
        BindComboBox(ASPxComboBoxGmtTime, DbMethods.GetGmtTimes(), "value");

        idEmployee = Request.QueryString["id"];
        if (!IsPostBack && !String.IsNullOrEmpty(idEmployee))
        {
            DataTable dtEmployee = DbMethods.GetEmployeeDetails(idEmployee);
            if (dtEmployee != null && dtEmployee.Rows.Count > 0)
            {
                mine = Guid.TryParse(dtEmployee.Rows[0]["idDepartment"].ToString(), out Guid idDepartment) && TimeTrackLogic.Logic.EmployeeDetails.DepartmentIds.Contains(idDepartment);
                LoadEmployeeDetails(dtEmployee.Rows[0], idEmployee);
            }
        }
    }

    private void BindComboBox(ASPxComboBox comboBox, DataTable dataSource, string valueField)
    {
        comboBox.DataSource = dataSource;
        comboBox.TextField = "name";
        comboBox.ValueField = valueField;
        comboBox.DataBind();
    }

    private string CheckZeroValueAndCorrect(string value)
    {
        return value == "0" ? "" : value;
    }

    private void LoadInitialUserssEmployeeData()
    {
        DataTable dtUser = DbMethods.GetEmployeeUser(idEmployee);
        if (dtUser != null && dtUser.Rows.Count > 0)
        {
            ASPxTextBoxUser.Text = dtUser.Rows[0]["login"].ToString();
            ASPxCheckBoxAutomaticApproval.Checked = Convert.ToBoolean(dtUser.Rows[0]["automaticApproval"]);
            ASPxCheckBoxChangePasswordNextLogin.Checked = Convert.ToBoolean(dtUser.Rows[0]["changePasswordNextLogin"]);
            ASPxCheckBoxAdminApproval.Checked = Convert.ToBoolean(dtUser.Rows[0]["adminApproval"]);
            ASPxCheckBoxNeed2FA.Checked = Convert.ToBoolean(dtUser.Rows[0]["need2FA"]);
        }
    }

    private void LoadVacationsGrid()
    {
        dtEmployeeVacations = DbMethods.GetEmployeeVacationsDays(idEmployee);
        ASPxGridViewVacations.DataSource = dtEmployeeVacations;
        ASPxGridViewVacations.KeyFieldName = "idEmployeesVacationsDays";
        ASPxGridViewVacations.DataBind();
    }

    private void LoadEmployeesScalesServices()
    {
        dtEmployeeServices = DbMethods.GetEmployeeServices(idEmployee);
        ASPxGridViewServices.DataSource = dtEmployeeServices;
        ASPxGridViewServices.KeyFieldName = "idEmployeesServices";
        ASPxGridViewServices.DataBind();
    }

    private void updateEmployeeContingentValues()
    {
        if (ASPxComboBoxContingentValues.SelectedIndex < 0 && ASPxComboBoxContingentValues.Items.Count > 0)
        {
            ASPxComboBoxContingentValues.SelectedIndex = 0;
        }
        dtEmployeeContingentValues = DbMethods.GetEmployeeContingentValues(Convert.ToString(ASPxComboBoxContingentValues.Value));
        ASPxGridViewContingentValues.DataSource = dtEmployeeContingentValues;
        ASPxGridViewContingentValues.KeyFieldName = "idEmployeesContingentValues";
        ASPxGridViewContingentValues.DataBind();
    }

    private void BindContracts()
    {
        dtContracts = DbMethods.GetEmployeeContracts(idEmployee);
        ASPxGridViewContract.DataSource = dtContracts;
        ASPxGridViewContract.KeyFieldName = "idEmployeesContracts";
        ASPxGridViewContract.DataBind();
    }

    private void BindEmployeeWorkCity()
    {
        dtEmployeeWorkCity = DbMethods.GetEmployeeWorkCity(idEmployee);
        ASPxGridViewEmployeeWorkCity.DataSource = dtEmployeeWorkCity;
        ASPxGridViewEmployeeWorkCity.KeyFieldName = "idEmployeesWorkCity";
        ASPxGridViewEmployeeWorkCity.DataBind();
    }

    private void UpdatePackageHoursConfigurations()
    {
        bool enabled = ASPxCheckBoxPackageDiffer.Checked;
        foreach (System.Web.UI.WebControls.WebControl control in new System.Web.UI.WebControls.WebControl[] {
            ASPxCheckBoxAutoApprove, ASPxCheckBoxNegativeValues, ASPxDropDownEditPackagePos, ASPxDropDownEditPackageNeg,
            ASPxCheckBoxPermitDiscount, ASPxCheckBoxAutoUsePackage, ASPxCheckBoxPermitDiscountFullDay, ASPxCheckBoxAutoUsePackageDelays,
            ASPxCheckBoxHourPackageNotCount, ASPxCheckBoxHolidayFullDay, ASPxSpinEditMinTime, ASPxSpinEditMaxValue,
            ASPxSpinEditHourPackageMaxQuarterPass, ASPxSpinEditMaxTime, ASPxSpinEditMinMonth, ASPxSpinEditHourPackageFirstToExtraHours,
            ASPxSpinEditHourPackageFirstToPackageHours, ASPxSpinEditHoursPackagePercent, ASPxSpinEditHourPackageMaxDayMinutesNegative,
            ASPxSpinEditHourPackageMaxMonthMinutesNegative, ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours,
            ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours, ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts,
            ASPxSpinEditHourPackageFirstHourPercentage, ASPxSpinEditHourPackageSecondHourPercentage, ASPxSpinEditHourPackageThirdHourPercentage,
            ASPxSpinEditHourPackageSaturdayPercentage, ASPxSpinEditHourPackageSundayPercentage, ASPxSpinEditHourPackageHolidayPercentage,
            ASPxCheckBoxHourPackageNeedEmployeeJustification, ASPxSpinEditHourPackageHolidayFixedValue, ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue })
        {
            control.Enabled = enabled;
        }
    }

    private void UpdateParametersConfigurations()
    {
        bool enabled = ASPxCheckBoxDifferParameters.Checked;
        foreach (System.Web.UI.WebControls.WebControl control in new System.Web.UI.WebControls.WebControl[] {
            ASPxCheckBoxRequiredApprovalMovementsOutsideSchedule, ASPxCheckBoxRejectedMovementsOutsideScheduleCreateMovementOnSchedule,
            ASPxTimeEditInitHourNoc, ASPxTimeEditEndHourNoc, ASPxCheckBoxNeedToSendDetails, ASPxSpinEditNoExport,
            ASPxCheckBoxAllowTeleworkMovement, ASPxCheckBoxAllowOfflineMovements, ASPxCheckBoxAllowMobileMovement, ASPxCheckBoxAllowPortalMovement,
            ASPxCheckBoxmandatoryChooseTask, ASPxCheckBoxmandatoryToMake2Movements, ASPxCheckBoxmandatoryToMake4Movements, ASPxCheckBoxAllowDrag,
            ASPxCheckBoxNotAllowRemoveSendPosition, ASPxComboBoxGmtTime, ASPxCheckBoxsendDriveStatus,
            ASPxCheckBoxoneMoveADay, ASPxCheckBoxtwoMovesADay, ASPxCheckBoxfourMovesADay })
        {
            control.Enabled = enabled;
        }
    }

    protected void ASPxCheckBoxAllZones_CheckedChanged(object sender, EventArgs e)
    {
        ASPxGridViewZones.Enabled = !ASPxCheckBoxAllZones.Checked;
        ASPxButtonZoneAdd.Enabled = !ASPxCheckBoxAllZones.Checked;
        ASPxButtonZonesDelete.Enabled = !ASPxCheckBoxAllZones.Checked;
    }

    protected void ASPxCheckBoxallowAllDocumentsType_CheckedChanged(object sender, EventArgs e)
    {
        ASPxGridViewDocumentsType.Enabled = !ASPxCheckBoxallowAllDocumentsType.Checked;
        ASPxButtonDocumentsTypeAdd.Enabled = !ASPxCheckBoxallowAllDocumentsType.Checked;
        ASPxButtonDocumentsTypeDelete.Enabled = !ASPxCheckBoxallowAllDocumentsType.Checked;
    }

    protected void ASPxCheckBoxAllowAllTasks_CheckedChanged(object sender, EventArgs e)
    {
        ASPxGridViewTasks.Enabled = !ASPxCheckBoxAllowAllTasks.Checked;
        ASPxButtonTasksAdd.Enabled = !ASPxCheckBoxAllowAllTasks.Checked;
        ASPxButtonTasksDelete.Enabled = !ASPxCheckBoxAllowAllTasks.Checked;
    }
}
