/*
 * Drives the whole page through the handler. ZZLiveBlock names the logon (LB-ADMIN, LB-CLERK), and
 * each assertion reads a field value from the returned HTML or a row from the database. It covers
 * opening, toolbar browsing, lookups, adding, changing and deleting, a user-defined event and the
 * logon's rights. Messages show on the page as "label: text", sometimes followed by the exception
 * code in brackets.
 */
using Xunit;

public class ScreenTests : TestDb
{
	[Fact]
	public void OpensOnTheFirstItemOrTheLinkedOne()
	{
		// A first request without IsPostBack opens on the first item, and the page sets IsPostBack
		// to YES for its next post.
		string sPage = Request(NewSession(), "ZZLiveBlock=LB-ADMIN");
		Assert.Equal("A100", Value(sPage, "Txt_PARTBLM_ITEM_NO"));
		Assert.Contains("Hex bolt M6 x 20", sPage);
		Assert.Contains("Security code 1", sPage);
		Assert.Equal("YES", Value(sPage, "IsPostBack"));
		// lnk_PARTBLM_ITEM_NO opens the page on that item instead of the first one.
		Assert.Equal("C320", Value(Request(NewSession(), "ZZLiveBlock=LB-ADMIN&lnk_PARTBLM_ITEM_NO=C320"), "Txt_PARTBLM_ITEM_NO"));
	}

	[Fact]
	public void BrowsesWithTheToolbar()
	{
		Assert.Equal("A100", Value(Post("LB-ADMIN", "RETRIEVE;FIRST", "Txt_PARTBLM_ITEM_NO", "C300"), "Txt_PARTBLM_ITEM_NO"));
		// Each toolbar step starts from the posted item C300: PREV gives B230, NEXT gives C310 and
		// CANCEL gives A100.
		Assert.Equal("B230", Value(Post("LB-ADMIN", "RETRIEVE;PREV", "Txt_PARTBLM_ITEM_NO", "C300"), "Txt_PARTBLM_ITEM_NO"));
		Assert.Equal("C310", Value(Post("LB-ADMIN", "RETRIEVE;NEXT", "Txt_PARTBLM_ITEM_NO", "C300"), "Txt_PARTBLM_ITEM_NO"));
		Assert.Equal("Z900", Value(Post("LB-ADMIN", "RETRIEVE;LAST", "Txt_PARTBLM_ITEM_NO", "C300"), "Txt_PARTBLM_ITEM_NO"));
		Assert.Equal("A100", Value(Post("LB-ADMIN", "RETRIEVE;CANCEL", "Txt_PARTBLM_ITEM_NO", "C300"), "Txt_PARTBLM_ITEM_NO"));
		// At the last item, NEXT shows the DataEOF message and keeps Z900 on screen.
		string sPage = Post("LB-ADMIN", "RETRIEVE;NEXT", "Txt_PARTBLM_ITEM_NO", "Z900");
		Assert.Contains("Item no.: no next item (DataEOF)", sPage);
		Assert.Equal("Z900", Value(sPage, "Txt_PARTBLM_ITEM_NO"));
		Assert.Contains("Item no.: no previous item (DataBOF)", Post("LB-ADMIN", "RETRIEVE;PREV", "Txt_PARTBLM_ITEM_NO", "A100"));
	}

	[Fact]
	public void LooksUpByItemNumberByAColumnOrByAnyColumn()
	{
		Assert.Equal("C340", Value(Post("LB-ADMIN", "RETRIEVE;LOOKUP", "Txt_Quick_Text", "relay", "Txt_Quick_Field", "ZZLOOKUP_ANY_COLUMN"), "Txt_PARTBLM_ITEM_NO"));
		// With the any-column setting off, an empty lookup field searches the item number, so "E5"
		// finds E500.
		Execute("UPDATE ZZSETTING SET SETTING_VALUE = 'NO' WHERE SETTING_NAME = 'ZZLOOKUP_ANY_COLUMN'");
		Assert.Equal("E500", Value(Post("LB-ADMIN", "RETRIEVE;LOOKUP", "Txt_Quick_Text", "E5", "Txt_Quick_Field", ""), "Txt_PARTBLM_ITEM_NO"));
		Assert.Equal("B210", Value(Post("LB-ADMIN", "RETRIEVE;LOOKUP", "Txt_Quick_Text", "lube", "Txt_Quick_Field", "PARTBLM.CAT_CODE"), "Txt_PARTBLM_ITEM_NO"));
		// "relay" does not match any item number, so the page stays on the posted C300.
		Assert.Equal("C300", Value(Post("LB-ADMIN", "RETRIEVE;LOOKUP", "Txt_Quick_Text", "relay", "Txt_Quick_Field", "", "Txt_PARTBLM_ITEM_NO", "C300"), "Txt_PARTBLM_ITEM_NO"));
	}

