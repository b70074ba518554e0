// Stand-in for DevExpress's ASP.NET editors (DevExpress.Web), which are not served here: only the
// editors and members that the portal's pages call, each one the plain ASP.NET control that renders
// its value as plain HTML (a label a span, a text box an input, a button a submit input).
using System;
using System.Globalization;
using System.Web.UI.WebControls;

namespace DevExpress.Web {
	public class ASPxLabel : Label { }

	public class ASPxTextBox : TextBox { }

	public class ASPxMemo : TextBox {
		public ASPxMemo() { TextMode = TextBoxMode.MultiLine; }
	}

	public class ASPxButton : Button { }

	public class ASPxCheckBox : CheckBox { }

	public class ASPxImage : Image { }

	public class ASPxSpinEdit : TextBox {
		public object Value { get => Text; set => Text = Convert.ToString(value, CultureInfo.InvariantCulture); }
	}

	public class ASPxDateEdit : TextBox {
		public DateTime Date {
			get => DateTime.TryParse(Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date) ? date : DateTime.MinValue;
			set => Text = value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
		}
	}

	public class ASPxTimeEdit : TextBox {
		public DateTime DateTime {
			get => DateTime.TryParse(Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime time) ? time : DateTime.MinValue;
			set => Text = value.ToString("HH:mm", CultureInfo.InvariantCulture);
		}
	}
}
