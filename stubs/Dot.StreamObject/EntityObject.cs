// Small working replacement of the outside data-access library Dot.StreamObject, backed by SQLite
// through Mono.Data.Sqlite. Only the members that this screen calls are here.
using System;

namespace Dot.StreamObject
{
	/// <summary>
	/// Base of entities. Verified is true once the row was read from or written to the database.
	/// </summary>
	public class EntityObject
	{
		private bool _Verified = false;

		public bool Verified
		{
			get { return _Verified; }
			set { _Verified = value; }
		}
	}

	/// <summary>
	/// Ties an entity property to a table column; also describes a column of a configured query.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class AttributeMapping : Attribute
	{
		private string _TableName = "";
		private string _ColumnName = "";
		private string _Name = "";

		public string TableName
		{
			get { return _TableName; }
			set { _TableName = value; }
		}

		public string ColumnName
		{
			get { return _ColumnName; }
			set { _ColumnName = value; }
		}

		/// <summary>
		/// The key of the column in a Wxf grid; the column name when none is given.
		/// </summary>
		public string Name
		{
			get { return _Name == "" ? _ColumnName : _Name; }
			set { _Name = value; }
		}
	}

	/// <summary>
	/// A business rule failure: the field (Name), the rule (Logistic) and a reference value (Refx).
	/// </summary>
	public class LogisticException : Exception
	{
		private string _Name = "";
		private string _Logistic = "";
		private string _Refx = "";

		public LogisticException(string Name, string Logistic, string Refx) : base(Name + " " + Logistic + " " + Refx)
		{
			_Name = Name;
			_Logistic = Logistic;
			_Refx = Refx;
		}

		public string Name
		{
			get { return _Name; }
		}

		public string Logistic
		{
			get { return _Logistic; }
		}

		public string Refx
		{
			get { return _Refx; }
		}
	}
}
