// Stand-in for DevExpress's ASPxPageControl (DevExpress.Web), which is not served here: only the
// members that the portal's pages call. The page control renders its tab pages one after another,
// each one its caption over its content.
using System;
using System.Collections.ObjectModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web {
	public class ContentControl : Control { }

	public class ContentControlCollection : Collection<ContentControl> { }

	[ParseChildren(true), PersistChildren(false)]
	public class TabPage {
		public string Name { get; set; }
		public string Text { get; set; }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ContentControlCollection ContentCollection { get; } = new ContentControlCollection();
	}

	public class TabPageCollection : Collection<TabPage> { }

	[ParseChildren(true), PersistChildren(false)]
	public class ASPxPageControl : WebControl {
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TabPageCollection TabPages { get; } = new TabPageCollection();

		protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Div;

		protected override void OnInit(EventArgs e) {
			foreach(TabPage page in TabPages) {
				foreach(ContentControl content in page.ContentCollection) {
					Controls.Add(content);
				}
			}
			base.OnInit(e);
		}

		protected override void RenderContents(HtmlTextWriter writer) {
			foreach(TabPage page in TabPages) {
				writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_" + page.Name);
				writer.RenderBeginTag(HtmlTextWriterTag.Fieldset);
				writer.RenderBeginTag(HtmlTextWriterTag.Legend);
				writer.WriteEncodedText(page.Text ?? "");
				writer.RenderEndTag();
				foreach(ContentControl content in page.ContentCollection) {
					content.RenderControl(writer);
				}
				writer.RenderEndTag();
			}
		}
	}
}
