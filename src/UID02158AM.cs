/*
 * Checks, defaults, searches, browses, adds, changes and deletes Entity.PARTBLMEntity records
 * keyed by ITEM_NO, passing data to and from callers through UID02158AE objects. Initialize must
 * run first, after ZZLiveBlock, Trans and ZZLOGON_ID are set on this object, because it copies
 * them into the helper objects the other methods use. Search, Retrieves, AddNew, Update and Delete
 * each start by asking _DocsPermission for a right. Problems are reported by adding
 * LogisticException entries to the entity's Exceptions list and returning it, not by throwing.
 * Retrieves, Update and Delete also narrow their conditions through _DataPermission.
 */
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;

namespace Ixlelin.UserPanel
{
	/// <summary>
	/// Every public method returns the UID02158AE it was given, changed in place, so callers read
	/// both results and errors from that one object.
	/// </summary>
	public class UID02158AM : BLogic
	{
		/// <summary>
		/// Tag passed to ZZTrace.Debug so the trace lines from Retrieves can be traced back to this
		/// class.
		/// </summary>
		private const string ZFILE_NAME = "UID02158AM";
		private const string IXLELIN_EDITION = "MIN";

		/// <summary>
		/// Update and Delete rebuild this at the start of each call, so no criteria carry over from
		/// one call to the next.
		/// </summary>
		private CriteriaRetrieve objRetrieveEntity;
		private List<EntityObject> objEntityContainer;
		/// <summary>
		/// Retrieves, Update and Delete each overwrite this with a fresh condition before use.
		/// </summary>
		private Condition objCondition;

		/// <summary>
		/// UID_CODE is set in the constructor; the session values are added in Initialize.
		/// </summary>
		private ZZDefault objDefault = new ZZDefault();
		/// <summary>
		/// Initialize computes the access rights for table PARTBLM once; AddNew recomputes them
		/// before reading ACCESS_AUTH.
		/// </summary>
		private ZZDataPermission _DataPermission = new ZZDataPermission();
		private ZZDocsPermission _DocsPermission = new ZZDocsPermission();
		private ZZSetting _Setting = new ZZSetting ();
		private XConvert _Convert = new XConvert ();

		public UID02158AM()
		{
			// Set here, before Initialize runs, so Default can call getDefault with this code as
			// soon as the session values are copied.
			objDefault.UID_CODE = "UID02158A";
		}

		/// <summary>
		/// Copies the inherited session values by assignment, so if ZZLiveBlock, Trans or
		/// ZZLOGON_ID change afterwards, this method must be called again.
		/// </summary>
		public void Initialize()
		{
			objDefault.ZZLiveBlock = this.ZZLiveBlock;
			objDefault.Trans = this.Trans;
			objDefault.ZZLOGON_ID = this.ZZLOGON_ID;

			_Convert.ZZLiveBlock = this.ZZLiveBlock;
			_Convert.Trans = this.Trans;

			_DataPermission.ZZLiveBlock = this.ZZLiveBlock;
			_DataPermission.Trans = this.Trans;
			_DataPermission.TABLE_NAME = "PARTBLM";
			_DataPermission.ZZLOGON_ID = this.ZZLOGON_ID;
			// Needs TABLE_NAME, Trans and ZZLOGON_ID assigned first, which is why it comes after
			// the lines above.
			_DataPermission.DataAccessRight();

			_DocsPermission.ZZLiveBlock = this.ZZLiveBlock;
			_DocsPermission.Trans = this.Trans;

			_Setting.ZZLOGON_ID = this.ZZLOGON_ID;
			_Setting.Trans = this.Trans;
		}

		public UID02158AE Verify(UID02158AE _Entity)
		{
			// Trimming comes first, so an ITEM_NO of only spaces counts as missing and the trimmed
			// value is kept. A null ITEM_NO makes Trim throw NullReferenceException before the
			// check is reached.
			_Entity.ITEM_NO = _Entity.ITEM_NO.Trim ();
			if (Util.IsNullOrEmpty (_Entity.ITEM_NO))
			{
				_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataMiss", ""));
			}
			return _Entity;
		}

