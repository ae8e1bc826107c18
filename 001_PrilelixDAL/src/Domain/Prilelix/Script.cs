/*
 * Loads Script rows into Script objects and writes them back through SQL assembled as strings. The
 * public static methods on Script forward to the nested DALAccess. DALAccess builds the SQL with
 * GenericSqlBuilder or its own MySqlBuilder and runs it through AccessBase helpers. It passes
 * Create to turn each reader row into a Script, and Save to copy the Id column back into
 * primaryKey. Whether a save inserts or updates depends only on primaryKey being zero. The queries
 * here fill ButtonProductId but never the ButtonProduct object; ButtonProductInitAll attaches
 * those afterwards for a whole list with one batched ButtonProduct.GetBy call.
 */
using System;

using Prilelix.DAL.Domain.Common;

namespace Prilelix.DAL.Domain.Prilelix
{

	public sealed class Script : PersistentObject
	{
		/// <summary>
		/// Zero means unset. While it is zero, Id reports primaryKey instead, so an object built by
		/// Create (which hands the key to the base constructor) shows its database key without this
		/// field ever being set.
		/// </summary>
		private long strId;
		public long Id
		{
			get{ return this.strId != 0 ? this.strId : primaryKey; }
			// Setting Id changes only this field, not primaryKey, so it cannot turn an insert into
			// an update: Save still builds an INSERT while primaryKey is 0.
			set{ this.strId =value; }
		}
  
  		private long strScriptGroupId;
		public long ScriptGroupId
		{
			get{ return this.strScriptGroupId; }
			set{ this.strScriptGroupId =value; }
		}
  
        /// <summary>
        /// Create and the queries here never set this. It stays null until it is assigned or
        /// ButtonProductInitAll fills it from ButtonProductId. Saving writes ButtonProductId only,
        /// never this object.
        /// </summary>
        private global::Prilelix.DAL.Domain.Prilelix.ButtonProduct objButtonProduct;
		public  global::Prilelix.DAL.Domain.Prilelix.ButtonProduct ButtonProduct
		{
			get{ return this.objButtonProduct; }
			set{ this.objButtonProduct =value; }
		}
        
          
  		private long strButtonProductId;
		public long ButtonProductId
		{
			get{ return this.strButtonProductId; }
			set{ this.strButtonProductId =value; }
		}
  
  		private bool strStatus;
		public bool Status
		{
			get{ return this.strStatus; }
			set{ this.strStatus =value; }
		}
  
  		private int strDLevel;
		public int DLevel
		{
			get{ return this.strDLevel; }
			set{ this.strDLevel =value; }
		}
  
		public Script()
		{
		}

		public Script(long primaryKey)
			: base(primaryKey)
		{
		}

		/// <summary>
		/// A key of 0 returns null without running a query.
		/// </summary>
		public static Script GetByPrimaryKey(long primaryKey)
		{
			return DALAccess.GetByPrimaryKey(primaryKey);
		}

		public static System.Collections.ArrayList GetBy(System.Collections.Generic.List<long> ids)
		{
			return DALAccess.GetBy(ids);
		}

        /// <summary>
        /// Initializes the ButtonProduct of all Script objects in the specified list.
        /// </summary>
        /// <param name="list">The list.</param>
        public static void ButtonProductInitAll(System.Collections.ArrayList list)
        {

            // Keyed by PrimaryKey. ButtonProduct objects already attached to scripts go in first,
            // then the loaded ones overwrite any entry with the same key.
            System.Collections.Hashtable buttonProducts = new System.Collections.Hashtable();
            System.Collections.Generic.List<long> buttonProductIds = new System.Collections.Generic.List<long>();
            for (int i = 0; i < list.Count; i++)
            {
                // Each element must be a Script: the as cast gives null for anything else, and the
                // next line then throws NullReferenceException.
                Script objScript = list[i] as Script;
                if (objScript.ButtonProduct != null)
                {
                    buttonProducts[objScript.ButtonProduct.PrimaryKey] = objScript.ButtonProduct;
                }
                // Every ButtonProductId is collected, including 0 and repeats, and all of them go
                // to ButtonProduct.GetBy in a single call rather than one query per script.
                buttonProductIds.Add(objScript.ButtonProductId);
            }
            System.Collections.ArrayList loadedButtonProducts = global::Prilelix.DAL.Domain.Prilelix.ButtonProduct.GetBy(buttonProductIds);
            for (int i = 0; i < loadedButtonProducts.Count; i++)
            {
                ButtonProduct buttonProduct = loadedButtonProducts[i] as ButtonProduct;
                buttonProducts[buttonProduct.PrimaryKey] = buttonProduct;
            }
            for (int i = 0; i < list.Count; i++)
            {
                Script objScript = list[i] as Script;
                // Only scripts with a nonzero id and no ButtonProduct yet are filled. An id
                // missing from the table gives null from the Hashtable, so that script keeps a
                // null ButtonProduct. Example: three bare scripts with ids 4, 4, 0 leave the first
                // two sharing the loaded object 4 and the third untouched.
                if ((objScript.ButtonProductId != 0) && (objScript.ButtonProduct == null))
                {
                    objScript.ButtonProduct = (ButtonProduct)buttonProducts[objScript.ButtonProductId];

                }
            }
        }

