/*
 * Checks the item list on the page. Each request runs the page handler through TestDb's Request or
 * Post. Rows and Marked then pull the first cell of the list rows, and of the highlighted row, out
 * of the returned HTML with regular expressions.
 */
using System.Text.RegularExpressions;
using Ixlelin.Framework.Util;
using Xunit;

public class ListTests : TestDb
{
	static string Rows(string Page)
	{
		string s = "";
		// Only rows with an onclick attribute count, so a header row is skipped. With no matching
		// rows the result is an empty string.
		foreach (Match m in Regex.Matches(Page, "<tr[^>]*onclick[^>]*><td>([^<]*)")) s += m.Groups[1].Value + " ";
		return s.Trim();
	}

	static string Marked(string Page)
	{
		return Regex.Match(Page, "<tr class=\"ZZPointer\"[^>]*><td>([^<]*)").Groups[1].Value;
	}

	[Fact]
	public void ShowsFifteenRowsAPage()
	{
		string sPage = Request(NewSession(), "ZZLiveBlock=LB-ADMIN");
		Assert.Equal(15, Rows(sPage).Split(' ').Length);
		Assert.Equal("A100", Marked(sPage));
		Assert.Contains("1 / 2", sPage);
		Assert.Equal("D410 D420 E500 E510 E520 E530 Z900", Rows(Post("LB-ADMIN", "", "Txt_PARTBLM_ITEM_NO", "A100", "Wxf_PAGE", "2")));
	}

	[Fact]
	public void TheLookupNarrowsTheList()
	{
		Assert.Equal("C300 C310", Rows(Post("LB-ADMIN", "RETRIEVE;LOOKUP", "Txt_Quick_Text", "cable", "Txt_Quick_Field", "ZZLOOKUP_ANY_COLUMN")));
		Assert.Equal("B210 B220", Rows(Post("LB-ADMIN", "RETRIEVE;LOOKUP", "Txt_Quick_Text", "LUBE", "Txt_Quick_Field", "PARTBLM.CAT_CODE")));
		Assert.Equal("", Rows(Post("LB-ADMIN", "RETRIEVE;LOOKUP", "Txt_Quick_Text", "LUBE", "Txt_Quick_Field", "PARTBLM.CLASS_CODE")));
	}

	[Fact]
	public void ClickingARowShowsItsItem()
	{
		// PICKUP carries the clicked row's key as Base64 of "ITEM_NO=C330" in ZZEventOpts, and
		// that key wins over the posted item number A100.
		string sPage = Post("LB-ADMIN", "RETRIEVE;PICKUP", "ZZEventOpts", ZZGeneral.Base64Encoder("ITEM_NO=C330"), "Txt_PARTBLM_ITEM_NO", "A100");
		Assert.Equal("C330|Glass fuse 10 A", Value(sPage, "Txt_PARTBLM_ITEM_NO") + "|" + Value(sPage, "Txt_PARTBLM_ITEM_NAME01"));
		Assert.Equal("C330", Marked(sPage));
		Assert.Contains("onclick=\"ZZPost('RETRIEVE;PICKUP','VIEW','','" + ZZGeneral.Base64Encoder("ITEM_NO=C330") + "')\"", sPage);
	}
}
