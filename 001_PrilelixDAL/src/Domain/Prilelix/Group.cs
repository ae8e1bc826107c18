/*
 * Maps rows of the group table to Group objects and back. The public static and instance methods
 * forward to the private DALAccess class, which builds SQL text through GenericSqlBuilder or its
 * own MySqlBuilder and runs it with the AccessBase execute helpers. Reads hand those helpers the
 * create delegate, which turns a reader row into a Group. Writes hand them the save delegate,
 * which copies the Id column back into primaryKey. A primaryKey of 0 marks an object not yet
 * stored, so saving it issues an INSERT, while any other key issues an UPDATE by Id.
 */
namespace Prilelix.DAL.Domain.Prilelix {
using System;
using System.Text;
using System.Web;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using global::Prilelix.DAL.Domain.Common;
using global::Prilelix.DAL.DataAccess.SqlAccess;
using global::Prilelix.DAL.DataAccess.Common;

public sealed class Group : PersistentObject {
	/// <summary>
	/// Starts as string.Empty and keeps that value when the Name column is DBNull on load.
	/// </summary>
	string strName = string.Empty;
	public Group() : base() {}
	public Group(Int64 primaryKey) : base(primaryKey) {}
	public string Name {
		get { return strName; }
		set { strName = value; }
	}
	#region Public Methods
	public static Group GetByPrimaryKey(long primaryKey) {
		return DALAccess.GetByPrimaryKey(primaryKey);
	}

	public static ArrayList GetBy(List<long> ids) {
		return DALAccess.GetBy(ids);
	}

	public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields) {
		return DALAccess.GetList(rows, filters, sortFields);
	}

	public static ArrayList GetList(FilterCollection filters, ArrayList sortFields) {
		return DALAccess.GetList(filters, sortFields);
	}

	public void Save() {
		DALAccess.Save(this);
	}

	public static void Save(ArrayList list) {
		// An empty list returns here, so DALAccess never builds or runs a command with empty SQL
		// text.
		if (list.Count == 0) {
			return;
		}
		DALAccess.Save(list);
	}

	public static void Delete(Group group) {
		DALAccess.Delete(group);
	}

	public static void Delete(string ids) {
		DALAccess.Delete(ids);
	}

	private sealed class DALAccess : AccessBase {
		/// <summary>
		/// Delegates created once and reused by every call: create builds a Group from a reader
		/// row, and save stores the Id read back after a write.
		/// </summary>
		static readonly CreateDelegate create = new CreateDelegate(Create);
		static readonly SaveDelegate save = new SaveDelegate(Save);

		private DALAccess() {}

		private class MySqlBuilder : SqlBuilder {
			/// <summary>
			/// Inserts only the Name column, then appends the SQL from AppendSelectForInsertSql on
			/// the Id column; the save delegate reads that Id to fill primaryKey.
			/// </summary>
			internal static string BuildInsertSql(Group group) {
				StringBuilder sb = new StringBuilder();
				sb.Append("INSERT INTO ");
				sb.Append(PC.Group.TableName);
				sb.Append("(");
				sb.Append(PC.Group.Name.Name);
				sb.Append(") VALUES(");
				sb.Append(GetLiteral(group.Name));
				sb.Append(") ");
				AppendSelectForInsertSql(PC.Group.Id, sb);
				return sb.ToString();
			}
			/// <summary>
			/// Matches the row by key, so a Group with key 7 gives an UPDATE ending in "WHERE
			/// &lt;Id column&gt; = 7", followed by the Id select from AppendSelectForUpdateSql.
			/// </summary>
			internal static string BuildUpdateSql(Group group) {
				StringBuilder sb = new StringBuilder();
				sb.Append("UPDATE ");
				sb.Append(PC.Group.TableName);
				sb.Append(" SET ");
				sb.Append(PC.Group.Name.Name);
				sb.Append(" = ");
				sb.Append(GetLiteral(group.Name));
				sb.Append(" WHERE ");
				sb.Append(PC.Group.Id.Name);
				sb.Append(" = ");
				sb.Append(group.PrimaryKey);
				AppendSelectForUpdateSql(PC.Group.Id, group, sb);
				return sb.ToString();
			}
		}

