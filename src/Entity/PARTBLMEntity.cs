/*
 * Holds one row of the PARTBLM table as plain properties, each backed by a private field and
 * tagged with the table and column it maps to. No property checks or changes its value. The
 * starting values are empty strings, zero and DateTime.MinValue. The framework code reads these as
 * "not set": ZZDefault.getDefault fills "" and 0 from ZZDEFAULT, and XConvert.ToDateTimeString
 * prints MinValue as "". The ZSECURITY_ fields are the columns that ZZDataPermission filters on.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	/// <summary>
	/// One row of table PARTBLM, the item master.
	/// </summary>
	public class PARTBLMEntity : EntityObject
	{
		#region "PARTBLM"
		/// <summary>
		/// String fields start as "" rather than null, so ZZDefault.getDefault's test Current == ""
		/// sees a new row as empty and fills it from ZZDEFAULT.
		/// </summary>
		private string _ITEM_NO = "";
		private string _ITEM_ABBR_NAME = "";
		private string _ITEM_ALIAS_NAME = "";
		private string _ITEM_NAME01 = "";
		private string _ITEM_NAME02 = "";
		private string _ITEM_NAME05 = "";
		private string _CLASS_CODE = "";
		private string _CAT_CODE = "";
		private string _UOM_CODE = "";
		private string _ABC_CLASS_CODE = "";
		/// <summary>
		/// Zero means unset to ZZDefault's decimal and int overloads. A MIN_STK or EXPIRY_DAY
		/// entered as 0 is therefore replaced by the configured default, if there is one.
		/// </summary>
		private decimal _MIN_STK = 0;
		private int _EXPIRY_DAY = 0;
		/// <summary>
		/// DateTime.MinValue marks a missing date, which XConvert.ToDateTimeString renders as an
		/// empty string rather than the year 1 date.
		/// </summary>
		private DateTime _ZADD_DATE = DateTime.MinValue;
		private string _ZADD_USER = "";
		private DateTime _ZCHG_DATE = DateTime.MinValue;
		private string _ZCHG_USER = "";
		/// <summary>
		/// ZZDataPermission.AccessCondition compares ZSECURITY_CODEn with the logon's
		/// SECURITY_CODEn, but only for codes the logon has filled in. A logon with only
		/// SECURITY_CODE2 set sees every row whose ZSECURITY_CODE2 equals it, whatever the other
		/// five hold.
		/// </summary>
		private string _ZSECURITY_CODE1 = "";
		private string _ZSECURITY_CODE2 = "";
		private string _ZSECURITY_CODE3 = "";
		private string _ZSECURITY_CODE4 = "";
		private string _ZSECURITY_CODE5 = "";
		private string _ZSECURITY_CODE6 = "";
		/// <summary>
		/// ZZDataPermission.UpdateCondition requires ZSECURITY_RIGHT to be less than the logon's
		/// SECURITY_RIGHT plus one. For a logon right of 3 the test is "&lt; 4", so rows with
		/// rights 0 to 3 can be updated or deleted.
		/// </summary>
		private int _ZSECURITY_RIGHT = 0;

		/// <summary>
		/// Each property's attribute names table PARTBLM and a ColumnName equal to the property
		/// name. Renaming a property without its attribute keeps the column binding, and renaming
		/// only the attribute moves it.
		/// </summary>
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NO")]
		public string ITEM_NO
		{
			get { return _ITEM_NO; }
			// Setters store the value as given, null included. This differs from the Text setters
			// of the form controls, which turn null into "".
			set { _ITEM_NO = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_ABBR_NAME")]
		public string ITEM_ABBR_NAME
		{
			get { return _ITEM_ABBR_NAME; }
			set { _ITEM_ABBR_NAME = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_ALIAS_NAME")]
		public string ITEM_ALIAS_NAME
		{
			get { return _ITEM_ALIAS_NAME; }
			set { _ITEM_ALIAS_NAME = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NAME01")]
		public string ITEM_NAME01
		{
			get { return _ITEM_NAME01; }
			set { _ITEM_NAME01 = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NAME02")]
		public string ITEM_NAME02
		{
			get { return _ITEM_NAME02; }
			set { _ITEM_NAME02 = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NAME05")]
		public string ITEM_NAME05
		{
			get { return _ITEM_NAME05; }
			set { _ITEM_NAME05 = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "CLASS_CODE")]
		public string CLASS_CODE
		{
			get { return _CLASS_CODE; }
			set { _CLASS_CODE = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "CAT_CODE")]
		public string CAT_CODE
		{
			get { return _CAT_CODE; }
			set { _CAT_CODE = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "UOM_CODE")]
		public string UOM_CODE
		{
			get { return _UOM_CODE; }
			set { _UOM_CODE = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ABC_CLASS_CODE")]
		public string ABC_CLASS_CODE
		{
			get { return _ABC_CLASS_CODE; }
			set { _ABC_CLASS_CODE = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "MIN_STK")]
		public decimal MIN_STK
		{
			get { return _MIN_STK; }
			set { _MIN_STK = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "EXPIRY_DAY")]
		public int EXPIRY_DAY
		{
			get { return _EXPIRY_DAY; }
			set { _EXPIRY_DAY = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZADD_DATE")]
		public DateTime ZADD_DATE
		{
			get { return _ZADD_DATE; }
			set { _ZADD_DATE = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZADD_USER")]
		public string ZADD_USER
		{
			get { return _ZADD_USER; }
			set { _ZADD_USER = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZCHG_DATE")]
		public DateTime ZCHG_DATE
		{
			get { return _ZCHG_DATE; }
			set { _ZCHG_DATE = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZCHG_USER")]
		public string ZCHG_USER
		{
			get { return _ZCHG_USER; }
			set { _ZCHG_USER = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZSECURITY_CODE1")]
		public string ZSECURITY_CODE1
		{
			get { return _ZSECURITY_CODE1; }
			set { _ZSECURITY_CODE1 = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZSECURITY_CODE2")]
		public string ZSECURITY_CODE2
		{
			get { return _ZSECURITY_CODE2; }
			set { _ZSECURITY_CODE2 = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZSECURITY_CODE3")]
		public string ZSECURITY_CODE3
		{
			get { return _ZSECURITY_CODE3; }
			set { _ZSECURITY_CODE3 = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZSECURITY_CODE4")]
		public string ZSECURITY_CODE4
		{
			get { return _ZSECURITY_CODE4; }
			set { _ZSECURITY_CODE4 = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZSECURITY_CODE5")]
		public string ZSECURITY_CODE5
		{
			get { return _ZSECURITY_CODE5; }
			set { _ZSECURITY_CODE5 = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZSECURITY_CODE6")]
		public string ZSECURITY_CODE6
		{
			get { return _ZSECURITY_CODE6; }
			set { _ZSECURITY_CODE6 = value; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZSECURITY_RIGHT")]
		public int ZSECURITY_RIGHT
		{
			get { return _ZSECURITY_RIGHT; }
			set { _ZSECURITY_RIGHT = value; }
		}
		#endregion
	}
}
