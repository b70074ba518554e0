// Stand-in for DevExpress's ASPxGridView (DevExpress.Web), which is not served here: only the members
// that the portal's pages call. The grid renders a plain table: a header row of its columns' captions,
// then one row per row of its data source (a DataTable), or one row with the empty-data text.
using System.Collections.ObjectModel;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web {
	public class GridViewColumn {
		public string Name { get; set; }
		public string Caption { get; set; }
	}

	public class GridViewDataTextColumn : GridViewColumn {
		public string FieldName { get; set; }
	}

	public class GridViewColumnCollection : Collection<GridViewColumn> { }

	public class TextSettings {
		public string Text { get; set; }
	}

	public class PagerSummarySettings : TextSettings {
		public string AllPagesText { get; set; }
		public string EmptyText { get; set; }
	}

	public class GridViewPagerSettings {
		public PagerSummarySettings Summary { get; } = new PagerSummarySettings();
		public TextSettings AllButton { get; } = new TextSettings();
		public TextSettings NextPageButton { get; } = new TextSettings();
		public TextSettings PrevPageButton { get; } = new TextSettings();
	}

	public class GridViewTextSettings {
		public string GroupPanel { get; set; }
		public string EmptyDataRow { get; set; }
	}

	[ParseChildren(true), PersistChildren(false)]
	public class ASPxGridView : WebControl {
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridViewColumnCollection Columns { get; } = new GridViewColumnCollection();
		public GridViewPagerSettings SettingsPager { get; } = new GridViewPagerSettings();
		public GridViewTextSettings SettingsText { get; } = new GridViewTextSettings();
		public TextSettings SettingsLoadingPanel { get; } = new TextSettings();
		public object DataSource { get; set; }
		public string KeyFieldName { get; set; }

		protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Table;

		protected override void RenderContents(HtmlTextWriter writer) {
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			foreach(GridViewColumn column in Columns) {
				writer.RenderBeginTag(HtmlTextWriterTag.Th);
				writer.WriteEncodedText(column.Caption ?? (column as GridViewDataTextColumn)?.FieldName ?? "");
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
			DataTable table = DataSource as DataTable;
			if(table == null || table.Rows.Count == 0) {
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				writer.AddAttribute(HtmlTextWriterAttribute.Colspan, Columns.Count.ToString());
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				writer.WriteEncodedText(SettingsText.EmptyDataRow ?? "");
				writer.RenderEndTag();
				writer.RenderEndTag();
				return;
			}
			foreach(DataRow row in table.Rows) {
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				foreach(GridViewColumn column in Columns) {
					string field = (column as GridViewDataTextColumn)?.FieldName;
					writer.RenderBeginTag(HtmlTextWriterTag.Td);
					writer.WriteEncodedText(field != null && table.Columns.Contains(field) ? row[field].ToString() : "");
					writer.RenderEndTag();
				}
				writer.RenderEndTag();
			}
		}
	}
}
