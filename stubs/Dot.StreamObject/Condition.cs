// Small working replacement of the outside data-access library Dot.StreamObject, backed by SQLite
// through Mono.Data.Sqlite. Only the members that this screen calls are here.
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace Dot.StreamObject
{
	/// <summary>
	/// What a retrieve asks for: the entity type, its condition, the order and a row limit (0 = none).
	/// </summary>
	public class CriteriaRetrieve
	{
		private Type _EntityType;
		private int _Top = 0;
		private Condition _Condition;
		private List<string> _Orders = new List<string>();

		public CriteriaRetrieve(Type EntityType)
		{
			_EntityType = EntityType;
			_Condition = new Condition(EntityType);
		}

		public Type EntityType
		{
			get { return _EntityType; }
		}

		public int Top
		{
			get { return _Top; }
			set { _Top = value; }
		}

		public Condition NewCondition()
		{
			return _Condition;
		}

		public void OrderBy(string Column, bool Ascending)
		{
			string sColumn = StreamContext.ColumnOf(_EntityType, Column);
			if (sColumn != null) _Orders.Add(sColumn + (Ascending ? " ASC" : " DESC"));
		}

		public string Make(SqliteCommand objCommand)
		{
			string sWhere = _Condition.Make(objCommand);
			string sql = "";
			if (sWhere != "") sql += " WHERE " + sWhere;
			if (_Orders.Count > 0) sql += " ORDER BY " + string.Join(", ", _Orders.ToArray());
			if (_Top > 0) sql += " LIMIT " + _Top;
			return sql;
		}
	}

	/// <summary>
	/// Terms AND'ed together, and sub-conditions that are alternatives: OR'ed among themselves and
	/// AND'ed with the terms. A column that maps to nothing adds no term. Values are parameters.
	/// </summary>
	public class Condition
	{
		private Type _EntityType;
		private List<string> _Terms = new List<string>();
		private List<object> _Values = new List<object>();
		private List<Condition> _Conditions = new List<Condition>();

		public Condition(Type EntityType)
		{
			_EntityType = EntityType;
		}

		/// <summary>
		/// The lookup match, shared with the configured queries: the column contains the value.
		/// </summary>
		public static string Match(string Column, string Parameter)
		{
			return Column + " LIKE '%' || " + Parameter + " || '%'";
		}

		private void Add(string Column, string Operator, object Value)
		{
			string sColumn = StreamContext.ColumnOf(_EntityType, Column);
			if (sColumn == null) return;
			_Terms.Add(Operator == "LIKE" ? Match(sColumn, "{0}") : sColumn + " " + Operator + " {0}");
			_Values.Add(Value);
		}

		public void Equals(string Column, object Value)
		{
			Add(Column, "=", Value);
		}

		public void GreaterThan(string Column, object Value)
		{
			Add(Column, ">", Value);
		}

		public void LessThan(string Column, object Value)
		{
			Add(Column, "<", Value);
		}

		public void Expression(string Column, string Text)
		{
			Add(Column, "LIKE", Text);
		}

		public Condition NewCondition()
		{
			Condition objCondition = new Condition(_EntityType);
			_Conditions.Add(objCondition);
			return objCondition;
		}

		public string Make(SqliteCommand objCommand)
		{
			List<string> sParts = new List<string>();
			for (int i = 0; i < _Terms.Count; i++)
			{
				string sName = "@p" + objCommand.Parameters.Count;
				objCommand.Parameters.AddWithValue(sName, StreamContext.Bind(_Values[i]));
				sParts.Add(string.Format(_Terms[i], sName));
			}
			List<string> sAlternatives = new List<string>();
			foreach (Condition objCondition in _Conditions)
			{
				string sPart = objCondition.Make(objCommand);
				if (sPart != "") sAlternatives.Add(sPart);
			}
			if (sAlternatives.Count > 0) sParts.Add("(" + string.Join(" OR ", sAlternatives.ToArray()) + ")");
			return sParts.Count == 0 ? "" : "(" + string.Join(" AND ", sParts.ToArray()) + ")";
		}
	}
}