		/// <summary>
		/// Returns a new list holding the same entity objects, in input order; an empty input gives
		/// an empty list.
		/// </summary>
		public List<UID02158AE> Verify(List<UID02158AE> _Entitys)
		{
			List<UID02158AE> UID02158AEs = new List<UID02158AE>();

			foreach (UID02158AE _Entity in _Entitys)
			{
				UID02158AEs.Add(Verify(_Entity));
			}
			return UID02158AEs;
		}

		public UID02158AE Default(UID02158AE _Entity)
		{
			// Each field is passed with its current value to getDefault, and the result replaces
			// the field, so every field listed here is overwritten by whatever getDefault returns.
			_Entity.ITEM_NO = objDefault.getDefault("ITEM_NO",_Entity.ITEM_NO);
			_Entity.ITEM_ABBR_NAME = objDefault.getDefault("ITEM_ABBR_NAME",_Entity.ITEM_ABBR_NAME);
			_Entity.ITEM_ALIAS_NAME = objDefault.getDefault("ITEM_ALIAS_NAME",_Entity.ITEM_ALIAS_NAME);
			_Entity.ITEM_NAME01 = objDefault.getDefault("ITEM_NAME01",_Entity.ITEM_NAME01);
			_Entity.ITEM_NAME02 = objDefault.getDefault("ITEM_NAME02",_Entity.ITEM_NAME02);
			_Entity.ITEM_NAME05 = objDefault.getDefault("ITEM_NAME05",_Entity.ITEM_NAME05);
			_Entity.CLASS_CODE = objDefault.getDefault("CLASS_CODE",_Entity.CLASS_CODE);
			_Entity.CAT_CODE = objDefault.getDefault("CAT_CODE",_Entity.CAT_CODE);
			_Entity.UOM_CODE = objDefault.getDefault("UOM_CODE",_Entity.UOM_CODE);
			_Entity.ABC_CLASS_CODE = objDefault.getDefault("ABC_CLASS_CODE",_Entity.ABC_CLASS_CODE);
			_Entity.MIN_STK = objDefault.getDefault("MIN_STK",_Entity.MIN_STK);
			_Entity.EXPIRY_DAY = objDefault.getDefault("EXPIRY_DAY",_Entity.EXPIRY_DAY);

			return _Entity;
		}

		public List<UID02158AE> Default(List<UID02158AE> _Entitys)
		{
			List<UID02158AE> UID02158AEs = new List<UID02158AE>();

			foreach (UID02158AE _Entity in _Entitys)
			{
				UID02158AEs.Add(Default(_Entity));
			}
			return UID02158AEs;
		}

