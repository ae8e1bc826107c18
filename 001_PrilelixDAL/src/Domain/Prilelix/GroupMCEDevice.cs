/*
 * Maps rows of the GroupMCEDevice table, which hold a group name, product id, group id and group
 * type id, to GroupMCEDevice objects and back. Public methods forward to the private DALAccess
 * class. DALAccess builds SQL through GenericSqlBuilder or its own MySqlBuilder and executes it
 * with the AccessBase helpers. It passes the create delegate for reads and, for writes, the save
 * delegate, which copies Id into primaryKey. An object whose primaryKey is 0 is inserted with all
 * four columns, and any other object is updated by Id.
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

public sealed class GroupMCEDevice : PersistentObject {
	string strName = string.Empty;
	string strProductId = string.Empty;
	/// <summary>
	/// Defaults to 0 and stays 0 when the GroupId column is DBNull on load; strGroupTypeId below
	/// behaves the same way for GroupTypeId.
	/// </summary>
	long strGroupId;
	long strGroupTypeId;
	public GroupMCEDevice() : base() {}
	public GroupMCEDevice(Int64 primaryKey) : base(primaryKey) {}
	/// <summary>
	/// This property is written to and read from the GroupName column, not a column named Name.
	/// </summary>
	public string Name {
		get { return strName; }
		set { strName = value; }
	}
	public string ProductId {
		get { return strProductId; }
		set { strProductId = value; }
	}
	public long GroupId {
		get { return strGroupId; }
		set { strGroupId = value; }
	}
	public long GroupTypeId {
		get { return strGroupTypeId; }
		set { strGroupTypeId = value; }
	}
	#region Public Methods
	public static GroupMCEDevice GetByPrimaryKey(long primaryKey) {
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
		// Returns before any SQL is built when there is nothing to save.
		if (list.Count == 0) {
			return;
		}
		DALAccess.Save(list);
	}

	public static void Delete(GroupMCEDevice groupMCEDevice) {
		DALAccess.Delete(groupMCEDevice);
	}

	public static void Delete(string ids) {
		DALAccess.Delete(ids);
	}

	private sealed class DALAccess : AccessBase {
		/// <summary>
		/// Built once and shared: create turns a reader row into a GroupMCEDevice, and save copies
		/// the returned Id into primaryKey.
		/// </summary>
		static readonly CreateDelegate create = new CreateDelegate(Create);
		static readonly SaveDelegate save = new SaveDelegate(Save);

		private DALAccess() {}

		private class MySqlBuilder : SqlBuilder {
			/// <summary>
			/// The column list runs GroupName, GroupId, ProductId, GroupTypeId, and the GetLiteral
			/// values below follow that same order; both lists must change together when a column
			/// is added or moved.
			/// </summary>
			internal static string BuildInsertSql(GroupMCEDevice group) {
				StringBuilder sb = new StringBuilder();
				sb.Append("INSERT INTO ");
				sb.Append(PC.GroupMCEDevice.TableName);
				sb.Append("(");
				sb.Append(PC.GroupMCEDevice.GroupName.Name);
				sb.Append(",");
				sb.Append(PC.GroupMCEDevice.GroupId.Name);
				sb.Append(",");
				sb.Append(PC.GroupMCEDevice.ProductId.Name);
				sb.Append(",");
				sb.Append(PC.GroupMCEDevice.GroupTypeId.Name);
				sb.Append(") VALUES(");
				sb.Append(GetLiteral(group.Name));
				sb.Append(",");
				sb.Append(GetLiteral(group.GroupId));
				sb.Append(",");
				sb.Append(GetLiteral(group.ProductId));
				sb.Append(",");
				sb.Append(GetLiteral(group.GroupTypeId));
				sb.Append(") ");
				// Appends SQL on the Id column whose result the save delegate reads to give the
				// new row's key to the object.
				AppendSelectForInsertSql(PC.GroupMCEDevice.Id, sb);
				return sb.ToString();
			}
			/// <summary>
			/// Sets only the GroupName column for the row whose Id equals the key, so key 12 gives
			/// "... SET &lt;GroupName&gt; = &lt;literal&gt; WHERE &lt;Id&gt; = 12", followed by the
			/// Id select.
			/// </summary>
			internal static string BuildUpdateSql(GroupMCEDevice group) {
				StringBuilder sb = new StringBuilder();
				sb.Append("UPDATE ");
				sb.Append(PC.GroupMCEDevice.TableName);
				sb.Append(" SET ");
				sb.Append(PC.GroupMCEDevice.GroupName.Name);
				sb.Append(" = ");
				sb.Append(GetLiteral(group.Name));
				sb.Append(" WHERE ");
				sb.Append(PC.GroupMCEDevice.Id.Name);
				sb.Append(" = ");
				sb.Append(group.PrimaryKey);
				AppendSelectForUpdateSql(PC.GroupMCEDevice.Id, group, sb);
				return sb.ToString();
			}
		}

		public static GroupMCEDevice GetByPrimaryKey(long primaryKey) {
			// Key 0 stands for an object not yet stored, so null comes back and no query runs.
			if (primaryKey == 0) {
				return null;
			}
			string sql = GenericSqlBuilder.BuildGetBySql(PC.GroupMCEDevice.Id, primaryKey);
			return ExecuteGetCommand(create, sql, false) as GroupMCEDevice;
		}
		public static ArrayList GetBy(List<long> ids) {
			// An empty list gives an empty ArrayList and skips building an IN query with no
			// values.
			if (ids.Count == 0) {
				return new ArrayList();
			}
			string sql = GenericSqlBuilder.BuildGetListBySql(PC.GroupMCEDevice.Id, ids);
			return ExecuteGetListCommand(create, sql);
		}
		public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields) {
			string sql = GenericSqlBuilder.BuildGetListSql(rows, PC.GroupMCEDevice, filters, sortFields);
			return ExecuteGetListCommand(create, sql);
		}

		public static ArrayList GetList(FilterCollection filters, ArrayList sortFields) {
			string sql =
				GenericSqlBuilder.BuildGetListSql(PC.GroupMCEDevice, filters, sortFields);
			return ExecuteGetListCommand(create, sql);
		}

		public static void Save(GroupMCEDevice groupMCEDevice) {
			string sql;
			// An object with key 0 goes through the four-column INSERT; any other key goes through
			// the GroupName-only UPDATE.
			if (groupMCEDevice.primaryKey == 0) {
				sql = MySqlBuilder.BuildInsertSql(groupMCEDevice);
			} else {
				sql = MySqlBuilder.BuildUpdateSql(groupMCEDevice);
			}
			ExecuteInsertOrUpdateOnSameCommand(save, groupMCEDevice, sql);
		}
		public static void Save(ArrayList list) {
			StringBuilder sql = new StringBuilder();
			// Each item is cast to GroupMCEDevice even though the loop variable is named group, so
			// an item of another type throws InvalidCastException.
			foreach (GroupMCEDevice group in list) {
				if (group.primaryKey == 0) {
					sql.Append(MySqlBuilder.BuildInsertSql(group));
				} else {
					sql.Append(MySqlBuilder.BuildUpdateSql(group));
				}
				// Newlines separate the statements, which run as one command, with the list passed
				// alongside for the save delegate.
				sql.Append("\n");
			}
			ExecuteInsertOrUpdateOnSameCommand(save, list, sql.ToString());
		}
		public static void Delete(GroupMCEDevice groupMCEDevice) {
			string sql = GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.GroupMCEDevice.Id, groupMCEDevice.PrimaryKey);
			ExecuteDeleteCommand(sql);
		}

		public static void Delete(string ids) {
			// Ids that fail to parse are dropped, and an input with none left deletes nothing.
			string safeIds = ToIdList(ids);
			if (safeIds.Length == 0) {
				return;
			}
			string sql = "DELETE " + PC.GroupMCEDevice.TableName + " WHERE Id IN (" + safeIds + ")";
			ExecuteDeleteCommand(sql);
		}

		/// <summary>
		/// Keeps each comma-separated part that parses as a long after trimming; "10,,20" gives
		/// "10,20", and null gives an empty string.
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
		/// All five ordinals are resolved by alias before any value is read. Id must be present,
		/// while GroupName, ProductId, GroupId and GroupTypeId are copied only when not DBNull,
		/// otherwise leaving an empty string or 0.
		/// </summary>
		private static PersistentObject Create(ref CreateOrd co, IDataReader reader) {
			int idOrd = reader.GetOrdinal(PC.GroupMCEDevice.Id.Alias);
			int nameOrd = reader.GetOrdinal(PC.GroupMCEDevice.GroupName.Alias);
			int productIdOrd = reader.GetOrdinal(PC.GroupMCEDevice.ProductId.Alias);
			int groupIdOrd = reader.GetOrdinal(PC.GroupMCEDevice.GroupId.Alias);
			int groupTypeIdOrd = reader.GetOrdinal(PC.GroupMCEDevice.GroupTypeId.Alias);

			Int64 _id = reader.GetInt64(idOrd);
			GroupMCEDevice obj = new GroupMCEDevice(_id);

			if (!reader.IsDBNull(nameOrd)) obj.Name = reader.GetString(nameOrd);
			if (!reader.IsDBNull(productIdOrd)) obj.ProductId = reader.GetString(productIdOrd);
			if (!reader.IsDBNull(groupIdOrd)) obj.GroupId = reader.GetInt64(groupIdOrd);
			if (!reader.IsDBNull(groupTypeIdOrd)) obj.GroupTypeId = reader.GetInt64(groupTypeIdOrd);

			return obj;
		}
		/// <summary>
		/// Stores the key read back after an insert or update, so saving the same object again
		/// produces an UPDATE.
		/// </summary>
		private static void Save(PersistentObject obj, IDataReader reader) {
			int idOrd = reader.GetOrdinal(PC.GroupMCEDevice.Id.Alias);
			((GroupMCEDevice)obj).primaryKey = reader.GetInt64(idOrd);
		}
	}
	#endregion
}
}
