/*
 * Turns form controls into HTML. AComponent writes a text or hidden input and decides whether a
 * control is editable by checking whether the view status appears in its comma-separated
 * STATUS_CODE list. The checkbox and option controls override rendering. When they are not
 * editable they draw a disabled control without a name and post their value through a hidden
 * field. XForm gathers the controls, sorts a copy by Index, and writes each visible control as a
 * caption cell and a value cell. Controls marked HIDDEN are written after the table, and the
 * record-security captions follow as a second table.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A control of a form. STATUS_CODE lists the view statuses in which it is editable ("" for
	/// always); "HIDDEN" keeps it off the page as a hidden field. Index orders it on the form.
	/// </summary>
	public abstract class AComponent
	{
		private string _Name = "";
		private string _Text = "";
		private string _OnBlurEvents = "";
		private int _Length = 0;
		private int _Height = 0;
		private int _Decimal_Point = 0;
		/// <summary>
		/// A comma-separated list of view statuses, or "" for always editable. The value "HIDDEN"
		/// is also read by Render and XForm.Table to keep the control out of the table.
		/// </summary>
		private string _STATUS_CODE = "";
		private bool _Compulsory = false;
		private string _Caption = "";
		/// <summary>
		/// Written straight into the value cell's colspan by XForm.Table; the caption cell always
		/// spans one column.
		/// </summary>
		private int _COLSPAN = 1;
		private int _ROWSPAN = 1;
		private int _Index = 0;
		private bool _NEW_LINE = false;
		private bool _NEW_CELL = false;
		private bool _LINE_REVEAL = false;

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public string Text
		{
			get { return _Text; }
			// Null becomes "" so that HtmlEncode and comparisons such as Text == "YES" always
			// receive a string.
			set { _Text = value ?? ""; }
		}

		public string OnBlurEvents
		{
			get { return _OnBlurEvents; }
			set { _OnBlurEvents = value; }
		}

		public int Length
		{
			get { return _Length; }
			set { _Length = value; }
		}

		public int Height
		{
			get { return _Height; }
			set { _Height = value; }
		}

		public int Decimal_Point
		{
			get { return _Decimal_Point; }
			set { _Decimal_Point = value; }
		}

		public string STATUS_CODE
		{
			get { return _STATUS_CODE; }
			set { _STATUS_CODE = value; }
		}

		public bool Compulsory
		{
			get { return _Compulsory; }
			set { _Compulsory = value; }
		}

		public string Caption
		{
			get { return _Caption; }
			set { _Caption = value; }
		}

		public int COLSPAN
		{
			get { return _COLSPAN; }
			set { _COLSPAN = value; }
		}

		public int ROWSPAN
		{
			get { return _ROWSPAN; }
			set { _ROWSPAN = value; }
		}

		public int Index
		{
			get { return _Index; }
			set { _Index = value; }
		}

		public bool NEW_LINE
		{
			get { return _NEW_LINE; }
			set { _NEW_LINE = value; }
		}

		public bool NEW_CELL
		{
			get { return _NEW_CELL; }
			set { _NEW_CELL = value; }
		}

		public bool LINE_REVEAL
		{
			get { return _LINE_REVEAL; }
			set { _LINE_REVEAL = value; }
		}

		public bool Editable(string VIEW_STATUS_CODE)
		{
			// Commas are added to both sides so that only whole entries match. For example,
			// STATUS_CODE "ADD,EDIT" with view "EDIT" tests ",ADD,EDIT," for ",EDIT," and returns
			// true, while view "ED" returns false.
			return STATUS_CODE == "" || ("," + STATUS_CODE + ",").Contains("," + VIEW_STATUS_CODE + ",");
		}

		public virtual void Render(HtmlTextWriter objTextWriter, string VIEW_STATUS_CODE)
		{
			// Hidden inputs skip the readonly test further down, so they always post their Text.
			string sType = STATUS_CODE == "HIDDEN" ? "hidden" : "text";
			objTextWriter.Write("<input type=\"" + sType + "\" name=\"" + Name + "\" value=\"" + HttpUtility.HtmlEncode(Text) + "\"");
			// Length sets both the display width and the input limit; a Length of 0 leaves both
			// unset.
			if (Length > 0) objTextWriter.Write(" size=\"" + Length + "\" maxlength=\"" + Length + "\"");
			if (OnBlurEvents != "") objTextWriter.Write(" onblur=\"" + HttpUtility.HtmlEncode(OnBlurEvents) + "\"");
			if (sType == "text" && !Editable(VIEW_STATUS_CODE)) objTextWriter.Write(" readonly");
			objTextWriter.Write(">");
		}
	}

	/// <summary>
	/// These five classes add nothing, so each one renders as the base text or hidden input.
	/// </summary>
	public class WebTextBox : AComponent
	{
	}

	public class WebFloatBox : AComponent
	{
	}

	public class WebDigitBox : AComponent
	{
	}

	public class WebDateBox : AComponent
	{
	}

	public class WebHideBox : AComponent
	{
	}

	public class WebCheckBox : AComponent
	{
		public override void Render(HtmlTextWriter objTextWriter, string VIEW_STATUS_CODE)
		{
			// A disabled control does not post: its value goes in a hidden field instead.
			if (!Editable(VIEW_STATUS_CODE)) objTextWriter.Write("<input type=\"hidden\" name=\"" + Name + "\" value=\"" + HttpUtility.HtmlEncode(Text) + "\">");
			// The value is "YES" when checked. An unchecked box posts nothing, so the field is
			// absent and not "NO". Only the editable box carries the name; otherwise the hidden
			// input above supplies it.
			objTextWriter.Write("<input type=\"checkbox\"" + (Editable(VIEW_STATUS_CODE) ? " name=\"" + Name + "\"" : " disabled") + " value=\"YES\"" + (Text == "YES" ? " checked" : "") + ">");
		}
	}

	/// <summary>
	/// Display-only text.
	/// </summary>
	public class WebCaption : AComponent
	{
		public override void Render(HtmlTextWriter objTextWriter, string VIEW_STATUS_CODE)
		{
			// Uses id and not name, so the caption text is shown but never posted back.
			objTextWriter.Write("<span id=\"" + Name + "\">" + HttpUtility.HtmlEncode(Text) + "</span>");
		}
	}

	/// <summary>
	/// A choice among Option (key, caption); hidden, it keeps its value or else the first key.
	/// </summary>
	public class WebOption : AComponent
	{
		private List<KeyValuePair<string, string>> _Option = new List<KeyValuePair<string, string>>();
		private string _VIEW_STATUS_CODE = "";
		private string _VIEW_STAGEU_CODE = "";

		public List<KeyValuePair<string, string>> Option
		{
			get { return _Option; }
			set { _Option = value; }
		}

		public string VIEW_STATUS_CODE
		{
			get { return _VIEW_STATUS_CODE; }
			set { _VIEW_STATUS_CODE = value; }
		}

		public string VIEW_STAGEU_CODE
		{
			get { return _VIEW_STAGEU_CODE; }
			set { _VIEW_STAGEU_CODE = value; }
		}

		public void Add(string Key, string Caption)
		{
			_Option.Add(new KeyValuePair<string, string>(Key, Caption));
		}

		public override void Render(HtmlTextWriter objTextWriter, string VIEW_STATUS_CODE)
		{
			if (STATUS_CODE == "HIDDEN")
			{
				// A hidden option with no value takes the first key; with an empty Option list it
				// stays "". The value is written back into Text, so it remains after rendering.
				if (Text == "" && _Option.Count > 0) Text = _Option[0].Key;
				base.Render(objTextWriter, VIEW_STATUS_CODE);
				return;
			}
			if (!Editable(VIEW_STATUS_CODE)) objTextWriter.Write("<input type=\"hidden\" name=\"" + Name + "\" value=\"" + HttpUtility.HtmlEncode(Text) + "\">");
			// The leading blank option allows no choice. If Text matches no key, nothing is marked
			// selected and the browser shows the blank option.
			objTextWriter.Write("<select" + (Editable(VIEW_STATUS_CODE) ? " name=\"" + Name + "\"" : " disabled") + "><option value=\"\"></option>");
			foreach (KeyValuePair<string, string> o in _Option)
			{
				objTextWriter.Write("<option value=\"" + HttpUtility.HtmlEncode(o.Key) + "\"" + (o.Key == Text ? " selected" : "") + ">" + HttpUtility.HtmlEncode(o.Value) + "</option>");
			}
			objTextWriter.Write("</select>");
		}
	}

	/// <summary>
	/// The lookup box: the text to look for, and the column choice XWebOption.
	/// </summary>
	public class WebLookup
	{
		/// <summary>
		/// Carries only the state of the lookup box; it has no behaviour of its own.
		/// </summary>
		private string _Text = "";
		private string _UGET_CODE = "";
		private StreamContext _Trans;
		private string _DbName = "";
		private WebOption _XWebOption = new WebOption();

		public string Text
		{
			get { return _Text; }
			set { _Text = value ?? ""; }
		}

		public string UGET_CODE
		{
			get { return _UGET_CODE; }
			set { _UGET_CODE = value; }
		}

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public string DbName
		{
			get { return _DbName; }
			set { _DbName = value; }
		}

		public WebOption XWebOption
		{
			get { return _XWebOption; }
			set { _XWebOption = value; }
		}
	}

	/// <summary>
	/// The form: its controls, the record-security captions (AuthObject) and the dependencies.
	/// </summary>
	public class XForm
	{
		private string _UID_CODE = "";
		private string _DbName = "";
		private List<AComponent> _Objects = new List<AComponent>();
		/// <summary>
		/// Rendered in the order added, because only _Objects is sorted.
		/// </summary>
		private List<AComponent> _AuthObjects = new List<AComponent>();
		private List<VContexts> _Depends = new List<VContexts>();

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public string DbName
		{
			get { return _DbName; }
			set { _DbName = value; }
		}

		public List<AComponent> Objects
		{
			get { return _Objects; }
		}

		public void AddObject(AComponent objComponent)
		{
			_Objects.Add(objComponent);
		}

		public void AuthObject(WebCaption objCaption)
		{
			_AuthObjects.Add(objCaption);
		}

		public void AddXDepend(List<VContexts> objDepends)
		{
			_Depends.AddRange(objDepends);
		}

		/// <summary>
		/// The controls in Index order, a caption and a cell each, a new row at NEW_LINE; hidden
		/// ones after the table. Then the record-security captions the same way.
		/// </summary>
		public void Render(HtmlTextWriter objTextWriter, string VIEW_STATUS_CODE)
		{
			// A copy is sorted so that _Objects keeps the order in which controls were added.
			// List.Sort is not stable, so controls with equal Index may come out in either order.
			List<AComponent> objObjects = new List<AComponent>(_Objects);
			objObjects.Sort(delegate(AComponent a, AComponent b) { return a.Index.CompareTo(b.Index); });
			Table(objTextWriter, "XForm", objObjects, VIEW_STATUS_CODE);
			Table(objTextWriter, "XAuth", _AuthObjects, VIEW_STATUS_CODE);
		}

		private void Table(HtmlTextWriter objTextWriter, string sId, List<AComponent> objObjects, string VIEW_STATUS_CODE)
		{
			objTextWriter.Write("<table id=\"" + sId + "\"><tr>");
			// Stops a NEW_LINE on the first visible control from writing an empty leading row.
			// Hidden controls are skipped before this flag changes, so they do not count as first.
			bool bFirst = true;
			foreach (AComponent c in objObjects)
			{
				if (c.STATUS_CODE == "HIDDEN") continue;
				if (c.NEW_LINE && !bFirst) objTextWriter.Write("</tr><tr>");
				bFirst = false;
				// Each control takes a caption cell and a value cell, so three controls on one row
				// make six cells. Compulsory controls get " *" after the encoded caption.
				objTextWriter.Write("<th>" + HttpUtility.HtmlEncode(c.Caption) + (c.Compulsory ? " *" : "") + "</th><td colspan=\"" + c.COLSPAN + "\">");
				c.Render(objTextWriter, VIEW_STATUS_CODE);
				objTextWriter.Write("</td>");
			}
			objTextWriter.Write("</tr></table>");
			// Hidden controls are written in a second pass after the table, so they take no cells
			// but still post their values.
			foreach (AComponent c in objObjects)
			{
				if (c.STATUS_CODE == "HIDDEN") c.Render(objTextWriter, VIEW_STATUS_CODE);
			}
		}
	}

	/// <summary>
	/// Toolbar buttons: rows of ZZBTN (LABEL_ID, EVENT_ARGS, EVENT_STATUS, EVENT_STAGE).
	/// </summary>
	public class WebBTNS : List<VContexts>
	{
	}
}