		/// <summary>
		/// Fills _Entity.Wxf with the rows of query QID02158A, filtered by up to three type/value
		/// pairs T1..T3 and V1..V3 from the event data.
		/// </summary>
		public UID02158AE Search(XEventArgs objEventArgs, UID02158AE _Entity)
		{
			if (! _DocsPermission.AccessRight ("UID02158A", ZZLOGON_ID, "ACCESS"))
			{
				_Entity.Exceptions.Add(new LogisticException("UID02158A", "NotAccessRight", ""));
				return _Entity;
			}

			ZZSQLStatement objSQLStatement = new ZZSQLStatement ();
			objSQLStatement.Trans = this.Trans;
			objSQLStatement.UID_CODE = "UID02158A";
			objSQLStatement.ZZLiveBlock = this.ZZLiveBlock;
			// Asks for one row more than the caller's Top, for example Top 50 gives 51.
			objSQLStatement.Restrict = objEventArgs.Top + 1;
			objSQLStatement.Process("QID02158A");

			ZZQLite _ZZQLite = objSQLStatement.oZZQLite;
			_ZZQLite.AddXWhereClause ("",objEventArgs.Data["T1"],objEventArgs.Data["V1"]);
			_ZZQLite.AddXWhereClause ("",objEventArgs.Data["T2"],objEventArgs.Data["V2"]);
			_ZZQLite.AddXWhereClause ("",objEventArgs.Data["T3"],objEventArgs.Data["V3"]);
			_ZZQLite.Make ();

			QueryRows objQueryRows = new QueryRows(this.Trans);
			objQueryRows.CommandText = _ZZQLite.SQLStatement;
			objQueryRows.Parameters = _ZZQLite.Parameters;
			// The reader reads as many rows as the Restrict set on the statement above.
			objQueryRows.Top = objSQLStatement.Restrict;
			objQueryRows.Open ();

			Wxf _Wxf = new Wxf ();
			_Wxf.XDeclareStart ();
			// Columns are declared in AttributeMappings order, and the row loop below reads query
			// columns by the same position, so the two must stay in step.
			foreach (AttributeMapping _AttributeMapping in _ZZQLite.AttributeMappings)
			{
				_Wxf.XDeclare (_AttributeMapping);
			}
			_Wxf.XDeclareFinal ();
			ZZCOLUMN _ZZCOLUMN = new ZZCOLUMN ();
			_ZZCOLUMN.Trans = this.Trans;

			string sPK_DATA;
			object tValue;
			int i;
			while (! objQueryRows.EOF)
			{
				sPK_DATA = "";
				_Wxf.AddNew ();
				i = 0;
				foreach (AttributeMapping _AttributeMapping in _ZZQLite.AttributeMappings)
				{
					// Position i ties the query column to the mapping; reordering
					// AttributeMappings would put values under the wrong names.
					tValue = objQueryRows[i];
					_Wxf[_AttributeMapping.Name] = tValue;

					// Looks up the column's settings once per column for every row, to learn
					// whether it is part of the primary key.
					_ZZCOLUMN.getDefault(_AttributeMapping.TableName, _AttributeMapping.ColumnName);
					if (_ZZCOLUMN.PK_COLUMN_BIT)
					{
						if (sPK_DATA != "")sPK_DATA += "|";
						// Each key column adds Base64 of "COLUMN=value", and segments are joined
						// with "|". For example, two key columns give "enc(A=1)|enc(B=2)". A null
						// value becomes "COLUMN=", because string concatenation treats null as
						// empty.
						sPK_DATA+= ZZGeneral.Base64Encoder(_AttributeMapping.ColumnName + "=" + tValue);
					}
					i++;
				}

					_Wxf.PK_DATA = sPK_DATA;
					_Wxf.Update ();
					objQueryRows.MoveNext ();
				}
				objQueryRows.Close ();

				_Entity.Wxf = _Wxf;
			return _Entity;
		}

