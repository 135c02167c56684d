using System;
using System.Collections.Generic;
using System.Globalization;
using Dot.StreamObject;
using Ixlelin.Framework.Business;

namespace Ixlelin.Framework
{
	/// <summary>
	/// The logged-on sessions (ZZLIVE): sign-in is outside this program, so seeded rows stand in.
	/// </summary>
	public class XLiveManagement
	{
		private static XLiveManagement _Instance = new XLiveManagement();
		private string _DbName = "";

		public static XLiveManagement getInstance()
		{
			return _Instance;
		}

		public string DbName
		{
			get { return _DbName; }
			set { _DbName = value; }
		}

		/// <summary>
		/// LOGON_ID and LOGON_LANG of the session; empty for an unknown one.
		/// </summary>
		public VContexts this[string ZZLiveBlock]
		{
			get
			{
				StreamContext Trans = new StreamContext(DbName);
				VContexts v = VContexts.Row(Trans, "SELECT LOGON_ID, LOGON_LANG FROM ZZLIVE WHERE LIVE_BLOCK = @p0", ZZLiveBlock);
				Trans.Close();
				return v;
			}
		}
	}

	/// <summary>
	/// The captions (ZZCAPTION) of the screens; a label without one shows its id.
	/// </summary>
	public class ZZCaptions
	{
		private string _DbName = "";
		private Dictionary<string, string> _Captions = new Dictionary<string, string>();

		public string DbName
		{
			get { return _DbName; }
			set { _DbName = value; }
		}

		public void LoadCaption()
		{
			StreamContext Trans = new StreamContext(DbName);
			foreach (VContexts v in VContexts.Rows(Trans, "SELECT UID_CODE, LABEL_ID, CAPTION FROM ZZCAPTION"))
			{
				_Captions[v.getValue("UID_CODE") + "." + v.getValue("LABEL_ID")] = v.getValue("CAPTION");
			}
			Trans.Close();
		}

		public string Caption(string UID_CODE, string LABEL_ID)
		{
			string sCaption;
			return _Captions.TryGetValue(UID_CODE + "." + LABEL_ID, out sCaption) ? sCaption : LABEL_ID;
		}
	}

	/// <summary>
	/// The screen's configured defaults (ZZDEFAULT), applied to fields that are still empty.
	/// </summary>
	public class ZZDefault : BLogic
	{
		private string _UID_CODE = "";

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		private string Value(string Column)
		{
			return VContexts.Row(Trans, "SELECT DEFAULT_VALUE FROM ZZDEFAULT WHERE UID_CODE = @p0 AND COLUMN_NAME = @p1", UID_CODE, Column).getValue("DEFAULT_VALUE");
		}

		public string getDefault(string Column, string Current)
		{
			return Current == "" ? Value(Column) : Current;
		}

		public decimal getDefault(string Column, decimal Current)
		{
			return Current == 0 ? new XConvert().ToDecimal(Value(Column)) : Current;
		}

		public int getDefault(string Column, int Current)
		{
			return Current == 0 ? new XConvert().ToInt(Value(Column)) : Current;
		}
	}

	/// <summary>
	/// Row security (ZZDATAAUTH): a row is readable when each non-empty SECURITY_CODEn of the logon
	/// equals its ZSECURITY_CODEn, and updatable or deletable when also its ZSECURITY_RIGHT is not
	/// above the logon's SECURITY_RIGHT.
	/// </summary>
	public class ZZDataPermission : BLogic
	{
		private string _TABLE_NAME = "";
		private VContexts _ACCESS_AUTH = new VContexts();

		public string TABLE_NAME
		{
			get { return _TABLE_NAME; }
			set { _TABLE_NAME = value; }
		}

		public VContexts ACCESS_AUTH
		{
			get { return _ACCESS_AUTH; }
		}

		public void DataAccessRight()
		{
			_ACCESS_AUTH = VContexts.Row(Trans, "SELECT * FROM ZZDATAAUTH WHERE LOGON_ID = @p0 AND TABLE_NAME = @p1", ZZLOGON_ID, TABLE_NAME);
		}

