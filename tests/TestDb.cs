using System.IO;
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
