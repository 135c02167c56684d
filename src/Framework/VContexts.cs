using System.Collections.Generic;
using System.Web;
using Dot.StreamObject;

namespace Ixlelin.Framework
{
	/// <summary>
	/// Named string values, such as one row of a framework table. A missing name reads as "".
	/// </summary>
	public class VContexts
	{
		private Dictionary<string, string> _Values = new Dictionary<string, string>();

		public virtual string this[string Name]
		{
			get { return _Values.ContainsKey(Name) ? _Values[Name] : ""; }
			set { _Values[Name] = value ?? ""; }
		}

		public int Count
		{
			get { return _Values.Count; }
		}

		public List<string> Keys
		{
			get { return new List<string>(_Values.Keys); }
		}

		public bool Contains(string Name)
		{
			return _Values.ContainsKey(Name);
		}

		public string getValue(string Name)
		{
			return this[Name];
		}

		public int getInteger(string Name)
		{
			int i = 0;
			int.TryParse(this[Name], out i);
			return i;
		}

		public bool getBoolean(string Name)
		{
			return this[Name] == "YES";
		}

		/// <summary>
		/// The rows of a framework query; Values are its parameters @p0, @p1, ...
		/// </summary>
		public static List<VContexts> Rows(StreamContext Trans, string CommandText, params object[] Values)
		{
			QueryRows objQueryRows = new QueryRows(Trans);
			objQueryRows.CommandText = CommandText;
			for (int i = 0; i < Values.Length; i++) objQueryRows.Parameters["@p" + i] = Values[i];
			objQueryRows.Open();
			List<VContexts> objRows = new List<VContexts>();
			while (!objQueryRows.EOF)
			{
				VContexts v = new VContexts();
				for (int i = 0; i < objQueryRows.Columns.Count; i++) v[objQueryRows.Columns[i]] = objQueryRows[i].ToString();
				objRows.Add(v);
				objQueryRows.MoveNext();
			}
			objQueryRows.Close();
			return objRows;
		}

		public static VContexts Row(StreamContext Trans, string CommandText, params object[] Values)
		{
			List<VContexts> objRows = Rows(Trans, CommandText, Values);
			return objRows.Count == 0 ? new VContexts() : objRows[0];
		}
	}

	/// <summary>
	/// The window's status values. A value is taken from the request when it is first read; the
	/// window writes them all back into the page, so they return with the next post.
	/// </summary>
	public class XStatus : VContexts
	{
		private HttpRequest _Request;

		public void OnInit(HttpContext objHttpContext)
		{
			_Request = objHttpContext.Request;
		}

		public override string this[string Name]
		{
			get
			{
				if (!Contains(Name) && _Request != null) base[Name] = _Request[Name];
				return base[Name];
			}
			set { base[Name] = value; }
		}
	}
}
