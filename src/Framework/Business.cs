using System.Web;
using System.Web.UI;
using Dot.StreamObject;

namespace Ixlelin.Framework.Business
{
	/// <summary>
	/// Base of a screen's model: the transaction, the logged-on session and the logon it runs for.
	/// </summary>
	public class BLogic
	{
		private StreamContext _Trans;
		private string _ZZLiveBlock = "";
		private string _ZZLOGON_ID = "";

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

		public string ZZLOGON_ID
		{
			get { return _ZZLOGON_ID; }
			set { _ZZLOGON_ID = value; }
		}
	}

	/// <summary>
	/// One event of a screen: its action, code, status, sender, row limit and named data.
	/// </summary>
	public class XEventArgs
	{
		private int _Top = 0;
		private VContexts _Data = new VContexts();
		private string _UDEF_CODE = "";
		private string _Events = "";
		private string _STATUS_CODE = "";
		private string _Sender = "";

		public int Top
		{
			get { return _Top; }
			set { _Top = value; }
		}

		public VContexts Data
		{
			get { return _Data; }
			set { _Data = value; }
		}

		public string UDEF_CODE
		{
			get { return _UDEF_CODE; }
			set { _UDEF_CODE = value; }
		}

		public string Events
		{
			get { return _Events; }
			set { _Events = value; }
		}

		public string STATUS_CODE
		{
			get { return _STATUS_CODE; }
			set { _STATUS_CODE = value; }
		}

		public string Sender
		{
			get { return _Sender; }
			set { _Sender = value; }
		}
	}

	/// <summary>
	/// Base of a screen's action. Process is the base dispatch: ZZEventArgs is "ACTION;CODE" and
	/// names the handler, "RETRIEVE;NEXT" -> OnRetrieve("NEXT"), "ADDNEW", "UPDATE", "DELETE",
	/// "DEFAULT"; any other action -> OnUserDef(action, code); none -> OnRetrieve("").
	/// </summary>
	public class BaseAction
	{
		private StreamContext _Trans;
		private string _DbName = "";
		private string _ZZEventArgs = "";
		private string _ZZVIEW_STATUS_CODE = "";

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

		public string ZZEventArgs
		{
			get { return _ZZEventArgs; }
			set { _ZZEventArgs = value; }
		}

		public string ZZVIEW_STATUS_CODE
		{
			get { return _ZZVIEW_STATUS_CODE; }
			set { _ZZVIEW_STATUS_CODE = value; }
		}

		public virtual void OnInit(HttpContext objHttpContext)
		{
		}

		public virtual void Process()
		{
			string[] sArgs = (ZZEventArgs + ";").Split(';');
			switch (sArgs[0])
			{
			case "":
			case "RETRIEVE":
				OnRetrieve(sArgs[1]);
				break;
			case "ADDNEW":
				OnAddNew();
				break;
			case "UPDATE":
				OnUpdate();
				break;
			case "DELETE":
				OnDelete();
				break;
			case "DEFAULT":
				OnDefault();
				break;
			default:
				OnUserDef(sArgs[0], sArgs[1]);
				break;
			}
		}

		public virtual void Render(HtmlTextWriter objTextWriter)
		{
		}

		public virtual void OnRetrieve(string cDefined_Code)
		{
		}

		public virtual void OnDefault()
		{
		}

		public virtual void OnUpdate()
		{
		}

		public virtual void OnAddNew()
		{
		}

		public virtual void OnDelete()
		{
		}

		public virtual void OnUserDef(string cAction_Code, string cDefined_Code)
		{
		}
	}

	public class Util
	{
		public static bool IsNullOrEmpty(string Value)
		{
			return string.IsNullOrEmpty(Value);
		}
	}
}