	[Fact]
	public void AddsAnItemWithItsDefaults()
	{
		// DEFAULT in ADDNEW status fills the defaults: unit PCS, minimum stock 10, 365 days and
		// ABC class C selected. The save button then posts ADDNEW.
		string sPage = Request(NewSession(), "IsPostBack=YES&ZZLiveBlock=LB-ADMIN&ZZEventArgs=DEFAULT&ZZEventStatus=ADDNEW");
		Assert.Equal("ADDNEW|PCS|10|365", Value(sPage, "ZZVIEW_STATUS_CODE") + "|" + Value(sPage, "Txt_PARTBLM_UOM_CODE") + "|" + Value(sPage, "Txt_PARTBLM_MIN_STK") + "|" + Value(sPage, "Txt_PARTBLM_EXPIRY_DAY"));
		Assert.Contains("<option value=\"C\" selected>", sPage);
		Assert.Contains("onclick=\"ZZPost('ADDNEW','VIEW','')\"", sPage);
		// The new row is stamped with the logon ADMIN as ZADD_USER.
		sPage = Post("LB-ADMIN", "ADDNEW", "Txt_PARTBLM_ITEM_NO", "N100", "Txt_PARTBLM_ITEM_NAME01", "New widget", "Txt_PARTBLM_MIN_STK", "3");
		Assert.Equal("N100", Value(sPage, "Txt_PARTBLM_ITEM_NO"));
		Assert.Equal("New widget|3|ADMIN", Scalar("SELECT ITEM_NAME01 || '|' || MIN_STK || '|' || ZADD_USER FROM PARTBLM WHERE ITEM_NO = 'N100'"));
		Assert.Contains("Item no.: is missing", Post("LB-ADMIN", "ADDNEW", "Txt_PARTBLM_ITEM_NO", ""));
		Assert.Contains("Item no.: already exists (A100)", Post("LB-ADMIN", "ADDNEW", "Txt_PARTBLM_ITEM_NO", "A100"));
	}

	[Fact]
	public void UpdatesAnItem()
	{
		string sPage = Post("LB-ADMIN", "UPDATE", "Txt_PARTBLM_ITEM_NO", "A110", "Txt_PARTBLM_ITEM_NAME01", "Hex bolt M8 x 35", "Txt_PARTBLM_ABC_CLASS_CODE", "B");
		Assert.Equal("Hex bolt M8 x 35", Value(sPage, "Txt_PARTBLM_ITEM_NAME01"));
		Assert.Equal("Hex bolt M8 x 35|B|ADMIN", Scalar("SELECT ITEM_NAME01 || '|' || ABC_CLASS_CODE || '|' || ZCHG_USER FROM PARTBLM WHERE ITEM_NO = 'A110'"));
		// The trigger makes every update of PARTBLM fail. The page shows the database's error text
		// behind the screen label, not the trigger's message.
		Execute("CREATE TRIGGER T_FULL BEFORE UPDATE ON PARTBLM BEGIN SELECT RAISE(ABORT, 'the disk is full'); END");
		Assert.Contains("Item master: Abort due to constraint violation", Post("LB-ADMIN", "UPDATE", "Txt_PARTBLM_ITEM_NO", "A110", "Txt_PARTBLM_ITEM_NAME01", "Hex bolt M8 x 40"));
	}

	[Fact]
	public void DeletesAnItemAndShowsTheNext()
	{
		// After the delete the page moves on to the next item, A120.
		Assert.Equal("A120", Value(Post("LB-ADMIN", "DELETE", "Txt_PARTBLM_ITEM_NO", "A110"), "Txt_PARTBLM_ITEM_NO"));
		Assert.Equal("0", Scalar("SELECT COUNT(*) FROM PARTBLM WHERE ITEM_NO = 'A110'"));
	}

	[Fact]
	public void UserDefinedEventKeepsTheItem()
	{
		// A user-defined event keeps the posted values, including the unsaved name, and shows no
		// exception block.
		string sPage = Post("LB-ADMIN", "CHECK;STOCK", "Txt_PARTBLM_ITEM_NO", "B200", "Txt_PARTBLM_ITEM_NAME01", "Epoxy glue 50 ml");
		Assert.Equal("B200|Epoxy glue 50 ml", Value(sPage, "Txt_PARTBLM_ITEM_NO") + "|" + Value(sPage, "Txt_PARTBLM_ITEM_NAME01"));
		Assert.DoesNotContain("ZZExceptions\"><p>", sPage);
	}

	[Fact]
	public void KeepsToTheRightsOfTheLogon()
	{
		// CLERK opens the page but does not see the security code label, and each refused write
		// leaves A100 in the table.
		string sPage = Request(NewSession(), "ZZLiveBlock=LB-CLERK");
		Assert.Equal("A100", Value(sPage, "Txt_PARTBLM_ITEM_NO"));
		Assert.DoesNotContain("Security code 1", sPage);
		Assert.Contains("Item master: you may not add items", Post("LB-CLERK", "ADDNEW", "Txt_PARTBLM_ITEM_NO", "N100"));
		Assert.Contains("Item master: you may not change items", Post("LB-CLERK", "UPDATE", "Txt_PARTBLM_ITEM_NO", "A100"));
		Assert.Contains("Item master: you may not delete items", Post("LB-CLERK", "DELETE", "Txt_PARTBLM_ITEM_NO", "A100"));
		Assert.Equal("1", Scalar("SELECT COUNT(*) FROM PARTBLM WHERE ITEM_NO = 'A100'"));
		// A logon with no access gets the refusal message and a blank item number.
		sPage = Request(NewSession(), "ZZLiveBlock=NOBODY");
		Assert.Contains("Item master: you may not open this screen", sPage);
		Assert.Equal("", Value(sPage, "Txt_PARTBLM_ITEM_NO"));
	}
}