		public static Group GetByPrimaryKey(long primaryKey) {
			// A key of 0 belongs to an object never stored, so null is returned without running a
			// query.
			if (primaryKey == 0) {
				return null;
			}
			string sql = GenericSqlBuilder.BuildGetBySql(PC.Group.Id, primaryKey);
			return ExecuteGetCommand(create, sql, false) as Group;
		}
		public static ArrayList GetBy(List<long> ids) {
			// An empty id list returns a new empty ArrayList instead of building an IN query with
			// no values.
			if (ids.Count == 0) {
				return new ArrayList();
			}
			string sql = GenericSqlBuilder.BuildGetListBySql(PC.Group.Id, ids);
			return ExecuteGetListCommand(create, sql);
		}
		public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields) {
			string sql = GenericSqlBuilder.BuildGetListSql(rows, PC.Group, filters, sortFields);
			return ExecuteGetListCommand(create, sql);
		}

		public static ArrayList GetList(FilterCollection filters, ArrayList sortFields) {
			string sql =
				GenericSqlBuilder.BuildGetListSql(PC.Group, filters, sortFields);
			return ExecuteGetListCommand(create, sql);
		}

		public static void Save(Group group) {
			string sql;
			// A key of 0 means never stored, so it is inserted; any other key updates the existing
			// row.
			if (group.primaryKey == 0) {
				sql = MySqlBuilder.BuildInsertSql(group);
			} else {
				sql = MySqlBuilder.BuildUpdateSql(group);
			}
			ExecuteInsertOrUpdateOnSameCommand(save, group, sql);
		}
		public static void Save(ArrayList list) {
			StringBuilder sql = new StringBuilder();
			// Each item is cast to Group, so a list holding any other type throws
			// InvalidCastException at this point.
			foreach (Group group in list) {
				if (group.primaryKey == 0) {
					sql.Append(MySqlBuilder.BuildInsertSql(group));
				} else {
					sql.Append(MySqlBuilder.BuildUpdateSql(group));
				}
				// The statements are joined by newlines and sent as one command, with the whole
				// list passed along for the save delegate.
				sql.Append("\n");
			}
			ExecuteInsertOrUpdateOnSameCommand(save, list, sql.ToString());
		}
		public static void Delete(Group group) {
			string sql = GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.Group.Id, group.PrimaryKey);
			ExecuteDeleteCommand(sql);
		}

		public static void Delete(string ids) {
			// Only ids that parse as numbers reach the SQL text, and if none parse, nothing is
			// deleted.
			string safeIds = ToIdList(ids);
			if (safeIds.Length == 0) {
				return;
			}
			string sql = "DELETE " + PC.Group.TableName + " WHERE Id IN (" + safeIds + ")";
			ExecuteDeleteCommand(sql);
		}

		/// <summary>
		/// Splits on commas, trims each part and keeps only the parts long.TryParse accepts, joined
		/// without spaces; " 3, x,5 " gives "3,5", and null or "a,b" gives an empty string.
		/// </summary>
		private static string ToIdList(string ids) {
			StringBuilder sb = new StringBuilder();
			if (ids == null) {
				return string.Empty;
			}
			foreach (string part in ids.Split(',')) {
				long id;
				if (long.TryParse(part.Trim(), out id)) {
					if (sb.Length > 0) sb.Append(",");
					sb.Append(id);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Ordinals are looked up by column alias, so the SELECT must expose those aliases. Id is
		/// read with no DBNull check, while Name is read only when it is not DBNull.
		/// </summary>
		private static PersistentObject Create(ref CreateOrd co, IDataReader reader) {
			int idOrd = reader.GetOrdinal(PC.Group.Id.Alias);
			int nameOrd = reader.GetOrdinal(PC.Group.Name.Alias);

			Int64 _id = reader.GetInt64(idOrd);
			Group obj = new Group(_id);

			if (!reader.IsDBNull(nameOrd)) obj.Name = reader.GetString(nameOrd);

			return obj;
		}
		/// <summary>
		/// Copies the Id returned after the write into primaryKey, so a later Save of the same
		/// object issues an UPDATE and not a second INSERT.
		/// </summary>
		private static void Save(PersistentObject obj, IDataReader reader) {
			int idOrd = reader.GetOrdinal(PC.Group.Id.Alias);
			((Group)obj).primaryKey = reader.GetInt64(idOrd);
		}
	}
	#endregion
}
}
