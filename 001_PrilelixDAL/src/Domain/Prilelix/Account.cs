/*
 * Maps user accounts to a database table. Public static methods on Account forward to the nested
 * DALAccess, which builds SQL text through GenericSqlBuilder or the nested MySqlBuilder and hands
 * it to the AccessBase execute helpers along with the create and save delegates. Reads turn each
 * row into an Account through Create. Saves pick INSERT when the key is 0 and UPDATE otherwise,
 * and the save delegate copies the returned Id into the object's key. Reads never load the related
 * AccountGroup object; AccountGroupInitAll fills it for a whole list afterwards with one batched
 * group lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

using Prilelix.DAL.Domain.Common;
using Prilelix.DAL.DataAccess.SqlAccess;
using Prilelix.DAL.DataAccess.Common;


namespace Prilelix.DAL.Domain.Prilelix
{
    /// <summary>
    /// Summary description for Account.
    /// </summary>
    [Serializable()]
    public sealed class Account : PersistentObject
    {

        #region Member Variables
        /// <summary>
        /// String fields start as empty strings rather than null, and the SQL builders write NULL
        /// for most of these columns when the value is empty, so an Account whose strings were
        /// never set saves NULL in those columns.
        /// </summary>
        private string strsName = string.Empty;
        private string strAddress = string.Empty;
        private string strPhone = string.Empty;
        private string strTittle = string.Empty;
        private string strEmail = string.Empty;
        /// <summary>
        /// These two flags default to false, and both builders always write them as literals, never
        /// as NULL.
        /// </summary>
        private bool strExpired;
        private bool strAdmin;
        private string strUserName = string.Empty;
        private string strPassword = string.Empty;
        private string strRole = string.Empty;
        private string strRoleDes = string.Empty;

        /// <summary>
        /// The group object and the group key are held separately. Create sets only the key, and
        /// the object stays null until it is assigned or filled by AccountGroupInitAll. Both SQL
        /// builders store only the key.
        /// </summary>
        private AccountGroup strAccountGroup;
        private long strAccountGroupId;

        #endregion

        #region Constructors

        public Account()
        {
        }

        /// <summary>
        /// Create uses this to build an already stored object. A key of 0, as the parameterless
        /// constructor leaves it, marks an unsaved object, which Save turns into an INSERT.
        /// </summary>
        public Account(long primaryKey)
            : base(primaryKey)
        {
        }

        #endregion

        #region Properties

        public string Name
        {
            get
            {
                return this.strsName;
            }
            set
            {
                this.strsName = value;
            }
        }

        public string Address
        {
            get
            {
                return this.strAddress;
            }
            set
            {
                this.strAddress = value;
            }
        }

        public string Phone
        {
            get
            {
                return this.strPhone;
            }
            set
            {
                this.strPhone = value;
            }
        }

        public string Tittle
        {
            get
            {
                return this.strTittle;
            }
            set
            {
                this.strTittle = value;
            }
        }

        public string Email
        {
            get
            {
                return this.strEmail;
            }
            set
            {
                this.strEmail = value;
            }
        }

        public bool Expired
        {
            get
            {
                return this.strExpired;
            }
            set
            {
                this.strExpired = value;
            }
        }

        public bool IsAdmin
        {
            get
            {
                return this.strAdmin;
            }
            set
            {
                this.strAdmin = value;
            }
        }

        public string UserName
        {
            get
            {
                return this.strUserName;
            }
            set
            {
                this.strUserName = value;
            }
        }

        public string Password
        {
            get
            {
                return this.strPassword;
            }
            set
            {
                this.strPassword = value;
            }
        }

        public string Role
        {
            get
            {
                return this.strRole;
            }
            set
            {
                this.strRole = value;
            }
        }

        public string RoleDes
        {
            get
            {
                return this.strRoleDes;
            }
            set
            {
                this.strRoleDes = value;
            }
        }

        public long AccountGroupId
        {
            get
            {
                return strAccountGroupId;
            }
            set
            {
                strAccountGroupId = value;
            }
        }

        /// <summary>
        /// Setting this does not change AccountGroupId. The key saved to the database is the one in
        /// AccountGroupId, so the two must be kept in step by the caller.
        /// </summary>
        public AccountGroup AccountGroup
        {
            get
            {
                return strAccountGroup;
            }
            set
            {
                strAccountGroup = value;
            }
        }

        #endregion

        #region Static Methods

        #region Read Queries

        /// <summary>
        /// 通过ID获取对象
        /// </summary>
        /// <param name="primaryKey">对象ID</param>
        /// <returns>对象</returns>
        public static Account GetByPrimaryKey(long primaryKey)
        {
            return DALAccess.GetByPrimaryKey(primaryKey);
        }

        public static ArrayList GetBy(List<Int64> ids)
        {
            return DALAccess.GetBy(ids);
        }

        /// <summary>
        /// 按条件获取列表
        /// </summary>
        /// <param name="rows">记录数</param>
        /// <param name="filters">过滤条件</param>
        /// <param name="sortFields">排序条件</param>
        /// <returns>对象集合</returns>
        public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
        {
            // rows limits how many rows are returned, and GenericSqlBuilder turns filters and
            // sortFields into SQL. The overload below calls the builder without a rows argument.
            return DALAccess.GetList(rows, filters, sortFields);
        }

        public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
        {
            return DALAccess.GetList(filters, sortFields);
        }

        /// <summary>
        /// Fills the AccountGroup of each account in list. It first gathers the groups already
        /// attached to accounts, then fetches every AccountGroupId in one AccountGroup.GetBy call.
        /// Finally it gives each account that has a nonzero key but no group the matching group
        /// from the map.
        /// </summary>
        public static void AccountGroupInitAll(ArrayList list)
        {
            // Keyed by the boxed long group key. PrimaryKey and AccountGroupId are both long, so
            // the same number boxes to equal keys and lookups match.
            Hashtable groupsMap = new Hashtable();
            List<long> groupIds = new List<long>();
            for (int i = 0; i < list.Count; i++)
            {
                Account user = list[i] as Account;
                if (user.AccountGroup != null)
                {
                    groupsMap[user.AccountGroup.PrimaryKey] = user.AccountGroup;
                }
                // Every account's key is added, including 0 and repeats. For example, keys 5, 5
                // and 0 give the list 5, 5, 0.
                groupIds.Add(user.AccountGroupId);
            }
            ArrayList groups = AccountGroup.GetBy(groupIds);
            for (int i = 0; i < groups.Count; i++)
            {
                AccountGroup group = groups[i] as AccountGroup;
                // A fetched group replaces one gathered from an account under the same key.
                groupsMap[group.PrimaryKey] = group;
            }

            for (int i = 0; i < list.Count; i++)
            {
                Account user = list[i] as Account;
                // Accounts with key 0 or with a group already attached are left alone. A key with
                // no fetched or attached group gives null from the Hashtable, so that account's
                // group stays null.
                if (user.AccountGroupId != 0 && user.AccountGroup == null)
                {
                    user.AccountGroup = (AccountGroup)groupsMap[user.AccountGroupId];
                }
            }
        }



        #endregion

        #region Save Queries

        /// <summary>
        /// Runs an INSERT when the key is 0 and an UPDATE otherwise. The save delegate then sets
        /// the key from the returned Id.
        /// </summary>
        public void Save()
        {
            DALAccess.Save(this);
        }

        public static void Save(ArrayList list)
        {
            // An empty list returns here, so DALAccess.Save is never called with no statements to
            // join.
            if (list.Count == 0)
            {
                return;
            }
            DALAccess.Save(list);
        }
        #endregion

        #region Delete Methods

        /// <summary>
        /// Removes the row with this account's key through GenericSqlBuilder. The object in memory
        /// is not changed.
        /// </summary>
        public static void Delete(Account account)
        {
            DALAccess.Delete(account);
        }

        /// <summary>
        /// ids is a comma-separated list of keys; DALAccess.Delete(string) filters it before any
        /// SQL is built.
        /// </summary>
        public static void Delete(string ids)
        {
            DALAccess.Delete(ids);
        }
        #endregion

        #region Data Access Class
        /// <summary>
        /// Private class to contain all the SQL code required to manage Accounts.
        /// </summary>
        private sealed class DALAccess : AccessBase
        {
            #region Constructors

            // Cannot create instances of this class. It only has static functions.
            private DALAccess()
            {

            }

            #endregion

            #region Read Queries

            /// <summary>
            /// 通过ID获取对象
            /// </summary>
            /// <param name="primaryKey">对象ID</param>
            /// <returns>对象</returns>
            public static Account GetByPrimaryKey(long primaryKey)
            {
                // Key 0 means an unsaved object, so null is returned and no query is run.
                if (primaryKey == 0)
                {
                    return null;
                }
                string sql = GenericSqlBuilder.BuildGetBySql(PC.Account.Id, primaryKey);
                // The result is cast with as, so anything that is not an Account comes back as
                // null instead of throwing.
                return (ExecuteGetCommand(create, sql, false) as Account);
            }

            public static ArrayList GetBy(List<Int64> ids)
            {
                // An empty id list returns a new empty ArrayList without building an IN query.
                if (ids.Count == 0)
                {
                    return new ArrayList();
                }
                string sql = GenericSqlBuilder.BuildGetListBySql(PC.Account.Id, ids);
                return ExecuteGetListCommand(create, sql);
            }

            /// <summary>
            /// 按条件获取列表
            /// </summary>
            /// <param name="rows">记录数</param>
            /// <param name="filters">过滤条件</param>
            /// <param name="sortFields">排序条件</param>
            /// <returns>对象集合</returns>
            public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                string sql = GenericSqlBuilder.BuildGetListSql(rows, PC.Account, filters, sortFields);
                return ExecuteGetListCommand(create, sql);
            }

            public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
                string sql = GenericSqlBuilder.BuildGetListSql(PC.Account, filters, sortFields);
                return ExecuteGetListCommand(create, sql);
            }

            #endregion

            #region Save Queries

            public static void Save(Account user)
            {
                string sql;
                // Key 0 selects INSERT; any other key, including a negative one, selects UPDATE.
                if (user.primaryKey == 0)
                {
                    sql = MySqlBuilder.BuildInsertSql(user);
                }
                else
                {
                    sql = MySqlBuilder.BuildUpdateSql(user);

                }
                // The save delegate reads the Id column from the command's result into primaryKey,
                // which is how a new Account gets its key.
                ExecuteInsertOrUpdateOnSameCommand(save, user, sql);
            }

            public static void Save(ArrayList list)
            {
                // All statements go into one command text, one per account in list order, each
                // followed by a newline. For example, a new account followed by an account with
                // key 9 gives an INSERT line and then an UPDATE ... WHERE Id = 9 line.
                StringBuilder sqlAll = new StringBuilder();
                foreach (Account account in list)
                {
                    if (account.primaryKey == 0)
                    {
                        sqlAll.Append(MySqlBuilder.BuildInsertSql(account));
                    }
                    else
                    {
                        sqlAll.Append(MySqlBuilder.BuildUpdateSql(account));
                    }
                    sqlAll.Append("\n");
                }
                ExecuteInsertOrUpdateOnSameCommand(save, list, sqlAll.ToString());
            }
            #endregion

            #region Delete Methods
            public static void Delete(Account user)
            {
                string sql = GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.Account.Id, user.PrimaryKey);
                ExecuteDeleteCommand(sql);
            }

            public static void Delete(string ids)
            {
                // Rebuilds the id list from parsed numbers only. Each comma-separated part is
                // trimmed and kept only if it parses as a long, then written back with
                // long.ToString. For example, " 3, x,007 " keeps 3 and 7 and produces IN (3,7).
                List<string> safeIds = new List<string>();
                foreach (string part in (ids ?? string.Empty).Split(','))
                {
                    long id;
                    if (long.TryParse(part.Trim(), out id))
                    {
                        safeIds.Add(id.ToString());
                    }
                }
                // When nothing parses, including null or empty input (which splits into one empty
                // part), the method returns without running a query.
                if (safeIds.Count == 0)
                {
                    return;
                }
                // Only text produced by long.ToString goes between the parentheses.
                string sql = "DELETE " + PC.Account.TableName + " WHERE Id IN (" + string.Join(",", safeIds) + ")";
                ExecuteDeleteCommand(sql);
            }
            #endregion

            #region Object Creation
            /// <summary>
            /// Row mapper passed to the execute helpers through the create delegate. Column
            /// positions are looked up by each column's alias, so the query must select every one
            /// of these aliases or GetOrdinal throws.
            /// </summary>
            private static PersistentObject Create(ref CreateOrd co, IDataReader reader)
            {
                int idOrd = reader.GetOrdinal(PC.Account.Id.Alias);
                int nameOrd = reader.GetOrdinal(PC.Account.Name.Alias);
                int addressOrd = reader.GetOrdinal(PC.Account.Address.Alias);
                int phoneOrd = reader.GetOrdinal(PC.Account.Phone.Alias);
                int expiredOrd = reader.GetOrdinal(PC.Account.Expired.Alias);
                int isAdminOrd = reader.GetOrdinal(PC.Account.IsAdmin.Alias);
                int userNameOrd = reader.GetOrdinal(PC.Account.UserName.Alias);
                int passwordOrd = reader.GetOrdinal(PC.Account.Password.Alias);
                int roleOrd = reader.GetOrdinal(PC.Account.Role.Alias);
                int roleDesOrd = reader.GetOrdinal(PC.Account.RoleDes.Alias);
                int emailOrd = reader.GetOrdinal(PC.Account.Email.Alias);
                int accountGroupIdOrd = reader.GetOrdinal(PC.Account.AccountGroupId.Alias);

                // Id is read without a null check, so every row needs a value in that column.
                long id = reader.GetInt64(idOrd);
                Account user = new Account(id);
                // Each other column is copied only when it is not NULL. A NULL leaves the field's
                // default: an empty string, false or 0.
                if (!reader.IsDBNull(nameOrd))
                    user.Name = reader.GetString(nameOrd);

                if (!reader.IsDBNull(addressOrd))
                    user.Address = reader.GetString(addressOrd);

                if (!reader.IsDBNull(phoneOrd))
                    user.Phone = reader.GetString(phoneOrd);

                if (!reader.IsDBNull(expiredOrd))
                    user.Expired = reader.GetBoolean(expiredOrd);

                if (!reader.IsDBNull(isAdminOrd))
                    user.IsAdmin = reader.GetBoolean(isAdminOrd);

                if (!reader.IsDBNull(userNameOrd))
                    user.UserName = reader.GetString(userNameOrd);

                if (!reader.IsDBNull(passwordOrd))
                    user.Password = reader.GetString(passwordOrd);

                if (!reader.IsDBNull(roleOrd))
                    user.Role = reader.GetString(roleOrd);

                if (!reader.IsDBNull(roleDesOrd))
                    user.RoleDes = reader.GetString(roleDesOrd);

                if (!reader.IsDBNull(emailOrd))
                    user.Email = reader.GetString(emailOrd);

                // Only the group key is read here; AccountGroup stays null.
                if (!reader.IsDBNull(accountGroupIdOrd))
                    user.AccountGroupId = reader.GetInt64(accountGroupIdOrd);

                return user;
            }
            private static void Save(PersistentObject obj, IDataReader reader)
            {
                // Both builders end their statement with AppendSelectForInsertSql or
                // AppendSelectForUpdateSql on PC.Account.Id. This method expects the resulting
                // reader to hold the Id alias and stores that value as the key.
                int idOrd = reader.GetOrdinal(PC.Account.Id.Alias);
                ((Account)obj).primaryKey = reader.GetInt64(idOrd);
            }

            /// <summary>
            /// Created once and shared by every call; they wrap the private Create and Save mappers
            /// above.
            /// </summary>
            private static readonly CreateDelegate create = new CreateDelegate(Create);
            private static readonly SaveDelegate save = new SaveDelegate(Save);
            #endregion

            #region SqlBuilder
            /// <summary>
            /// A SqlBuilder that builds the insert and update statements for Accounts.
            /// </summary>
            private class MySqlBuilder : SqlBuilder
            {
                internal static string BuildInsertSql(Account user)
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    // The column list and the VALUES list must stay in the same order: Name,
                    // Address, Phone, Expired, UserName, Password, Email, AccountGroupId, IsAdmin,
                    // Role, RoleDes. A new column has to be added at the same position in both
                    // lists.
                    stringBuilder.Append("INSERT INTO ");
                    stringBuilder.Append(PC.Account.TableName);
                    stringBuilder.Append("(");
                    stringBuilder.Append(PC.Account.Name.Name);
                    stringBuilder.Append(",");
                    stringBuilder.Append(PC.Account.Address.Name);
                    stringBuilder.Append(",");
                    stringBuilder.Append(PC.Account.Phone.Name);
                    stringBuilder.Append(",");
                    stringBuilder.Append(PC.Account.Expired.Name);
                    stringBuilder.Append(",");
                    stringBuilder.Append(PC.Account.UserName.Name);
                    stringBuilder.Append(",");
                    stringBuilder.Append(PC.Account.Password.Name);
                    stringBuilder.Append(",");
                    stringBuilder.Append(PC.Account.Email.Name);
                    stringBuilder.Append(",");
                    stringBuilder.Append(PC.Account.AccountGroupId.Name);
                    stringBuilder.Append(",");
                    stringBuilder.Append(PC.Account.IsAdmin.Name);
                    stringBuilder.Append(",");
                    stringBuilder.Append(PC.Account.Role.Name);
                    stringBuilder.Append(",");
                    stringBuilder.Append(PC.Account.RoleDes.Name);

                    stringBuilder.Append(") VALUES(");
                    // An empty string becomes SQL NULL instead of an empty literal. A null string
                    // is not equal to string.Empty, so it goes to GetLiteral.
                    if (user.Name != string.Empty)
                    {
                        stringBuilder.Append(GetLiteral(user.Name));
                    }
                    else
                    {
                        stringBuilder.Append(" NULL ");
                    }
                    stringBuilder.Append(",");
                    if (user.Address != string.Empty)
                    {
                        stringBuilder.Append(GetLiteral(user.Address));
                    }
                    else
                    {
                        stringBuilder.Append(" NULL ");
                    }
                    stringBuilder.Append(",");
                    if (user.Phone != string.Empty)
                    {
                        stringBuilder.Append(GetLiteral(user.Phone));
                    }
                    else
                    {
                        stringBuilder.Append(" NULL ");
                    }
                    stringBuilder.Append(",");
                    stringBuilder.Append(GetLiteral(user.Expired));
                    stringBuilder.Append(",");
                    if (user.UserName != string.Empty)
                    {
                        stringBuilder.Append(GetLiteral(user.UserName));
                    }
                    else
                    {
                        stringBuilder.Append(" NULL ");
                    }
                    stringBuilder.Append(",");
                    if (user.Password != string.Empty)
                    {
                        stringBuilder.Append(GetLiteral(user.Password));
                    }
                    else
                    {
                        stringBuilder.Append(" NULL ");
                    }
                    stringBuilder.Append(",");
                    if (user.Email != string.Empty)
                    {
                        stringBuilder.Append(GetLiteral(user.Email));
                    }
                    else
                    {
                        stringBuilder.Append(" NULL ");
                    }
                    stringBuilder.Append(",");
                    // AccountGroupId is always written as a number, so 0 is stored as 0, not NULL.
                    stringBuilder.Append(GetLiteral(user.AccountGroupId));
                    stringBuilder.Append(",");
                    stringBuilder.Append(GetLiteral(user.IsAdmin));
                    stringBuilder.Append(",");
                    // Role and RoleDes skip the empty check and use the two-argument GetLiteral
                    // overload instead.
                    stringBuilder.Append(GetLiteral(user.Role, true));
                    stringBuilder.Append(",");
                    stringBuilder.Append(GetLiteral(user.RoleDes, true));
                    stringBuilder.Append(") ");
                    // The INSERT is followed by the text from AppendSelectForInsertSql for
                    // PC.Account.Id, whose result the save delegate reads.
                    AppendSelectForInsertSql(PC.Account.Id, stringBuilder);
                    return stringBuilder.ToString();
                }

                internal static string BuildUpdateSql(Account user)
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    stringBuilder.Append("UPDATE ");
                    stringBuilder.Append(PC.Account.TableName);
                    stringBuilder.Append(" SET ");
                    stringBuilder.Append(PC.Account.Name.Name);
                    stringBuilder.Append(" = ");
                    // Name is written with GetLiteral even when empty, while the other string
                    // columns in this UPDATE become NULL when empty.
                    stringBuilder.Append(GetLiteral(user.Name));
                    stringBuilder.Append(",");

                    stringBuilder.Append(PC.Account.Address.Name);
                    stringBuilder.Append(" = ");
                    if (user.Address != string.Empty)
                    {
                        stringBuilder.Append(GetLiteral(user.Address));
                    }
                    else
                    {
                        stringBuilder.Append(" NULL ");
                    }
                    stringBuilder.Append(",");

                    stringBuilder.Append(PC.Account.Phone.Name);
                    stringBuilder.Append(" = ");
                    if (user.Phone != string.Empty)
                    {
                        stringBuilder.Append(GetLiteral(user.Phone));
                    }
                    else
                    {
                        stringBuilder.Append(" NULL ");
                    }
                    stringBuilder.Append(",");

                    // Each SET item names its column, so the order here need not match the INSERT
                    // column order.
                    stringBuilder.Append(PC.Account.IsAdmin.Name);
                    stringBuilder.Append(" = ");
                    stringBuilder.Append(GetLiteral(user.IsAdmin));
                    stringBuilder.Append(",");

                    stringBuilder.Append(PC.Account.UserName.Name);
                    stringBuilder.Append(" = ");
                    if (user.UserName != string.Empty)
                    {
                        stringBuilder.Append(GetLiteral(user.UserName));
                    }
                    else
                    {
                        stringBuilder.Append(" NULL ");
                    }
                    stringBuilder.Append(",");

                    stringBuilder.Append(PC.Account.Password.Name);
                    stringBuilder.Append(" = ");
                    if (user.Password != string.Empty)
                    {
                        stringBuilder.Append(GetLiteral(user.Password));
                    }
                    else
                    {
                        stringBuilder.Append(" NULL ");
                    }
                    stringBuilder.Append(",");

                    stringBuilder.Append(PC.Account.Role.Name);
                    stringBuilder.Append(" = ");
                    if (user.Role != string.Empty)
                    {
                        stringBuilder.Append(GetLiteral(user.Role));
                    }
                    else
                    {
                        stringBuilder.Append(" NULL ");
                    }
                    stringBuilder.Append(",");

                    stringBuilder.Append(PC.Account.RoleDes.Name);
                    stringBuilder.Append(" = ");
                    if (user.RoleDes != string.Empty)
                    {
                        stringBuilder.Append(GetLiteral(user.RoleDes));
                    }
                    else
                    {
                        stringBuilder.Append(" NULL ");
                    }
                    stringBuilder.Append(",");

                    stringBuilder.Append(PC.Account.Expired.Name);
                    stringBuilder.Append(" = ");
                    stringBuilder.Append(GetLiteral(user.Expired));
                    stringBuilder.Append(",");

                    stringBuilder.Append(PC.Account.Email.Name);
                    stringBuilder.Append(" = ");
                    if (user.Email != string.Empty)
                    {
                        stringBuilder.Append(GetLiteral(user.Email));
                    }
                    else
                    {
                        stringBuilder.Append(" NULL ");
                    }
                    stringBuilder.Append(",");

                    stringBuilder.Append(PC.Account.AccountGroupId.Name);
                    stringBuilder.Append(" = ");
                    // This is the last SET item, so no comma follows it before WHERE.
                    stringBuilder.Append(GetLiteral(user.AccountGroupId));

                    stringBuilder.Append(" WHERE ");
                    stringBuilder.Append(PC.Account.Id.Name);
                    stringBuilder.Append(" = ");
                    // The key is appended as a plain number, not through GetLiteral.
                    stringBuilder.Append(user.PrimaryKey);
                    AppendSelectForUpdateSql(PC.Account.Id, user, stringBuilder);
                    return stringBuilder.ToString();
                }
            }
            #endregion
        }
        #endregion

        #endregion
    }
}
