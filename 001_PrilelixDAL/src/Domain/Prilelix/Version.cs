/*
 * Maps a version record (name, issued time, port and description) onto a persistent object, and
 * keeps all database work in a nested static helper. Each public method forwards straight to
 * DALAccess. DALAccess builds SQL text through shared builders or its own MySqlBuilder, then
 * passes it to the inherited execute methods along with one of two callbacks. The create callback
 * turns each reader row into a Version, and the save callback writes the key read back after an
 * insert or update onto the object. Whether a save inserts or updates depends only on primaryKey
 * being zero.
 */
using System;
using System.Collections;

using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.DataAccess.SqlAccess;
using Prilelix.DAL.Domain.Common;

namespace Prilelix.DAL.Domain.Prilelix
{
	public sealed class Version : PersistentObject
	{
        #region Constructors
        public Version()
        {
        }
        public Version(long primaryKey)
            : base(primaryKey)
        {
        }
        #endregion //Constructors

        #region Properties
        private long strId;
        /// <summary>
        /// Falls back to the base key while no Id has been set: with strId 0 and primaryKey 42 it
        /// returns 42, and setting Id back to 0 restores that fallback. The SQL built below uses
        /// PrimaryKey, not this value.
        /// </summary>
        public long Id
        {
            get
            {
                return strId != 0 ? strId : primaryKey;
            }
            set
            {
                strId = value;
            }
        }

        private string strName=string.Empty;
        public string Name
        {
            get
            {
                return strName;
            }
            set
            {
                strName = value;
            }
        }

        private int strIssuedTime;
        public int IssuedTime
        {
            get
            {
                return strIssuedTime;
            }
            set
            {
                strIssuedTime = value;
            }
        }

        private int strPort;
        public int Port
        {
            get
            {
                return strPort;
            }
            set
            {
                strPort = value;
            }
        }

        private string strDescription = string.Empty;
        public string Description
        {
            get
            {
                return strDescription;
            }
            set
            {
                strDescription = value;
            }
        }
        #endregion //Properties
        

		#region Public methods
        public static Version GetByPrimaryKey(long primaryKey)
		{
			return DALAccess.GetByPrimaryKey(primaryKey);
		}

        public static ArrayList GetBy(System.Collections.Generic.List<long> ids)
		{
			return DALAccess.GetBy(ids);
		}

        public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
		{
			return DALAccess.GetList(rows, filters, sortFields);
		}

        public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
		{
			return DALAccess.GetList(filters, sortFields);
		}

		public void Save()
		{
			DALAccess.Save(this);
		}

		/// <summary>
		/// An empty list returns before any SQL is built, so DALAccess.Save never runs an empty
		/// command text.
		/// </summary>
		public static void Save(ArrayList list)
		{
			if (list.Count == 0)
				return;

			DALAccess.Save(list);
		}

        public static void Delete(Version version)
		{
			DALAccess.Delete(version);
		}

		public static void Delete(string ids)
		{
			DALAccess.Delete(ids);
		}
		#endregion //Public methods

		#region DALAccess class
		private sealed class DALAccess : AccessBase
		{
			/// <summary>
			/// The private constructor leaves DALAccess usable only through its static members.
			/// </summary>
			private DALAccess()
			{
			}

            public static Version GetByPrimaryKey(long primaryKey)
			{
				// Zero is treated as no key, so null comes back without running a query.
				if (primaryKey == 0)
					return null;
				
				string sql;

				sql = GenericSqlBuilder.BuildGetBySql(PC.Version.Id, primaryKey);

				return ExecuteGetCommand(create, sql, false) as Version;
			}

			public static ArrayList GetBy(System.Collections.Generic.List<long> ids)
			{
				// An empty id list gives a new empty list instead of running a query.
				if (ids.Count == 0)
					return new ArrayList();

				string sql;

				sql = GenericSqlBuilder.BuildGetListBySql(PC.Version.Id, ids);

				return ExecuteGetListCommand(create, sql);
			}

