using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;
using System.Web;

namespace Ixlelin.Framework.Util
{
	/// <summary>
	/// Writes ZZTrace.log in the program's folder: Debug lines only while IXLELIN_DEBUG_LOG is true,
	/// Error lines always.
	/// </summary>
	public class ZZTrace
	{
		public static bool IXLELIN_DEBUG_LOG = false;

		public static void Debug(string ZFILE_NAME, string Text)
		{
			if (IXLELIN_DEBUG_LOG) Write(ZFILE_NAME, "DEBUG", Text);
		}

		public static void Error(string ZFILE_NAME, string Text)
		{
			Write(ZFILE_NAME, "ERROR", Text);
		}

		public static void Error(string ZFILE_NAME, Exception ex)
		{
			Write(ZFILE_NAME, "ERROR", ex.ToString());
		}

		private static void Write(string ZFILE_NAME, string Level, string Text)
		{
			lock (typeof(ZZTrace))
			{
				File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZZTrace.log"), DateTime.Now.ToString("s") + " " + Level + " " + ZFILE_NAME + " " + Text + Environment.NewLine);
			}
		}
	}

	public class ZZGeneral
	{
		private static string _DbName;

		public static string Base64Encoder(string Text)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(Text));
		}

		/// <summary>
		/// The database file that the setting DbName names, relative to the program's folder; read
		/// once, since the setting is fixed while the program runs.
		/// </summary>
		public static string DbName()
		{
			if (_DbName == null) _DbName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DbName"]);
			return _DbName;
		}

		public static string XRequest(string Name)
		{
			return HttpContext.Current.Request[Name] ?? "";
		}
	}
}

namespace Ixlelin.BlockMetas
{
}

namespace Ixlelin.Data.Helper
{
	/// <summary>
	/// Splits "key=value" pairs joined by Separator, for example PK_DATA "enc(ITEM_NO=A100)|...",
	/// each pair Base64 encoded when DecodeBase64 is set. A missing key reads as "".
	/// </summary>
	public class Spliter
	{
		private string _Text = "";
		private char _Separator = '|';
		private char _Separatorb = '=';
		private bool _DecodeBase64 = false;
		private Dictionary<string, string> _Values = new Dictionary<string, string>();

		public Spliter(string Text)
		{
			_Text = Text ?? "";
		}

		public char Separator
		{
			get { return _Separator; }
			set { _Separator = value; }
		}

		public char Separatorb
		{
			get { return _Separatorb; }
			set { _Separatorb = value; }
		}

		public bool DecodeBase64
		{
			get { return _DecodeBase64; }
			set { _DecodeBase64 = value; }
		}

		public void Split()
		{
			foreach (string sPart in _Text.Split(_Separator))
			{
				string sPair = _DecodeBase64 ? Encoding.UTF8.GetString(Convert.FromBase64String(sPart)) : sPart;
				int i = sPair.IndexOf(_Separatorb);
				if (i > 0) _Values[sPair.Substring(0, i)] = sPair.Substring(i + 1);
			}
		}

		public string this[string Key]
		{
			get { return _Values.ContainsKey(Key) ? _Values[Key] : ""; }
		}
	}
}
