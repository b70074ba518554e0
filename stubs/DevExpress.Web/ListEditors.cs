// Stand-in for DevExpress's ASP.NET list editors (DevExpress.Web), which are not served here: only the
// list editors and members that the portal's pages call. A combo box renders a select, a list box a
// select of several choices, a radio button list its radio inputs, a drop-down edit a text input
// followed by its drop-down window; the items come from the markup or from a bound data source.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web {
	public class ListEditItem {
		public string Text { get; set; }
		[TypeConverter(typeof(StringConverter))]
		public object Value { get; set; }
		public bool Selected { get; set; }
	}

	public class ListEditItemCollection : Collection<ListEditItem> {
		public int IndexOfText(string text) {
			for(int i = 0; i < Count; i++) {
				if(this[i].Text == text) {
					return i;
				}
			}
			return -1;
		}

		public int IndexOfValue(object value) {
			for(int i = 0; i < Count; i++) {
				if(Convert.ToString(this[i].Value) == Convert.ToString(value)) {
					return i;
				}
			}
			return -1;
		}
	}

	[ParseChildren(true), PersistChildren(false)]
	public abstract class ASPxListEdit : WebControl, IPostBackDataHandler {
		string[] posted;

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ListEditItemCollection Items { get; } = new ListEditItemCollection();
		public object DataSource { get; set; }
		public string TextField { get; set; }
		public string ValueField { get; set; }

		public int SelectedIndex {
			get {
				for(int i = 0; i < Items.Count; i++) {
					if(Items[i].Selected) {
						return i;
					}
				}
				return -1;
			}
			set {
				for(int i = 0; i < Items.Count; i++) {
					Items[i].Selected = i == value;
				}
			}
		}

		public override void DataBind() {
			base.DataBind();
			if(DataSource is DataTable table) {
				Items.Clear();
				foreach(DataRow row in table.Rows) {
					Items.Add(new ListEditItem { Text = row[TextField].ToString(), Value = row[ValueField] });
				}
				SelectPosted();
			}
		}

		void SelectPosted() {
			if(posted != null) {
				foreach(ListEditItem item in Items) {
					item.Selected = Array.IndexOf(posted, Convert.ToString(item.Value)) >= 0;
				}
			}
		}

		protected override void OnPreRender(EventArgs e) {
			base.OnPreRender(e);
			Page?.RegisterRequiresPostBack(this);
		}

		public virtual bool LoadPostData(string postDataKey, NameValueCollection postCollection) {
			posted = postCollection.GetValues(postDataKey) ?? new string[0];
			SelectPosted();
			return false;
		}

		public void RaisePostDataChangedEvent() { }
	}

	public class ASPxComboBox : ASPxListEdit {
		public object Value {
			get => SelectedIndex >= 0 ? Items[SelectedIndex].Value : null;
			set => SelectedIndex = Items.IndexOfValue(value);
		}

		protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Select;

		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			base.AddAttributesToRender(writer);
		}

		protected override void RenderContents(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Value, "");
			writer.RenderBeginTag(HtmlTextWriterTag.Option);
			writer.RenderEndTag();
			foreach(ListEditItem item in Items) {
				RenderOption(writer, item);
			}
		}

		internal static void RenderOption(HtmlTextWriter writer, ListEditItem item) {
			writer.AddAttribute(HtmlTextWriterAttribute.Value, Convert.ToString(item.Value));
			if(item.Selected) {
				writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Option);
			writer.WriteEncodedText(item.Text ?? "");
			writer.RenderEndTag();
		}
	}

	public class ASPxListBox : ASPxListEdit {
		protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Select;

		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			writer.AddAttribute("multiple", "multiple");
			base.AddAttributesToRender(writer);
		}

		protected override void RenderContents(HtmlTextWriter writer) {
			foreach(ListEditItem item in Items) {
				ASPxComboBox.RenderOption(writer, item);
			}
		}
	}

	public class ASPxRadioButtonList : ASPxListEdit {
		protected override void RenderContents(HtmlTextWriter writer) {
			for(int i = 0; i < Items.Count; i++) {
				writer.AddAttribute(HtmlTextWriterAttribute.Type, "radio");
				writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
				writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_" + i);
				writer.AddAttribute(HtmlTextWriterAttribute.Value, Convert.ToString(Items[i].Value));
				if(Items[i].Selected) {
					writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
				}
				writer.RenderBeginTag(HtmlTextWriterTag.Input);
				writer.RenderEndTag();
				writer.AddAttribute(HtmlTextWriterAttribute.For, ClientID + "_" + i);
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
				writer.WriteEncodedText(Items[i].Text ?? "");
				writer.RenderEndTag();
			}
		}
	}

	[ParseChildren(true), PersistChildren(false)]
	public class ASPxDropDownEdit : WebControl, INamingContainer {
		public string Text { get; set; } = "";

		[PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(ASPxDropDownEdit)), Browsable(false)]
		public ITemplate DropDownWindowTemplate { get; set; }

		protected override void OnInit(EventArgs e) {
			DropDownWindowTemplate?.InstantiateIn(this);
			base.OnInit(e);
		}

		protected override void RenderContents(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, Text ?? "");
			writer.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			base.RenderContents(writer);
		}
	}
}