		/// <summary>
		/// Loads one record into _Entity, chosen by the navigation code in objEventArgs.UDEF_CODE,
		/// with every mode ordered by ITEM_NO.
		/// </summary>
		public UID02158AE Retrieves(XEventArgs objEventArgs, UID02158AE _Entity)
		{
			if (! _DocsPermission.AccessRight ("UID02158A", ZZLOGON_ID, "ACCESS"))
			{
				_Entity.Exceptions.Add(new LogisticException("UID02158A", "NotAccessRight", ""));
				return _Entity;
			}

			List<UID02158AE> Entitys = new List<UID02158AE>();

			CriteriaRetrieve objCriteriaRetrieve = new CriteriaRetrieve(typeof(Entity.PARTBLMEntity));
			objCriteriaRetrieve.Top = objEventArgs.Top;

			objCondition = objCriteriaRetrieve.NewCondition();

			// The ZZOrderByAsc setting decides the sort direction, and each mode below flips
			// comparison and order together so the nearest neighbour comes back first.
			bool bOrderByAsc = _Setting.getBoolean("ZZOrderByAsc", "YES");
			switch (objEventArgs.UDEF_CODE)
			{
			case "FIRST":
				objCriteriaRetrieve.OrderBy("ITEM_NO", bOrderByAsc);
				break;
			case "LAST":
				objCriteriaRetrieve.OrderBy("ITEM_NO", !bOrderByAsc);
				break;
			// With ascending order and keys A, B and C, a current key of B gives ITEM_NO > B
			// sorted ascending, so C comes first. P_DATA, when not empty, is used as the start
			// point instead of ITEM_NO.
			case "NEXT":
				if (_Entity.P_DATA == "")
				{
					if (bOrderByAsc)
					{
						objCondition.GreaterThan ("ITEM_NO", _Entity.ITEM_NO);
					}
					else
					{
						objCondition.LessThan ("ITEM_NO", _Entity.ITEM_NO);
					}
				}
				else
				{
					if (bOrderByAsc)
					{
						objCondition.GreaterThan ("ITEM_NO", _Entity.P_DATA);
					}
					else
					{
						objCondition.LessThan ("ITEM_NO", _Entity.P_DATA);
					}
				}
				objCriteriaRetrieve.OrderBy ("ITEM_NO", bOrderByAsc);
				break;
			// With ascending order and a current key of B, this gives ITEM_NO < B sorted
			// descending, so A is the first row returned.
			case "PREV":
				if (bOrderByAsc)
				{
					objCondition.LessThan ("ITEM_NO", _Entity.ITEM_NO);
				}
				else
				{
					objCondition.GreaterThan ("ITEM_NO", _Entity.ITEM_NO);
				}
				objCriteriaRetrieve.OrderBy("ITEM_NO", !bOrderByAsc);
				break;
			case "CANCEL":
				objCriteriaRetrieve.OrderBy("ITEM_NO", bOrderByAsc);
				break;
			case "LOOKUP":
				ZZTrace.Debug (ZFILE_NAME, "...LOOKUP_COLUMN_NAME...[" + objEventArgs.Data["LOOKUP_COLUMN_NAME"]);
				ZZTrace.Debug (ZFILE_NAME, "...LOOKUP_DATA...[" + objEventArgs.Data["LOOKUP_DATA"]);
				string szColumn = objEventArgs.Data["LOOKUP_COLUMN_NAME"];
				string szValue = objEventArgs.Data["LOOKUP_DATA"];

				// Several column names can be given, separated by ';'.
				szColumn += ";";
				string[] szColumns = szColumn.Split (';');
				for (int i = 0; i < szColumns.Length; i++)
				{
					string cn = szColumns[i];
					// With more than one data entry, each column gets its own sub-condition from
					// NewCondition; otherwise the expressions go on objCondition directly.
					if (objEventArgs.Data.Count > 1)
					{
						Condition _Condition = objCondition.NewCondition ();
						_Condition.Expression (cn, szValue);
					}
					else
					{
						objCondition.Expression (cn,szValue);
					}
				}
				objCriteriaRetrieve.OrderBy ("ITEM_NO", bOrderByAsc);
				break;
			case "ACTIVETAB":
				if (_Entity.ITEM_NO != "")objCondition.Equals("ITEM_NO",_Entity.ITEM_NO);
				objCriteriaRetrieve.OrderBy ("ITEM_NO", bOrderByAsc);
				break;
			default:	
				// An empty ITEM_NO adds no filter, so the first record in sort order is returned.
				if (_Entity.ITEM_NO != "")objCondition.Equals("ITEM_NO",_Entity.ITEM_NO);
				objCriteriaRetrieve.OrderBy("ITEM_NO", bOrderByAsc);
				break;
			}

			// Access limits are added after the mode conditions, so they apply in every mode.
			_DataPermission.AccessCondition(objCondition);
			// This local list is separate from the field of the same name.
			List<Entity.PARTBLMEntity> objEntityContainer = Trans.RetrieveEntitys<Entity.PARTBLMEntity>(objCriteriaRetrieve);
			ZZTrace.Debug(ZFILE_NAME, "...123456...[" + objEntityContainer.Count);

			// An empty result sets a different code depending on the mode: NEXT gives DataEOF,
			// PREV gives DataBOF, and FIRST or LAST give DataBlank. LOOKUP and ACTIVETAB return
			// the entity unchanged and add no exception.
			if (objEntityContainer.Count == 0 && objEventArgs.UDEF_CODE == "NEXT")
			{
				_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataEOF", "DataEOF"));
				return _Entity;
			}
			else if (objEntityContainer.Count == 0 && objEventArgs.UDEF_CODE == "PREV")
			{
				_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataBOF", "DataBOF"));
				return _Entity;
			}
			else if (objEntityContainer.Count == 0 && (objEventArgs.UDEF_CODE == "FIRST" || objEventArgs.UDEF_CODE == "LAST"))
			{
				_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataBlank", "DataBlank"));
				return _Entity;
			}
			else if (objEntityContainer.Count == 0 && objEventArgs.UDEF_CODE == "LOOKUP")
			{
			}
			else if (objEntityContainer.Count == 0 && objEventArgs.UDEF_CODE == "ACTIVETAB")
			{
			}
			else if (objEntityContainer.Count == 0)
			{
				// An empty CANCEL result still marks the entity Verified; any other code leaves
				// DATA_STATUS_CODE as it was.
				if (objEventArgs.UDEF_CODE == "CANCEL")
				{
					_Entity.DATA_STATUS_CODE = "Verified";
				}
			}
			else
			{
				// Only the first row is used; Top may allow more to be fetched.
				Entity.PARTBLMEntity objEntity = objEntityContainer[0];
				// This switches on debug logging through ZZTrace while the row is copied; the setting
				// it had before is put back below.
				bool bIXLELIN_DEBUG_LOG = ZZTrace.IXLELIN_DEBUG_LOG;
				ZZTrace.IXLELIN_DEBUG_LOG = true;
			
				_Entity.ITEM_NO = objEntity.ITEM_NO;
				_Entity.ITEM_ABBR_NAME = objEntity.ITEM_ABBR_NAME;
				_Entity.ITEM_ALIAS_NAME = objEntity.ITEM_ALIAS_NAME;
				_Entity.ITEM_NAME01 = objEntity.ITEM_NAME01;
				_Entity.ITEM_NAME02 = objEntity.ITEM_NAME02;
				_Entity.ITEM_NAME05 = objEntity.ITEM_NAME05;
				_Entity.CLASS_CODE = objEntity.CLASS_CODE;
				_Entity.CAT_CODE = objEntity.CAT_CODE;
				_Entity.UOM_CODE = objEntity.UOM_CODE;
				_Entity.ABC_CLASS_CODE = objEntity.ABC_CLASS_CODE;
				_Entity.MIN_STK = objEntity.MIN_STK;
				_Entity.EXPIRY_DAY = objEntity.EXPIRY_DAY;
				// Stored dates are turned into strings by _Convert for the U-prefixed display
				// fields.
				_Entity.UZADD_DATE = _Convert.ToDateTimeString(objEntity.ZADD_DATE);
				_Entity.UZADD_USER = objEntity.ZADD_USER;
				_Entity.UZCHG_DATE = _Convert.ToDateTimeString(objEntity.ZCHG_DATE);
				_Entity.UZCHG_USER = objEntity.ZCHG_USER;
				_Entity.USECURITY_CODE1 = objEntity.ZSECURITY_CODE1;
				_Entity.USECURITY_CODE2 = objEntity.ZSECURITY_CODE2;
				_Entity.USECURITY_CODE3 = objEntity.ZSECURITY_CODE3;
				_Entity.USECURITY_CODE4 = objEntity.ZSECURITY_CODE4;
				_Entity.USECURITY_CODE5 = objEntity.ZSECURITY_CODE5;
				_Entity.USECURITY_CODE6 = objEntity.ZSECURITY_CODE6;

				_Entity.DATA_STATUS_CODE = "Verified";
				ZZTrace.IXLELIN_DEBUG_LOG = bIXLELIN_DEBUG_LOG;
			}
			return _Entity;
		}

