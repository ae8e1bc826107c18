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
    /// This is the representation of Library entity.
    /// </summary>
    public sealed class Library : PersistentObject
    {
        private long strId;
        /// <summary>
        /// Icons start as empty strings rather than null. A NULL column read in Create keeps that
        /// empty string.
        /// </summary>
        private String strIconOn = String.Empty;
        private String strIconOff = String.Empty;
        /// <summary>
        /// Constructor.
        /// </summary>
        public Library() {}

 
        /// <summary>
        /// Constructor with primary key.
        /// </summary>
        /// <param name="primaryKey">The primary key value.</param>
        public Library(long primaryKey) : base(primaryKey) {}

        /// <summary>
        ///ID
        /// </summary>
        public long Id
        {
            get { return this.strId != 0 ? this.strId : primaryKey; }
            set { this.strId = value; }
        }
       

        public String IconOn
        {
            get { return this.strIconOn; }
            set { this.strIconOn = value; }
        }

        public String IconOff
        {
            get { return this.strIconOff; }
            set { this.strIconOff = value; }
        }

        /// <summary>
        /// It is responsible for getting the Library with the specified 
        /// primary key.
        /// This method will only return the row that exists in database.
        /// </summary>
        /// <param name="primaryKey">Primary key to be searched.</param>
        /// <returns>the instance if found, otherwise null.</returns>
        public static Library GetByPrimaryKey(long primaryKey)
        {
            // Returns null for key 0 without querying.
            return DALAccess.GetByPrimaryKey(primaryKey);
        }

        /// <summary>
        /// It is responsible for getting all Library rows based on the specified 
        /// primary keys. This method will only return the row that exists in database.
        /// </summary>
        /// <param name="ids">Primary keys to be searched.</param>
        /// <returns>all found row.</returns>
        public static ArrayList GetBy(List<long> ids)
        {
            // Used by ButtonLibrary.LibraryInitAll. An empty list returns an empty ArrayList
            // without a query.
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
            // An empty list returns before any SQL is built.
            if (list.Count == 0) return;
            DALAccess.Save(list);
        }

        /// <summary>
        /// It is responsible for deleting the row.
        /// </summary>
        public static void Delete(Library library)
        {
            DALAccess.Delete(library);
        }
        /// <summary>
        /// Deletes all Library rows that have the specified ids.
        /// </summary>
        /// <param name="ids">Comma separated id values.</param>
        public static void Delete(String ids)
        {
            DALAccess.Delete(ids);
        }

        #region class DALAccess
        /// <summary>
        /// Holds the SQL and reader mapping for Library. The private constructor keeps it
        /// static-only.
        /// </summary>
        private sealed class DALAccess : global::Prilelix.DAL.DataAccess.SqlAccess.AccessBase
        {
            private DALAccess() { }
            #region public access methods
            /// <summary>
            /// It is responsible for getting the only one Library instance based on 
            /// the specified primary key. 
            /// This method will only return the row that exists in database.
            /// </summary>
            /// <param name="primaryKey">Primary key to be searched.</param>
            /// <returns>the instance if found, otherwise null.</returns>
            public static Library GetByPrimaryKey(long primaryKey)
            {
                // 0 marks an unsaved object, so no row can match and the query is skipped.
                if (primaryKey == 0)
                    return null;

                String sql = GenericSqlBuilder.BuildGetBySql(PC.Library.Id, primaryKey);
                // Returns null when no row matches.
                return (Library)ExecuteGetCommand(create, sql, false);
            }
            /// <summary>
            /// It is responsible for getting all Library rows based on the specified 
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

                String sql = GenericSqlBuilder.BuildGetListBySql(PC.Library.Id, ids);
                return ExecuteGetListCommand(create, sql);
            }
            /// <summary>
            /// It is responsible for getting all Library rows per the specified criteria.
            /// </summary>
            /// <param name="rows">Maximum number of row returned.</param>
            /// <param name="filters">Filters.
            /// This param is responsible for WHERE clause of the SQL command.</param>
            /// <param name="sortFields">Sort fields 
            /// This param pertains to ORDER BY clause of the SQL command.</param>
            /// <returns>Rows specified with the maximum count specified.</returns>
            public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                String sql = GenericSqlBuilder.BuildGetListSql(rows, PC.Library, filters, sortFields);
                return ExecuteGetListCommand(create, sql);
            }
            /// <summary>
            /// Get Library rows per the specified criteria.
            /// </summary>
            /// <param name="filters">Filters.
            /// This param is responsible for WHERE clause of the SQL command.</param>
            /// <param name="sortFields">Sort fields 
            /// This param pertains to ORDER BY clause of the SQL command.</param>
            /// <returns>the rows found.</returns>
            public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
                String sql = GenericSqlBuilder.BuildGetListSql(PC.Library, filters, sortFields);
                return ExecuteGetListCommand(create, sql);
            }
            /// <summary>
            /// It is responsible for inserting/updating the Library.
            /// </summary>
            /// <param name="library">Library to be saved.</param>
            public static void Save(Library library)
            {
                String sql;
                // A primary key of 0 selects the insert path. Any other key selects the update
                // path.
                if (library.primaryKey == 0)
                    sql = MySqlBuilder.BuildInsertSql(library);
                else
                    sql = MySqlBuilder.BuildUpdateSql(library);
                // The save handler writes the selected-back Id into primaryKey.
                ExecuteInsertOrUpdateOnSameCommand(save, library, sql);
            }
            public static void Save(ArrayList list)
            {
                // The statements are joined by newlines and run as a single command.
                StringBuilder sql = new StringBuilder();
                foreach (Library library in list)
                {
                    if (library.primaryKey == 0)
                        sql.Append(MySqlBuilder.BuildInsertSql(library));
                    else
                        sql.Append(MySqlBuilder.BuildUpdateSql(library));
                    sql.Append("\n");
                }
                ExecuteInsertOrUpdateOnSameCommand(save, list, sql.ToString());
            }

            /// <summary>
            /// It is responsible for deleting the Library.
            /// </summary>
            /// <param name="library">Library to be deleted.</param>
            public static void Delete(Library library)
            {
                String sql = GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.Library.Id, library.PrimaryKey);
                ExecuteDeleteCommand(sql);
            }

            /// <summary>
            /// Deletes all Library rows that have the specified ids.
            /// </summary>
            /// <param name="ids">Comma separated id values.</param>
            public static void Delete(String ids)
            {
                // The IN list is built only from ids that ToIdList parsed as longs.
                // With no id parsed nothing is deleted: an empty IN () list is not valid SQL.
                if (ToIdList(ids).Length == 0)
                    return;
                String sql = "DELETE " + PC.Library.TableName + " WHERE Id IN (" + ToIdList(ids) + ")";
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
                        // Each id is rewritten from the parsed value, so the text holds only
                        // digits and an optional sign.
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
                int tIdOrd = reader.GetOrdinal(PC.Library.Id.Alias);
                int tIconOnOrd = reader.GetOrdinal(PC.Library.IconOn.Alias);
                int tIconOffOrd = reader.GetOrdinal(PC.Library.IconOff.Alias);
                // Id is read without a null check, so every row must have it.
                long primaryKey = reader.GetInt64(tIdOrd);
                Library objOut = new Library(primaryKey);
                // A NULL icon column keeps the empty-string default instead of null.
                if (!reader.IsDBNull(tIconOnOrd))
                    objOut.IconOn = reader.GetString(tIconOnOrd);
                if (!reader.IsDBNull(tIconOffOrd))
                    objOut.IconOff = reader.GetString(tIconOffOrd);
                return objOut;
            }
            #endregion

            #region save handler
            private static void Save(PersistentObject obj, IDataReader reader)
            {
                // Reads the key the executed statement selects back.
                int tIdOrd = reader.GetOrdinal(PC.Library.Id.Alias);
                ((Library)obj).primaryKey = reader.GetInt64(tIdOrd);
            }
            #endregion

            #region static variables
            /// <summary>
            /// The delegates are created once per type and reused by every query and save.
            /// </summary>
            private static readonly CreateDelegate create = new CreateDelegate(Create);
            private static readonly SaveDelegate save = new SaveDelegate(Save);
            #endregion

            private class MySqlBuilder : SqlBuilder
            {
                ///<summary>
                /// It is responsible for building INSERT sql statement.
                ///</summary>
                internal static String BuildInsertSql(Library alarm)
                {
                    return string.Empty;
                }

                /// <summary>
                /// It is responsible for building UPDATE sql statement.
                /// </summary>
                internal static String BuildUpdateSql(Library alarm)
                {
                    return string.Empty;
                }
            }
        }
        #endregion
    } // End of Library Class
} // End of namespace
