using System;
using System.Text;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Common;
using Prilelix.DAL.DataAccess.SqlAccess;

namespace Prilelix.DAL.Domain.Prilelix
{
    /// <summary>
    /// This is the representation of ButtonLibrary entity.
    /// </summary>
    public sealed class ButtonLibrary : PersistentObject
    {
        private long strId;
        private long strButtonProductId;
        private long strLibraryId;
        private Library objLibrary;
        /// <summary>
        /// Constructor.
        /// </summary>
        public ButtonLibrary() {}

 
        /// <summary>
        /// Constructor with primary key.
        /// </summary>
        /// <param name="primaryKey">The primary key value.</param>
        public ButtonLibrary(long primaryKey) : base(primaryKey) {}

        /// <summary>
        ///ID
        /// </summary>
        public long Id
        {
            get { return this.strId != 0 ? this.strId : primaryKey; }
            set { this.strId = value; }
        }

        public long ButtonProductId
        {
            get { return this.strButtonProductId; }
            set { this.strButtonProductId = value; }
        }

        public long LibraryId
        {
            get { return this.strLibraryId; }
            set { this.strLibraryId = value; }
        }

        public Library Library
        {
            get { return this.objLibrary; }
            set { this.objLibrary = value; }
        }

        /// <summary>
        /// batch set the library info for the given arraylist
        /// </summary>
        /// <param name="list"></param>
        public static void LibraryInitAll(ArrayList list)
        {
            // Fills Library on many ButtonLibrary rows with one query instead of one lookup per
            // row. The table is keyed by library primary key, and a key missing from it gives
            // null.
            Hashtable libraries = new Hashtable();
            List<long> libraryIds = new List<long>();
            for (int i = 0; i < list.Count; i++)
            {
                ButtonLibrary buttonLibrary = (ButtonLibrary)list[i];
                if (buttonLibrary.Library != null)
                {
                    // Libraries already attached to rows go into the table first, so their keys
                    // are known before the query results are added.
                    libraries[buttonLibrary.Library.PrimaryKey] = buttonLibrary.Library;
                }
                // Every LibraryId is collected, including zeros, duplicates and ids whose Library
                // is already set. All of them reach GetBy.
                libraryIds.Add(buttonLibrary.LibraryId);
            }
            // An empty id list returns an empty ArrayList from GetBy without a database round
            // trip.
            ArrayList loadedLibraries = global::Prilelix.DAL.Domain.Prilelix.Library.GetBy(libraryIds);
            for (int i = 0; i < loadedLibraries.Count; i++)
            {
                Library library = (Library)loadedLibraries[i];
                // A fetched row replaces any attached instance with the same key in the table.
                // That only matters for the rows filled below, because rows that already hold a
                // Library are left alone.
                libraries[library.PrimaryKey] = library;
            }
            for (int i = 0; i < list.Count; i++)
            {
                ButtonLibrary buttonLibrary = (ButtonLibrary)list[i];
                // Only rows with a nonzero LibraryId and no Library are filled. An id with no
                // matching row leaves Library null, because the Hashtable indexer returns null for
                // a missing key.
                if (buttonLibrary.LibraryId != 0 && buttonLibrary.Library == null)
                {
                    buttonLibrary.Library = (Library)libraries[buttonLibrary.LibraryId];
                }
            }
        }
        /// <summary>
        /// It is responsible for getting the ButtonLibrary with the specified 
        /// primary key.
        /// This method will only return the row that exists in database.
        /// </summary>
        /// <param name="primaryKey">Primary key to be searched.</param>
        /// <returns>the instance if found, otherwise null.</returns>
        public static ButtonLibrary GetByPrimaryKey(long primaryKey)
        {
            // A key of 0 returns null without querying, because 0 marks an object that has not
            // been stored.
            return DALAccess.GetByPrimaryKey(primaryKey);
        }

