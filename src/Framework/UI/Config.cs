using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using Dot.StreamObject;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// The choices (ZZOPTION) of the option set OPT_CODE.
	/// </summary>
	public class XOption
	{
		private string _UID_CODE = "";
		private StreamContext _Trans;
		private string _OPT_CODE = "";
		private List<KeyValuePair<string, string>> _Option = new List<KeyValuePair<string, string>>();

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public string OPT_CODE
		{
			get { return _OPT_CODE; }
			set { _OPT_CODE = value; }
		}

		public List<KeyValuePair<string, string>> Option
		{
			get { return _Option; }
		}

		public void Process()
		{
			_Option.Clear();
			foreach (VContexts v in VContexts.Rows(Trans, "SELECT OPT_KEY, OPT_NAME FROM ZZOPTION WHERE OPT_CODE = @p0 ORDER BY ORDINAL", OPT_CODE))
			{
				_Option.Add(new KeyValuePair<string, string>(v.getValue("OPT_KEY"), v.getValue("OPT_NAME")));
			}
		}
	}

	/// <summary>
	/// The field dependencies (ZZDEPEND) of a screen.
	/// </summary>
	public class XDepend
	{
		private string _UID_CODE = "";
		private StreamContext _Trans;
		private List<VContexts> _Depends = new List<VContexts>();

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public List<VContexts> Depends
		{
			get { return _Depends; }
		}

		public void Process()
		{
			_Depends = VContexts.Rows(Trans, "SELECT * FROM ZZDEPEND WHERE UID_CODE = @p0", UID_CODE);
		}
	}

	/// <summary>
	/// The user-defined fields (ZZCDF) of a screen, in ORDINAL order.
	/// </summary>
	public class ZZCDF
	{
		private string _UID_CODE = "";
		private StreamContext _Trans;
		private List<VContexts> _ZZCDFS = new List<VContexts>();

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public List<VContexts> ZZCDFS
		{
			get { return _ZZCDFS; }
		}

		public void Process()
		{
			_ZZCDFS = VContexts.Rows(Trans, "SELECT * FROM ZZCDF WHERE UID_CODE = @p0 ORDER BY ORDINAL", UID_CODE);
		}
	}

	/// <summary>
	/// The buttons (ZZBTN) of the ";" separated button sets BTNS_CODE, of class BTN_CLASS_CODE ("" for
	/// any), that fit the entity's DATA_STATUS_CODE (a button with none fits every status).
	/// </summary>
	public class ZZBTNS
	{
		private string _BTNS_CODE = "";
		private string _UID_CODE = "";
		private string _BTN_CLASS_CODE = "";
		private StreamContext _Trans;
		private string _DATA_STATUS_CODE = "";
		private string _VIEW_STAGEU_CODE = "";
		private WebBTNS _BTNS = new WebBTNS();

		public string BTNS_CODE
		{
			get { return _BTNS_CODE; }
			set { _BTNS_CODE = value; }
		}

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public string BTN_CLASS_CODE
		{
			get { return _BTN_CLASS_CODE; }
			set { _BTN_CLASS_CODE = value; }
		}

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public string DATA_STATUS_CODE
		{
			get { return _DATA_STATUS_CODE; }
			set { _DATA_STATUS_CODE = value; }
		}

		public string VIEW_STAGEU_CODE
		{
			get { return _VIEW_STAGEU_CODE; }
			set { _VIEW_STAGEU_CODE = value; }
		}

		public WebBTNS BTNS
		{
			get { return _BTNS; }
		}

		public void Process()
		{
			_BTNS.Clear();
			foreach (string sCode in BTNS_CODE.Split(';'))
			{
				_BTNS.AddRange(VContexts.Rows(Trans, "SELECT * FROM ZZBTN WHERE BTNS_CODE = @p0 AND (BTN_CLASS_CODE = @p1 OR @p1 = '') AND (DATA_STATUS_CODE = '' OR DATA_STATUS_CODE = @p2) ORDER BY ORDINAL", sCode, BTN_CLASS_CODE, DATA_STATUS_CODE));
			}
		}
	}

	/// <summary>
	/// The screen's toolbar: every button of its sets that fits the entity's status.
	/// </summary>
	public class dbToolbar : ZZBTNS
	{
		public WebBTNS XWebBTNS
		{
			get { return BTNS; }
		}
	}

	/// <summary>
	/// Values of the screens kept across the requests of one browser session, and the tabs.
	/// </summary>
	public class WebPanels
	{
		private VContexts _Values = new VContexts();
		private Dictionary<string, VContexts> _VContexts = new Dictionary<string, VContexts>();
		private List<VContexts> _Tabs = new List<VContexts>();

		public string this[string UID_CODE, string Key]
		{
			get { return _Values[UID_CODE + "." + Key]; }
			set { _Values[UID_CODE + "." + Key] = value; }
		}

		public void setValue(string UID_CODE, string Key, VContexts objVContexts)
		{
			_VContexts[UID_CODE + "." + Key] = objVContexts;
		}

		public VContexts getVContexts(string UID_CODE, string Key)
		{
			return _VContexts.ContainsKey(UID_CODE + "." + Key) ? _VContexts[UID_CODE + "." + Key] : new VContexts();
		}

		/// <summary>
		/// The tabs (ZZTAB rows: TAB_UID_CODE, LABEL_ID) of the screen.
		/// </summary>
		public List<VContexts> Tabs
		{
			get { return _Tabs; }
			set { _Tabs = value; }
		}
	}

	/// <summary>
	/// Creates the screen's panels: those of the browser session, with the screen's tabs.
	/// </summary>
	public class dbTab
	{
		private string _UID_CODE = "";
		private StreamContext _Trans;
		private WebPanels _Panels;

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public WebPanels Panels
		{
			get { return _Panels; }
		}

		public void Create()
		{
			HttpSessionState objSession = HttpContext.Current == null ? null : HttpContext.Current.Session;
			_Panels = objSession == null ? null : (WebPanels) objSession["WebPanels"];
			if (_Panels == null)
			{
				_Panels = new WebPanels();
				if (objSession != null) objSession["WebPanels"] = _Panels;
			}
			_Panels.Tabs = VContexts.Rows(Trans, "SELECT TAB_UID_CODE, LABEL_ID FROM ZZTAB WHERE UID_CODE = @p0 ORDER BY ORDINAL", UID_CODE);
		}
	}
}
