using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.SessionState;
using Dot.StreamObject;
using Ixlelin.Framework.Util;
using Ixlelin.UserPanel;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A new database from db/ for every test, at the path that the program's web.config names.
/// </summary>
public class TestDb
{
	public TestDb()
	{
		foreach (string sSuffix in new string[] { "", "-wal", "-shm" }) File.Delete(ZZGeneral.DbName() + sSuffix);
		Execute(File.ReadAllText("db/schema.sql") + File.ReadAllText("db/seed.sql"));
	}

	public static void Execute(string sql)
	{
		using (SqliteConnection c = new SqliteConnection("Data Source=" + ZZGeneral.DbName() + ";Journal Mode=WAL"))
		{
			c.Open();
			SqliteCommand objCommand = c.CreateCommand();
			objCommand.CommandText = sql;
			objCommand.ExecuteNonQuery();
		}
	}

	public static string Scalar(string sql)
	{
		using (SqliteConnection c = new SqliteConnection("Data Source=" + ZZGeneral.DbName() + ";Journal Mode=WAL"))
		{
			c.Open();
			SqliteCommand objCommand = c.CreateCommand();
			objCommand.CommandText = sql;
			return System.Convert.ToString(objCommand.ExecuteScalar());
		}
	}

	public static HttpSessionStateContainer NewSession()
	{
		return new HttpSessionStateContainer("test", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
	}

	/// <summary>
	/// One request of the page, run by the handler as the web server runs it; returns the page.
	/// </summary>
	public static string Request(HttpSessionStateContainer Session, string Query)
	{
		StringWriter objWriter = new StringWriter();
		HttpContext objContext = new HttpContext(new HttpRequest("", "http://127.0.0.1:8080/UID02158A.aspx", Query), new HttpResponse(objWriter));
		SessionStateUtility.AddHttpSessionStateToContext(objContext, Session);
		HttpContext.Current = objContext;
		new UID02158AHandler().ProcessRequest(objContext);
		return objWriter.ToString();
	}

	/// <summary>
	/// A post back of the page by a logged-on session: the event, then field=value pairs.
	/// </summary>
	public static string Post(string ZZLiveBlock, string ZZEventArgs, params string[] Fields)
	{
		string sQuery = "IsPostBack=YES&ZZEventStatus=VIEW&ZZLiveBlock=" + ZZLiveBlock + "&ZZEventArgs=" + HttpUtility.UrlEncode(ZZEventArgs);
		for (int i = 0; i < Fields.Length; i += 2) sQuery += "&" + Fields[i] + "=" + HttpUtility.UrlEncode(Fields[i + 1]);
		return Request(NewSession(), sQuery);
	}

	/// <summary>
	/// The value of a field of the page.
	/// </summary>
	public static string Value(string Page, string Name)
	{
		return HttpUtility.HtmlDecode(Regex.Match(Page, "name=\"" + Name + "\" value=\"([^\"]*)\"").Groups[1].Value);
	}

	/// <summary>
	/// The model as UID02158AUI.Process sets it up.
	/// </summary>
	public static UID02158AM Model(string LOGON_ID)
	{
		StreamContext Trans = new StreamContext(ZZGeneral.DbName());
		Trans.Writeable = true;
		UID02158AM objModel = new UID02158AM();
		objModel.ZZLOGON_ID = LOGON_ID;
		objModel.Trans = Trans;
		objModel.ZZLiveBlock = "LB-" + LOGON_ID;
		objModel.Initialize();
		return objModel;
	}
}
