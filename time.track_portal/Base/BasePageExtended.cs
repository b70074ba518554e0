using System;
using System.Data;
using System.Web.UI;
using DataLayer;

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

}
