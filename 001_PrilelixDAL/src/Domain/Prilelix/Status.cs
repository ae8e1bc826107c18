/*
 * Maps rows of the table described by PC.Status to Status objects and writes them back. The public
 * static and instance methods forward to the private DALAccess class. For reads, DALAccess builds
 * SQL with GenericSqlBuilder and turns each reader row into an object through its Create callback.
 * For writes, it chooses insert or update SQL from MySqlBuilder by whether primaryKey is zero,
 * then its Save callback copies the Id column from the returned reader into primaryKey.
 * ButtonInitAll attaches Button objects to a list of loaded records by matching each record's
 * Button code to Button.Code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using System.Collections;
using System.Runtime.CompilerServices;
using Prilelix.DAL.Domain.Common;
using Prilelix.DAL.DataAccess.SqlAccess;
using Prilelix.DAL.DataAccess.Common;
using System.Collections.Generic;

namespace Prilelix.DAL.Domain.Prilelix
{
    public sealed class Status : PersistentObject
    {

        #region Static Methods 


        /// <summary>
        /// A key of zero returns null without querying the database.
        /// </summary>
        public static Status GetByPrimaryKey(long primaryKey)
        {
            return DALAccess.GetByPrimaryKey(primaryKey);
        }

        /// <summary>
        /// An empty id list returns a new empty ArrayList without running a query.
        /// </summary>
        public static ArrayList GetBy(List<long> ids)
        {
            return DALAccess.GetBy(ids);
        }
        

        /// <summary>
        /// Init all ObjectButton properties from the records' button codes
        /// </summary>
        public static void ButtonInitAll(ArrayList list)
        {
            // Keyed by button code. Buttons already attached to records are entered first, so they
            // are found even if the fetch below misses them.
            Hashtable button = new Hashtable();
            List<string> ids = new List<string>();

            // load whatever records have been prepopulated
            for (int i = 0; i < list.Count; i++)
            {
                // Every item must be a Status: any other item becomes null here, and the next line
                // then throws.
                Status record = list[i] as Status;
                if (record.ObjectButton != null) { button[record.ObjectButton.Code] = record.ObjectButton; }
                // Every record's code is collected, including empty codes, duplicates and records
                // whose ObjectButton is already set.
                ids.Add(record.Button);
            }

            // retrieve the button records
            ArrayList loadedButtons = global::Prilelix.DAL.Domain.Prilelix.Button.GetBy(ids);

            // and then use local collection to initialize respective button records
            for (int i = 0; i < loadedButtons.Count; i++)
            {
                Button elem = loadedButtons[i] as Button;
                // A fetched button replaces a prepopulated one with the same code.
                button[elem.Code] = elem;
            }

            for (int i = 0; i < list.Count; i++)
            {
                Status record = list[i] as Status;
                // Only records with a code and no attached button are filled. A code missing from
                // the table gives null, because the Hashtable indexer returns null for an absent
                // key.
                if (record.Button != string.Empty && record.ObjectButton == null)
                {
                    record.ObjectButton = (Button)button[record.Button];
                }
            }
        }

        /// <summary>
        /// Same as the overload below, but also passes a row count to the SQL builder.
        /// </summary>
        public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
        {
            return DALAccess.GetList(rows, filters, sortFields);
        }

        public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
        {
            return DALAccess.GetList(filters, sortFields);
        }

        /// <summary>
        /// Builds its SQL from a join of Status.Button against Button.Code, so filters and sort
        /// fields may refer to Button columns as well.
        /// </summary>
        public static ArrayList GetListBy(FilterCollection filters, ArrayList sortFields)
        {
            return DALAccess.GetListBy(filters, sortFields);
        }

        #endregion

        #region Instance Methods 

        /// <summary>
        /// Inserts when primaryKey is zero, otherwise updates the row with that key.
        /// </summary>
        public void Save()
        {
            DALAccess.Save(this);
        }
        
        public static void Save(ArrayList list)
        {
            // An empty list returns at once, so no empty batch is sent to the database.
            if (list.Count == 0)
            {
                return;
            }

            DALAccess.Save(list);
        }

        public static void Delete(Status status)
        {
            DALAccess.Delete(status);
        }


        /// <summary>
        /// Takes a comma-separated list of keys. See DALAccess.Delete(string) for how parts are
        /// filtered.
        /// </summary>
        public static void Delete(string ids)
        {
            DALAccess.Delete(ids);
        }


        #endregion

        #region Private

        private class MySqlBuilder : SqlBuilder
        {
            #region Insert
            /// <summary>
            /// Id is left out of the column list. The select appended at the end is what lets the
            /// Save callback read the row's key back.
            /// </summary>
            internal static string BuildInsertSql(Status buttonStatus)
            {
                StringBuilder builder = new StringBuilder();

                builder.Append("INSERT INTO ");
                builder.Append(PC.Status.TableName);
                builder.Append("(");
                builder.Append(PC.Status.ProductId.Name);
                builder.Append(",");
                builder.Append(PC.Status.Button.Name);
                builder.Append(",");
                builder.Append(PC.Status.Actived.Name);
                builder.Append(",");
                builder.Append(PC.Status.Point.Name);
                builder.Append(",");
                builder.Append(PC.Status.DateCreated.Name);
                builder.Append(") VALUES(");
                builder.Append(GetLiteral(buttonStatus.ProductId));
                builder.Append(",");
                builder.Append(GetLiteral(buttonStatus.Button));
                builder.Append(",");
                // The Active property is written to the column named by PC.Status.Actived.
                builder.Append(GetLiteral(buttonStatus.Active));
                builder.Append(",");
                builder.Append(GetLiteral(buttonStatus.Point));
                builder.Append(",");
                builder.Append(GetLiteral(buttonStatus.DateCreated));
                builder.Append(") ");

                // Must come after the VALUES list, because the Save callback reads the Id alias
                // from the result of this statement.
                AppendSelectForInsertSql(PC.Status.Id, builder);

                return builder.ToString();

            }
            #endregion

            #region Update
            /// <summary>
            /// Overwrites all five data columns with the object's current values, so fields the
            /// caller never set are written as their defaults.
            /// </summary>
            internal static string BuildUpdateSql(Status buttonStatus)
            {
                StringBuilder builder = new StringBuilder();

                builder.Append("UPDATE ");
                builder.Append(PC.Status.TableName);
                builder.Append(" SET ");
                builder.Append(PC.Status.ProductId.Name);
                builder.Append(" = ");
                builder.Append(GetLiteral(buttonStatus.ProductId));
                builder.Append(",");
                builder.Append(PC.Status.Button.Name);
                builder.Append(" = ");
                builder.Append(GetLiteral(buttonStatus.Button));
                builder.Append(",");
                builder.Append(PC.Status.Actived.Name);
                builder.Append(" = ");
                builder.Append(GetLiteral(buttonStatus.Active));
                builder.Append(",");
                builder.Append(PC.Status.Point.Name);
                builder.Append(" = ");
                builder.Append(GetLiteral(buttonStatus.Point));
                builder.Append(",");
                builder.Append(PC.Status.DateCreated.Name);
                builder.Append(" = ");
                builder.Append(GetLiteral(buttonStatus.DateCreated));

                builder.Append(" WHERE ");
                builder.Append(PC.Status.Id.Name);
                builder.Append(" = ");
                // The key is a long and is appended as a plain number, without GetLiteral.
                builder.Append(buttonStatus.PrimaryKey); 

                AppendSelectForUpdateSql(PC.Status.Id, buttonStatus, builder);

                return builder.ToString();
            }
            #endregion

        }

        private sealed class DALAccess : AccessBase
        {
            /// <summary>
            /// Both callbacks are created once and reused by every call.
            /// </summary>
            private static readonly CreateDelegate create = new CreateDelegate(Create);
            private static readonly SaveDelegate save = new SaveDelegate(Save);

            /// <summary>
            /// Only static members are used, so no instance is ever created.
            /// </summary>
            private DALAccess() { }

            public static Status GetByPrimaryKey(long primaryKey)
            {
                // Zero marks an unsaved object, so there is no row to fetch.
                if (primaryKey == 0)
                {
                    return null;
                }

                string sql = GenericSqlBuilder.BuildGetBySql(PC.Status.Id, primaryKey);

                return ExecuteGetCommand(create, sql, false) as Status;
            }



            public static ArrayList GetBy(List<long> ids)
            {
                if (ids.Count == 0)
                {
                    return new ArrayList();
                }

                string sql = GenericSqlBuilder.BuildGetListBySql(PC.Status.Id, ids);

                return ExecuteGetListCommand(create, sql);
            }

            public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                string sql = GenericSqlBuilder.BuildGetListSql(rows, PC.Status, filters, sortFields);

                return ExecuteGetListCommand(create, sql);
            }
            public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
                string sql = GenericSqlBuilder.BuildGetListSql(PC.Status, filters, sortFields);

                return ExecuteGetListCommand(create, sql);
            }

            public static ArrayList GetListBy(FilterCollection filters, ArrayList sortFields)
            {

                // Joins Status.Button to Button.Code and returns Status objects. Sorting and
                // filtering can use columns of either table.
                string sql = GenericSqlBuilder.BuildGetListByJoinSql(PC.Status.Button, PC.Button.Code, PC.Status.Id,
                    PC.Status.Id.QualifiedName, filters, sortFields);

                return ExecuteGetListCommand(create, sql);
            }

            public static void Save(Status status)
            {

                string sql;
                // Uses the private field rather than the Id property, so a value set through Id
                // never decides between insert and update.
                if (status.primaryKey == 0)
                {
                    sql = MySqlBuilder.BuildInsertSql(status);
                }
                else
                {
                    sql = MySqlBuilder.BuildUpdateSql(status);
                }  

                // The save callback runs on the command's reader, so a new row's key is stored in
                // primaryKey.
                ExecuteInsertOrUpdateOnSameCommand(save, status, sql);
            }


            public static void Save(ArrayList list)
            {
                StringBuilder builder = new StringBuilder();
                // Each item is cast to Status and throws on any other type. Inserts and updates
                // can be mixed: one new and one existing record give an INSERT and an UPDATE
                // joined by a newline into one batch.
                foreach (Status track in list)
                {
                    if (track.primaryKey == 0)
                    {
                        builder.Append(MySqlBuilder.BuildInsertSql(track));
                    }
                    else
                    {
                        builder.Append(MySqlBuilder.BuildUpdateSql(track));
                    }
                    builder.Append("\n");
                }

                // All statements go to the database in a single command, together with the list
                // used by the save callback.
                ExecuteInsertOrUpdateOnSameCommand(save, list, builder.ToString());
            }

            public static void Delete(Status status)
            {
                // The object's PrimaryKey picks the row to delete.
                string sql =
                    GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.Status.Id, status.PrimaryKey);

                ExecuteDeleteCommand(sql);
            }



            public static void Delete(string ids)
            {
                // For example, "3, x,,7" keeps 3 and 7 and produces DELETE ... WHERE Id IN (3,7).
                // The column name Id is written literally rather than taken from PC.Status.Id.
                List<string> safeIds = new List<string>();
                foreach (string part in (ids ?? string.Empty).Split(','))
                {
                    long value;
                    if (long.TryParse(part.Trim(), out value))
                    {
                        safeIds.Add(value.ToString());
                    }
                }

                // Only the parsed numeric values reach the statement; parts that are not whole
                // numbers, blanks, and null input are dropped.
                // With no id parsed nothing is deleted: an empty IN () list is not valid SQL.
                if (safeIds.Count == 0)
                    return;
                // Each kept part is rewritten with long.ToString(), so a part like " 007 " becomes
                // 7.
                string sql = "DELETE " + PC.Status.TableName + " WHERE Id IN (" + string.Join(",", safeIds) + ")";

                ExecuteDeleteCommand(sql);
            }


            private static PersistentObject Create(ref AccessBase.CreateOrd co, IDataReader reader)
            {
                // Columns are found by alias, so every SELECT that uses this callback must return
                // all six aliases.
                int idOrdinal = reader.GetOrdinal(PC.Status.Id.Alias);
                int productIdOrdinal = reader.GetOrdinal(PC.Status.ProductId.Alias);
                int buttonOrdinal = reader.GetOrdinal(PC.Status.Button.Alias);
                int activeOrdinal = reader.GetOrdinal(PC.Status.Actived.Alias);
                int pointOrdinal = reader.GetOrdinal(PC.Status.Point.Alias);
                int dateCreatedOrdinal = reader.GetOrdinal(PC.Status.DateCreated.Alias);

                // Id is read with no null check: a NULL key throws, while the other columns fall
                // back to their field defaults.
                long id = reader.GetInt64(idOrdinal);

                Status obj = new Status(id);

                if (!reader.IsDBNull(productIdOrdinal))
                {
                    obj.ProductId = reader.GetString(productIdOrdinal);
                }
                if (!reader.IsDBNull(buttonOrdinal))
                {
                    obj.Button = reader.GetString(buttonOrdinal);
                }
                if (!reader.IsDBNull(activeOrdinal))
                {
                    obj.Active = reader.GetBoolean(activeOrdinal);
                }
                if (!reader.IsDBNull(pointOrdinal))
                {
                    obj.Point = reader.GetInt32(pointOrdinal);
                }
                if (!reader.IsDBNull(dateCreatedOrdinal))
                {
                    // DateCreated is stored and read as a decimal, not a date type.
                    obj.DateCreated = reader.GetDecimal(dateCreatedOrdinal);
                }  
                
                return obj;
            }

            /// <summary>
            /// Runs after an insert or update and overwrites primaryKey with the Id returned by the
            /// appended select.
            /// </summary>
            private static void Save(PersistentObject obj, IDataReader reader)
            {
                int idOrdinal = reader.GetOrdinal(PC.Status.Id.Alias);

                ((Status)obj).primaryKey = reader.GetInt64(idOrdinal);
            }
        }
         

        #endregion

        /// <summary>
        /// Kept apart from the base primaryKey, which is the key that Save and Delete use.
        /// </summary>
        private long strId;
        private string strProductId = string.Empty;
        private string strButton = string.Empty;
        private bool strActive = false;
        /// <summary>
        /// Filled only by ButtonInitAll or by a caller. Nothing in this class loads it on its own.
        /// </summary>
        private Button objButton = null;
        private int strPoint = 0;
        private decimal strDateCreated = 0;


        #region Con_de_structors

        public Status()
        {
        }
          
        /// <summary>
        /// Used by Create so that a loaded object carries its database key.
        /// </summary>
        public Status(long primaryKey)
            : base(primaryKey)
        {
        }
        #endregion

        #region Properties 
        
        public long Id
        {
            // Falls back to primaryKey while strId is zero. For example, with strId 0 and
            // primaryKey 42 this returns 42, and after Id = 5 it returns 5 even though primaryKey
            // is still 42.
            get { return this.strId != 0 ? this.strId : primaryKey; }
            set { this.strId = value; }
        }
        public string ProductId
        {
            get { return this.strProductId; }
            set { this.strProductId = value; }
        }
        /// <summary>
        /// The code compared with Button.Code, both by GetListBy and by ButtonInitAll.
        /// </summary>
        public string Button
        {
            get { return this.strButton; }
            set { this.strButton = value; }
        }
        public Button ObjectButton
        {
            get
            {
                return this.objButton;
            }
            set { this.objButton = value; }
        }

        public bool Active
        {
            get { return this.strActive; }
            set { this.strActive = value; }
        }

        public int Point
        {
            get { return this.strPoint; }
            set { this.strPoint = value; }
        }

        /// <summary>
        /// Set from the DateCreated column by Create and written back unchanged by the insert and
        /// update SQL.
        /// </summary>
        public decimal DateCreated
        {
            get { return this.strDateCreated; }
            set { this.strDateCreated = value; }
        } 

        #endregion

    }
}