			public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
			{
				string sql;
				
				sql = GenericSqlBuilder.BuildGetListSql(rows, PC.Version, filters, sortFields);

				return ExecuteGetListCommand(create, sql);
			}

			public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
			{
				string sql;

				sql = GenericSqlBuilder.BuildGetListSql(PC.Version, filters, sortFields);

				return ExecuteGetListCommand(create, sql);
			}

			public static void Save(Version version)
			{
				string sql;

				// A zero key marks an object not yet stored, so it gets an INSERT; any other key
				// gets an UPDATE of that row.
				if (version.primaryKey == 0)
					sql = MySqlBuilder.BuildInsertSql(version);
				else
					sql = MySqlBuilder.BuildUpdateSql(version);

				// The save callback goes along with the command so the key read from its result
				// can be written onto the object.
				ExecuteInsertOrUpdateOnSameCommand(save, version, sql);
			}

			public static void Save(ArrayList list)
			{
				System.Text.StringBuilder sql = new System.Text.StringBuilder();

				// All statements go into one command text, one per line, so a list mixing new and
				// stored objects yields a mix of INSERT and UPDATE statements.
				foreach (Version version in list)
				{

					if (version.primaryKey == 0)
						sql.Append(MySqlBuilder.BuildInsertSql(version));
					else
						sql.Append(MySqlBuilder.BuildUpdateSql(version));

					sql.Append("\n");
				}

				ExecuteInsertOrUpdateOnSameCommand(save, list, sql.ToString());
			}

			public static void Delete(Version version)
			{
				string sql;

				// Deletes by PrimaryKey, so a value set only through the Id property has no effect
				// here.
				sql = GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.Version.Id, version.PrimaryKey);

				ExecuteDeleteCommand(sql);
			}