		/// <summary>
		/// Inserts a new record from _Entity after the ADDNEW right check, Verify, and a
		/// duplicate-key check have all passed.
		/// </summary>
		public UID02158AE AddNew(UID02158AE _Entity)
		{
			if (! _DocsPermission.AccessRight ("UID02158A", ZZLOGON_ID, "ADDNEW"))
			{
				_Entity.Exceptions.Add(new LogisticException("UID02158A", "NotAddnewRight", ""));
				return _Entity;
			}
			_Entity.ATVT_CODE = "ADDNEW";

			//*******************************
			// Data Verified
			//*******************************
			_Entity = Verify(_Entity);
			if (_Entity.Exceptions.Count > 0)
			{
				return _Entity;
			}

			Entity.PARTBLMEntity objEntity = new Entity.PARTBLMEntity();
			ZZHDKeyLib objHDKeyLib = new ZZHDKeyLib();
			objHDKeyLib.Trans = this.Trans;

			//*******************************
			// Existing Same PKey
			//*******************************
			objEntity.ITEM_NO = _Entity.ITEM_NO;
			// The same object that was used for the key lookup is filled in and saved as the new
			// record.
			Trans.RetrieveEntity(objEntity);
			if (objEntity.Verified)
			{
				// An existing key stops the insert, and the duplicate ITEM_NO is recorded as the
				// exception's third argument.
				_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataExist", _Entity.ITEM_NO));
				return _Entity;
			}

			//*******************************
			// Assign a Carbon Copy
			//*******************************
			objEntity.ZADD_DATE = System.DateTime.Now;
			objEntity.ZADD_USER = ZZLOGON_ID;

			// TABLE_NAME is set again and access is recomputed so that ACCESS_AUTH holds the
			// current user's security codes for PARTBLM.
			_DataPermission.TABLE_NAME = "PARTBLM";
			_DataPermission.DataAccessRight();
			objEntity.ZSECURITY_CODE1 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE1");
			objEntity.ZSECURITY_CODE2 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE2");
			objEntity.ZSECURITY_CODE3 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE3");
			objEntity.ZSECURITY_CODE4 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE4");
			objEntity.ZSECURITY_CODE5 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE5");
			objEntity.ZSECURITY_CODE6 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE6");
			objEntity.ZSECURITY_RIGHT = _DataPermission.ACCESS_AUTH.getInteger("SECURITY_RIGHT");

			// The audit and security values are copied back to the caller before the save, so
			// _Entity shows what is being stored.
			_Entity.UZADD_DATE = _Convert.ToDateTimeString(objEntity.ZADD_DATE);
			_Entity.UZADD_USER = objEntity.ZADD_USER;
			_Entity.UZCHG_DATE = _Convert.ToDateTimeString(objEntity.ZCHG_DATE);
			_Entity.UZCHG_USER = objEntity.ZCHG_USER;
			_Entity.USECURITY_CODE1 = objEntity.ZSECURITY_CODE1;
			_Entity.USECURITY_CODE2 = objEntity.ZSECURITY_CODE2;
			_Entity.USECURITY_CODE3 = objEntity.ZSECURITY_CODE3;
			_Entity.USECURITY_CODE4 = objEntity.ZSECURITY_CODE4;
			_Entity.USECURITY_CODE5 = objEntity.ZSECURITY_CODE5;
			_Entity.USECURITY_CODE6 = objEntity.ZSECURITY_CODE6;

			objEntity.ITEM_NO = _Entity.ITEM_NO;
			objEntity.ITEM_ABBR_NAME = _Entity.ITEM_ABBR_NAME;
			objEntity.ITEM_ALIAS_NAME = _Entity.ITEM_ALIAS_NAME;
			objEntity.ITEM_NAME01 = _Entity.ITEM_NAME01;
			objEntity.ITEM_NAME02 = _Entity.ITEM_NAME02;
			objEntity.ITEM_NAME05 = _Entity.ITEM_NAME05;
			objEntity.CLASS_CODE = _Entity.CLASS_CODE;
			objEntity.CAT_CODE = _Entity.CAT_CODE;
			objEntity.UOM_CODE = _Entity.UOM_CODE;
			objEntity.ABC_CLASS_CODE = _Entity.ABC_CLASS_CODE;
			objEntity.MIN_STK = _Entity.MIN_STK;
			objEntity.EXPIRY_DAY = _Entity.EXPIRY_DAY;

			Trans.SaveChanges(objEntity);

			_Entity.DATA_STATUS_CODE = "Verified";
			return _Entity;
		}

