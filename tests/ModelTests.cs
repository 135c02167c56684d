/*
 * Calls the model UID02158AM directly, without the page. Each test takes a model for one logon
 * from TestDb.Model, builds an event and an entity, and calls Retrieves, AddNew, Update, Delete,
 * Default or Search. It then checks the returned entity's fields and the exceptions it carries.
 * Tests that write commit the model's transaction before reading the row back with Scalar, which
 * opens its own connection.
 */
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;
using Ixlelin.UserPanel;
using Xunit;

public class ModelTests : TestDb
{
	static XEventArgs Event(string UDEF_CODE, params string[] Data)
	{
		XEventArgs e = new XEventArgs();
		e.UDEF_CODE = UDEF_CODE;
		e.Top = 20;
		// Data holds name/value pairs, so an odd count runs past the end of the array on Data[i +
		// 1].
		for (int i = 0; i < Data.Length; i += 2) e.Data[Data[i]] = Data[i + 1];
		return e;
	}

	static UID02158AE Entity(string ITEM_NO)
	{
		UID02158AE e = new UID02158AE();
		e.ITEM_NO = ITEM_NO;
		return e;
	}

	static UID02158AE Retrieves(string LOGON_ID, string UDEF_CODE, string ITEM_NO, params string[] Data)
	{
		return Model(LOGON_ID).Retrieves(Event(UDEF_CODE, Data), Entity(ITEM_NO));
	}

	static string Errors(UID02158AE e)
	{
		string s = "";
		// Each exception becomes "Name:Logistic", joined by spaces; no exceptions gives "".
		foreach (Dot.StreamObject.LogisticException ex in e.Exceptions) s += ex.Name + ":" + ex.Logistic + " ";
		return s.Trim();
	}

	[Fact]
	public void RetrievesBrowsesInItemOrder()
	{
		Assert.Equal("A100", Retrieves("ADMIN", "FIRST", "").ITEM_NO);
		Assert.Equal("Z900", Retrieves("ADMIN", "LAST", "").ITEM_NO);
		Assert.Equal("A120", Retrieves("ADMIN", "NEXT", "A110").ITEM_NO);
		Assert.Equal("A100", Retrieves("ADMIN", "PREV", "A110").ITEM_NO);
		// CANCEL goes back to the first item, A100, whatever the current key (here B200);
		// ACTIVETAB with a blank key does the same.
		Assert.Equal("A100", Retrieves("ADMIN", "CANCEL", "B200").ITEM_NO);
		Assert.Equal("B210", Retrieves("ADMIN", "ACTIVETAB", "B210").ITEM_NO);
		Assert.Equal("A100", Retrieves("ADMIN", "ACTIVETAB", "").ITEM_NO);
		UID02158AE e = Entity("A110");
		// With P_DATA set to C300, NEXT steps on from C300 rather than from the entity's own A110,
		// giving C310.
		e.P_DATA = "C300";
		Assert.Equal("C310", Model("ADMIN").Retrieves(Event("NEXT"), e).ITEM_NO);
		// A blank event code reads the given key itself and marks the entity Verified.
		e = Retrieves("ADMIN", "", "C300");
		Assert.Equal("Verified", e.DATA_STATUS_CODE);
		Assert.Equal("Copper cable 2.5 mm2|2026-01-07 10:00:00|NORTH|5", e.ITEM_NAME01 + "|" + e.UZADD_DATE + "|" + e.USECURITY_CODE1 + "|" + e.MIN_STK);
	}

	[Fact]
	public void RetrievesFollowsTheOrderSetting()
	{
		// With ZZOrderByAsc set to NO every direction flips: FIRST gives Z900 and NEXT from A110
		// gives A100.
		Execute("UPDATE ZZSETTING SET SETTING_VALUE = 'NO' WHERE SETTING_NAME = 'ZZOrderByAsc'");
		Assert.Equal("Z900", Retrieves("ADMIN", "FIRST", "").ITEM_NO);
		Assert.Equal("A100", Retrieves("ADMIN", "LAST", "").ITEM_NO);
		Assert.Equal("A100", Retrieves("ADMIN", "NEXT", "A110").ITEM_NO);
		Assert.Equal("A120", Retrieves("ADMIN", "PREV", "A110").ITEM_NO);
	}

