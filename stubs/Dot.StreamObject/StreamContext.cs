// Small working replacement of the outside data-access library Dot.StreamObject, backed by SQLite
// through Mono.Data.Sqlite. Only the members that this screen calls are here.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using Mono.Data.Sqlite;

namespace Dot.StreamObject
{
	/// <summary>
	/// One connection to the SQLite database file that DbName names. Writeable = true begins a
	/// transaction; after Commit the next one begins, so the context stays usable.
	/// </summary>
	public class StreamContext
	{
		private SqliteConnection _Connection;
		private SqliteTransaction _Transaction;
		private bool _Writeable = false;

		public StreamContext(string DbName)
		{
			_Connection = new SqliteConnection("Data Source=" + DbName + ";FailIfMissing=True;Journal Mode=WAL");
			_Connection.Open();
		}

		public bool Writeable
		{
			get { return _Writeable; }
			set
			{
				_Writeable = value;
				if (value && _Transaction == null) _Transaction = _Connection.BeginTransaction(IsolationLevel.ReadCommitted);
			}
		}

		public void Commit()
		{
			_Transaction.Commit();
			_Transaction = _Connection.BeginTransaction(IsolationLevel.ReadCommitted);
		}

		public void RollBack()
		{
			if (_Transaction != null) _Transaction.Rollback();
			_Transaction = null;
		}

		public void Close()
		{
			RollBack();
			_Connection.Close();
		}

		internal SqliteCommand Command(string CommandText)
		{
			SqliteCommand objCommand = _Connection.CreateCommand();
			objCommand.Transaction = _Transaction;
			objCommand.CommandText = CommandText;
			return objCommand;
		}

		#region "Mapping"
		private static List<PropertyInfo> Properties(Type EntityType)
		{
			List<PropertyInfo> objProperties = new List<PropertyInfo>();
			foreach (PropertyInfo p in EntityType.GetProperties())
			{
				if (Mapping(p) != null) objProperties.Add(p);
			}
			return objProperties;
		}

		private static AttributeMapping Mapping(PropertyInfo p)
		{
			return (AttributeMapping) Attribute.GetCustomAttribute(p, typeof(AttributeMapping));
		}

		private static string TableOf(Type EntityType)
		{
			return Mapping(Properties(EntityType)[0]).TableName;
		}

		/// <summary>
		/// The column that a property or column name, or TABLE.COLUMN, names; null for none.
		/// </summary>
		internal static string ColumnOf(Type EntityType, string Name)
		{
			foreach (PropertyInfo p in Properties(EntityType))
			{
				AttributeMapping m = Mapping(p);
				if (Name == p.Name || Name == m.ColumnName || Name == m.TableName + "." + m.ColumnName) return m.ColumnName;
			}
			return null;
		}

		private List<string> Keys(string TableName)
		{
			SqliteCommand objCommand = Command("SELECT name FROM pragma_table_info(@t) WHERE pk > 0 ORDER BY pk");
			objCommand.Parameters.AddWithValue("@t", TableName);
			List<string> sKeys = new List<string>();
			using (SqliteDataReader r = objCommand.ExecuteReader())
			{
				while (r.Read()) sKeys.Add(r.GetString(0));
			}
			return sKeys;
		}

		internal static object Bind(object Value)
		{
			if (Value is DateTime)
			{
				DateTime d = (DateTime) Value;
				if (d == DateTime.MinValue) return DBNull.Value;
				return d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			}
			if (Value is decimal) return Convert.ToDouble(Value);
			return Value;
		}

		private static object Read(object Value, Type t)
		{
			if (Value == null || Value is DBNull) return t == typeof(string) ? "" : Activator.CreateInstance(t);
			return Convert.ChangeType(Value, t, CultureInfo.InvariantCulture);
		}
		#endregion

