/*
 * Holds one PARTBLM record, plus its status, USECURITY and USTAMP values, for the UID02158A panel.
 * Each PARTBLM property carries an AttributeMapping that names its table and column. UID02158AUI
 * passes instances to UID02158AM and gets instances back. It then checks DATA_STATUS_CODE and the
 * Exceptions list on the returned instance to decide whether that instance replaces the one the
 * view holds.
 */
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.BlockMetas;

namespace Ixlelin.UserPanel
{
	public class UID02158AE : EntityObject
	{
		#region "PARTBLM"
		/// <summary>
		/// Every string field starts as an empty string, not null, so a new entity can be handed to
		/// the model or joined into trace text before anything is assigned.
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
		/// The numeric columns start at zero until the model or the view sets them.
		/// </summary>
		private decimal _MIN_STK = 0;
		private int _EXPIRY_DAY = 0;


		/// <summary>
		/// ITEM_NO is the only value PK_DATA encodes. It is also the only property the PICKUP and
		/// ACTIVETAB paths in UID02158AUI set before they call the model to retrieve.
		/// </summary>
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NO")]
		public string ITEM_NO
		{
			get { return _ITEM_NO; }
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



		/// <summary>
		/// Public field that starts as an empty list on each new instance. UID02158AUI treats a
		/// Count of zero as success and commits the transaction, and it copies the list to the view
		/// in either case.
		/// </summary>
		public List<LogisticException> Exceptions = new List<LogisticException>();
		#endregion


		#region "@MAS status"
		private string _DATA_ATVT_CODE = "";
		/// <summary>
		/// Starts as "Unproven". After a retrieve, UID02158AUI puts the entity into the view only
		/// when this reads "Verified", so an instance whose status is left at this default is not
		/// shown.
		/// </summary>
		private string _DATA_STATUS_CODE = "Unproven";
		private string _ATVT_CODE = "";
		private string _P_DATA = "";

		private Wxf _Wxf = new Wxf();

		public string DATA_STATUS_CODE
		{
			get { return _DATA_STATUS_CODE; }
			set { _DATA_STATUS_CODE = value; }
		}

		public string DATA_ATVT_CODE
		{
			get { return _DATA_ATVT_CODE; }
			set { _DATA_ATVT_CODE = value; }
		}
		public string ATVT_CODE
		{
			get { return _ATVT_CODE; }
			set { _ATVT_CODE = value; }
		}
		public string P_DATA
		{
			get { return _P_DATA; }
			set { _P_DATA = value; }

		}
		public Wxf Wxf
		{
			get { return _Wxf; }
			set { _Wxf = value; }

		}

		/// <summary>
		/// Builds the text "ITEM_NO=" followed by the item number and passes it to
		/// ZZGeneral.Base64Encoder; for ITEM_NO "A1" the input is "ITEM_NO=A1". This key=value form
		/// matches the '=' separator the PICKUP branch in UID02158AUI splits on.
		/// </summary>
		public string PK_DATA
		{
			get
			{
				return Ixlelin.Framework.Util.ZZGeneral.Base64Encoder("ITEM_NO=" + ITEM_NO);
			}
		}
		#endregion


		#region "USECURITY"
		private string _USECURITY_CODE1 = "";
		private string _USECURITY_CODE2 = "";
		private string _USECURITY_CODE3 = "";
		private string _USECURITY_CODE4 = "";
		private string _USECURITY_CODE5 = "";
		private string _USECURITY_CODE6 = "";
		/// <summary>
		/// Defaults to 50 on a new instance, while the six codes above default to empty strings.
		/// </summary>
		private int _USECURITY_RIGHT = 50;

		public string USECURITY_CODE1
		{
			get { return _USECURITY_CODE1; }
			set { _USECURITY_CODE1 = value; }
		}

		public string USECURITY_CODE2
		{
			get { return _USECURITY_CODE2; }
			set { _USECURITY_CODE2 = value; }
		}

		public string USECURITY_CODE3
		{
			get { return _USECURITY_CODE3; }
			set { _USECURITY_CODE3 = value; }
		}

		public string USECURITY_CODE4
		{
			get { return _USECURITY_CODE4; }
			set { _USECURITY_CODE4 = value; }
		}

		public string USECURITY_CODE5
		{
			get { return _USECURITY_CODE5; }
			set { _USECURITY_CODE5 = value; }
		}

		public string USECURITY_CODE6
		{
			get { return _USECURITY_CODE6; }
			set { _USECURITY_CODE6 = value; }
		}


		public int USECURITY_RIGHT
		{
			get { return _USECURITY_RIGHT; }
			set { _USECURITY_RIGHT = value; }
		}
		#endregion


		#region "USTAMP"
		/// <summary>
		/// The stamp dates are held as strings, so any date formatting or parsing is left to
		/// whatever code fills or reads them.
		/// </summary>
		private string _UZADD_DATE = "";
		private string _UZADD_USER = "";
		private string _UZCHG_DATE = "";
		private string _UZCHG_USER = "";

		public string UZADD_DATE
		{
			get { return _UZADD_DATE; }
			set { _UZADD_DATE = value; }
		}

		public string UZADD_USER
		{
			get { return _UZADD_USER; }
			set { _UZADD_USER = value; }
		}

		public string UZCHG_DATE
		{
			get { return _UZCHG_DATE; }
			set { _UZCHG_DATE = value; }
		}

		public string UZCHG_USER
		{
			get { return _UZCHG_USER; }
			set { _UZCHG_USER = value; }
		}
		#endregion
	}
}