		/// <summary>
		/// Changes the record whose ITEM_NO equals _Entity.ITEM_NO, as long as the update limits
		/// from _DataPermission let it be found.
		/// </summary>
		public UID02158AE Update(UID02158AE _Entity)
		{
			if (! _DocsPermission.AccessRight ("UID02158A", ZZLOGON_ID, "UPDATE"))
			{
				_Entity.Exceptions.Add(new LogisticException("UID02158A", "NotUpdateRight", ""));
				return _Entity;
			}
			_Entity.ATVT_CODE = "UPDATE";

			//*******************************
			// Data Verified
			//*******************************
			if (_Entity.ITEM_NO == "")
			{
				_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataMiss", ""));
			}
			_Entity = Verify(_Entity);
			if (_Entity.Exceptions.Count > 0)
			{
				return _Entity;
			}

			//*******************************
			// Existing Data
			//*******************************
			objRetrieveEntity = new CriteriaRetrieve(typeof(Entity.PARTBLMEntity));
			objCondition = objRetrieveEntity.NewCondition();
			objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
			// Rows hidden by the update limits come back as not found, so they get DataNotFd
			// rather than a permission error.
			_DataPermission.UpdateCondition (objCondition);
			EntityObject objEntity = Trans.RetrieveEntity(objRetrieveEntity);
			if (objEntity != null)
			{
				Entity.PARTBLMEntity _Entity2 = (Entity.PARTBLMEntity) objEntity;
				//*******************************
				// Verified StreamObjects
				//*******************************
				if (_Entity2.Verified)
				{
					// Only the change date and user are set here, so the ZADD fields and security
					// codes keep their stored values.
					_Entity2.ZCHG_DATE = System.DateTime.Now;
					_Entity2.ZCHG_USER = ZZLOGON_ID;

			_Entity2.ITEM_NO = _Entity.ITEM_NO;
			_Entity2.ITEM_ABBR_NAME = _Entity.ITEM_ABBR_NAME;
			_Entity2.ITEM_ALIAS_NAME = _Entity.ITEM_ALIAS_NAME;
			_Entity2.ITEM_NAME01 = _Entity.ITEM_NAME01;
		_Entity2.ITEM_NAME02 = _Entity.ITEM_NAME02;
				_Entity2.ITEM_NAME05 = _Entity.ITEM_NAME05;
					_Entity2.CLASS_CODE = _Entity.CLASS_CODE;
					_Entity2.CAT_CODE = _Entity.CAT_CODE;
					_Entity2.UOM_CODE = _Entity.UOM_CODE;
					_Entity2.ABC_CLASS_CODE = _Entity.ABC_CLASS_CODE;
					_Entity2.MIN_STK = _Entity.MIN_STK;
					_Entity2.EXPIRY_DAY = _Entity.EXPIRY_DAY;
					Trans.SaveChanges(_Entity2);

					_Entity.UZADD_DATE = _Convert.ToDateTimeString(_Entity2.ZADD_DATE);
					_Entity.UZADD_USER = _Entity2.ZADD_USER;
					_Entity.UZCHG_DATE = _Convert.ToDateTimeString(_Entity2.ZCHG_DATE);
					_Entity.UZCHG_USER = _Entity2.ZCHG_USER;
					_Entity.USECURITY_CODE1 = _Entity2.ZSECURITY_CODE1;
					_Entity.USECURITY_CODE2 = _Entity2.ZSECURITY_CODE2;
					_Entity.USECURITY_CODE3 = _Entity2.ZSECURITY_CODE3;
					_Entity.USECURITY_CODE4 = _Entity2.ZSECURITY_CODE4;
					_Entity.USECURITY_CODE5 = _Entity2.ZSECURITY_CODE5;
					_Entity.USECURITY_CODE6 = _Entity2.ZSECURITY_CODE6;


					_Entity.DATA_STATUS_CODE = "Verified";
				}
				else
				{
					_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", ""));
				}
			}
			else
			{
				_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", ""));
			}
			return _Entity;
		}