		public static System.Collections.ArrayList GetList(
			int rows, 
			DataAccess.Common.FilterCollection filters,
			System.Collections.ArrayList sortFields)
		{
			return DALAccess.GetList(rows, filters, sortFields);
		}

		public static System.Collections.ArrayList GetList(
			DataAccess.Common.FilterCollection filters,
			System.Collections.ArrayList sortFields)
		{
			return DALAccess.GetList(filters, sortFields);
		}

		public static System.Collections.ArrayList GetList(DataAccess.Common.FilterCollection filters)
		{
			// Same query as the two-argument overload, with null passed for the sort fields.
			return DALAccess.GetList(filters, null);
		}

        public static System.Collections.ArrayList GetListExecute(
    DataAccess.Common.FilterCollection filters,
    System.Collections.ArrayList sortFields)
        {
            return DALAccess.GetListExecute(filters, sortFields);
        }

		public void Save()
		{
			DALAccess.Save(this);
		}

		public static void Save(System.Collections.ArrayList list)
		{
            // An empty list returns before DALAccess.Save, so no command is run with an empty SQL
            // batch.
            if (list.Count == 0)
                return;
			DALAccess.Save(list);
		}

		public static void Delete(Script script)
		{
			DALAccess.Delete(script);
		}

		/// <summary>
		/// ids is one comma-separated string. DALAccess.Delete filters it through ToIdList and
		/// skips the delete when nothing parses.
		/// </summary>
		public static void Delete(string ids)
		{
			DALAccess.Delete(ids);
		}

		#region Private helper classes

		#region	DALAccess

		/// <summary>
		/// Holds all SQL for Script. Its private constructor prevents instances, so its static
		/// members are reached only through the Script methods above.
		/// </summary>
		private sealed class DALAccess : global::Prilelix.DAL.DataAccess.SqlAccess.AccessBase
		{
			private DALAccess()
			{
			}

			/// <summary>
			/// Built once and reused. create turns a reader row into a Script; save copies a
			/// reader's Id column into primaryKey. Both are handed to the AccessBase Execute
			/// helpers.
			/// </summary>
			private static readonly CreateDelegate create =
				new CreateDelegate(Create);

			private static readonly SaveDelegate save =
				new SaveDelegate(Save);

			public static Script GetByPrimaryKey(long primaryKey)
			{
				// Zero is treated as "not stored", so no SQL is built for it.
				if (primaryKey == 0)
					return null;
				string sql = DataAccess.SqlAccess.GenericSqlBuilder.BuildGetBySql(
					PC.Script.Id, primaryKey);
				return Script.DALAccess.ExecuteGetCommand(create, sql, false) as Script;
			}

			public static System.Collections.ArrayList GetBy(System.Collections.Generic.List<long> ids)
			{
				// An empty id list returns an empty ArrayList without building SQL.
				if (ids.Count == 0)
				{
					return new System.Collections.ArrayList();
				}
				string sql = DataAccess.SqlAccess.GenericSqlBuilder.BuildGetListBySql(
					PC.Script.Id, ids);
				return Script.DALAccess.ExecuteGetListCommand(create, sql);
			}


			public static System.Collections.ArrayList GetList(
				int rows, 
				DataAccess.Common.FilterCollection filters,
				System.Collections.ArrayList sortFields)
			{

				string sql = DataAccess.SqlAccess.GenericSqlBuilder.BuildGetListSql(rows, 
					PC.Script, filters, sortFields);

				return ExecuteGetListCommand(create, sql);
			}

			public static System.Collections.ArrayList GetList(
				DataAccess.Common.FilterCollection filters,
				System.Collections.ArrayList sortFields)
			{

				string sql = DataAccess.SqlAccess.GenericSqlBuilder.BuildGetListSql(
					PC.Script, filters, sortFields);

				return ExecuteGetListCommand(create, sql);
			}

