using DevExpress.Web;
using time.track.logic.Resources.Localization;

public partial class BasePageExtended
{
    protected void ConfigureGridResources(ASPxGridView grid)
    {
        grid.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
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
