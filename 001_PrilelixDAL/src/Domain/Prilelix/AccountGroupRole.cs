/*
 * Maps one row of the account group role table, a group id and seven permission flags, to an
 * in-memory object and moves it to and from the database in the same way as AccountGroup. Static
 * and instance methods forward to a private access class. Reads pass a create callback that builds
 * one object per reader row, and saves pass a callback that writes the returned Id into the
 * object. Each role can also hold a reference to its AccountGroup object, which is never written
 * to the database; AccountGroupInitAll fills these references with one batch load of groups. The
 * IsVerify property is stored in the column described by IsValidate, and insert, update and read
 * all keep that pairing.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Generic;

using Prilelix.DAL.DataAccess;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.DataAccess.SqlAccess;
using Prilelix.DAL.Domain.Common;


namespace Prilelix.DAL.Domain.Prilelix
{
    /// <summary>
    /// Persistent role row; the saved AccountGroupId value is the link to a group, while the
    /// AccountGroup property is only an in-memory reference.
    /// </summary>
    [Serializable]
    public sealed class AccountGroupRole : PersistentObject
    {

        #region ====== НЕ ОТНОСЯЩИЕСЯ К ТАБЛИЦЕ ПОЛЯ. НЕ МОГУТ ПРИСУТСТВОВАТЬ В SQL-ЗАПРОСАХ ==============

        #endregion

        #region ====== ОТНОСЯЩИЕСЯ К ТАБЛИЦЕ ПОЛЯ FOREIGN KEY ==================================================


        //------------------------------------------------------------------------------------------- 
        #endregion

        #region ====== ОТНОСЯЩИЕСЯ К ТАБЛИЦЕ ПОЛЯ ==========================================================

        #region ====== СИСТЕМНОЕ ИМЯ ====================================================================

        private AccountGroup objUserGroup;
        /// <summary>
        /// Stored group id, written in the AccountGroupId column; zero is skipped when groups are
        /// attached.
        /// </summary>
        private long strAccountGroupId;
        /// <summary>
        /// Backing field of IsAccess; this flag and the ones below default to false and keep that
        /// value when their column is NULL on read.
        /// </summary>
        private bool strIsAccess;
        private bool strIsView;
        private bool strIsEdit;
        private bool strIsDelete;
        private bool strIsAdd;
        /// <summary>
        /// Backing field of IsVerify, persisted under the IsValidate column.
        /// </summary>
        private bool strIsVerify;
        private bool strIsFull;
        #endregion

        #endregion

        #region ====== КОНСТРУКТОРЫ =============================================================================
        /// <summary>
        /// Used for new roles; Save inserts while the inherited key is zero.
        /// </summary>
        public AccountGroupRole()
        {
        }

        /// <summary>
        /// Used by Create for rows read from the database, so a later Save on them updates.
        /// </summary>
        public AccountGroupRole(long primaryKey)
            : base(primaryKey)
        { }

        #endregion

        #region ====== РЕАЛИЗАЦИЯ СВОЙСТВ ==========================================================

      
        #region ====== СИСТЕМНОЕ ИМЯ ====================================================================

        /// <summary>
        /// In-memory group reference; no builder or reader here touches it, and setting it leaves
        /// AccountGroupId unchanged, so only AccountGroupId is saved.
        /// </summary>
        public AccountGroup AccountGroup
        {
            get { return objUserGroup; }
            set
            {
                if (objUserGroup != value)
                {
                    objUserGroup = value;
                }
            }
        }

        /// <summary>
        /// This is the value that is persisted; change it, not AccountGroup, to move a role to
        /// another group in the database.
        /// </summary>
        public long AccountGroupId
        {
            get { return strAccountGroupId; }
            set
            {
                if (strAccountGroupId != value)
                {
                    strAccountGroupId = value;
                }
            }
        }
        #endregion

        public bool IsAccess
        {
            get { return strIsAccess; }
            set
            {
                if (strIsAccess != value)
                {
                    strIsAccess = value;
                }
            }
        }


       

        public bool IsView
        {
            get { return strIsView; }
            set
            {
                if (strIsView != value)
                {
                    strIsView = value;
                }
            }
        }

        public bool IsEdit
        {
            get { return strIsEdit; }
            set
            {
                if (strIsEdit != value)
                {
                    strIsEdit = value;
                }
            }
        }

        public bool IsDelete
        {
            get { return strIsDelete; }
            set
            {
                if (strIsDelete != value)
                {
                    strIsDelete = value;
                }
            }
        }

        public bool IsAdd
        {
            get { return strIsAdd; }
            set
            {
                if (strIsAdd != value)
                {
                    strIsAdd = value;
                }
            }
        }

        /// <summary>
        /// Saved and read under the IsValidate column, not under a column named after this
        /// property.
        /// </summary>
        public bool IsVerify
        {
            get { return strIsVerify; }
            set
            {
                if (strIsVerify != value)
                {
                    strIsVerify = value;
                }
            }
        }

        public bool IsFull
        {
            get { return strIsFull; }
            set
            {
                if (strIsFull != value)
                {
                    strIsFull = value;
                }
            }
        }
        #endregion

        #region ====== РЕАЛИЗАЦИЯ ПРАВИЛ ПРОВЕРКИ ==================================================================


        #endregion

        #region ====== СТАТИЧЕСКИЕ МЕТОДЫ ДОСТУПА К ДАННЫМ ======================================================

        /// <summary>
        /// Returns null for key zero without querying; otherwise it returns the read result when it
        /// is an AccountGroupRole, and null when it is not.
        /// </summary>
        public static AccountGroupRole GetByPrimaryKey(long primaryKey)
        {
            return UserGroupRoleAccess.GetByPrimaryKey(primaryKey);
        }

        /// <summary>
        /// An empty id list returns a new empty ArrayList without a query; a null list throws.
        /// </summary>
        public static ArrayList GetBy(List<long> ids)
        {
            return UserGroupRoleAccess.GetBy(ids);
        }

        /// <summary>
        /// Returns every role whose AccountGroupId equals the given value, through the single-value
        /// overload of the access GetBy; there is no zero check, so 0 still issues a query.
        /// </summary>
        public static ArrayList GetByUserGroup(long ids)
        {
            return UserGroupRoleAccess.GetBy(ids);
        }

        public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
        {
            return UserGroupRoleAccess.GetList(rows, filters, sortFields);
        }
        public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
        {
            return UserGroupRoleAccess.GetList(filters, sortFields);
        }
        /// <summary>
        /// Attaches AccountGroup objects to the roles in the list with one batch load of groups
        /// instead of one read per role.
        /// </summary>
        public static void AccountGroupInitAll(ArrayList list)
        {
            // Maps a group's primary key to its object; entries taken from groups already attached
            // act as fallbacks for ids that the load does not return.
            Hashtable hash = new Hashtable();
            List<long> userGroupIds = new List<long>();
            // Every element must be an AccountGroupRole; anything else gives null from the as-cast
            // and then throws on the property access, and a null list throws on Count.
            for (int i = 0; i < list.Count; i++)
            {
                AccountGroupRole accountGroupRole = list[i] as AccountGroupRole;
                if (accountGroupRole.AccountGroup != null)
                {
                    hash[accountGroupRole.AccountGroup.PrimaryKey] = accountGroupRole.AccountGroup;
                }

                // Every role's id is added, including zero, duplicates and roles that already have
                // a group; an empty list reaches AccountGroup.GetBy, which then returns without a
                // query.
                userGroupIds.Add(accountGroupRole.AccountGroupId);
            }

            // Loaded groups overwrite fallback entries with the same key, so a freshly read object
            // replaces one that was already attached elsewhere.
            ArrayList loadedGroups = AccountGroup.GetBy(userGroupIds);
            for (int i = 0; i < loadedGroups.Count; i++)
            {
                AccountGroup obj = loadedGroups[i] as AccountGroup;
                hash[obj.PrimaryKey] = obj;
            }

            ///сцепка
            for (int i = 0; i < list.Count; i++)
            {
                AccountGroupRole obj = list[i] as AccountGroupRole;
                // Roles that already reference a group are left as they are, and id zero is
                // skipped; for example, roles with ids 3, 3 and 7 and no groups both receive the
                // one object stored under key 3, and the third receives the one under 7.
                if (obj.AccountGroupId != 0 && obj.AccountGroup == null)
                {
                    object temp = hash[obj.AccountGroupId];
                    // An id with neither a loaded nor an already attached group leaves
                    // AccountGroup null rather than throwing.
                    if (temp != null)
                    {
                        obj.AccountGroup = (AccountGroup)temp;
                    }
                }
            }
        }
        #endregion

        #region ====== ПРЕОБРАЗОВАНИЕ В СТРОКУ ==================================================================

        #endregion

        #region ====== РЕАЛИЗАЦИЯ ЛОГИКИ МЕТОДОВ ===============================================================


        #endregion

        #region ====== МЕТОДЫ ДОСТУПА К ДАННЫМ ==================================================================

        #region ====== НЕ СТАТИЧЕСКИЕ МЕТОДЫ ====================================================================

        /// <summary>
        /// Inserts at key zero and updates otherwise, then reads the Id back into this object.
        /// </summary>
        public void Save()
        {
            UserGroupRoleAccess.Save(this);
        }

        /// <summary>
        /// An empty list returns before any SQL is built; a null list throws on Count.
        /// </summary>
        public static void Save(ArrayList userGroupRole)
        {
            if (userGroupRole.Count == 0)
                return;

            UserGroupRoleAccess.Save(userGroupRole);
        }

        /// <summary>
        /// Deletes by this role's primary key; the object itself keeps its key.
        /// </summary>
        public static void Delete(AccountGroupRole userGroupRole)
        {
            UserGroupRoleAccess.Delete(userGroupRole);
        }

        /// <summary>
        /// Comma-separated ids are filtered by the access class before any SQL is built.
        /// </summary>
        public static void Delete(string ids)
        {
            UserGroupRoleAccess.Delete(ids);
        }
        #endregion

        #region ====== СТАТИЧЕСКИЕ НЕ ПУБЛИЧНЫЕ МЕТОДЫ ==========================================================

        #endregion

        #region ====== ДОСТУП К ДАННЫМ ==========================================================================

        /// <summary>
        /// Data access for AccountGroupRole; it follows the same pattern as the AccountGroup access
        /// class and adds a query by group id.
        /// </summary>
        private sealed class UserGroupRoleAccess : AccessBase
        {
            //===============================================================================================
            private UserGroupRoleAccess()
            {
            }

            //===============================================================================================
            public static AccountGroupRole GetByPrimaryKey(long primaryKey)
            {
                if (primaryKey == 0)
                    return null;

                string commandText = GenericSqlBuilder.BuildGetBySql(PC.AccountGroupRole.Id, primaryKey);
                object result = ExecuteGetCommand(create, commandText, false);
                return result as AccountGroupRole;
            }

            /// <summary>
            /// An empty id list returns a new empty list without a query; a null list throws on
            /// Count.
            /// </summary>
            public static ArrayList GetBy(List<long> ids)
            {
                if (ids.Count == 0)
                    return new ArrayList();

                string commandText = GenericSqlBuilder.BuildGetListBySql(PC.AccountGroupRole.Id, ids);
                return ExecuteGetListCommand(create, commandText);
            }

            public static ArrayList GetBy(long ids)
            {
                // Filters on the AccountGroupId column instead of Id, and reads through
                // ExecuteGetListCommand so that several roles can come back.
                string commandText = GenericSqlBuilder.BuildGetBySql(PC.AccountGroupRole.AccountGroupId, ids);
                return ExecuteGetListCommand(create, commandText);
            }
            //===============================================================================================
            public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                string commandText = GenericSqlBuilder.BuildGetListSql(rows, PC.AccountGroupRole, filters, sortFields);
                return ExecuteGetListCommand(create, commandText);
            }

            //===============================================================================================
            public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
                string commandText = GenericSqlBuilder.BuildGetListSql(PC.AccountGroupRole, filters, sortFields);
                return ExecuteGetListCommand(create, commandText);
            }

            //===============================================================================================
            public static void Save(AccountGroupRole AccountGroupRole)
            {
                string commandText;
                // The zero-key test picks INSERT for roles never stored and UPDATE for loaded or
                // already saved ones.
                if (AccountGroupRole.primaryKey == 0)
                    commandText = MySqlBuilder.BuildInsertSql(AccountGroupRole);
                else
                    commandText = MySqlBuilder.BuildUpdateSql(AccountGroupRole);

                // The save callback reads the Id alias from this command's reader, so the
                // generated SQL must return that column.
                ExecuteInsertOrUpdateOnSameCommand(save, AccountGroupRole, commandText);
            }

            //===============================================================================================
            public static void Save(ArrayList list)
            {
                // One INSERT or UPDATE per role, each followed by a newline, all sent as a single
                // command together with the list for the save callback.
                StringBuilder commandText = new StringBuilder();

                // A non-role element makes the foreach cast throw before any command runs, and a
                // null element throws on its key.
                foreach (AccountGroupRole accountGroupRole in list)
                {
                    if (accountGroupRole.primaryKey == 0)
                        commandText.Append(MySqlBuilder.BuildInsertSql(accountGroupRole));
                    else
                        commandText.Append(MySqlBuilder.BuildUpdateSql(accountGroupRole));
                    commandText.Append("\n");
                }

                ExecuteInsertOrUpdateOnSameCommand(save, list, commandText.ToString());
            }

            //===============================================================================================
            public static void Delete(AccountGroupRole AccountGroupRole)
            {
                string commandText = GenericSqlBuilder.BuildDestroyPersistentObjectSql(
                    PC.AccountGroupRole.Id, AccountGroupRole.PrimaryKey);

                ExecuteDeleteCommand(commandText);
            }

            //===============================================================================================
            public static void Delete(string ids)
            {
                List<string> safeIds = new List<string>();
                // A null string becomes empty, and each comma piece is kept only if it parses as
                // long and is rewritten by ToString; for "1,,2a, 4" only Ids 1 and 4 are deleted.
                foreach (string part in (ids ?? string.Empty).Split(','))
                {
                    long id;
                    if (long.TryParse(part.Trim(), out id))
                        safeIds.Add(id.ToString());
                }
                // No valid id means no statement is built or run.
                if (safeIds.Count == 0)
                    return;

                // The column name Id is written literally here and is not taken from
                // PC.AccountGroupRole.Id.
                string commandText =
                    "DELETE " + PC.AccountGroupRole.TableName + " WHERE " +
                    "Id IN (" + string.Join(",", safeIds) + ")";

                ExecuteDeleteCommand(commandText);
            }

            #region ====== КОНСТРУИРОВАНИЕ SQL-ЗАПРОСОВ  ========================================================

            /// <summary>
            /// Builds INSERT and UPDATE text from the current property values through the inherited
            /// GetLiteral; the AccountGroup reference is not used.
            /// </summary>
            private class MySqlBuilder : SqlBuilder
            {
                internal static string BuildInsertSql(AccountGroupRole userGroup)
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append("INSERT INTO ");
                    sb.Append(PC.AccountGroupRole.TableName);

                    sb.Append("(");
                    // The eight column names and the eight values below must stay in the same
                    // order; IsVerify's value goes under the IsValidate column, fifth in both
                    // lists.
                    sb.Append(PC.AccountGroupRole.AccountGroupId.Name);
                    sb.Append(",");
                    sb.Append(PC.AccountGroupRole.IsEdit.Name);
                    sb.Append(",");
                    sb.Append(PC.AccountGroupRole.IsDelete.Name);
                    sb.Append(",");
                    sb.Append(PC.AccountGroupRole.IsAdd.Name);
                    sb.Append(",");
                    sb.Append(PC.AccountGroupRole.IsValidate.Name);
                    sb.Append(",");
                    sb.Append(PC.AccountGroupRole.IsView.Name);
                    sb.Append(",");
                    sb.Append(PC.AccountGroupRole.IsAccess.Name);
                    sb.Append(",");
                    sb.Append(PC.AccountGroupRole.IsFull.Name);
                    sb.Append(") VALUES(");

                    // AccountGroupId is written even when it is zero; nothing in this builder
                    // checks it.
                    sb.Append(GetLiteral(userGroup.AccountGroupId));
                    sb.Append(",");
                    sb.Append(GetLiteral(userGroup.IsEdit));
                    sb.Append(",");
                    sb.Append(GetLiteral(userGroup.IsDelete));
                    sb.Append(",");
                    sb.Append(GetLiteral(userGroup.IsAdd));
                    sb.Append(",");
                    sb.Append(GetLiteral(userGroup.IsVerify));
                    sb.Append(",");
                    sb.Append(GetLiteral(userGroup.IsView));
                    sb.Append(",");
                    sb.Append(GetLiteral(userGroup.IsAccess));
                    sb.Append(",");
                    sb.Append(GetLiteral(userGroup.IsFull));
                    sb.Append(") ");

                    // Trailing SQL for the Id column; the save callback relies on the reader
                    // carrying that column after the insert.
                    AppendSelectForInsertSql(PC.AccountGroupRole.Id, sb);

                    return sb.ToString();
                }

                //--------------------------------------------------------------------------------------------

                internal static string BuildUpdateSql(AccountGroupRole userGroup)
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append("UPDATE ");
                    sb.Append(PC.AccountGroupRole.TableName);
                    sb.Append(" SET ");

                    // Every column is rewritten on each update, not only changed ones; the
                    // property setters record no changes that could narrow this.
                    sb.Append(PC.AccountGroupRole.AccountGroupId.Name); sb.Append(" = "); sb.Append(GetLiteral(userGroup.AccountGroupId)); sb.Append(",");
                    sb.Append(PC.AccountGroupRole.IsEdit.Name); sb.Append(" = "); sb.Append(GetLiteral(userGroup.IsEdit)); sb.Append(",");
                    sb.Append(PC.AccountGroupRole.IsDelete.Name); sb.Append(" = "); sb.Append(GetLiteral(userGroup.IsDelete)); sb.Append(",");
                    sb.Append(PC.AccountGroupRole.IsAdd.Name); sb.Append(" = "); sb.Append(GetLiteral(userGroup.IsAdd)); sb.Append(",");
                    // IsVerify is written under IsValidate again, matching the insert and the
                    // reader.
                    sb.Append(PC.AccountGroupRole.IsValidate.Name); sb.Append(" = "); sb.Append(GetLiteral(userGroup.IsVerify)); sb.Append(",");
                    sb.Append(PC.AccountGroupRole.IsView.Name); sb.Append(" = "); sb.Append(GetLiteral(userGroup.IsView)); sb.Append(",");
                    sb.Append(PC.AccountGroupRole.IsAccess.Name); sb.Append(" = "); sb.Append(GetLiteral(userGroup.IsAccess)); sb.Append(",");
                    sb.Append(PC.AccountGroupRole.IsFull.Name); sb.Append(" = "); sb.Append(GetLiteral(userGroup.IsFull));

                    sb.Append(" WHERE ");
                    // The key is appended as a raw number, not through GetLiteral.
                    sb.Append(PC.AccountGroupRole.Id.Name); sb.Append(" = "); sb.Append(userGroup.PrimaryKey);

                    // Trailing SQL for the Id column, so the save callback can read the key back
                    // after an update too.
                    AppendSelectForUpdateSql(PC.AccountGroupRole.Id, userGroup, sb);

                    return sb.ToString();
                }
            }

            #endregion

            #region ====== ДЕЛЕГАТЫ =============================================================================

            /// <summary>
            /// Delegates that the Execute helpers call back into: create builds roles from rows,
            /// and save writes back the key.
            /// </summary>
            private static readonly CreateDelegate create = Create;
            private static readonly SaveDelegate save = Save;

            #endregion

            #region ======================== РЕАЛИЗАЦИЯ ПАТТЕРНА: Factory/Delegator/Callback ==========================

            /// <summary>
            /// Looks up nine ordinals by Alias and fills a new role keyed by Id; NULL columns are
            /// skipped and keep their defaults, and AccountGroup stays null until
            /// AccountGroupInitAll runs.
            /// </summary>
            private static PersistentObject Create(ref CreateOrd co, IDataReader reader)
            {
                int IDOrdinal = reader.GetOrdinal(PC.AccountGroupRole.Id.Alias);
                int UserGroupIdOrdinal = reader.GetOrdinal(PC.AccountGroupRole.AccountGroupId.Alias);
                int UserGroupIsViewOrdinal = reader.GetOrdinal(PC.AccountGroupRole.IsView.Alias);
                int UserGroupIsEditOrdinal = reader.GetOrdinal(PC.AccountGroupRole.IsEdit.Alias);
                int UserGroupIsDeleteOrdinal = reader.GetOrdinal(PC.AccountGroupRole.IsDelete.Alias);
                int UserGroupIsAddOrdinal = reader.GetOrdinal(PC.AccountGroupRole.IsAdd.Alias);
                // IsVerify is read from the IsValidate alias.
                int UserGroupIsVerifyOrdinal = reader.GetOrdinal(PC.AccountGroupRole.IsValidate.Alias);
                int UserGroupIsFullOrdinal = reader.GetOrdinal(PC.AccountGroupRole.IsFull.Alias);
                int UserGroupIsAccessOrdinal = reader.GetOrdinal(PC.AccountGroupRole.IsAccess.Alias);

                // Id is read without a NULL check, unlike every other column here.
                long ID = reader.GetInt64(IDOrdinal);
                AccountGroupRole userGroupRole = new AccountGroupRole(ID);
                // A NULL AccountGroupId leaves the id at zero, which AccountGroupInitAll then
                // skips.
                if (!reader.IsDBNull(UserGroupIdOrdinal)) userGroupRole.AccountGroupId = reader.GetInt64(UserGroupIdOrdinal);
                if (!reader.IsDBNull(UserGroupIsAccessOrdinal)) userGroupRole.IsAccess = reader.GetBoolean(UserGroupIsAccessOrdinal);
                if (!reader.IsDBNull(UserGroupIsViewOrdinal)) userGroupRole.IsView = reader.GetBoolean(UserGroupIsViewOrdinal);
                if (!reader.IsDBNull(UserGroupIsEditOrdinal)) userGroupRole.IsEdit = reader.GetBoolean(UserGroupIsEditOrdinal);
                if (!reader.IsDBNull(UserGroupIsDeleteOrdinal)) userGroupRole.IsDelete = reader.GetBoolean(UserGroupIsDeleteOrdinal);
                if (!reader.IsDBNull(UserGroupIsAddOrdinal)) userGroupRole.IsAdd = reader.GetBoolean(UserGroupIsAddOrdinal);
                if (!reader.IsDBNull(UserGroupIsVerifyOrdinal)) userGroupRole.IsVerify = reader.GetBoolean(UserGroupIsVerifyOrdinal);
                if (!reader.IsDBNull(UserGroupIsFullOrdinal)) userGroupRole.IsFull = reader.GetBoolean(UserGroupIsFullOrdinal);

                return userGroupRole;
            }

            //=======================================================================================================
            private static void Save(PersistentObject obj, IDataReader reader)
            {
                // Reads the Id from the save command's reader and stores it in the base key, so a
                // newly inserted role gets its database key and a later Save updates.
                int IDOrdinal = reader.GetOrdinal(PC.AccountGroupRole.Id.Alias);
                ((AccountGroupRole)obj).primaryKey = reader.GetInt64(IDOrdinal);
            }

            #endregion
        }

        #endregion


        #endregion
    }
}