		public void AccessCondition(Condition objCondition)
		{
			for (int i = 1; i <= 6; i++)
			{
				string sCode = _ACCESS_AUTH.getValue("SECURITY_CODE" + i);
				if (sCode != "") objCondition.Equals("ZSECURITY_CODE" + i, sCode);
			}
		}

		public void UpdateCondition(Condition objCondition)
		{
			AccessCondition(objCondition);
			objCondition.LessThan("ZSECURITY_RIGHT", _ACCESS_AUTH.getInteger("SECURITY_RIGHT") + 1);
		}

		public void DeleteCondition(Condition objCondition)
		{
			UpdateCondition(objCondition);
		}
	}

	/// <summary>
	/// The rights (ZZDOCSAUTH) that a logon holds on a screen: ACCESS, ADDNEW, UPDATE, DELETE, SECURITY_CODE.
	/// </summary>
	public class ZZDocsPermission : BLogic
	{
		public bool AccessRight(string UID_CODE, string LOGON_ID, string RIGHT_CODE)
		{
			return VContexts.Rows(Trans, "SELECT 1 FROM ZZDOCSAUTH WHERE UID_CODE = @p0 AND LOGON_ID = @p1 AND RIGHT_CODE = @p2", UID_CODE, LOGON_ID, RIGHT_CODE).Count > 0;
		}
	}

	/// <summary>
	/// Settings (ZZSETTING): the logon's own, else the general one (LOGON_ID ""), else the default.
	/// </summary>
	public class ZZSetting : BLogic
	{
		public bool getBoolean(string Name, string Default)
		{
			VContexts v = VContexts.Row(Trans, "SELECT SETTING_VALUE FROM ZZSETTING WHERE SETTING_NAME = @p0 AND LOGON_ID IN (@p1, '') ORDER BY LOGON_ID DESC", Name, ZZLOGON_ID);
			return (v.Contains("SETTING_VALUE") ? v.getValue("SETTING_VALUE") : Default) == "YES";
		}
	}

	public class XConvert : BLogic
	{
		public string ToDateTimeString(DateTime Value)
		{
			return Value == DateTime.MinValue ? "" : Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}

		public string ToString(string Value)
		{
			return Value ?? "";
		}

		public string ToString(decimal Value)
		{
			return Value.ToString(CultureInfo.InvariantCulture);
		}

		public string ToString(int Value)
		{
			return Value.ToString(CultureInfo.InvariantCulture);
		}

		public decimal ToDecimal(string Value)
		{
			decimal d = 0;
			decimal.TryParse(Value, NumberStyles.Number, CultureInfo.InvariantCulture, out d);
			return d;
		}