			public static void Delete(string ids)
			{
				string sql;

				System.Collections.Generic.List<string> safeIds = new System.Collections.Generic.List<string>();
				// Keeps only the pieces that parse as long and rewrites them in invariant culture,
				// so the joined list holds nothing but numbers. For example, " 5, x,7" becomes
				// 5,7. A null string is treated as empty.
				foreach (string part in (ids ?? string.Empty).Split(','))
				{
					long value;
					if (long.TryParse(part.Trim(), out value))
						safeIds.Add(value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				}

				// When no usable id is left, no statement is run.
				if (safeIds.Count == 0)
					return;

				sql = "DELETE " + PC.Version.TableName + " WHERE Id IN (" + string.Join(",", safeIds.ToArray()) + ")";

				ExecuteDeleteCommand(sql);
			}

			#region Private methods
            /// <summary>
            /// A shared static delegate handed to the get methods so they can build one Version per
            /// row.
            /// </summary>
            readonly static CreateDelegate create = new CreateDelegate(Create);
            private static PersistentObject Create(ref CreateOrd co, System.Data.IDataReader reader)
			{
				// Ordinals are looked up by column alias, so any select read through this callback
				// must expose all five aliases.
				int idOrdinal = reader.GetOrdinal(PC.Version.Id.Alias);
                int nameOrdinal = reader.GetOrdinal(PC.Version.Name.Alias);
                int iTimeOrdinal = reader.GetOrdinal(PC.Version.IssuedTime.Alias);
                int portOrdinal = reader.GetOrdinal(PC.Version.Port.Alias);
                int descOrdinal = reader.GetOrdinal(PC.Version.Description.Alias);
       
				long id = reader.GetInt64(idOrdinal);
				Version c = new Version(id);

                // A null column leaves the field at its default: an empty string for Name and
                // Description, and zero for IssuedTime and Port.
                if (!reader.IsDBNull(nameOrdinal))
                    c.Name = reader.GetString(nameOrdinal);

                if (!reader.IsDBNull(iTimeOrdinal))
                    c.IssuedTime = reader.GetInt32(iTimeOrdinal);

                if (!reader.IsDBNull(portOrdinal))
                    c.Port = reader.GetInt32(portOrdinal);

                if (!reader.IsDBNull(descOrdinal))
                    c.Description = reader.GetString(descOrdinal);

				return c;
			}

			readonly static SaveDelegate save = new SaveDelegate(Save);
			/// <summary>
			/// Copies the Id column from the result into primaryKey. This is how an inserted object
			/// stops having a zero key, so a later Save updates the row instead of inserting it
			/// again.
			/// </summary>
			private static void Save(PersistentObject obj, System.Data.IDataReader reader)
			{
				int idOrdinal = reader.GetOrdinal(PC.Version.Id.Alias);
				((Version) obj).primaryKey = reader.GetInt64(idOrdinal);
			}
		
			private class MySqlBuilder : SqlBuilder
			{
				internal static string BuildInsertSql(Version version)
				{
					System.Text.StringBuilder sql = new System.Text.StringBuilder();
					
					sql.Append("INSERT INTO ");
					sql.Append(SqlBuilder.PC.Version.TableName);
					sql.Append("(");
					
                    sql.Append(SqlBuilder.PC.Version.Name.Name);
                    sql.Append(",");
                    sql.Append(SqlBuilder.PC.Version.IssuedTime.Name);
                    sql.Append(",");
                    sql.Append(SqlBuilder.PC.Version.Port.Name);
                    sql.Append(",");
                    sql.Append(SqlBuilder.PC.Version.Description.Name);
                    sql.Append(") VALUES(");
                    
                    sql.Append(SqlBuilder.GetLiteral(version.Name));
                    sql.Append(",");
                    sql.Append(SqlBuilder.GetLiteral(version.IssuedTime));
                    sql.Append(",");
                    sql.Append(SqlBuilder.GetLiteral(version.Port));
                    sql.Append(",");

                    // An empty Description is stored as NULL, and Create maps NULL back to empty,
                    // so the value round-trips. An empty Name, by contrast, is written as a
                    // literal.
                    if (version.Description != string.Empty)
                        sql.Append(SqlBuilder.GetLiteral(version.Description));
                    else
                        sql.Append(" NULL ");

                    sql.Append(") ");
                    // Added to the same command text, since the save callback needs the result to
                    // carry the Id alias column.
                    SqlBuilder.AppendSelectForInsertSql(SqlBuilder.PC.Version.Id, sql);

					return sql.ToString();
				}

				internal static string BuildUpdateSql(Version version)
				{
					System.Text.StringBuilder sql = new System.Text.StringBuilder();
					sql.Append("UPDATE ");
					sql.Append(SqlBuilder.PC.Version.TableName);
					sql.Append(" SET ");

                    sql.Append(SqlBuilder.PC.Version.Name.Name);
                    sql.Append(" = ");
                    sql.Append(SqlBuilder.GetLiteral(version.Name));
                    sql.Append(",");

                    sql.Append(SqlBuilder.PC.Version.IssuedTime.Name);
                    sql.Append(" = ");
                    sql.Append(SqlBuilder.GetLiteral(version.IssuedTime));
                    sql.Append(",");

                    sql.Append(SqlBuilder.PC.Version.Port.Name);
                    sql.Append(" = ");
                    sql.Append(SqlBuilder.GetLiteral(version.Port));
                    sql.Append(",");

                    sql.Append(SqlBuilder.PC.Version.Description.Name);
                    sql.Append(" = ");
                    // Same NULL rule for an empty Description as in the insert, so both paths
                    // store it alike.
                    if (version.Description != string.Empty)
                        sql.Append(SqlBuilder.GetLiteral(version.Description));
                    else
                        sql.Append(" NULL ");

                    // The row is chosen by PrimaryKey, appended as a plain number, not by the Id
                    // property.
                    sql.Append(" WHERE ");
                    sql.Append(SqlBuilder.PC.Version.Id.Name);
                    sql.Append(" = ");
					sql.Append(version.PrimaryKey);

                    // Added after the WHERE clause so the update's result can also supply the Id
                    // the save callback reads.
                    SqlBuilder.AppendSelectForUpdateSql(SqlBuilder.PC.Version.Id, version, sql);
					return sql.ToString();
				}
        	}
		#endregion //Private methods
		}
		#endregion //DALAccess class
	}
}