			public static System.Collections.ArrayList GetListExecute(
			  DataAccess.Common.FilterCollection filters,
				System.Collections.ArrayList sortFields)
			{
                // The two lists are filled in step, four entries each, so entries at the same
                // index go together. Add or remove entries in pairs to keep that alignment.
                System.Collections.ArrayList objReturnColumNames = new System.Collections.ArrayList();
                System.Collections.ArrayList objColumePropertyNames = new System.Collections.ArrayList();
                objReturnColumNames.Add(PC.Script.ButtonProductId);
                objColumePropertyNames.Add(PC.ButtonProduct.Id); 
                objReturnColumNames.Add(PC.Button.Id);
                objColumePropertyNames.Add(PC.ButtonProduct.ButtonId);
                objReturnColumNames.Add(PC.ScriptGroup.Id);
                objColumePropertyNames.Add(PC.Script.ParentId);
                objReturnColumNames.Add(PC.Status.Button);
                objColumePropertyNames.Add(PC.Button.Code);

				string sql = DataAccess.SqlAccess.GenericSqlBuilder.BuildGetListByDistinctArrayJoinSql(
                    objColumePropertyNames, objReturnColumNames,
					PC.Script.Id, filters, sortFields);

				return ExecuteGetListCommand(create, sql);
			}

			public static void Save(Script script)
			{
				string sql;
				// primaryKey 0 means the object has not been stored yet, so an INSERT is built;
				// any other value builds an UPDATE for that key.
				if (script.primaryKey == 0)
				{
					sql = MySqlBuilder.BuildInsertSql(script);
				}
				else
				{
					sql = MySqlBuilder.BuildUpdateSql(script);
				}

				Script.DALAccess.ExecuteInsertOrUpdateOnSameCommand(save, script, sql);
			}

			public static void Save(System.Collections.ArrayList list)
			{
				// Each object gets its own INSERT or UPDATE, chosen by its own primaryKey. The
				// statements are joined with newlines into one batch run as a single command.
				// Example: keys 0 and 9 give an INSERT line, then an UPDATE line ending WHERE Id =
				// 9.
				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				// foreach casts each element to Script, so any other element type throws
				// InvalidCastException before any SQL runs.
				foreach (Script objplan in list)
				{
					if (objplan.primaryKey == 0)
					{
						sb.Append(MySqlBuilder.BuildInsertSql(objplan));
					}
					else
					{
						sb.Append(MySqlBuilder.BuildUpdateSql(objplan));
					}
					sb.Append("\n");
				}

				Script.DALAccess.ExecuteInsertOrUpdateOnSameCommand(save, list, sb.ToString());
			}

			public static void Delete(Script script)
			{
				string sql = DataAccess.SqlAccess.GenericSqlBuilder.BuildDestroyPersistentObjectSql(
					PC.Script.Id, script.PrimaryKey);

				Script.DALAccess.ExecuteDeleteCommand(sql);
			}

			public static void Delete(string ids)
			{
				// Only ids that ToIdList can parse reach the IN list.
				// With no id parsed nothing is deleted: an empty IN () list is not valid SQL.
				if (ToIdList(ids).Length == 0)
					return;
				// Example: ids "3, '7',x" becomes "3,7", giving a DELETE with WHERE Id IN (3,7).
				string sql = "DELETE " + PC.Script.TableName + " WHERE Id IN (" + ToIdList(ids) + ")";

				Script.DALAccess.ExecuteDeleteCommand(sql);
			}

			#region Private helper methods

			private static string ToIdList(string ids)
			{
				System.Collections.Generic.List<string> parts = new System.Collections.Generic.List<string>();
				if (ids != null)
				{
					foreach (string part in ids.Split(','))
					{
						long id;
						// Spaces and single quotes are trimmed from each piece, and the piece is
						// kept only if it parses as a long. id.ToString() writes it back as plain
						// digits, so " '12' " becomes "12", while "abc" or an empty piece is
						// dropped. A null ids gives an empty string.
						if (long.TryParse(part.Trim(' ', '\''), out id))
						{
							parts.Add(id.ToString());
						}
					}
				}
				return string.Join(",", parts.ToArray());
			}

