/*
 * Maps one row of the account group table, a name and an expired flag, to an in-memory object and
 * moves it to and from the database. The public static and instance methods only forward to the
 * private nested access class. That class builds SQL text, either through the shared generic
 * builder or through its own nested builder, and runs it through inherited Execute helpers. Reads
 * hand those helpers the create callback, which turns each reader row into a new AccountGroup.
 * Saves hand them the save callback, which copies the Id column from the command's reader back
 * into the object. Whether a save inserts or updates depends only on whether the inherited primary
 * key is still zero.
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
    /// Persistent account group whose primary key is held by the PersistentObject base; the private
    /// save callback below writes the database Id into it after each insert or update.
    /// </summary>
    [Serializable]
    public sealed class AccountGroup : PersistentObject
    {

        #region ====== НЕ ОТНОСЯЩИЕСЯ К ТАБЛИЦЕ ПОЛЯ. НЕ МОГУТ ПРИСУТСТВОВАТЬ В SQL-ЗАПРОСАХ ==============

        #endregion

        #region ====== ОТНОСЯЩИЕСЯ К ТАБЛИЦЕ ПОЛЯ FOREIGN KEY ==================================================


        #endregion

        #region ====== ОТНОСЯЩИЕСЯ К ТАБЛИЦЕ ПОЛЯ ==========================================================

        #region ====== СИСТЕМНОЕ ИМЯ ====================================================================

        /// <summary>
        /// Backing field of IsExpired, stored in the IsExpired column; it stays false until set, or
        /// when the column is NULL on read.
        /// </summary>
        private bool strIsExpired;
        /// <summary>
        /// Backing field of Name; it starts as an empty string, and Create leaves it that way when
        /// the Name column is NULL.
        /// </summary>
        private string strName = string.Empty;
        #endregion

        #endregion

        #region ====== КОНСТРУКТОРЫ =============================================================================
        /// <summary>
        /// Used for new groups; Save issues an INSERT for as long as the inherited key is zero.
        /// </summary>
        public AccountGroup()
        {
        }

        /// <summary>
        /// Used by Create to rebuild a stored row with its database key, so a later Save on that
        /// object issues an UPDATE.
        /// </summary>
        public AccountGroup(long primaryKey)
            : base(primaryKey)
        { }

        #endregion

        #region ====== РЕАЛИЗАЦИЯ СВОЙСТВ ==========================================================

      


        #region ====== СИСТЕМНОЕ ИМЯ ====================================================================

        /// <summary>
        /// The setter assigns only when the value differs and has no other effect; a null name is
        /// accepted and is passed to GetLiteral on save.
        /// </summary>
        public string Name
        {
            get { return strName; }
            set
            {
                if (strName != value)
                {
                    strName = value;
                }
            }
        }
        #endregion

        public bool IsExpired
        {
            get { return strIsExpired; }
            set
            {
                if (strIsExpired != value)
                {
                    strIsExpired = value;
                }
            }
        }
        #endregion

        #region ====== РЕАЛИЗАЦИЯ ПРАВИЛ ПРОВЕРКИ ==================================================================


        #endregion

        #region ====== СТАТИЧЕСКИЕ МЕТОДЫ ДОСТУПА К ДАННЫМ ======================================================

        /// <summary>
        /// Returns null for key zero without querying; otherwise it returns the read result when it
        /// is an AccountGroup, and null when it is not.
        /// </summary>
        public static AccountGroup GetByPrimaryKey(long primaryKey)
        {
            return AccountGroupAccess.GetByPrimaryKey(primaryKey);
        }

        /// <summary>
        /// An empty id list returns a new empty ArrayList without a query; a null list throws on
        /// Count.
        /// </summary>
        public static ArrayList GetBy(List<long> ids)
        {
            return AccountGroupAccess.GetBy(ids);
        }

        /// <summary>
        /// The rows value is handed unchanged to the list SQL builder, and each row read back
        /// becomes an AccountGroup through the create callback.
        /// </summary>
        public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
        {
            return AccountGroupAccess.GetList(rows, filters, sortFields);
        }
        public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
        {
            return AccountGroupAccess.GetList(filters, sortFields);
        }

        #endregion

        #region ====== ПРЕОБРАЗОВАНИЕ В СТРОКУ ==================================================================

        #endregion

        #region ====== РЕАЛИЗАЦИЯ ЛОГИКИ МЕТОДОВ ===============================================================


        #endregion

        #region ====== МЕТОДЫ ДОСТУПА К ДАННЫМ ==================================================================

        #region ====== НЕ СТАТИЧЕСКИЕ МЕТОДЫ ====================================================================

        /// <summary>
        /// Inserts when the key is zero and updates otherwise; either way the Id is then read back
        /// into this object, so a second Save updates instead of inserting again.
        /// </summary>
        public void Save()
        {
            AccountGroupAccess.Save(this);
        }

        /// <summary>
        /// Writes every group in the list with one command; an empty list returns before any SQL is
        /// built, and a null list throws on Count.
        /// </summary>
        public static void Save(ArrayList userGroup)
        {
            if (userGroup.Count == 0)
                return;

            AccountGroupAccess.Save(userGroup);
        }

        /// <summary>
        /// Deletes the row with this group's primary key; only the key reaches the delete command,
        /// so the in-memory object keeps its key.
        /// </summary>
        public static void Delete(AccountGroup userGroup)
        {
            AccountGroupAccess.Delete(userGroup);
        }

        /// <summary>
        /// Takes ids as comma-separated text; the access class below filters it before any SQL is
        /// built.
        /// </summary>
        public static void Delete(string ids)
        {
            AccountGroupAccess.Delete(ids);
        }
        #endregion

        #region ====== СТАТИЧЕСКИЕ НЕ ПУБЛИЧНЫЕ МЕТОДЫ ==========================================================

        #endregion

        #region ====== ДОСТУП К ДАННЫМ ==========================================================================

        /// <summary>
        /// Data access for AccountGroup, reached only through the static wrappers above; the
        /// private constructor keeps it from being instantiated.
        /// </summary>
        private sealed class AccountGroupAccess : AccessBase
        {
            //===============================================================================================
            private AccountGroupAccess()
            {
            }

            //===============================================================================================
            public static AccountGroup GetByPrimaryKey(long primaryKey)
            {
                if (primaryKey == 0)
                    return null;

                string commandText = GenericSqlBuilder.BuildGetBySql(PC.AccountGroup.Id, primaryKey);
                object result = ExecuteGetCommand(create, commandText, false);
                return result as AccountGroup;
            }

            public static ArrayList GetBy(List<long> ids)
            {
                if (ids.Count == 0)
                    return new ArrayList();

                string commandText = GenericSqlBuilder.BuildGetListBySql(PC.AccountGroup.Id, ids);
                return ExecuteGetListCommand(create, commandText);
            }

            //===============================================================================================
            public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                string commandText = GenericSqlBuilder.BuildGetListSql(rows, PC.AccountGroup, filters, sortFields);
                return ExecuteGetListCommand(create, commandText);
            }

            //===============================================================================================
            public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
                string commandText = GenericSqlBuilder.BuildGetListSql(PC.AccountGroup, filters, sortFields);
                return ExecuteGetListCommand(create, commandText);
            }

            //===============================================================================================
            public static void Save(AccountGroup AccountGroup)
            {
                string commandText;
                // The zero-key test picks INSERT for objects never stored and UPDATE for objects
                // that were loaded or already saved.
                if (AccountGroup.primaryKey == 0)
                    commandText = MySqlBuilder.BuildInsertSql(AccountGroup);
                else
                    commandText = MySqlBuilder.BuildUpdateSql(AccountGroup);

                // The save callback reads the Id alias from the reader this command produces, so
                // the generated statement must return that column.
                ExecuteInsertOrUpdateOnSameCommand(save, AccountGroup, commandText);
            }

            //===============================================================================================
            public static void Save(ArrayList list)
            {
                // Concatenates one INSERT or UPDATE per group, each followed by a newline, and
                // runs the whole text as a single command together with the list for the save
                // callback.
                StringBuilder commandText = new StringBuilder();

                // An element that is not an AccountGroup makes the foreach cast throw before
                // anything runs, and a null element throws on its key.
                foreach (AccountGroup usergroup in list)
                {
                    if (usergroup.primaryKey == 0)
                        commandText.Append(MySqlBuilder.BuildInsertSql(usergroup));
                    else
                        commandText.Append(MySqlBuilder.BuildUpdateSql(usergroup));
                    commandText.Append("\n");
                }

                ExecuteInsertOrUpdateOnSameCommand(save, list, commandText.ToString());
            }

            //===============================================================================================
            public static void Delete(AccountGroup AccountGroup)
            {
                string commandText = GenericSqlBuilder.BuildDestroyPersistentObjectSql(
                    PC.AccountGroup.Id, AccountGroup.PrimaryKey);

                ExecuteDeleteCommand(commandText);
            }

            //===============================================================================================
            public static void Delete(string ids)
            {
                List<string> safeIds = new List<string>();
                // A null string is treated as empty, and Split keeps empty pieces; those pieces
                // simply fail to parse below.
                foreach (string part in (ids ?? string.Empty).Split(','))
                {
                    long id;
                    // Only pieces that parse as long survive, rewritten by ToString, so the SQL
                    // receives plain numbers; for " 5, x,7" the kept ids are 5 and 7.
                    if (long.TryParse(part.Trim(), out id))
                        safeIds.Add(id.ToString());
                }
                // Nothing parseable means no statement at all, rather than an empty IN list.
                if (safeIds.Count == 0)
                    return;

                // For the example above this builds DELETE <table> WHERE Id IN (5,7); the column
                // name Id is written literally here and is not taken from PC.
                string commandText =
                    "DELETE " + PC.AccountGroup.TableName + " WHERE " +
                    "Id IN (" + string.Join(",", safeIds) + ")";

                ExecuteDeleteCommand(commandText);
            }

            #region ====== КОНСТРУИРОВАНИЕ SQL-ЗАПРОСОВ  ========================================================

            /// <summary>
            /// Builds INSERT and UPDATE text from the current property values, passing each value
            /// through the inherited GetLiteral.
            /// </summary>
            private class MySqlBuilder : SqlBuilder
            {
                internal static string BuildInsertSql(AccountGroup userGroup)
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append("INSERT INTO ");
                    sb.Append(PC.AccountGroup.TableName);

                    sb.Append("(");
                    // The column list and the value list must stay in the same order: Name first,
                    // then IsExpired.
                    sb.Append(PC.AccountGroup.Name.Name);
                    sb.Append(",");
                    sb.Append(PC.AccountGroup.IsExpired.Name);
                    sb.Append(") VALUES(");

                    sb.Append(GetLiteral(userGroup.Name));
                    sb.Append(",");
                    sb.Append(GetLiteral(userGroup.IsExpired));
                    sb.Append(") ");

                    // Adds the builder's trailing SQL for the Id column; the save callback depends
                    // on the resulting reader carrying that column.
                    AppendSelectForInsertSql(PC.AccountGroup.Id, sb);

                    return sb.ToString();
                }

                //--------------------------------------------------------------------------------------------

                internal static string BuildUpdateSql(AccountGroup userGroup)
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append("UPDATE ");
                    sb.Append(PC.AccountGroup.TableName);
                    sb.Append(" SET ");

                    sb.Append(PC.AccountGroup.Name.Name); sb.Append(" = "); sb.Append(GetLiteral(userGroup.Name)); sb.Append(",");
                    sb.Append(PC.AccountGroup.IsExpired.Name); sb.Append(" = "); sb.Append(GetLiteral(userGroup.IsExpired));

                    sb.Append(" WHERE ");
                    // The key is appended as a raw number, not through GetLiteral.
                    sb.Append(PC.AccountGroup.Id.Name); sb.Append(" = "); sb.Append(userGroup.PrimaryKey);

                    // Trailing SQL for the Id column, as on insert, so the save callback can read
                    // a row back after an update as well.
                    AppendSelectForUpdateSql(PC.AccountGroup.Id, userGroup, sb);

                    return sb.ToString();
                }
            }

            #endregion

            #region ====== ДЕЛЕГАТЫ =============================================================================

            /// <summary>
            /// Delegates that the Execute helpers call back into: create builds objects from reader
            /// rows, and save writes the key back.
            /// </summary>
            private static readonly CreateDelegate create = Create;
            private static readonly SaveDelegate save = Save;

            #endregion

            #region ======================== РЕАЛИЗАЦИЯ ПАТТЕРНА: Factory/Delegator/Callback ==========================

            /// <summary>
            /// Ordinals are looked up by each column's Alias, so the select SQL must use those
            /// aliases; Id is read without a NULL check, while a NULL Name or IsExpired leaves the
            /// constructor defaults (an empty string and false).
            /// </summary>
            private static PersistentObject Create(ref CreateOrd co, IDataReader reader)
            {
                int IDOrdinal = reader.GetOrdinal(PC.AccountGroup.Id.Alias);
                int UserGroupNameOrdinal = reader.GetOrdinal(PC.AccountGroup.Name.Alias);
                int UserGroupIsExpiredOrdinal = reader.GetOrdinal(PC.AccountGroup.IsExpired.Alias);


                long ID = reader.GetInt64(IDOrdinal);
                AccountGroup userGroup = new AccountGroup(ID);

                if (!reader.IsDBNull(UserGroupNameOrdinal)) userGroup.Name = reader.GetString(UserGroupNameOrdinal);
                if (!reader.IsDBNull(UserGroupIsExpiredOrdinal)) userGroup.IsExpired = reader.GetBoolean(UserGroupIsExpiredOrdinal);

                return userGroup;
            }

            //=======================================================================================================
            private static void Save(PersistentObject obj, IDataReader reader)
            {
                // Reads the Id from the reader produced by the save command and stores it in the
                // base key, so an inserted group gets its database key and a later Save updates.
                int IDOrdinal = reader.GetOrdinal(PC.AccountGroup.Id.Alias);
                ((AccountGroup)obj).primaryKey = reader.GetInt64(IDOrdinal);
            }

            #endregion
        }

        #endregion


        #endregion
    }
}