	[Fact]
	public void RetrievesReportsTheEndsAndAnEmptyTable()
	{
		UID02158AE e = Retrieves("ADMIN", "NEXT", "Z900");
		// Stepping past the end reports DataEOF, keeps the key Z900 and leaves the entity
		// Unproven.
		Assert.Equal("ITEM_NO:DataEOF|Z900|Unproven", Errors(e) + "|" + e.ITEM_NO + "|" + e.DATA_STATUS_CODE);
		Assert.Equal("ITEM_NO:DataBOF", Errors(Retrieves("ADMIN", "PREV", "A100")));
		Execute("DELETE FROM PARTBLM");
		Assert.Equal("ITEM_NO:DataBlank", Errors(Retrieves("ADMIN", "FIRST", "")));
		Assert.Equal("ITEM_NO:DataBlank", Errors(Retrieves("ADMIN", "LAST", "")));
		// CANCEL on an empty table reports nothing and still marks the entity Verified.
		e = Retrieves("ADMIN", "CANCEL", "A100");
		Assert.Equal("|Verified", Errors(e) + "|" + e.DATA_STATUS_CODE);
	}

	[Fact]
	public void LookupMatchesOneColumnOrAnyOfAList()
	{
		Assert.Equal("E500", Retrieves("ADMIN", "LOOKUP", "A100", "LOOKUP_COLUMN_NAME", "ITEM_NAME01", "LOOKUP_DATA", "bearing").ITEM_NO);
		// A column list starting with ';' searches each listed column: "RELAY" is found through
		// CAT_CODE and the part "C34" through ITEM_NO.
		Assert.Equal("C340", Retrieves("ADMIN", "LOOKUP", "A100", "LOOKUP_COLUMN_NAME", ";PARTBLM.ITEM_NO;PARTBLM.CAT_CODE", "LOOKUP_DATA", "RELAY").ITEM_NO);
		Assert.Equal("C340", Retrieves("ADMIN", "LOOKUP", "A100", "LOOKUP_COLUMN_NAME", ";PARTBLM.ITEM_NO;PARTBLM.CAT_CODE", "LOOKUP_DATA", "C34").ITEM_NO);
		UID02158AE e = Retrieves("ADMIN", "LOOKUP", "A100", "LOOKUP_COLUMN_NAME", "ITEM_NAME01", "LOOKUP_DATA", "C34");
		// A lookup with no match raises no exception, but the entity stays Unproven.
		Assert.Equal("|Unproven", Errors(e) + "|" + e.DATA_STATUS_CODE);
	}

	[Fact]
	public void RetrievesKeepsToTheLogonsRights()
	{
		Assert.Equal("A100", Retrieves("CLERK", "FIRST", "").ITEM_NO);
		// CLERK's NEXT from A110 passes over A120 and A130 to A140, and reading A120 directly
		// leaves it Unproven.
		Assert.Equal("A140", Retrieves("CLERK", "NEXT", "A110").ITEM_NO);
		Assert.Equal("Unproven", Retrieves("CLERK", "", "A120").DATA_STATUS_CODE);
		Assert.Equal("UID02158A:NotAccessRight", Errors(Retrieves("NOBODY", "FIRST", "")));
	}

	[Fact]
	public void AddNewWritesTheStampedRow()
	{
		// Giving ADMIN the security code NORTH lets the new row take that code as its stamp.
		Execute("UPDATE ZZDATAAUTH SET SECURITY_CODE1 = 'NORTH' WHERE LOGON_ID = 'ADMIN'");
		UID02158AM m = Model("ADMIN");
		UID02158AE e = Entity(" N100 ");
		e.ITEM_NAME01 = "New item";
		e.MIN_STK = 2.5m;
		e = m.AddNew(e);
		m.Trans.Commit();
		Assert.Equal("|Verified|ADMIN|NORTH", Errors(e) + "|" + e.DATA_STATUS_CODE + "|" + e.UZADD_USER + "|" + e.USECURITY_CODE1);
		// ZSECURITY_RIGHT is expected to be 50, and the LIKE test yields 1 in SQLite when the add
		// date starts with "20".
		Assert.Equal("New item|2.5|ADMIN|NORTH|50|1", Scalar("SELECT ITEM_NAME01 || '|' || MIN_STK || '|' || ZADD_USER || '|' || ZSECURITY_CODE1 || '|' || ZSECURITY_RIGHT || '|' || (ZADD_DATE LIKE '20%') FROM PARTBLM WHERE ITEM_NO = 'N100'"));
	}

	[Fact]
	public void AddNewRefusesMissingAndDuplicateItemsAndNoRight()
	{
		Assert.Equal("ITEM_NO:DataMiss", Errors(Model("ADMIN").AddNew(Entity(""))));
		Assert.Equal("ITEM_NO:DataMiss", Errors(Model("ADMIN").AddNew(Entity("   "))));
		Assert.Equal("ITEM_NO:DataExist", Errors(Model("ADMIN").AddNew(Entity("A100"))));
		Assert.Equal("UID02158A:NotAddnewRight", Errors(Model("CLERK").AddNew(Entity("N100"))));
	}