        /// <summary>
        /// It is responsible for getting all ButtonLibrary rows based on the specified 
        /// primary keys. This method will only return the row that exists in database.
        /// </summary>
        /// <param name="ids">Primary keys to be searched.</param>
        /// <returns>all found row.</returns>
        public static ArrayList GetBy(List<long> ids)
        {
            return DALAccess.GetBy(ids);
        }
        /// <summary>
        /// It is responsible for getting all rows per the specified criteria.
        /// </summary>
        /// <param name="rows">Maximum number of row returned.</param>
        /// <param name="filters">Filters.
        /// This param is responsible for WHERE clause of the SQL command.</param>
        /// <param name="sortFields">Sort fields 
        /// This param pertains to ORDER BY clause of the SQL command.</param>
        /// <returns>Rows specified with the maximum count specified.</returns>
        public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
        {
            return DALAccess.GetList(rows, filters, sortFields);
        }
        /// <summary>
        /// Get all rows per the specified criteria.
        /// </summary>
        /// <param name="filters">Filters.
        /// This param is responsible for WHERE clause of the SQL command.</param>
        /// <param name="sortFields">Sort fields 
        /// This param pertains to ORDER BY clause of the SQL command.</param>
        /// <returns>the rows found.</returns>
        public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
        {
            return DALAccess.GetList(filters, sortFields);
        }

        public static ArrayList GetList(FilterCollection filters)
        {
            return DALAccess.GetList(filters, null);
        }
        /// <summary>
        /// It is responsible for inserting/updating the row.
        /// </summary>
        public void Save()
        {
            DALAccess.Save(this);
        }
        /// <summary>
        /// Saves the whole list as one batched command.
        /// </summary>
        public static void Save(ArrayList list)
        {
            // An empty list returns before any SQL is built, so no empty command is executed.
            if (list.Count == 0) return;
            DALAccess.Save(list);
        }

        /// <summary>
        /// It is responsible for deleting the row.
        /// </summary>
        public static void Delete(ButtonLibrary buttonLibrary)
        {
            DALAccess.Delete(buttonLibrary);
        }
        /// <summary>
        /// Deletes all ButtonLibrary rows that have the specified ids.
        /// </summary>
        /// <param name="ids">Comma separated id values.</param>
        public static void Delete(String ids)
        {
            DALAccess.Delete(ids);
        }

        #region class DALAccess
        /// <summary>
        /// Holds the SQL and reader mapping for ButtonLibrary. The private constructor means it is
        /// used only through its static members.
        /// </summary>
        private sealed class DALAccess : global::Prilelix.DAL.DataAccess.SqlAccess.AccessBase
        {
            private DALAccess() { }
            #region public access methods
            /// <summary>
            /// It is responsible for getting the only one ButtonLibrary instance based on 
            /// the specified primary key. 
            /// This method will only return the row that exists in database.
            /// </summary>
            /// <param name="primaryKey">Primary key to be searched.</param>
            /// <returns>the instance if found, otherwise null.</returns>
            public static ButtonLibrary GetByPrimaryKey(long primaryKey)
            {
                // 0 is the primary key of an unsaved object, so no row can match it.
                if (primaryKey == 0)
                    return null;

                String sql = GenericSqlBuilder.BuildGetBySql(PC.ButtonLibrary.Id, primaryKey);
                // Returns null when no row matches.
                return (ButtonLibrary)ExecuteGetCommand(create, sql, false);
            }
            /// <summary>
            /// It is responsible for getting all ButtonLibrary rows based on the specified 
            /// primary keys.
            /// This method will only return the row that exists in database.
            /// </summary>
            /// <param name="ids">Primary keys to be searched.</param>
            /// <returns>all found row.</returns>
            public static ArrayList GetBy(List<long> ids)
            {
                // An empty id list gives an empty result without building SQL.
                if (ids.Count == 0)
                    return new ArrayList();

                String sql = GenericSqlBuilder.BuildGetListBySql(PC.ButtonLibrary.Id, ids);
                return ExecuteGetListCommand(create, sql);
            }
            /// <summary>
            /// It is responsible for getting all ButtonLibrary rows per the specified criteria.
            /// </summary>
            /// <param name="rows">Maximum number of row returned.</param>
            /// <param name="filters">Filters.
            /// This param is responsible for WHERE clause of the SQL command.</param>
            /// <param name="sortFields">Sort fields 
            /// This param pertains to ORDER BY clause of the SQL command.</param>
            /// <returns>Rows specified with the maximum count specified.</returns>
            public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                String sql = GenericSqlBuilder.BuildGetListSql(rows, PC.ButtonLibrary, filters, sortFields);
                return ExecuteGetListCommand(create, sql);
            }
            /// <summary>
            /// Get ButtonLibrary rows per the specified criteria.
            /// </summary>
            /// <param name="filters">Filters.
            /// This param is responsible for WHERE clause of the SQL command.</param>
            /// <param name="sortFields">Sort fields 
            /// This param pertains to ORDER BY clause of the SQL command.</param>
            /// <returns>the rows found.</returns>
            public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
                String sql = GenericSqlBuilder.BuildGetListSql(PC.ButtonLibrary, filters, sortFields);
                return ExecuteGetListCommand(create, sql);
            }
            /// <summary>
            /// It is responsible for inserting/updating the ButtonLibrary.
            /// </summary>
            /// <param name="buttonLibrary">ButtonLibrary to be saved.</param>
            public static void Save(ButtonLibrary buttonLibrary)
            {
                String sql;
                // A primary key of 0 means not yet stored, so an INSERT is built. Any other key
                // updates that row.
                if (buttonLibrary.primaryKey == 0)
                    sql = MySqlBuilder.BuildInsertSql(buttonLibrary);
                else
                    sql = MySqlBuilder.BuildUpdateSql(buttonLibrary);
                // The save handler reads the Id selected back by the statement and writes it into
                // primaryKey. After an insert the object carries its new key.
                ExecuteInsertOrUpdateOnSameCommand(save, buttonLibrary, sql);
            }
            public static void Save(ArrayList list)
            {
                // Each object adds one statement, separated by a newline, and the batch runs as
                // one command. Inserts and updates can be mixed in the same list.
                StringBuilder sql = new StringBuilder();
                foreach (ButtonLibrary buttonLibrary in list)
                {
                    if (buttonLibrary.primaryKey == 0)
                        sql.Append(MySqlBuilder.BuildInsertSql(buttonLibrary));
                    else
                        sql.Append(MySqlBuilder.BuildUpdateSql(buttonLibrary));
                    sql.Append("\n");
                }
                ExecuteInsertOrUpdateOnSameCommand(save, list, sql.ToString());
            }

