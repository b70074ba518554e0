using System;
using System.Data;
using System.Web.UI;
using DataLayer;
using DevExpress.Web;
using time.track.logic.Resources.Localization;

public partial class BasePageExtended : Page
{
    public const string TimeTrackLogicSessionKey = "TimeTrackLogic";

    protected DataTable sDtMovs;
    protected DateTime startDate;
    protected DateTime endDate;

    public TimeTrackLogic TimeTrackLogic
    {
        get { return Context.Session?[TimeTrackLogicSessionKey] as TimeTrackLogic; }
    }

    public DbMethods DbMethods
    {
        get { return TimeTrackLogic?.Logic.DbMethods; }
    }

    protected int radioButtonTemperatureFilterSelected
    {
        get { return int.TryParse(Request["radioButtonTemperatureFilterSelected"], out int filter) ? filter : 0; }
    }

    protected void ConfigureGridResources(ASPxGridView grid)
    {
        grid.SettingsPager.Summary.Text = Resx.NoDataForPages;
        grid.SettingsText.GroupPanel = Resx.GroupColumns;
        grid.SettingsText.EmptyDataRow = Resx.NoData;
        grid.SettingsLoadingPanel.Text = Resx.Refresh;
        grid.SettingsPager.AllButton.Text = Resx.AllF;
        grid.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        grid.SettingsPager.Summary.Text = Resx.Page02Records;
        grid.SettingsPager.NextPageButton.Text = Resx.Next;
        grid.SettingsPager.PrevPageButton.Text = Resx.Previous;
    }
}