	[Fact]
	public void UpdateChangesTheRowAndRenewsTheChangeStamp()
	{
		UID02158AM m = Model("ADMIN");
		UID02158AE e = m.Retrieves(Event(""), Entity("A100"));
		e.ITEM_NAME01 = "Changed";
		e = m.Update(e);
		m.Trans.Commit();
		Assert.Equal("|Verified|ADMIN|ADMIN", Errors(e) + "|" + e.DATA_STATUS_CODE + "|" + e.UZCHG_USER + "|" + e.UZADD_USER);
		// MIN_STK stays at 500, so Update keeps the columns that were not changed.
		Assert.Equal("Changed|ADMIN|1|500", Scalar("SELECT ITEM_NAME01 || '|' || ZCHG_USER || '|' || (ZCHG_DATE LIKE '20%') || '|' || MIN_STK FROM PARTBLM WHERE ITEM_NO = 'A100'"));
	}

	[Fact]
	public void UpdateRefusesMissingOrGuardedRowsAndNoRight()
	{
		// A blank key is reported as DataMiss twice.
		Assert.Equal("ITEM_NO:DataMiss ITEM_NO:DataMiss", Errors(Model("ADMIN").Update(Entity(""))));
		Assert.Equal("ITEM_NO:DataNotFd", Errors(Model("ADMIN").Update(Entity("N999"))));
		// Z900 is in the table yet Update reports DataNotFd, and Delete does the same below.
		Assert.Equal("ITEM_NO:DataNotFd", Errors(Model("ADMIN").Update(Entity("Z900"))));
		Assert.Equal("UID02158A:NotUpdateRight", Errors(Model("CLERK").Update(Entity("A100"))));
	}

	[Fact]
	public void DeleteRemovesTheRowOrRefuses()
	{
		UID02158AM m = Model("ADMIN");
		Assert.Equal("", Errors(m.Delete(Entity("A100"))));
		m.Trans.Commit();
		Assert.Equal("0", Scalar("SELECT COUNT(*) FROM PARTBLM WHERE ITEM_NO = 'A100'"));
		Assert.Equal("ITEM_NO:DataMiss", Errors(Model("ADMIN").Delete(Entity(""))));
		Assert.Equal("ITEM_NO:DataNotFd", Errors(Model("ADMIN").Delete(Entity("Z900"))));
		Assert.Equal("UID02158A:NotDeleteRight", Errors(Model("CLERK").Delete(Entity("A110"))));
	}

	[Fact]
	public void DefaultFillsOnlyEmptyFields()
	{
		UID02158AE e = Entity("N100");
		e.UOM_CODE = "BOX";
		e = Model("ADMIN").Default(e);
		// UOM_CODE BOX was already set and is kept, while ABC class C, minimum stock 10 and 365
		// expiry days fill the empty fields; the name stays empty.
		Assert.Equal("N100|BOX|C|10|365|", e.ITEM_NO + "|" + e.UOM_CODE + "|" + e.ABC_CLASS_CODE + "|" + e.MIN_STK + "|" + e.EXPIRY_DAY + "|" + e.ITEM_NAME01);
	}

	[Fact]
	public void SearchListsTheFilteredQueryRows()
	{
		// Filters come as Tn/Vn pairs. A column may carry the PARTBLM prefix or not, an empty pair
		// is ignored, and no filter lists all 21 rows.
		UID02158AE e = Model("ADMIN").Search(Event("", "T1", "PARTBLM.CAT_CODE", "V1", "LUBE"), Entity(""));
		Assert.Equal(2, e.Wxf.Rows.Count);
		Assert.Equal("B210|Lithium grease 1 kg", e.Wxf.Rows[0]["ITEM_NO"] + "|" + e.Wxf.Rows[0]["ITEM_NAME01"]);
		// PK_DATA for each row is Base64 of "ITEM_NO=" plus its key, the same form that PICKUP
		// takes.
		Assert.Equal(ZZGeneral.Base64Encoder("ITEM_NO=B220"), e.Wxf.Rows[1]["PK_DATA"]);
		e = Model("ADMIN").Search(Event("", "T1", "CLASS_CODE", "V1", "FAST", "T2", "ITEM_NAME01", "V2", "M8", "T3", "", "V3", ""), Entity(""));
		Assert.Equal("A110 A130", e.Wxf.Rows[0]["ITEM_NO"] + " " + e.Wxf.Rows[1]["ITEM_NO"]);
		Assert.Equal(2, e.Wxf.Rows.Count);
		Assert.Equal(21, Model("ADMIN").Search(Event(""), Entity("")).Wxf.Rows.Count);
		Assert.Equal("UID02158A:NotAccessRight", Errors(Model("CLERK2").Search(Event(""), Entity(""))));
	}
}
