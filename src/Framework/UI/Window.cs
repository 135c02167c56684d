/*
 * Runs a screen's list query and writes the screen as one HTML page. WebCellsPanel.Process runs
 * the configured query with the added where clauses and fills a Wxf grid, one row per result, each
 * tagged with a PK_DATA key string. WebCellsPanel.Render then writes one page of that grid with a
 * pager. Window.Render writes the whole form: tabs, toolbar, lookup box, exceptions, form and
 * list, and carries the status values back in hidden fields. On each request the posted values are
 * read in OnInit before Process and Render run, and the SCRIPT functions ZZPost and ZZPage send
 * events and the page number with the next post.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// The item list: the rows of the configured query USQL_CODE with the where clauses added,
	/// PageSize rows a page; the row whose PK_DATA is Pointer_Value is marked, and a click on a
	/// row posts PICKUP with its PK_DATA.
	/// </summary>
	public class WebCellsPanel
	{
		private string _ZZMUKI_EDITION = "";
		private string _Name = "";
		private string _UID_CODE = "";
		private string _USQL_CODE = "";
		private string _STATUS_CODE = "";
		private bool _IsRender = true;
		private string _DbName = "";
		/// <summary>
		/// Rows per page in Render; it must be above zero, because Render divides by it.
		/// </summary>
		private int _PageSize = 15;
		private bool _WxfLook_Up = false;
		private StreamContext _Trans;
		private VContexts _VIEW_STATUS = new VContexts();
		private string _VIEW_STATUS_CODE = "";
		private string _VIEW_STAGEU_CODE = "";
		private string _ZZEventArgs = "";
		/// <summary>
		/// Render compares this as an exact string with each row's PK_DATA, so it must be built the
		/// way Process builds PK_DATA.
		/// </summary>
		private string _Pointer_Value = "";
		/// <summary>
		/// Each entry is {Kind, Columns, Value}. Process hands the entries to the query in the
		/// order they were added. The list is never cleared, so clauses added before an earlier
		/// Process call still apply.
		/// </summary>
		private List<string[]> _XWhereClauses = new List<string[]>();
		/// <summary>
		/// Starts as an empty grid, so Render before Process shows one empty page.
		/// </summary>
		private Wxf _Wxf = new Wxf();

		public string ZZMUKI_EDITION
		{
			get { return _ZZMUKI_EDITION; }
			set { _ZZMUKI_EDITION = value; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public string USQL_CODE
		{
			get { return _USQL_CODE; }
			set { _USQL_CODE = value; }
		}

		public string STATUS_CODE
		{
			get { return _STATUS_CODE; }
			set { _STATUS_CODE = value; }
		}

		public bool IsRender
		{
			get { return _IsRender; }
			set { _IsRender = value; }
		}

		public string DbName
		{
			get { return _DbName; }
			set { _DbName = value; }
		}

		public int PageSize
		{
			get { return _PageSize; }
			set { _PageSize = value; }
		}

		public bool WxfLook_Up
		{
			get { return _WxfLook_Up; }
			set { _WxfLook_Up = value; }
		}

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		/// <summary>
		/// The list's own state: the PAGE shown.
		/// </summary>
		public VContexts VIEW_STATUS
		{
			get { return _VIEW_STATUS; }
			set { _VIEW_STATUS = value; }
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

		public string ZZEventArgs
		{
			get { return _ZZEventArgs; }
			set { _ZZEventArgs = value; }
		}

		public string Pointer_Value
		{
			get { return _Pointer_Value; }
			set { _Pointer_Value = value; }
		}

		public Wxf Wxf
		{
			get { return _Wxf; }
		}

		/// <summary>
		/// The page asked for comes with the post, in the field Name + "_PAGE".
		/// </summary>
		public void OnInit(HttpContext objHttpContext)
		{
			// The indexer of HttpRequest looks through the query string, form, cookies and server
			// variables. It gives null when the field is absent, and then the stored page stays.
			// The value is not checked here; Render clamps it.
			string sPage = objHttpContext.Request[Name + "_PAGE"];
			if (sPage != null) _VIEW_STATUS["PAGE"] = sPage;
		}

		public void AddXWhereClause(string Kind, string Columns, string Value)
		{
			_XWhereClauses.Add(new string[] { Kind, Columns, Value });
		}

		public void Process()
		{
			ZZSQLStatement objSQLStatement = new ZZSQLStatement();
			objSQLStatement.Trans = Trans;
			objSQLStatement.UID_CODE = UID_CODE;
			// The configured query is loaded by USQL_CODE. The extra clauses go in before Make,
			// and SQLStatement and Parameters are read only after Make.
			objSQLStatement.Process(USQL_CODE);
			ZZQLite objZZQLite = objSQLStatement.oZZQLite;
			foreach (string[] w in _XWhereClauses) objZZQLite.AddXWhereClause(w[0], w[1], w[2]);
			objZZQLite.Make();

			QueryRows objQueryRows = new QueryRows(Trans);
			objQueryRows.CommandText = objZZQLite.SQLStatement;
			objQueryRows.Parameters = objZZQLite.Parameters;
			objQueryRows.Open();
			ZZCOLUMN objZZCOLUMN = new ZZCOLUMN();
			objZZCOLUMN.Trans = Trans;
			// A new grid on each call, so rows from an earlier Process are not kept.
			_Wxf = new Wxf();
			_Wxf.XDeclareStart();
			foreach (AttributeMapping m in objZZQLite.AttributeMappings) _Wxf.XDeclare(m);
			_Wxf.XDeclareFinal();
			// Values are read by position i, so the query's columns must come in the same order as
			// AttributeMappings.
			while (!objQueryRows.EOF)
			{
				_Wxf.AddNew();
				string sPK_DATA = "";
				for (int i = 0; i < objZZQLite.AttributeMappings.Count; i++)
				{
					AttributeMapping m = objZZQLite.AttributeMappings[i];
					_Wxf[m.Name] = objQueryRows[i];
					// Looks up this column's definition for every column of every row. Each key
					// column adds the Base64 of "COLUMN=value" to PK_DATA, joined by "|". For
					// example, keys ITEM_NO=A100 and LOT=7 give Base64("ITEM_NO=A100") + "|" +
					// Base64("LOT=7"). Spliter with DecodeBase64 set reads this form back.
					objZZCOLUMN.getDefault(m.TableName, m.ColumnName);
					if (objZZCOLUMN.PK_COLUMN_BIT) sPK_DATA += (sPK_DATA == "" ? "" : "|") + ZZGeneral.Base64Encoder(m.ColumnName + "=" + objQueryRows[i]);
				}
				_Wxf.PK_DATA = sPK_DATA;
				_Wxf.Update();
				objQueryRows.MoveNext();
			}
			objQueryRows.Close();
		}

		public void Render(HtmlTextWriter objTextWriter, ZZCaptions objCaptions)
		{
			if (!IsRender) return;
			// This is a ceiling division with at least one page. For example, 31 rows at 15 a page
			// gives (31+14)/15 = 3, and 0 rows gives 1.
			int iPages = Math.Max(1, (_Wxf.Rows.Count + PageSize - 1) / PageSize);
			// getInteger gives 0 for a missing or non-numeric PAGE, which is raised to 1; a page
			// past the end drops to the last. For example, "9" with 3 pages shows page 3.
			int iPage = Math.Min(Math.Max(_VIEW_STATUS.getInteger("PAGE"), 1), iPages);
			// Stores the clamped page, so VIEW_STATUS holds the page actually shown.
			_VIEW_STATUS["PAGE"] = iPage.ToString();
			objTextWriter.Write("<table id=\"" + Name + "\"><tr>");
			foreach (AttributeMapping m in _Wxf.Columns) objTextWriter.Write("<th>" + HttpUtility.HtmlEncode(objCaptions.Caption(UID_CODE, "lbl_" + m.Name)) + "</th>");
			objTextWriter.Write("</tr>");
			// The first row is (page-1)*PageSize and the end is cut at the row count. For example,
			// page 3 of 31 rows at 15 a page covers row 30 only.
			for (int i = (iPage - 1) * PageSize; i < Math.Min(iPage * PageSize, _Wxf.Rows.Count); i++)
			{
				string sPK_DATA = (string) _Wxf.Rows[i]["PK_DATA"];
				objTextWriter.Write("<tr" + (sPK_DATA == Pointer_Value ? " class=\"ZZPointer\"" : ""));
				// Rows are clickable only in lookup mode. ZZPost puts the fourth argument, the
				// row's PK_DATA, into ZZEventOpts.
				if (WxfLook_Up) objTextWriter.Write(" onclick=\"ZZPost('RETRIEVE;PICKUP','VIEW','','" + sPK_DATA + "')\"");
				objTextWriter.Write(">");
				foreach (AttributeMapping m in _Wxf.Columns) objTextWriter.Write("<td>" + HttpUtility.HtmlEncode(Convert.ToString(_Wxf.Rows[i][m.Name])) + "</td>");
				objTextWriter.Write("</tr>");
			}
			// This hidden field is what OnInit reads as Name_PAGE on the next post; ZZPage sets it
			// before posting.
			objTextWriter.Write("</table><div class=\"ZZPager\"><input type=\"hidden\" name=\"" + Name + "_PAGE\" value=\"" + iPage + "\">");
			// The previous and next buttons appear only when such a page exists.
			if (iPage > 1) objTextWriter.Write("<button type=\"button\" onclick=\"ZZPage('" + Name + "'," + (iPage - 1) + ")\">&lt;</button>");
			objTextWriter.Write(" " + iPage + " / " + iPages + " ");
			if (iPage < iPages) objTextWriter.Write("<button type=\"button\" onclick=\"ZZPage('" + Name + "'," + (iPage + 1) + ")\">&gt;</button>");
			objTextWriter.Write("</div>");
		}
	}

	/// <summary>
	/// The page of a screen: a form that posts back to the screen with its tabs, toolbar, lookup,
	/// messages, form, list and status values.
	/// </summary>
	public class Window
	{
		/// <summary>
		/// The name of the lookup text box in the page, and the request field that OnInit reads
		/// back.
		/// </summary>
		private const string LOOKUP_NAME = "Txt_Quick_Text";
		/// <summary>
		/// ZZPost copies the event arguments, status, stage and options into the hidden fields of
		/// the first form and submits it. For 'DEFAULT' it first blanks every input and select
		/// under #XForm. ZZPage sets a list's page field and posts with empty event arguments and
		/// status VIEW. Both depend on the hidden ZZEvent fields that Render writes at the end of
		/// the form.
		/// </summary>
		private const string SCRIPT = "function ZZPost(a,s,g,o){var f=document.forms[0];"
			+ "if(a=='DEFAULT'){var x=document.querySelectorAll('#XForm input,#XForm select');for(var i=0;i<x.length;i++)x[i].value='';}"
			+ "f.ZZEventArgs.value=a;f.ZZEventStatus.value=s;f.ZZEventStage.value=g;f.ZZEventOpts.value=o||'';f.submit();}"
			+ "function ZZPage(n,p){document.forms[0][n+'_PAGE'].value=p;ZZPost('','VIEW','');}";
		/// <summary>
		/// The #Wxf rules reach a list only when its Name is Wxf, because the table's id is the
		/// panel's Name. .ZZPointer highlights the marked row.
		/// </summary>
		private const string STYLE = "body{font-family:sans-serif}table{border-collapse:collapse;margin:6px 0}th{text-align:left;padding:2px 6px}"
			+ "#Wxf td,#Wxf th{border:1px solid #bbb;padding:2px 6px}#Wxf tr[onclick]{cursor:pointer}.ZZPointer{background:#fe9}"
			+ ".ZZExceptions{color:#b00}.ZZTabs a{margin-right:12px}";

		/// <summary>
		/// The parts default to empty objects, so Render works without the Add calls. The list
		/// panel stays null unless added, and Render then skips it.
		/// </summary>
		private WebPanels _Panels = new WebPanels();
		private WebLookup _LookUp = new WebLookup();
		private XForm _XForm = new XForm();
		private WebCellsPanel _WxfPanel;
		private WebBTNS _ToolBar = new WebBTNS();
		private StreamContext _Trans;
		private string _ZZLiveBlock = "";
		private string _LOGON_LANG = "";
		private string _DbName = "";
		private string _VIEW_STATUS_CODE = "";
		private string _VIEW_STAGEU_CODE = "";
		private XStatus _WindowsStatus = new XStatus();
		private string _UID_CODE = "";
		private string _Template = "";
		private List<LogisticException> _Exceptions = new List<LogisticException>();

		/// <summary>
		/// Each Add method replaces the part it holds, so a second call drops the first.
		/// </summary>
		public void AddPanels(WebPanels objPanels)
		{
			_Panels = objPanels;
		}

		public void AddLookUp(WebLookup objLookUp)
		{
			_LookUp = objLookUp;
		}

		public void AddWebForm(XForm objXForm)
		{
			_XForm = objXForm;
		}

		public void AddWxfPanel(WebCellsPanel objWxfPanel)
		{
			_WxfPanel = objWxfPanel;
		}

		public void AddToolBar(WebBTNS objToolBar)
		{
			_ToolBar = objToolBar;
		}

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public string ZZLiveBlock
		{
			get { return _ZZLiveBlock; }
			set { _ZZLiveBlock = value; }
		}

		public string LOGON_LANG
		{
			get { return _LOGON_LANG; }
			set { _LOGON_LANG = value; }
		}

		public string DbName
		{
			get { return _DbName; }
			set { _DbName = value; }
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

		public XStatus WindowsStatus
		{
			get { return _WindowsStatus; }
			set { _WindowsStatus = value; }
		}

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public string Template
		{
			get { return _Template; }
			set { _Template = value; }
		}

		public List<LogisticException> Exceptions
		{
			get { return _Exceptions; }
			set { _Exceptions = value; }
		}

		/// <summary>
		/// Loads the posted values into the form's controls and the lookup, by Name.
		/// </summary>
		public void OnInit(HttpContext objHttpContext)
		{
			HttpRequest objRequest = objHttpContext.Request;
			// Only controls whose names came in the request get new text; the others keep their
			// current text.
			foreach (AComponent c in _XForm.Objects)
			{
				if (objRequest[c.Name] != null) c.Text = objRequest[c.Name];
			}
			if (objRequest[LOOKUP_NAME] != null) _LookUp.Text = objRequest[LOOKUP_NAME];
			// The lookup's option control is filled from a field named after itself.
			if (objRequest[_LookUp.XWebOption.Name] != null) _LookUp.XWebOption.Text = objRequest[_LookUp.XWebOption.Name];
		}

		public void Render(HtmlTextWriter objTextWriter)
		{
			// Captions are loaded once for each Render and serve every label, header and message
			// below.
			ZZCaptions objCaptions = new ZZCaptions();
			objCaptions.DbName = DbName;
			objCaptions.LoadCaption();
			// The form posts back to UID_CODE.aspx, the same screen. The title uses the caption
			// key "lbl_" + UID_CODE.
			objTextWriter.Write("<!DOCTYPE html><html lang=\"" + HttpUtility.HtmlEncode(LOGON_LANG) + "\"><head><meta charset=\"utf-8\"><title>"
				+ HttpUtility.HtmlEncode(objCaptions.Caption(UID_CODE, "lbl_" + UID_CODE)) + "</title><style>" + STYLE + "</style><script>" + SCRIPT
				+ "</script></head><body><form method=\"post\" action=\"" + UID_CODE + ".aspx\"><div class=\"ZZTabs\">");
			foreach (VContexts v in _Panels.Tabs)
			{
				// Tabs are plain links, not posts. They carry only ZZLiveBlock and
				// ZZEventArgs=RETRIEVE;ACTIVETAB (%3B is ';'), so the form's values are not sent
				// when switching tabs.
				objTextWriter.Write("<a href=\"" + v.getValue("TAB_UID_CODE") + ".aspx?ZZLiveBlock=" + HttpUtility.UrlEncode(ZZLiveBlock) + "&amp;ZZEventArgs=RETRIEVE%3BACTIVETAB\">"
					+ HttpUtility.HtmlEncode(objCaptions.Caption(UID_CODE, v.getValue("LABEL_ID"))) + "</a>");
			}
			objTextWriter.Write("</div><div class=\"ZZToolBar\">");
			foreach (VContexts v in _ToolBar)
			{
				// Each toolbar row's EVENT_ARGS, EVENT_STATUS and EVENT_STAGE become the ZZPost
				// arguments of its button.
				objTextWriter.Write("<button type=\"button\" onclick=\"ZZPost('" + v.getValue("EVENT_ARGS") + "','" + v.getValue("EVENT_STATUS") + "','" + v.getValue("EVENT_STAGE") + "')\">"
					+ HttpUtility.HtmlEncode(objCaptions.Caption(UID_CODE, v.getValue("LABEL_ID"))) + "</button> ");
			}
			// Enter posts RETRIEVE;LOOKUP and returns false, which stops the browser's own form
			// submit.
			objTextWriter.Write("</div><div class=\"ZZLookup\"><input type=\"text\" name=\"" + LOOKUP_NAME + "\" value=\"" + HttpUtility.HtmlEncode(_LookUp.Text)
				+ "\" onkeydown=\"if(event.keyCode==13){ZZPost('RETRIEVE;LOOKUP','VIEW','');return false;}\"> ");
			// An empty VIEW_STATUS_CODE is treated as VIEW here and for the form below.
			_LookUp.XWebOption.Render(objTextWriter, VIEW_STATUS_CODE == "" ? "VIEW" : VIEW_STATUS_CODE);
			objTextWriter.Write(" <button type=\"button\" onclick=\"ZZPost('RETRIEVE;LOOKUP','VIEW','')\">" + HttpUtility.HtmlEncode(objCaptions.Caption(UID_CODE, "lbl_LOOKUP")) + "</button></div><div class=\"ZZExceptions\">");
			foreach (LogisticException ex in Exceptions)
			{
				// Gives "caption of lbl_Name: caption of Logistic", plus " (Refx)" when Refx is
				// not empty. The whole text is HTML-encoded once.
				objTextWriter.Write("<p>" + HttpUtility.HtmlEncode(objCaptions.Caption(UID_CODE, "lbl_" + ex.Name) + ": " + objCaptions.Caption(UID_CODE, ex.Logistic) + (ex.Refx == "" ? "" : " (" + ex.Refx + ")")) + "</p>");
			}
			objTextWriter.Write("</div>");
			_XForm.Render(objTextWriter, VIEW_STATUS_CODE == "" ? "VIEW" : VIEW_STATUS_CODE);
			if (_WxfPanel != null) _WxfPanel.Render(objTextWriter, objCaptions);
			// The status values return with the next post; the event ones are set by the buttons.
			foreach (string sName in new string[] { "ZZEventArgs", "ZZEventOpts", "ZZEventStatus", "ZZEventStage" }) WindowsStatus[sName] = "";
			// The next request reads IsPostBack as YES through XStatus.
			WindowsStatus["IsPostBack"] = "YES";
			// Keys holds only names read or set during this request, because XStatus copies a
			// request value in only on its first read. A status value that nothing touched is not
			// carried to the next post.
			foreach (string sName in WindowsStatus.Keys)
			{
				objTextWriter.Write("<input type=\"hidden\" name=\"" + sName + "\" value=\"" + HttpUtility.HtmlEncode(WindowsStatus[sName]) + "\">");
			}
			objTextWriter.Write("</form></body></html>");
		}
	}
}