		/// <summary>
		/// Removes the record whose ITEM_NO equals _Entity.ITEM_NO. Unlike Update, it skips Verify
		/// and does not trim, and it leaves DATA_STATUS_CODE unchanged on success.
		/// </summary>
		public UID02158AE Delete(UID02158AE _Entity)
		{
			if (! _DocsPermission.AccessRight ("UID02158A", ZZLOGON_ID, "DELETE"))
			{
				_Entity.Exceptions.Add(new LogisticException("UID02158A", "NotDeleteRight", ""));
				return _Entity;
			}

			_Entity.ATVT_CODE = "DELETE";

			//*******************************
			// Data Verified
			//*******************************
			if (_Entity.ITEM_NO == "")
			{
				_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataMiss", ""));
				return _Entity;
			}

			//*******************************
			// Existing Data
			//*******************************
			objRetrieveEntity = new CriteriaRetrieve(typeof(Entity.PARTBLMEntity));
			objCondition = objRetrieveEntity.NewCondition();
			objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
			// The delete limits are added to the lookup, so a record outside them is reported as
			// DataNotFd.
			_DataPermission.DeleteCondition (objCondition);
			EntityObject objEntity = Trans.RetrieveEntity(objRetrieveEntity);
			if (objEntity != null)
			{
				if (objEntity.Verified)
				{
					Trans.DeleteEntity(objEntity);
				}
				else
				{
					_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", ""));
					return _Entity;
				}
			}
			else
			{
				_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", ""));
			}
			return _Entity;
			}

		/// <summary>
		/// Returns the entity unchanged; cMethod is not read.
		/// </summary>
		public UID02158AE UserDefine(XEventArgs cMethod, UID02158AE _Entity)
		{
			return _Entity;
		}
	}
}