		#region "Retrieve"
		private List<EntityObject> Retrieve(CriteriaRetrieve objCriteria)
		{
			List<PropertyInfo> objProperties = Properties(objCriteria.EntityType);
			List<string> sColumns = new List<string>();
			foreach (PropertyInfo p in objProperties) sColumns.Add(Mapping(p).ColumnName);
			SqliteCommand objCommand = Command("");
			string sql = objCriteria.Make(objCommand);
			objCommand.CommandText = "SELECT " + string.Join(", ", sColumns.ToArray()) + " FROM " + TableOf(objCriteria.EntityType) + sql;
			List<EntityObject> objEntitys = new List<EntityObject>();
			using (SqliteDataReader r = objCommand.ExecuteReader())
			{
				while (r.Read())
				{
					EntityObject objEntity = (EntityObject) Activator.CreateInstance(objCriteria.EntityType);
					for (int i = 0; i < objProperties.Count; i++)
					{
						objProperties[i].SetValue(objEntity, Read(r.GetValue(i), objProperties[i].PropertyType), null);
					}
					objEntity.Verified = true;
					objEntitys.Add(objEntity);
				}
			}
			return objEntitys;
		}

		public List<T> RetrieveEntitys<T>(CriteriaRetrieve objCriteria) where T : EntityObject
		{
			List<T> objEntitys = new List<T>();
			foreach (EntityObject objEntity in Retrieve(objCriteria)) objEntitys.Add((T) objEntity);
			return objEntitys;
		}

		public EntityObject RetrieveEntity(CriteriaRetrieve objCriteria)
		{
			objCriteria.Top = 1;
			List<EntityObject> objEntitys = Retrieve(objCriteria);
			return objEntitys.Count == 0 ? null : objEntitys[0];
		}

		/// <summary>
		/// Fills the entity from the row with its key, and sets Verified when that row exists.
		/// </summary>
		public void RetrieveEntity(EntityObject objEntity)
		{
			Type t = objEntity.GetType();
			CriteriaRetrieve objCriteria = new CriteriaRetrieve(t);
			foreach (string sKey in Keys(TableOf(t)))
			{
				objCriteria.NewCondition().Equals(sKey, t.GetProperty(sKey).GetValue(objEntity, null));
			}
			EntityObject objFound = RetrieveEntity(objCriteria);
			if (objFound == null) return;
			foreach (PropertyInfo p in Properties(t)) p.SetValue(objEntity, p.GetValue(objFound, null), null);
			objEntity.Verified = true;
		}
		#endregion

		#region "Write"
		/// <summary>
		/// Inserts an entity that is not Verified, else updates its row by key.
		/// </summary>
		public void SaveChanges(EntityObject objEntity)
		{
			Type t = objEntity.GetType();
			List<string> sKeys = Keys(TableOf(t));
			SqliteCommand objCommand = Command("");
			List<string> sColumns = new List<string>();
			List<string> sNames = new List<string>();
			List<string> sSets = new List<string>();
			foreach (PropertyInfo p in Properties(t))
			{
				string sName = "@" + Mapping(p).ColumnName;
				objCommand.Parameters.AddWithValue(sName, Bind(p.GetValue(objEntity, null)));
				sColumns.Add(Mapping(p).ColumnName);
				sNames.Add(sName);
				if (!sKeys.Contains(Mapping(p).ColumnName)) sSets.Add(Mapping(p).ColumnName + " = " + sName);
			}
			if (objEntity.Verified)
			{
				objCommand.CommandText = "UPDATE " + TableOf(t) + " SET " + string.Join(", ", sSets.ToArray()) + KeyWhere(sKeys);
			}
			else
			{
				objCommand.CommandText = "INSERT INTO " + TableOf(t) + " (" + string.Join(", ", sColumns.ToArray()) + ") VALUES (" + string.Join(", ", sNames.ToArray()) + ")";
			}
			objCommand.ExecuteNonQuery();
			objEntity.Verified = true;
		}

		public void DeleteEntity(EntityObject objEntity)
		{
			Type t = objEntity.GetType();
			List<string> sKeys = Keys(TableOf(t));
			SqliteCommand objCommand = Command("DELETE FROM " + TableOf(t) + KeyWhere(sKeys));
			foreach (string sKey in sKeys)
			{
				objCommand.Parameters.AddWithValue("@" + sKey, Bind(t.GetProperty(sKey).GetValue(objEntity, null)));
			}
			objCommand.ExecuteNonQuery();
		}

		private static string KeyWhere(List<string> sKeys)
		{
			List<string> sTerms = new List<string>();
			foreach (string sKey in sKeys) sTerms.Add(sKey + " = @" + sKey);
			return " WHERE " + string.Join(" AND ", sTerms.ToArray());
		}
		#endregion
	}
}