			private static PersistentObject Create(
				ref CreateOrd co, System.Data.IDataReader reader)
			{

				// Ordinals are looked up by alias. GetOrdinal throws if the result set lacks any
				// of these five columns, so every query fed to create must return them all.
				int idOrd = reader.GetOrdinal(PC.Script.Id.Alias);
				int scriptGroupIdOrd = reader.GetOrdinal(PC.Script.ParentId.Alias);
				int buttonProductIdOrd = reader.GetOrdinal(PC.Script.ButtonProductId.Alias);
				int statusOrd = reader.GetOrdinal(PC.Script.Status.Alias);
				int dLevelOrd = reader.GetOrdinal(PC.Script.DLevel.Alias);

                // Id is read without a DBNull check, so every row must carry it. It becomes
                // primaryKey through the constructor.
                long _Id = reader.GetInt64(idOrd);

				Script Script;


				Script = new Script(_Id);

				// Each optional column is copied only when it is not DBNull; otherwise the
				// property keeps its default of 0 or false.
				if (!reader.IsDBNull(scriptGroupIdOrd))
				{
					// ScriptGroupId is read from the ParentId column, the same column the INSERT
					// and UPDATE builders write it to.
					Script.ScriptGroupId = reader.GetInt64(scriptGroupIdOrd);
				}
				if (!reader.IsDBNull(buttonProductIdOrd))
				{
					Script.ButtonProductId = reader.GetInt64(buttonProductIdOrd);
				}
				if (!reader.IsDBNull(statusOrd))
				{
					Script.Status = reader.GetBoolean(statusOrd);
				}
				if (!reader.IsDBNull(dLevelOrd))
				{
					Script.DLevel = reader.GetInt32(dLevelOrd);
				}
				


				return Script;
			}

			private static void Save(PersistentObject obj, System.Data.IDataReader reader)
			{

				// Copies the reader's Id into primaryKey, so a later Save of the same object
				// builds an UPDATE instead of another INSERT.
				int idOrd = reader.GetOrdinal(PC.Script.Id.Alias);

				((Script)obj).primaryKey = reader.GetInt64(idOrd);
			}                  
            #endregion
            #region MySqlBuilder

            private class MySqlBuilder : DataAccess.SqlAccess.SqlBuilder
            {
				internal static string BuildInsertSql(Script buttonStatus)
				{
					// NOTE: when it IS an insert
					System.Text.StringBuilder sb = new System.Text.StringBuilder();

					sb.Append("INSERT INTO ");
					sb.Append(PC.Script.TableName);
					sb.Append("(");

					// The column list and the VALUES list must stay in the same order: ParentId
					// (ScriptGroupId), ButtonProductId, Status, DLevel. Id is left out of both.
					sb.Append(PC.Script.ParentId.Name); sb.Append(",");
					sb.Append(PC.Script.ButtonProductId.Name); sb.Append(",");
					sb.Append(PC.Script.Status.Name); sb.Append(",");
					sb.Append(PC.Script.DLevel.Name);

					sb.Append(") VALUES(");
					sb.Append(GetLiteral(buttonStatus.ScriptGroupId)); sb.Append(",");
					sb.Append(GetLiteral(buttonStatus.ButtonProductId)); sb.Append(",");
					sb.Append(GetLiteral(buttonStatus.Status)); sb.Append(",");
					sb.Append(GetLiteral(buttonStatus.DLevel));
					sb.Append(") ");

					// Whatever AppendSelectForInsertSql adds for the Id column follows the VALUES
					// clause in the same statement.
					AppendSelectForInsertSql(PC.Script.Id, sb);

					return sb.ToString();
				}

				internal static string BuildUpdateSql(Script buttonStatus)
				{
					// NOTE: when it IS NOT an insert
					System.Text.StringBuilder sb = new System.Text.StringBuilder();

					sb.Append("UPDATE ");
					sb.Append(PC.Script.TableName);
					sb.Append(" SET ");

					// Sets the same four columns as the insert, in the same order, each value
					// through GetLiteral.
					sb.Append(PC.Script.ParentId.Name); sb.Append(" = "); sb.Append(GetLiteral(buttonStatus.ScriptGroupId)); sb.Append(",");
					sb.Append(PC.Script.ButtonProductId.Name); sb.Append(" = "); sb.Append(GetLiteral(buttonStatus.ButtonProductId)); sb.Append(",");
					sb.Append(PC.Script.Status.Name); sb.Append(" = "); sb.Append(GetLiteral(buttonStatus.Status)); sb.Append(",");
					sb.Append(PC.Script.DLevel.Name); sb.Append(" = "); sb.Append(GetLiteral(buttonStatus.DLevel));

					sb.Append(" WHERE ");
                    // PrimaryKey is appended as a bare number, e.g. WHERE Id = 12, so only the row
                    // with this object's key is changed.
                    sb.Append(PC.Script.Id.Name); sb.Append(" = "); sb.Append(buttonStatus.PrimaryKey);

					AppendSelectForUpdateSql(PC.Script.Id, buttonStatus, sb);

					return sb.ToString();
				}

			}
            #endregion
            #endregion
        }
        #endregion
    }
}