		public int ToInt(string Value)
		{
			int i = 0;
			int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out i);
			return i;
		}
	}

	/// <summary>
	/// Loads a configured query: ZZUSQL (its FROM and ORDER BY text) and ZZUSQLCOL (its columns in
	/// select order).
	/// </summary>
	public class ZZSQLStatement : BLogic
	{
		private string _UID_CODE = "";
		private int _Restrict = 0;
		private ZZQLite _oZZQLite;

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public int Restrict
		{
			get { return _Restrict; }
			set { _Restrict = value; }
		}

		public ZZQLite oZZQLite
		{
			get { return _oZZQLite; }
		}

		public void Process(string USQL_CODE)
		{
			VContexts objQuery = VContexts.Row(Trans, "SELECT FROM_TEXT, ORDER_TEXT FROM ZZUSQL WHERE USQL_CODE = @p0", USQL_CODE);
			_oZZQLite = new ZZQLite();
			_oZZQLite.FROM_TEXT = objQuery.getValue("FROM_TEXT");
			_oZZQLite.ORDER_TEXT = objQuery.getValue("ORDER_TEXT");
			_oZZQLite.Restrict = Restrict;
			foreach (VContexts v in VContexts.Rows(Trans, "SELECT NAME, TABLE_NAME, COLUMN_NAME FROM ZZUSQLCOL WHERE USQL_CODE = @p0 ORDER BY ORDINAL", USQL_CODE))
			{
				AttributeMapping objMapping = new AttributeMapping();
				objMapping.Name = v.getValue("NAME");
				objMapping.TableName = v.getValue("TABLE_NAME");
				objMapping.ColumnName = v.getValue("COLUMN_NAME");
				_oZZQLite.AttributeMappings.Add(objMapping);
			}
		}
	}

	/// <summary>
	/// Builds the SQL text of a configured query with its where clauses; their values are kept in
	/// Parameters.
	/// </summary>
	public class ZZQLite
	{
		private List<AttributeMapping> _AttributeMappings = new List<AttributeMapping>();
		private List<string> _Wheres = new List<string>();
		private Dictionary<string, object> _Parameters = new Dictionary<string, object>();
		private string _FROM_TEXT = "";
		private string _ORDER_TEXT = "";
		private int _Restrict = 0;
		private string _SQLStatement = "";

		public List<AttributeMapping> AttributeMappings
		{
			get { return _AttributeMappings; }
		}

		public Dictionary<string, object> Parameters
		{
			get { return _Parameters; }
		}

		public string FROM_TEXT
		{
			get { return _FROM_TEXT; }
			set { _FROM_TEXT = value; }
		}

		public string ORDER_TEXT
		{
			get { return _ORDER_TEXT; }
			set { _ORDER_TEXT = value; }
		}

		public int Restrict
		{
			get { return _Restrict; }
			set { _Restrict = value; }
		}

		public string SQLStatement
		{
			get { return _SQLStatement; }
		}

		/// <summary>
		/// Kind "" matches one column; "ZZLOOKUP_ANY_COLUMN" any column of a ";" list. A column is
		/// named as TABLE.COLUMN or by its Name; one that is not in the query adds nothing.
		/// </summary>
		public void AddXWhereClause(string Kind, string Columns, string Value)
		{
			if (Value == "") return;
			string[] sColumns = Kind == "ZZLOOKUP_ANY_COLUMN" ? Columns.Split(';') : new string[] { Columns };
			List<string> sTerms = new List<string>();
			string sName = "@w" + _Parameters.Count;
			foreach (string sColumn in sColumns)
			{
				foreach (AttributeMapping m in _AttributeMappings)
				{
					if (sColumn != "" && (sColumn == m.TableName + "." + m.ColumnName || sColumn == m.Name))
					{
						sTerms.Add(Condition.Match(m.TableName + "." + m.ColumnName, sName));
					}
				}
			}
			if (sTerms.Count == 0) return;
			_Parameters[sName] = Value;
			_Wheres.Add("(" + string.Join(" OR ", sTerms.ToArray()) + ")");
		}

		public void Make()
		{
			List<string> sColumns = new List<string>();
			foreach (AttributeMapping m in _AttributeMappings) sColumns.Add(m.TableName + "." + m.ColumnName);
			_SQLStatement = "SELECT " + string.Join(", ", sColumns.ToArray()) + " FROM " + _FROM_TEXT;
			if (_Wheres.Count > 0) _SQLStatement += " WHERE " + string.Join(" AND ", _Wheres.ToArray());
			if (_ORDER_TEXT != "") _SQLStatement += " ORDER BY " + _ORDER_TEXT;
			if (_Restrict > 0) _SQLStatement += " LIMIT " + _Restrict;
		}
	}

	/// <summary>
	/// One column's definition, as the database holds it.
	/// </summary>
	public class ZZCOLUMN : BLogic
	{
		private bool _PK_COLUMN_BIT = false;

		public bool PK_COLUMN_BIT
		{
			get { return _PK_COLUMN_BIT; }
		}

		public void getDefault(string TABLE_NAME, string COLUMN_NAME)
		{
			_PK_COLUMN_BIT = VContexts.Row(Trans, "SELECT pk FROM pragma_table_info(@p0) WHERE name = @p1", TABLE_NAME, COLUMN_NAME).getInteger("pk") > 0;
		}
	}

	/// <summary>
	/// Key generation; this screen keys items by hand, so only the transaction is handed to it.
	/// </summary>
	public class ZZHDKeyLib : BLogic
	{
	}
}
