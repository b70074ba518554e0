using System.Web.UI;
using DevExpress.Web;

/// <summary>
/// Department selection
/// </summary>
public partial class SelectionTree : UserControl
{
    public ASPxDropDownEdit DdNodes;
}
