/*
 * Maps history records (user name, date, event, IP, product) between objects and database rows,
 * and loads, saves and deletes them. The public static methods and Save() forward to the private
 * DALAccess class. DALAccess builds SQL text and hands it, along with the create or save delegate,
 * to the AccessBase Execute methods. Rows become objects through Create, and a saved object gets
 * its generated key back through the private Save(obj, reader) callback. Loaded records carry no
 * User, so UserInitAll must be called on a list afterwards to attach User objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Prilelix.DAL.Domain.Common;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.DataAccess.SqlAccess;

namespace Prilelix.DAL.Domain.Prilelix
{
    /// <summary>
    /// A primaryKey of 0 means the record has not been saved yet, and Save then inserts instead of
    /// updating.
    /// </summary>
    public sealed class History : PersistentObject
    {
        #region Constructors

        public History() : base() { }

        public History(long primaryKey) : base(primaryKey) { }

        #endregion

        #region Members

        /// <summary>
        /// Explicit override for Id: while it stays 0, Id falls back to the inherited primaryKey.
        /// </summary>
        private long strId;
        private User objUser;
        private string strUserName = string.Empty;
        private string strDate = string.Empty;
        private string strEvent = string.Empty;
        private string strIp = string.Empty;
        private string strProductId = string.Empty;
        #endregion

        #region Properties

        /// <summary>
        /// 主键
        /// </summary>
        public long Id
        {
            // Example: a record loaded with key 42 and never assigned Id returns 42; after Id = 7
            // it returns 7, though saving still keys on primaryKey.
            get { return strId != 0 ? strId : primaryKey; }
            set { strId = value; }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return strUserName; }
            set { strUserName = value; }
        }
        /// <summary>
        /// 日期
        /// </summary>
        public string Date
        {
            get { return strDate; }
            set { strDate = value; }
        }
        /// <summary>
        /// 事件
        /// </summary>
        public string Event
        {
            get { return strEvent; }
            set { strEvent = value; }
        }
        /// <summary>
        /// IP
        /// </summary>
        public string Ip
        {
            get { return strIp; }
            set { strIp = value; }
        }
        /// <summary>
        /// 产品
        /// </summary>
        public string ProductId
        {
            get { return strProductId; }
            set { strProductId = value; }
        }
        /// <summary>
        /// 用户
        /// </summary>
        public User User
        {
            get { return objUser; }
            set { objUser = value; }
        }
        /// <summary>
        /// 获取用户
        /// </summary>
        /// <param name="list"></param>
        public static void UserInitAll(ArrayList list)
        {
            // Keyed by user id. Values loaded from the database replace any earlier entries, and
            // the final pass reads them back with as User.
            Hashtable userHash = new Hashtable();
            List<long> userIds = new List<long>();
            // Precondition: every element is a History and every UserName holds a decimal integer;
            // otherwise the cast yields null or long.Parse throws.
            for (int i = 0; i < list.Count; i++)
            {
                History history = list[i] as History;
                if (history.User != null)
                {
                    userHash[history.User.PrimaryKey] = long.Parse(history.UserName);
                }
                // Ids are added even when 0 or repeated, so the lookup list can contain
                // duplicates.
                userIds.Add(long.Parse(history.UserName));
            }
            // One batched query for all collected ids, instead of one query per record.
            ArrayList loadedUsers = User.GetBy(userIds);
            for (int k = 0; k < loadedUsers.Count; k++)
            {
                User user = loadedUsers[k] as User;
                userHash[user.PrimaryKey] = user;
            }
            for (int j = 0; j < list.Count; j++)
            {
                History history = list[j] as History;
                // A user id of 0 means no user, so the record is left as it is.
                if (long.Parse(history.UserName) != 0)
                {
                    // A User that was already set is kept; only empty slots are filled from the
                    // batch.
                    if (history.User == null)
                    {
                        // If no user was loaded for this id, as User yields null and User stays
                        // null.
                        history.User = userHash[long.Parse(history.UserName)] as User;
                    }
                }
            }
        }

        #endregion Members
        #region DALAccess
        /// <summary>
        /// Holds all SQL building and execution for History. It is reachable only through the outer
        /// class's static wrappers and Save().
        /// </summary>
        private sealed class DALAccess : AccessBase
        {
            private DALAccess() { }

            /// <summary>
            /// 通过主键获得History
            /// </summary>
            /// <param name="primaryKey">主键</param>
            /// <returns>History</returns>
            public static History GetByPrimaryKey(long primaryKey)
            {
                // Key 0 is treated as no record, and null is returned without querying.
                if (primaryKey == 0) return null;
                string sql = GenericSqlBuilder.BuildGetBySql(PC.History.Id, primaryKey);
                return ExecuteGetCommand(create, sql, false) as History;
            }

            public static ArrayList GetBy(List<long> ids)
            {
                // An empty id list returns an empty list without building an IN query.
                if (ids.Count == 0) return new ArrayList();
                string sql = GenericSqlBuilder.BuildGetListBySql(PC.History.Id, ids);
                return ExecuteGetListCommand(create, sql);
            }
            /// <summary>
            /// 返回History列表
            /// </summary>
            /// <param name="rows">最大行数</param>
            /// <param name="filters">过滤器</param>
            /// <param name="sortFields">排序域名</param>
            /// <returns>ArrayList</returns>
            public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                // rows caps the number of returned rows. Filters and sort fields are passed
                // straight to the generic builder.
                string sql = GenericSqlBuilder.BuildGetListSql(rows, PC.History, filters, sortFields);
                return ExecuteGetListCommand(create, sql);
            }
            /// <summary>
            /// 返回History列表
            /// </summary>
            /// <param name="filters">过滤器</param>
            /// <param name="sortFields">排序域名</param>
            /// <returns>ArrayList</returns>
            public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
                string sql = GenericSqlBuilder.BuildGetListSql(PC.History, filters, sortFields);
                return ExecuteGetListCommand(create, sql);
            }

            public static void Save(History history)
            {
                string sql;
                // A zero key picks INSERT; any other key picks UPDATE of that row.
                if (history.primaryKey == 0)
                {
                    sql = MySqlBuilder.BuildInsertSql(history);
                }
                else
                {
                    sql = MySqlBuilder.BuildUpdateSql(history);
                }

                // The save delegate receives the reader from this command so the key can be
                // written back onto the object.
                ExecuteInsertOrUpdateOnSameCommand(save, history, sql);
            }

            public static void Save(ArrayList list)
            {
                // Builds one statement per record, separated by newlines, and sends the whole
                // batch as a single command with the same save delegate as a single save.
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                foreach (History history in list)
                {
                    if (history.primaryKey == 0)
                    {
                        builder.Append(MySqlBuilder.BuildInsertSql(history));
                    }
                    else
                    {
                        builder.Append(MySqlBuilder.BuildUpdateSql(history));
                    }
                    builder.Append("\n");
                }
                ExecuteInsertOrUpdateOnSameCommand(save, list, builder.ToString());
            }

            public static void Delete(History history)
            {
                string sql =
                    GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.History.Id, history.PrimaryKey);
                ExecuteDeleteCommand(sql);
            }
            /// <summary>
            /// Takes a comma-separated id string. Entries that do not parse as long are skipped, so
            /// only numeric values reach the SQL text.
            /// </summary>
            public static void Delete(string ids)
            {
                List<long> idList = new List<long>();
                if (!string.IsNullOrEmpty(ids))
                {
                    foreach (string part in ids.Split(','))
                    {
                        long id;
                        // Example: " 3, x,7" splits into " 3", " x", "7"; after trimming, 3 and 7
                        // parse and x is dropped.
                        if (long.TryParse(part.Trim(), out id))
                        {
                            idList.Add(id);
                        }
                    }
                }
                // A null, empty or fully non-numeric input issues no statement.
                if (idList.Count == 0) return;
                // For the example above this builds DELETE <table> WHERE Id IN (3,7).
                string sql = "DELETE " + PC.History.TableName + " WHERE Id IN (" + string.Join(",", idList) + ")";
                ExecuteDeleteCommand(sql);
            }

            /// <summary>
            /// Row-to-object factory used through the create delegate. Columns are found by their
            /// alias, so the query must select them under the aliases defined in PC.History.
            /// </summary>
            private static PersistentObject Create(ref CreateOrd co, System.Data.IDataReader reader)
            {
                int ord_id = reader.GetOrdinal(PC.History.Id.Alias);
                int ord_username = reader.GetOrdinal(PC.History.username.Alias);
                int ord_date = reader.GetOrdinal(PC.History.date.Alias);
                int ord_event = reader.GetOrdinal(PC.History.events.Alias);
                int ord_ip = reader.GetOrdinal(PC.History.Ip.Alias);
                int ord_productId = reader.GetOrdinal(PC.History.ProductId.Alias);

                // Id is read without a null check, so every row must have a non-null Id.
                long primaryKey = reader.GetInt64(ord_id);

                // Only the scalar columns are filled; User stays null until UserInitAll runs.
                History itme = new History(primaryKey);
                // A NULL column leaves the field at its default empty string rather than setting
                // null.
                if (!reader.IsDBNull(ord_username))
                {
                    itme.UserName = reader.GetString(ord_username);
                }
                if (!reader.IsDBNull(ord_date))
                {
                    itme.Date = reader.GetString(ord_date);
                }
                if (!reader.IsDBNull(ord_event))
                {
                    itme.Event = reader.GetString(ord_event);
                }
                if (!reader.IsDBNull(ord_ip))
                {
                    itme.Ip = reader.GetString(ord_ip);
                }
                if (!reader.IsDBNull(ord_productId))
                {
                    itme.ProductId = reader.GetString(ord_productId);
                }
                return itme;
            }

            /// <summary>
            /// Save callback: reads the Id column from the reader returned by the insert or update
            /// command and stores it as the object's key, so a later Save updates instead of
            /// inserting again.
            /// </summary>
            private static void Save(PersistentObject obj, System.Data.IDataReader reader)
            {
                int ord_id = reader.GetOrdinal(PC.History.Id.Alias);
                ((History)obj).primaryKey = reader.GetInt64(ord_id);
            }

            /// <summary>
            /// Created once and shared by every Execute call that needs to build or update objects.
            /// </summary>
            private static readonly CreateDelegate create = new CreateDelegate(Create);
            private static readonly SaveDelegate save = new SaveDelegate(Save);
            #region /// MySqlBuilder ///
            /// <summary>
            /// Writes INSERT and UPDATE text for History. Column names and values are appended in
            /// the same order: username, date, events, Ip, ProductId.
            /// </summary>
            private class MySqlBuilder : SqlBuilder
            {
                internal static string BuildInsertSql(History history)
                {
                    System.Text.StringBuilder builder = new System.Text.StringBuilder();
                    builder.Append("INSERT INTO ");
                    builder.Append(PC.History.TableName);
                    builder.Append("(");
                    builder.Append(PC.History.username.Name);
                    builder.Append(",");
                    builder.Append(PC.History.date.Name);
                    builder.Append(",");
                    builder.Append(PC.History.events.Name);
                    builder.Append(",");
                    builder.Append(PC.History.Ip.Name);
                    builder.Append(",");
                    builder.Append(PC.History.ProductId.Name);

                    // Each value goes through the base GetLiteral, in the same order as the column
                    // list above.
                    builder.Append(") VALUES(");
                    builder.Append(GetLiteral(history.UserName));
                    builder.Append(",");
                    builder.Append(GetLiteral(history.Date));
                    builder.Append(",");
                    builder.Append(GetLiteral(history.Event));
                    builder.Append(",");
                    builder.Append(GetLiteral(history.Ip));
                    builder.Append(",");
                    builder.Append(GetLiteral(history.ProductId));
                    builder.Append(") ");
                    // The base builder appends trailing SQL keyed on the Id column; Save(obj,
                    // reader) reads the Id from its result.
                    AppendSelectForInsertSql(PC.History.Id, builder);
                    return builder.ToString();
                }
                /// <summary>
                /// Updates all five data columns of the row whose Id equals the object's
                /// PrimaryKey.
                /// </summary>
                internal static string BuildUpdateSql(History history)
                {
                    System.Text.StringBuilder builder = new System.Text.StringBuilder();
                    builder.Append("UPDATE ");
                    builder.Append(PC.History.TableName);
                    builder.Append(" SET ");
                    builder.Append(PC.History.username.Name);
                    builder.Append(" = ");
                    builder.Append(GetLiteral(history.UserName));
                    builder.Append(",");
                    builder.Append(PC.History.date.Name);
                    builder.Append(" = ");
                    builder.Append(GetLiteral(history.Date));
                    builder.Append(",");
                    builder.Append(PC.History.events.Name);
                    builder.Append(" = ");
                    builder.Append(GetLiteral(history.Event));
                    builder.Append(",");
                    builder.Append(PC.History.Ip.Name);
                    builder.Append(" = ");
                    builder.Append(GetLiteral(history.Ip));
                    builder.Append(",");
                    builder.Append(PC.History.ProductId.Name);
                    builder.Append(" = ");
                    builder.Append(GetLiteral(history.ProductId));
                    builder.Append(" WHERE ");
                    builder.Append(PC.History.Id.Name);
                    builder.Append(" = ");
                    // The key is appended as a plain number, so the WHERE clause matches exactly
                    // one Id.
                    builder.Append(history.PrimaryKey);
                    // The base builder appends trailing SQL keyed on Id, which the save callback
                    // reads to reset primaryKey.
                    AppendSelectForUpdateSql(PC.History.Id, history, builder);
                    return builder.ToString();
                }
            }
            #endregion MySqlBuilder
        }
        #endregion
        #region

        /// <summary>
        /// 通过主键获得History
        /// </summary>
        /// <param name="primaryKey"></param>
        /// <returns></returns>
        public static History GetByPrimaryKey(long primaryKey)
        {
            // Returns null for key 0, or when the command yields no History.
            return DALAccess.GetByPrimaryKey(primaryKey);
        }
        public static ArrayList GetBy(List<long> ids)
        {
            return DALAccess.GetBy(ids);
        }
        /// <summary>
        /// 返回History列表
        /// </summary>
        /// <param name="rows">最大行数</param>
        /// <param name="filters">过滤器</param>
        /// <param name="sortFields">排序域名</param>
        /// <returns>ArrayList</returns>
        public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
        {
            return DALAccess.GetList(rows, filters, sortFields);
        }
        /// <summary>
        /// 返回History列表
        /// </summary>
        /// <param name="filters">过滤器</param>
        /// <param name="sortFields">排序域名</param>
        /// <returns>ArrayList</returns>
        public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
        {
            return DALAccess.GetList(filters, sortFields);
        }
        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {
            // Inserts when the key is 0, otherwise updates. Either way the key is refreshed from
            // the database afterwards.
            DALAccess.Save(this);
        }
        /// <summary>
        /// 保存列表
        /// </summary>
        /// <param name="list"></param>
        public static void Save(ArrayList list)
        {
            // An empty list sends no command to the database.
            if (list.Count == 0) return;
            DALAccess.Save(list);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="history"></param>
        public static void Delete(History history)
        {
            // Deletes by PrimaryKey, so an unsaved record (key 0) targets Id 0.
            DALAccess.Delete(history);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ids"></param>
        public static void Delete(string ids)
        {
            // See DALAccess.Delete(string) for how the id list is parsed.
            DALAccess.Delete(ids);
        }
        #endregion
    }
}
