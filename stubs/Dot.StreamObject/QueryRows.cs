// Small working replacement of the outside data-access library Dot.StreamObject, backed by SQLite
// through Mono.Data.Sqlite. Only the members that this screen calls are here.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace Dot.StreamObject
{
	/// <summary>
	/// Reads the rows of a SQL text, one at a time, at most Top rows (0 = no limit). The values
	/// of the text's parameters come in Parameters.
	/// </summary>
	public class QueryRows
	{
		private StreamContext _Trans;
		private string _CommandText = "";
		private int _Top = 0;
		private int _Read = 0;
		private bool _EOF = true;
		private Dictionary<string, object> _Parameters = new Dictionary<string, object>();
		private List<string> _Columns = new List<string>();
		private SqliteDataReader _Reader;

		public QueryRows(StreamContext Trans)
		{
			_Trans = Trans;
		}

		public string CommandText
		{
			get { return _CommandText; }
			set { _CommandText = value; }
		}

		public int Top
		{
			get { return _Top; }
			set { _Top = value; }
		}

		public Dictionary<string, object> Parameters
		{
			get { return _Parameters; }
			set { _Parameters = value; }
		}

		/// <summary>
		/// The names of the columns, once open.
		/// </summary>
		public List<string> Columns
		{
			get { return _Columns; }
		}

		public bool EOF
		{
			get { return _EOF; }
		}

		public object this[int Index]
		{
			get { return _Reader.GetValue(Index); }
		}

		public void Open()
		{
			SqliteCommand objCommand = _Trans.Command(_CommandText);
			foreach (KeyValuePair<string, object> p in _Parameters)
			{
				objCommand.Parameters.AddWithValue(p.Key, StreamContext.Bind(p.Value));
			}
			_Reader = objCommand.ExecuteReader();
			for (int i = 0; i < _Reader.FieldCount; i++) _Columns.Add(_Reader.GetName(i));
			_Read = 0;
			MoveNext();
		}

		public void MoveNext()
		{
			_EOF = (_Top > 0 && _Read >= _Top) || !_Reader.Read();
			_Read++;
		}

		public void Close()
		{
			_Reader.Close();
		}
	}

	/// <summary>
	/// A grid: its columns are declared first, then rows are built one at a time with AddNew,
	/// this[name] and PK_DATA, and kept with Update.
	/// </summary>
	public class Wxf
	{
		private List<AttributeMapping> _Columns = new List<AttributeMapping>();
		private List<Dictionary<string, object>> _Rows = new List<Dictionary<string, object>>();
		private Dictionary<string, object> _Row;

		public List<AttributeMapping> Columns
		{
			get { return _Columns; }
		}

		/// <summary>
		/// The kept rows, by column Name; each also holds its "PK_DATA".
		/// </summary>
		public List<Dictionary<string, object>> Rows
		{
			get { return _Rows; }
		}

		public void XDeclareStart()
		{
			_Columns.Clear();
			_Rows.Clear();
		}

		public void XDeclare(AttributeMapping objAttributeMapping)
		{
			_Columns.Add(objAttributeMapping);
		}

		public void XDeclareFinal()
		{
		}

		public void AddNew()
		{
			_Row = new Dictionary<string, object>();
		}

		public object this[string Name]
		{
			get { return _Row[Name]; }
			set { _Row[Name] = value; }
		}

		public string PK_DATA
		{
			get { return (string) _Row["PK_DATA"]; }
			set { _Row["PK_DATA"] = value; }
		}

		public void Update()
		{
			_Rows.Add(_Row);
		}
	}
}
