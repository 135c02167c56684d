/*
 * Checks that the session remembers the last lookup, the item and the list page, so that an
 * ACTIVETAB request restores them. One session container is reused across requests, while a fresh
 * session falls back to the first item. The stored lookup column is read from the WebPanels object
 * kept in the session, under the key "UID02158A" and "column".
 */
using System.Web;
using System.Web.SessionState;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Util;
using Xunit;

public class TabTests : TestDb
{
	[Fact]
	public void TheTabReturnsToTheLookupAndTheItemOfTheSession()
	{
		Execute("UPDATE ZZSETTING SET SETTING_VALUE = 'NO' WHERE SETTING_NAME = 'ZZLOOKUP_ANY_COLUMN'");
		HttpSessionStateContainer objSession = NewSession();
		string sLookup = "IsPostBack=YES&ZZLiveBlock=LB-ADMIN&ZZEventStatus=VIEW&Txt_Quick_Text=lube&Txt_Quick_Field=PARTBLM.CAT_CODE";
		Assert.Equal("B210", Value(Request(objSession, sLookup + "&ZZEventArgs=RETRIEVE%3BLOOKUP"), "Txt_PARTBLM_ITEM_NO"));
		Assert.Equal("B220", Value(Request(objSession, sLookup + "&ZZEventArgs=RETRIEVE%3BNEXT&Txt_PARTBLM_ITEM_NO=B210"), "Txt_PARTBLM_ITEM_NO"));
		Assert.Equal("A100", Value(Request(NewSession(), "ZZLiveBlock=LB-ADMIN&ZZEventArgs=RETRIEVE%3BACTIVETAB"), "Txt_PARTBLM_ITEM_NO"));
		string sPage = Request(objSession, "ZZLiveBlock=LB-ADMIN&ZZEventArgs=RETRIEVE%3BACTIVETAB");
		Assert.Equal("B220|lube", Value(sPage, "Txt_PARTBLM_ITEM_NO") + "|" + Value(sPage, "Txt_Quick_Text"));
		Assert.Contains("<option value=\"PARTBLM.CAT_CODE\" selected>", sPage);
		Assert.Contains("1 / 1", sPage);
		// A lookup with an empty field replaces the stored column with "".
		Request(objSession, "IsPostBack=YES&ZZLiveBlock=LB-ADMIN&ZZEventStatus=VIEW&ZZEventArgs=RETRIEVE%3BLOOKUP&Txt_Quick_Text=E5&Txt_Quick_Field=");
		Assert.Equal("", ((WebPanels)HttpContext.Current.Session["WebPanels"])["UID02158A", "column"]);
		HttpSessionStateContainer objListSession = NewSession();
		// Picking E520 while on list page 2 stores both, so ACTIVETAB shows page 2 with E520
		// highlighted.
		Request(objListSession, "IsPostBack=YES&ZZLiveBlock=LB-ADMIN&ZZEventStatus=VIEW&ZZEventArgs=RETRIEVE%3BPICKUP&Wxf_PAGE=2&Txt_PARTBLM_ITEM_NO=A100&ZZEventOpts=" + HttpUtility.UrlEncode(ZZGeneral.Base64Encoder("ITEM_NO=E520")));
		sPage = Request(objListSession, "ZZLiveBlock=LB-ADMIN&ZZEventArgs=RETRIEVE%3BACTIVETAB");
		Assert.Contains("2 / 2", sPage);
		Assert.Matches("<tr class=\"ZZPointer\"[^>]*><td>E520<", sPage);
	}
}
