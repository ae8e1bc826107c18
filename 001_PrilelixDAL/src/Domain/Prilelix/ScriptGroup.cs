/*
 * Maps one stored script group (name, active flag, product id, user id, start time text and seven
 * weekday flags) between a database table and an object. Public static methods hand each request
 * to the nested DALAccess class. DALAccess builds SQL text through GenericSqlBuilder or its own
 * MySqlBuilder, runs it through AccessBase helpers and turns result rows into objects with the
 * Create delegate. A primaryKey of 0 marks an unsaved object: it chooses INSERT over UPDATE, and
 * the Save delegate writes the key read back from the result. The attached User object is never
 * loaded with a row; UserInitAll fills it afterwards for a whole list in one batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.DataAccess.SqlAccess;
using System.Text;
using Prilelix.DAL.Domain.Common;
using System.Collections;

namespace Prilelix.DAL.Domain.Prilelix
{
    /// <summary>
    /// ScriptGroup DomainModel
    /// </summary>
    public sealed class ScriptGroup : PersistentObject
    {
        private string strName = string.Empty;
        private bool strIsActived;
        private string strProductId = string.Empty;
        /// <summary>
        /// Stored column value; 0 means no user, and UserInitAll skips rows whose value is 0.
        /// </summary>
        private long strUserId;
        /// <summary>
        /// Not read from the database by Create; it stays null until UserInitAll or a caller sets
        /// it, and it is not written by the SQL builders, which use UserId only.
        /// </summary>
        private User objUser;
        /// <summary>
        /// Kept and stored as plain text; nothing here parses or checks its format.
        /// </summary>
        private string strTimeStart = string.Empty;
        /// <summary>
        /// The weekday flags default to false, and Create leaves them false when their column is
        /// NULL.
        /// </summary>
        private bool strMon;
        private bool strTue;
        private bool strWed;
        private bool strThu;
        private bool strFri;
        private bool strSat;
        private bool strSun;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ScriptGroup class.
        /// </summary>
        public ScriptGroup()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ScriptGroup class.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        public ScriptGroup(long primaryKey)
            : base(primaryKey)
        {
        }

        #endregion

        #region Properties
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return strName; }
            set { strName = value; }
        }

        /// <summary>
        /// 是否激活
        /// </summary>
        public bool IsActived
        {
            get { return strIsActived; }
            set { strIsActived = value; }
        }

        /// <summary>
        /// 商品Id
        /// </summary>
        public string ProductId
        {
            get { return strProductId; }
            set { strProductId = value; }
        }

        /// <summary>
        /// user Id
        /// </summary>
        public long UserId
        {
            get { return strUserId; }
            set { strUserId = value; }
        }

        /// <summary>
        /// 操作用户
        /// </summary>
        public User User
        {
            get { return objUser; }
            set { objUser = value; }
        }

        /// <summary>
        /// 营业开始时间
        /// </summary>
        public string TimeStart
        {
            get { return strTimeStart; }
            set { strTimeStart = value; }
        }


        /// <summary>
        /// 执行日-周一
        /// </summary>
        public bool Mon
        {
            get { return strMon; }
            set { strMon = value; }
        }

        /// <summary>
        /// 执行日-周二
        /// </summary>
        public bool Tue
        {
            get { return strTue; }
            set { strTue = value; }
        }

        /// <summary>
        /// 执行日-周三
        /// </summary>
        public bool Wed
        {
            get { return strWed; }
            set { strWed = value; }
        }

        /// <summary>
        /// 执行日-周四
        /// </summary>
        public bool Thu
        {
            get { return strThu; }
            set { strThu = value; }
        }

        /// <summary>
        /// 执行日-周五
        /// </summary>
        public bool Fri
        {
            get { return strFri; }
            set { strFri = value; }
        }

        /// <summary>
        /// 执行日-周六
        /// </summary>
        public bool Sat
        {
            get { return strSat; }
            set { strSat = value; }
        }

        /// <summary>
        /// 执行日-周日
        /// </summary>
        public bool Sun
        {
            get { return strSun; }
            set { strSun = value; }
        }

        #endregion

        #region Static CRUD methods

        /// <summary>
        /// Returns null for key 0 without querying, otherwise the row mapped by Create, or null
        /// when the result is not a ScriptGroup.
        /// </summary>
        public static ScriptGroup GetByPrimaryKey(long primaryKey)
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
        /// Attaches User objects to every ScriptGroup in the list with one batch load instead of
        /// one query per row. Each element must be a non-null ScriptGroup, since the result of the
        /// as cast is dereferenced straight away. Example: UserIds 5, 5 and 0 with no users
        /// attached give the id list [5, 5, 0]; if user 5 loads, the first two rows get that user
        /// and the third is skipped.
        /// </summary>
        public static void UserInitAll(ArrayList list)
        {
            Hashtable dictionaryRef = new Hashtable();
            List<long> idLong = new List<long>();

            ScriptGroup objt;
            for (int i = 0; i < list.Count; i++)
            {
                objt = list[i] as ScriptGroup;
                if (objt.User != null)
                {
                    // Users already attached are collected first, keyed by their PrimaryKey, so
                    // they can be found again in the last pass.
                    dictionaryRef[objt.User.PrimaryKey] = objt.User;
                }

                // Every UserId is added, including 0, repeats and rows that already have a User.
                idLong.Add(objt.UserId);

            }

            ArrayList loadedUsers = User.GetBy(idLong);
            for (int j = 0; j < loadedUsers.Count; j++)
            {
                User user = loadedUsers[j] as User;
                // A freshly loaded user replaces an entry with the same key gathered in the first
                // loop.
                dictionaryRef[user.PrimaryKey] = user;
            }

            for (int i = 0; i < list.Count; i++)
            {
                ScriptGroup scriptGroup = list[i] as ScriptGroup;
                // Only rows with a user id and no attached User are filled. An id not present in
                // the map gives null from the Hashtable indexer, so that row's User stays null.
                if (scriptGroup.UserId != 0 && scriptGroup.User == null)
                {
                    scriptGroup.User = (User)(dictionaryRef[scriptGroup.UserId]);
                }
            }
        }

        /// <summary>
        /// Same query as the overload below, with the row count also handed to the SQL builder.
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
        /// Inserts when primaryKey is 0 and updates otherwise; see DALAccess.Save.
        /// </summary>
        public void Save()
        {
            DALAccess.Save(this);
        }

        /// <summary>
        /// 保存，insert or update
        /// </summary>
        public static void Save(ArrayList list)
        {
            // An empty list returns before any SQL is built, so no empty command reaches the
            // database.
            if (list.Count == 0)
                return;
            DALAccess.Save(list);
        }

        public static void Delete(ScriptGroup scriptGroup)
        {
            DALAccess.Delete(scriptGroup);
        }

        /// <summary>
        /// Takes a comma-separated id text; see DALAccess.Delete(string) for how it is parsed.
        /// </summary>
        public static void Delete(string ids)
        {
            DALAccess.Delete(ids);
        }

        #endregion

        #region DALAccess
        /// <summary>
        /// Holds only static members; the private constructor stops instances from being created.
        /// </summary>
        private sealed class DALAccess : global::Prilelix.DAL.DataAccess.SqlAccess.AccessBase
        {
            private DALAccess()
            {
            }

            #region CRUD

            //Search...................
            public static ScriptGroup GetByPrimaryKey(long primaryKey)
            {
                // Key 0 belongs to an object never saved, so no query is made.
                if (primaryKey == 0)
                    return null;

                string sql = DataAccess.SqlAccess.GenericSqlBuilder.BuildGetBySql(PC.ScriptGroup.Id, primaryKey);

                return ExecuteGetCommand(create, sql, false) as ScriptGroup;
            }

            /// <summary>
            /// The ids go to the SQL builder as given, repeats included.
            /// </summary>
            public static ArrayList GetBy(List<long> ids)
            {
                if (ids.Count == 0)
                    return new ArrayList();
                string sql = GenericSqlBuilder.BuildGetListBySql(PC.ScriptGroup.Id, ids);
                return ExecuteGetListCommand(create, sql);
            }

            public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                string commandText = GenericSqlBuilder.BuildGetListSql(rows, PC.ScriptGroup, filters, sortFields);
                return ExecuteGetListCommand(create, commandText);
            }

            public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
                string commandText = GenericSqlBuilder.BuildGetListSql(
                        PC.ScriptGroup, filters, sortFields);
                return ExecuteGetListCommand(create, commandText);
            }



            //INSERT OR UPDATE
            public static void Save(ScriptGroup scriptGroup)
            {
                string cmdText = null;
                // A key of 0 means the object has no row yet, so an INSERT is built; any other key
                // updates the row with that Id.
                if (scriptGroup.primaryKey == 0)
                    cmdText = MySqlBuilder.BuildInsertSql(scriptGroup);
                else
                    cmdText = MySqlBuilder.BuildUpdateSql(scriptGroup);

                // The save delegate is passed so the Id column of the returned row can be written
                // back into primaryKey.
                ExecuteInsertOrUpdateOnSameCommand(save, scriptGroup, cmdText);


            }

            /// <summary>
            /// Combines one INSERT or UPDATE per element into a single command text, one statement
            /// per line, run as one command. Example: keys 0 and 7 give an INSERT statement, a
            /// newline, then an UPDATE ending in WHERE Id = 7. Every element must be a ScriptGroup,
            /// or the foreach cast throws.
            /// </summary>
            public static void Save(ArrayList list)
            {
                StringBuilder sqlInsert = new StringBuilder();

                foreach (ScriptGroup scriptGroup in list)
                {
                    if (scriptGroup.primaryKey == 0)
                        sqlInsert.Append(MySqlBuilder.BuildInsertSql(scriptGroup));
                    else
                        sqlInsert.Append(MySqlBuilder.BuildUpdateSql(scriptGroup));
                    sqlInsert.Append("\n");
                }

                ExecuteInsertOrUpdateOnSameCommand(save, list, sqlInsert.ToString());
            }

            public static void Delete(ScriptGroup scriptGroup)
            {

                // Deletes by the object's PrimaryKey alone; the other fields are not used.
                string cmdText = GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.ScriptGroup.Id, scriptGroup.PrimaryKey);

                ExecuteDeleteCommand(cmdText);
            }

            public static void Delete(string ids)
            {
                List<long> idList = new List<long>();
                // A null argument is treated as empty; parts are trimmed and any part that does
                // not parse as a long is skipped. Example: " 3, x,4," yields [3, 4] and the
                // statement ends with WHERE Id IN (3,4).
                foreach (string part in (ids ?? string.Empty).Split(','))
                {
                    long id;
                    if (long.TryParse(part.Trim(), out id))
                        idList.Add(id);
                }

                // Only parsed long values reach the statement text, never raw parts of the input
                // string.
                // With no id parsed nothing is deleted: an empty IN () list is not valid SQL.
                if (idList.Count == 0)
                    return;
                String cmdText = "DELETE " + PC.ScriptGroup.TableName + " WHERE Id IN (" + string.Join(",", idList) + ")";

                ExecuteDeleteCommand(cmdText);
            }


            #endregion

            #region Create

            /// <summary>
            /// A single delegate instance, created once, is reused for every query that maps rows.
            /// </summary>
            private static readonly CreateDelegate create = Create;
            private static PersistentObject Create(ref CreateOrd co, IDataReader reader)
            {
                // Ordinals are looked up by column alias on each call. Every aliased column must
                // be present in the result, or GetOrdinal fails before any object is built.
                int ordId = reader.GetOrdinal(PC.ScriptGroup.Id.Alias);
                int ordName = reader.GetOrdinal(PC.ScriptGroup.Name.Alias);
                int ordIsActived = reader.GetOrdinal(PC.ScriptGroup.IsActived.Alias);
                int ordProductId = reader.GetOrdinal(PC.ScriptGroup.ProductId.Alias);
                int ordUserId = reader.GetOrdinal(PC.ScriptGroup.UserId.Alias);
                int ordTimeStart = reader.GetOrdinal(PC.ScriptGroup.TimeStart.Alias);
                int ordMon = reader.GetOrdinal(PC.ScriptGroup.Mon.Alias);
                int ordTue = reader.GetOrdinal(PC.ScriptGroup.Tue.Alias);
                int ordWed = reader.GetOrdinal(PC.ScriptGroup.Wed.Alias);
                int ordThu = reader.GetOrdinal(PC.ScriptGroup.Thu.Alias);
                int ordFri = reader.GetOrdinal(PC.ScriptGroup.Fri.Alias);
                int ordSat = reader.GetOrdinal(PC.ScriptGroup.Sat.Alias);
                int ordSun = reader.GetOrdinal(PC.ScriptGroup.Sun.Alias);

                // Id is read without a NULL check, so the query must always return a non-null Id.
                long id = reader.GetInt64(ordId);

                // The key goes through the base constructor; the other fields start at their
                // defaults (empty string, false or 0).
                ScriptGroup scriptGroup = new ScriptGroup(id);
                // Each column is copied only when not NULL, so a NULL leaves the field at its
                // default instead of throwing in the typed getter.
                if (!reader.IsDBNull(ordIsActived)) scriptGroup.IsActived = reader.GetBoolean(ordIsActived);
                if (!reader.IsDBNull(ordName)) scriptGroup.Name = reader.GetString(ordName);
                if (!reader.IsDBNull(ordProductId)) scriptGroup.ProductId = reader.GetString(ordProductId);
                if (!reader.IsDBNull(ordUserId)) scriptGroup.UserId = reader.GetInt64(ordUserId);
                if (!reader.IsDBNull(ordTimeStart)) scriptGroup.TimeStart = reader.GetString(ordTimeStart);
                if (!reader.IsDBNull(ordMon)) scriptGroup.Mon = reader.GetBoolean(ordMon);
                if (!reader.IsDBNull(ordTue)) scriptGroup.Tue = reader.GetBoolean(ordTue);
                if (!reader.IsDBNull(ordWed)) scriptGroup.Wed = reader.GetBoolean(ordWed);
                if (!reader.IsDBNull(ordThu)) scriptGroup.Thu = reader.GetBoolean(ordThu);
                if (!reader.IsDBNull(ordFri)) scriptGroup.Fri = reader.GetBoolean(ordFri);
                if (!reader.IsDBNull(ordSat)) scriptGroup.Sat = reader.GetBoolean(ordSat);
                if (!reader.IsDBNull(ordSun)) scriptGroup.Sun = reader.GetBoolean(ordSun);

                return scriptGroup;
            }
            #endregion

            #region Save

            // Parse data  from rdr to persistent object.
            private static readonly SaveDelegate save = Save;
            /// <summary>
            /// Used after both INSERT and UPDATE: it reads the Id column of the row returned by the
            /// appended select and stores it as the object's key.
            /// </summary>
            private static void Save(PersistentObject obj, IDataReader reader)
            {
                int ordId = reader.GetOrdinal(PC.ScriptGroup.Id.Alias);
                ((ScriptGroup)obj).primaryKey = reader.GetInt64(ordId);
            }
            #endregion

            #region MySqlBuilder class
            /// <summary>
            /// Builds INSERT and UPDATE text by concatenating column names with values formatted by
            /// GetLiteral from SqlBuilder.
            /// </summary>
            private class MySqlBuilder : SqlBuilder
            {
                /// <summary>
                /// The column list and the VALUES list must stay in the same order: IsActived,
                /// Name, ProductId, UserId, TimeStart, then Mon to Sun. Id is left out because the
                /// database supplies it. A new column has to be added to both lists, to
                /// BuildUpdateSql and to Create.
                /// </summary>
                internal static string BuildInsertSql(ScriptGroup scriptGroup)
                {
                    StringBuilder commandText = new StringBuilder();
                    commandText.Append("INSERT INTO ");
                    commandText.Append(PC.ScriptGroup.TableName);
                    commandText.Append("(");
                    commandText.Append(PC.ScriptGroup.IsActived.Name);
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.Name.Name);
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.ProductId.Name);
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.UserId.Name);
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.TimeStart.Name);
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.Mon.Name);
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.Tue.Name);
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.Wed.Name);
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.Thu.Name);
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.Fri.Name);
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.Sat.Name);
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.Sun.Name);
                    commandText.Append(") VALUES(");
                    commandText.Append(GetLiteral(scriptGroup.IsActived));
                    commandText.Append(",");
                    commandText.Append(GetLiteral(scriptGroup.Name));
                    commandText.Append(",");
                    commandText.Append(GetLiteral(scriptGroup.ProductId));
                    commandText.Append(",");
                    commandText.Append(GetLiteral(scriptGroup.UserId));
                    commandText.Append(",");
                    commandText.Append(GetLiteral(scriptGroup.TimeStart));
                    commandText.Append(",");
                    commandText.Append(GetLiteral(scriptGroup.Mon));
                    commandText.Append(",");
                    commandText.Append(GetLiteral(scriptGroup.Tue));
                    commandText.Append(",");
                    commandText.Append(GetLiteral(scriptGroup.Wed));
                    commandText.Append(",");
                    commandText.Append(GetLiteral(scriptGroup.Thu));
                    commandText.Append(",");
                    commandText.Append(GetLiteral(scriptGroup.Fri));
                    commandText.Append(",");
                    commandText.Append(GetLiteral(scriptGroup.Sat));
                    commandText.Append(",");
                    commandText.Append(GetLiteral(scriptGroup.Sun));
                    commandText.Append(") ");
                    // The select appended after the INSERT returns the new row's Id, which the
                    // save delegate then reads into primaryKey.
                    AppendSelectForInsertSql(PC.ScriptGroup.Id, commandText);
                    return commandText.ToString();

                }


                /// <summary>
                /// Writes every stored column, in the same order as the INSERT, to the row whose Id
                /// equals PrimaryKey.
                /// </summary>
                internal static string BuildUpdateSql(ScriptGroup scriptGroup)
                {
                    StringBuilder commandText = new StringBuilder();
                    commandText.Append("UPDATE ");
                    commandText.Append(PC.ScriptGroup.TableName);

                    commandText.Append(" SET ");
                    commandText.Append(PC.ScriptGroup.IsActived.Name);
                    commandText.Append(" = ");
                    commandText.Append(GetLiteral(scriptGroup.IsActived));
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.Name.Name);
                    commandText.Append(" = ");
                    commandText.Append(GetLiteral(scriptGroup.Name));
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.ProductId.Name);
                    commandText.Append(" = ");
                    commandText.Append(GetLiteral(scriptGroup.ProductId));
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.UserId.Name);
                    commandText.Append(" = ");
                    commandText.Append(GetLiteral(scriptGroup.UserId));
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.TimeStart.Name);
                    commandText.Append(" = ");
                    commandText.Append(GetLiteral(scriptGroup.TimeStart));
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.Mon.Name);
                    commandText.Append(" = ");
                    commandText.Append(GetLiteral(scriptGroup.Mon));
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.Tue.Name);
                    commandText.Append(" = ");
                    commandText.Append(GetLiteral(scriptGroup.Tue));
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.Wed.Name);
                    commandText.Append(" = ");
                    commandText.Append(GetLiteral(scriptGroup.Wed));
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.Thu.Name);
                    commandText.Append(" = ");
                    commandText.Append(GetLiteral(scriptGroup.Thu));
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.Fri.Name);
                    commandText.Append(" = ");
                    commandText.Append(GetLiteral(scriptGroup.Fri));
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.Sat.Name);
                    commandText.Append(" = ");
                    commandText.Append(GetLiteral(scriptGroup.Sat));
                    commandText.Append(",");
                    commandText.Append(PC.ScriptGroup.Sun.Name);
                    commandText.Append(" = ");
                    commandText.Append(GetLiteral(scriptGroup.Sun));
                    commandText.Append(" WHERE ");
                    commandText.Append(PC.ScriptGroup.Id.Name);
                    commandText.Append(" = ");
                    // The key is appended as a number directly, not through GetLiteral.
                    commandText.Append(scriptGroup.PrimaryKey);
                    // Appends a select after the UPDATE so the same save delegate can read the Id
                    // back as it does after an insert.
                    AppendSelectForUpdateSql(PC.ScriptGroup.Id, scriptGroup, commandText);
                    return commandText.ToString();
                }


            }
            #endregion
        }
        #endregion

    }
}