            /// <summary>
            /// It is responsible for deleting the ButtonLibrary.
            /// </summary>
            /// <param name="buttonLibrary">ButtonLibrary to be deleted.</param>
            public static void Delete(ButtonLibrary buttonLibrary)
            {
                String sql = GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.ButtonLibrary.Id, buttonLibrary.PrimaryKey);
                ExecuteDeleteCommand(sql);
            }

            /// <summary>
            /// Deletes all ButtonLibrary rows that have the specified ids.
            /// </summary>
            /// <param name="ids">Comma separated id values.</param>
            public static void Delete(String ids)
            {
                // Only the numeric text returned by ToIdList is put into the statement, never the
                // caller's raw string.
                // With no id parsed nothing is deleted: an empty IN () list is not valid SQL.
                if (ToIdList(ids).Length == 0)
                    return;
                String sql = "DELETE " + PC.ButtonLibrary.TableName + " WHERE Id IN (" + ToIdList(ids) + ")";
                ExecuteDeleteCommand(sql);
            }

            /// <summary>
            /// Keeps only the numeric ids of the given comma separated list.
            /// </summary>
            private static String ToIdList(String ids)
            {
                List<String> parts = new List<String>();
                if (ids != null)
                {
                    foreach (String part in ids.Split(','))
                    {
                        long id;
                        // Blank and non-numeric entries are dropped. Each kept id is rewritten
                        // from the parsed long, so " 007" becomes "7".
                        if (long.TryParse(part.Trim(), out id))
                            parts.Add(id.ToString());
                    }
                }
                // Returns an empty string when ids is null or nothing parses.
                return String.Join(",", parts.ToArray());
            }
            #endregion

            #region method handlers
            /// <summary>
            /// Set the object from the reader.
            /// </summary>
            private static PersistentObject Create(ref CreateOrd co, IDataReader reader)
            {
                int tIdOrd = reader.GetOrdinal(PC.ButtonLibrary.Id.Alias);
                int tButtonProductIdOrd = reader.GetOrdinal(PC.ButtonLibrary.ButtonProductId.Alias);
                int tLibraryIdOrd = reader.GetOrdinal(PC.ButtonLibrary.LibraryId.Alias);
                // Id is read without a null check, so a row must always have it. GetOrdinal throws
                // if an alias is missing from the result.
                long primaryKey = reader.GetInt64(tIdOrd);
                ButtonLibrary objOut = new ButtonLibrary(primaryKey);
                // NULL foreign key columns leave the property at its default of 0. The 0 in
                // LibraryId is what LibraryInitAll skips.
                if (!reader.IsDBNull(tButtonProductIdOrd))
                    objOut.ButtonProductId = reader.GetInt64(tButtonProductIdOrd);
                if (!reader.IsDBNull(tLibraryIdOrd))
                    objOut.LibraryId = reader.GetInt64(tLibraryIdOrd);
                return objOut;
            }
            #endregion

            #region save handler
            private static void Save(PersistentObject obj, IDataReader reader)
            {
                // Reads the key returned by the SELECT appended to INSERT or UPDATE.
                int tIdOrd = reader.GetOrdinal(PC.ButtonLibrary.Id.Alias);
                ((ButtonLibrary)obj).primaryKey = reader.GetInt64(tIdOrd);
            }
            #endregion

            #region static variables
            /// <summary>
            /// The delegates are created once per type and shared by every query.
            /// </summary>
            private static readonly CreateDelegate create = new CreateDelegate(Create);
            private static readonly SaveDelegate save = new SaveDelegate(Save);
            #endregion

            private class MySqlBuilder : SqlBuilder
            {
                ///<summary>
                /// It is responsible for building INSERT sql statement.
                ///</summary>
                internal static String BuildInsertSql(ButtonLibrary alarm)
                {
                    StringBuilder sqlOut = new StringBuilder();
                    sqlOut.Append("INSERT INTO ");
                    sqlOut.Append(PC.ButtonLibrary.TableName);
                    sqlOut.Append("(");
                    sqlOut.Append(PC.ButtonLibrary.ButtonProductId.Name);
                    sqlOut.Append(",");
                    sqlOut.Append(PC.ButtonLibrary.LibraryId.Name);
                    sqlOut.Append(") VALUES(");
                    // Id is omitted from the column list, so the value comes from the database and
                    // is selected back.
                    sqlOut.Append(GetLiteral(alarm.ButtonProductId));
                    sqlOut.Append(",");
                    sqlOut.Append(GetLiteral(alarm.LibraryId));
                    sqlOut.Append(") ");
                    // Appends the SELECT that returns the new Id for the save handler.
                    AppendSelectForInsertSql(PC.ButtonLibrary.Id, sqlOut);
                    return sqlOut.ToString();
                }

                /// <summary>
                /// It is responsible for building UPDATE sql statement.
                /// </summary>
                internal static String BuildUpdateSql(ButtonLibrary alarm)
                {
                    StringBuilder sqlOut = new StringBuilder();
                    sqlOut.Append("UPDATE ");
                    sqlOut.Append(PC.ButtonLibrary.TableName);
                    sqlOut.Append(" SET ");
                    sqlOut.Append(PC.ButtonLibrary.ButtonProductId.Name);
                    sqlOut.Append(" = ");
                    sqlOut.Append(GetLiteral(alarm.ButtonProductId));
                    sqlOut.Append(",");
                    sqlOut.Append(PC.ButtonLibrary.LibraryId.Name);
                    sqlOut.Append(" = ");
                    sqlOut.Append(GetLiteral(alarm.LibraryId));
                    sqlOut.Append(" WHERE ");
                    sqlOut.Append(PC.ButtonLibrary.Id.Name);
                    sqlOut.Append(" = ");
                    // The WHERE clause uses PrimaryKey, not the Id property.
                    sqlOut.Append(alarm.PrimaryKey);
                    // Appends the SELECT that returns the row key, so the save handler runs for
                    // updates too.
                    AppendSelectForUpdateSql(PC.ButtonLibrary.Id, alarm, sqlOut);
                    return sqlOut.ToString();
                }
            }
        }
        #endregion
    } // End of ButtonLibrary Class
} // End of namespace
