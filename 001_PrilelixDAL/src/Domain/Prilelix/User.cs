/*
 * Maps a user account to database rows: it loads User objects from query results, writes them back
 * as INSERT or UPDATE statements, and deletes them by key. Public static methods on User forward
 * to the private nested DALAccess class. DALAccess builds SQL through the generic builders or its
 * own MySqlBuilder and runs it through AccessBase helpers. Two cached delegates go with each call:
 * Create turns a reader row into a User, and the save callback copies the Id read back after a
 * write into primaryKey. ProductInitAll and ParentInitAll fill the Product and Parent references
 * for a loaded list in one batch query each.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.DataAccess.SqlAccess;
using Prilelix.DAL.Domain.Common;
namespace Prilelix.DAL.Domain.Prilelix
{
    ///<summary>
    /// Object domain for User
    ///</summary>
    public sealed class User : PersistentObject
    {
        #region Declarations

        private string strUserName = string.Empty;
        private string strPassword = string.Empty;
        private string strUpgradedProduct = string.Empty;
        private string strFullName = string.Empty;
        private string strPhone = string.Empty;
        private string strEmail = string.Empty;
        private string strAddress = string.Empty;
        private string strCMND = string.Empty;
        private string strActiveUrl = string.Empty;

        /// <summary>
        /// Kept apart from the base primaryKey. Id returns this value only while it is nonzero, and
        /// no SQL built here reads it.
        /// </summary>
        private long strId;
        private long strProductId;
        /// <summary>
        /// Object reference filled by ProductInitAll or by callers. It is not kept in step with
        /// strProductId, and only strProductId is written to the database.
        /// </summary>
        private Product objProduct;
        private bool strIsLocked;
        private long strParentId;
        private bool strIsOwner;
        private bool strIsAdmin;
        private bool strIsActived;
        /// <summary>
        /// Object reference behind the Parent property. Like objProduct, it is never persisted;
        /// only strParentId reaches the UPDATE and INSERT statements.
        /// </summary>
        private User objUser;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an unsaved user. Save issues an INSERT for it as long as primaryKey is still 0.
        /// </summary>
        public User()
        {
        }

        /// <summary>
        /// Used by Create for each loaded row, so the object already carries its database key and
        /// Save will choose UPDATE.
        /// </summary>
        public User(long primaryKey) : base(primaryKey)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Key of the parent user row. A value of 0 means ParentInitAll will not look up a parent.
        /// </summary>
        public long ParentId
        {
            get { return strParentId; }
            set { strParentId = value; }
        }

        /// <summary>
        /// Falls back to the base key: a loaded user with key 42 and no Id assigned returns 42, and
        /// after Id = 7 it returns 7. Setting Id never changes which row Save or Delete targets,
        /// because those use primaryKey.
        /// </summary>
        public long Id
        {
            get { return strId != 0 ? strId : primaryKey; }
            set { strId = value; }
        }

        public string UserName
        {
            get { return strUserName; }
            set { strUserName = value; }
        }

        /// <summary>
        /// Read from and written to the column named by PC.User.PassWord.
        /// </summary>
        public string Password
        {
            get { return strPassword; }
            set { strPassword = value; }
        }

        /// <summary>
        /// Not loaded by Create; it stays null until ProductInitAll or a caller sets it.
        /// </summary>
        public Product Product
        {
            get { return objProduct; }
            set { objProduct = value; }
        }

        public string UpgradedProduct
        {
            get { return strUpgradedProduct; }
            set { strUpgradedProduct = value; }
        }

        /// <summary>
        /// Key of the related Product row. A value of 0 means ProductInitAll leaves Product
        /// untouched.
        /// </summary>
        public long ProductId
        {
            get { return strProductId; }
            set { strProductId = value; }
        }

        public string FullName
        {
            get { return strFullName; }
            set { strFullName = value; }
        }

        public string Address
        {
            get { return strAddress; }
            set { strAddress = value; }
        }

        public string Email
        {
            get { return strEmail; }
            set { strEmail = value; }
        }

        /// <summary>
        /// Stored in the column named by PC.User.NumberPhone.
        /// </summary>
        public string Phone
        {
            get { return strPhone; }
            set { strPhone = value; }
        }

        public bool IsLocked
        {
            get { return strIsLocked; }
            set { strIsLocked = value; }
        }

        public bool IsOwner
        {
            get { return strIsOwner; }
            set { strIsOwner = value; }
        }

        public bool IsAdmin
        {
            get { return strIsAdmin; }
            set { strIsAdmin = value; }
        }

        public string CMND
        {
            get { return strCMND; }
            set { strCMND = value; }
        }

        public bool IsActived
        {
            get { return strIsActived; }
            set { strIsActived = value; }
        }

        /// <summary>
        /// Not loaded by Create; it stays null until ParentInitAll or a caller sets it.
        /// </summary>
        public User Parent
        {
            get { return objUser; }
            set { objUser = value; }
        }

        public string ActiveUrl
        {
            get { return strActiveUrl; }
            set { strActiveUrl = value; }
        }
        #endregion

        #region GetByPrimaryKey

        ///<summary>
        /// Gets a User instance
        /// for a speacific primary key
        ///</summary>
        public static User GetByPrimaryKey(long primaryKey)
        {
            // Returns null for key 0 without running a query.
            return DALAccess.GetByPrimaryKey(primaryKey);
        }

        #endregion

        #region GetBy


        /// <summary>
        /// Gets a User instance
        /// for a list of speacific Id string
        /// </summary>
        public static ArrayList GetBy(List<long> ids)
        {
            // An empty id list gives a new empty ArrayList without a query.
            return DALAccess.GetBy(ids);
        }

        #endregion

        #region ProductInitAll(System.Collections.ArrayList list)

        /// <summary>
        ///  Đồng bộ dữ liệu cho biến tham chiếu Product
        /// </summary>
        /// <param name="list"></param>
        public static void ProductInitAll(ArrayList list)
        {
            // Every element of list must be a User: the as cast gives null for anything else, and
            // the next member access then throws NullReferenceException. The table starts with
            // Product objects already attached, keyed by their PrimaryKey. ids takes every
            // ProductId as it is, zeros and repeats included, and the whole list is fetched in one
            // Product.GetBy call.
            Hashtable ht = new Hashtable();
            List<long> ids = new List<long>();
            for (int i = 0; i < list.Count; i++)
            {
                User c = list[i] as User;
                if (c.Product != null)
                    ht[c.Product.PrimaryKey] = c.Product;
                ids.Add(c.ProductId);
            }
            // Products fetched from the database replace any attached object with the same key in
            // the table.
            ArrayList itemList = Product.GetBy(ids);
            for (int i = 0; i < itemList.Count; i++)
            {
                Product a = itemList[i] as Product;
                ht[a.PrimaryKey] = a;
            }
            // Only users with a nonzero ProductId and no Product yet get a value. If the fetch did
            // not return that key, the Hashtable indexer yields null and Product stays null.
            for (int i = 0; i < list.Count; i++)
            {
                User c = list[i] as User;
                if (c.ProductId != (long)0 && c.Product == null)
                    c.Product = (Product)ht[c.ProductId];
            }
        }

        #endregion

        #region ParentInitAll(System.Collections.ArrayList list)

        /// <summary>
        ///  Đồng bộ dữ liệu cho biến tham chiếu Parent
        /// </summary>
        /// <param name="list"></param>
        public static void ParentInitAll(ArrayList list)
        {
            // Same three passes as ProductInitAll, but it resolves Parent from ParentId with
            // User.GetBy. Parents fetched here do not get their own Parent or Product filled in.
            Hashtable ht = new Hashtable();
            List<long> ids = new List<long>();
            for (int i = 0; i < list.Count; i++)
            {
                User c = list[i] as User;
                if (c.Parent != null)
                    ht[c.Parent.PrimaryKey] = c.Parent;
                ids.Add(c.ParentId);
            }
            ArrayList itemList = GetBy(ids);
            for (int i = 0; i < itemList.Count; i++)
            {
                User a = itemList[i] as User;
                ht[a.PrimaryKey] = a;
            }
            // A user whose parent key was not returned keeps a null Parent. Users with ParentId 0
            // are skipped.
            for (int i = 0; i < list.Count; i++)
            {
                User c = list[i] as User;
                if (c.ParentId != (long)0 && c.Parent == null)
                    c.Parent = (User)ht[c.ParentId];
            }
        }

        #endregion

        #region GetList

        ///<summary>
        /// Gets a collection of User instances
        /// matching a specific criteria
        ///</summary>
        ///
        public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
        {
            // rows is passed to GenericSqlBuilder.BuildGetListSql to limit the result.
            return DALAccess.GetList(rows, filters, sortFields);
        }

        public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
        {
            return DALAccess.GetList(filters, sortFields);
        }

        /// <summary>
        /// Joins on Product.Id = User.ProductId with the given filters. Rows are still built by the
        /// User Create delegate, so each result is a User.
        /// </summary>
        public static ArrayList GetListJoin(FilterCollection filters)
        {
            return DALAccess.GetListJoin(filters);
        }

        #endregion

        #region Save

        ///<summary>
        /// Save changes in a persistent User instance
        ///</summary>
        public void Save()
        {
            DALAccess.Save(this);
        }

        ///<summary>
        /// Save changes in persistent User instances
        ///</summary>
        public static void Save(ArrayList list)
        {
            // Returns early on an empty list, so DALAccess.Save(list) never runs an empty batch.
            if (list.Count == 0)
                return;
            DALAccess.Save(list);
        }
        #endregion

        #region Delete

        ///<summary>
        /// Destroys a persistent User instance
        ///</summary>
        ///
        public static void Delete(User user)
        {
            // Deletes by user.PrimaryKey, not by Id. No check for an unsaved key of 0 is made
            // here.
            DALAccess.Delete(user);
        }

        ///<summary>
        /// Destroys persistent User instances
        ///</summary>
        public static void Delete(string ids)
        {
            // ids is a comma-separated key string. DALAccess.Delete(string) filters it before it
            // is put into SQL.
            DALAccess.Delete(ids);
        }

        #endregion

        #region Nested DALAccess sealed class

        /// <summary>
        /// Holds all SQL building and running for User. The private constructor leaves only its
        /// static members in use.
        /// </summary>
        private sealed class DALAccess : AccessBase
        {
            /// <summary>
            /// Cached once and handed to every AccessBase read helper so that each result row
            /// becomes a User.
            /// </summary>
            private static readonly CreateDelegate create = new CreateDelegate(Create);

            /// <summary>
            /// Callback handed to ExecuteInsertOrUpdateOnSameCommand. It reads the Id column back
            /// into the saved object after the write.
            /// </summary>
            private static readonly SaveDelegate save = new SaveDelegate(Save);

            private DALAccess()
            {
            }

            public static User GetByPrimaryKey(long primaryKey)
            {
                if (primaryKey == 0)
                {
                    return null;
                }
                String sql = GenericSqlBuilder.BuildGetBySql(PC.User.Id, primaryKey);
                // The builder gets the Id column and the key, and the first matching row is cast
                // to User.
                return ExecuteGetCommand(create, sql,false) as User;
            }

            public static ArrayList GetBy(List<long> ids)
            {
                if (ids.Count == 0)
                {
                    return new ArrayList();
                }
                String sql = GenericSqlBuilder.BuildGetListBySql(PC.User.Id, ids);
                return ExecuteGetListCommand(create, sql);
            }

            public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                String sql = GenericSqlBuilder.BuildGetListSql(rows, PC.User, filters, sortFields);
                return ExecuteGetListCommand(create, sql);
            }

            public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
                String sql = GenericSqlBuilder.BuildGetListSql(PC.User, filters, sortFields);
                return ExecuteGetListCommand(create, sql);
            }

            public static ArrayList GetListJoin(FilterCollection filters)
            {
                String sql = GenericSqlBuilder.BuildGetByJoinSql(PC.Product.Id, PC.User.ProductId, filters);
                return ExecuteGetListCommand(create, sql);
            }

            public static void Save(User user)
            {
                String sql;
                // Key 0 marks an object with no row yet, so it is inserted. Any other key updates
                // the row with that Id. The built statement includes a trailing select, and its
                // result reaches the save callback.
                if (user.primaryKey == 0)
                {
                    sql = MySqlBuilder.BuildInsertSql(user);
                }
                else
                {
                    sql = MySqlBuilder.BuildUpdateSql(user);
                }
                ExecuteInsertOrUpdateOnSameCommand(save, user, sql);
            }

            /// <summary>
            /// All statements go into one command, one per line, for example an INSERT for a new
            /// user followed by an UPDATE for a loaded one. Each user still chooses INSERT or
            /// UPDATE from its own primaryKey, exactly as in the single Save.
            /// </summary>
            public static void Save(ArrayList list)
            {
                StringBuilder sb = new StringBuilder();
                foreach (User user in list)
                {
                    if (user.primaryKey == 0)
                    {
                        sb.Append(MySqlBuilder.BuildInsertSql(user));
                    }
                    else
                    {
                        sb.Append(MySqlBuilder.BuildUpdateSql(user));
                    }
                    sb.Append("\n");
                }
                ExecuteInsertOrUpdateOnSameCommand(save, list, sb.ToString());
            }

            public static void Delete(User user)
            {
                String sql = GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.User.Id, user.PrimaryKey);
                
                ExecuteDeleteCommand(sql);
            }

            /// <summary>
            /// Keeps only the parts that parse as long after trimming, rewritten in invariant form.
            /// For example, " 5, x,7" becomes "5,7". A null string or a string with no valid part
            /// returns without running any statement.
            /// </summary>
            public static void Delete(string ids)
            {
                List<string> safeIds = new List<string>();
                if (ids != null)
                {
                    foreach (string part in ids.Split(','))
                    {
                        long value;
                        if (long.TryParse(part.Trim(), out value))
                            safeIds.Add(value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
                if (safeIds.Count == 0)
                    return;
                // The IN list uses the literal column name Id rather than PC.User.Id.Name.
                String sql = "DELETE " + PC.User.TableName+" WHERE Id IN ("+string.Join(",", safeIds)+")";

                ExecuteDeleteCommand(sql);
            }

            /// <summary>
            /// Column positions are looked up by alias first, so the query must return every one of
            /// these aliases or GetOrdinal throws. Id is read with no null check. Every other
            /// column is assigned only when it is not DB null, so a NULL leaves the field default:
            /// string.Empty for text, false for flags, 0 for keys. Product and Parent stay null
            /// here.
            /// </summary>
            private static PersistentObject Create(ref CreateOrd co, IDataReader reader)
            {
                int iId = reader.GetOrdinal(PC.User.Id.Alias);
                int iUserName = reader.GetOrdinal(PC.User.UserName.Alias);
                int iPassword = reader.GetOrdinal(PC.User.PassWord.Alias);
                int iFullName = reader.GetOrdinal(PC.User.FullName.Alias);
                int iAddress = reader.GetOrdinal(PC.User.Address.Alias);
                int iEmail = reader.GetOrdinal(PC.User.Email.Alias);
                int iNumberPhone = reader.GetOrdinal(PC.User.NumberPhone.Alias);
                int iIsLocked = reader.GetOrdinal(PC.User.IsLocked.Alias);
                int iProductId = reader.GetOrdinal(PC.User.ProductId.Alias);
                int iParentId = reader.GetOrdinal(PC.User.ParentId.Alias);
                int iIsOwner = reader.GetOrdinal(PC.User.IsOwner.Alias);
                int iIsAdmin = reader.GetOrdinal(PC.User.IsAdmin.Alias);
                int iCMND = reader.GetOrdinal(PC.User.CMND.Alias);
                int iIsActived = reader.GetOrdinal(PC.User.IsActived.Alias);
                int iUpgradedProduct = reader.GetOrdinal(PC.User.UpgradedProduct.Alias);
                int iActiveUrl = reader.GetOrdinal(PC.User.ActiveUrl.Alias);

                // Passing the key to the constructor sets primaryKey and leaves strId at 0, so Id
                // reports the database key.
                long id = reader.GetInt64(iId);
                User user = new User(id);
                if (!reader.IsDBNull(iUserName))
                    user.UserName = reader.GetString(iUserName);
                if (!reader.IsDBNull(iPassword))
                    user.Password = reader.GetString(iPassword);
                if (!reader.IsDBNull(iFullName))
                    user.FullName = reader.GetString(iFullName);
                if(!reader.IsDBNull(iAddress))
                    user.Address=reader.GetString(iAddress);
                if (!reader.IsDBNull(iEmail))
                    user.Email = reader.GetString(iEmail);
                if (!reader.IsDBNull(iNumberPhone))
                    user.Phone = reader.GetString(iNumberPhone);
                if(!reader.IsDBNull(iIsLocked))
                    user.IsLocked=reader.GetBoolean(iIsLocked);
                if (!reader.IsDBNull(iProductId))
                    user.ProductId = reader.GetInt64(iProductId);
                if (!reader.IsDBNull(iParentId))
                    user.ParentId = reader.GetInt64(iParentId);
                if (!reader.IsDBNull(iIsOwner))
                    user.IsOwner = reader.GetBoolean(iIsOwner);
                if (!reader.IsDBNull(iIsAdmin))
                    user.IsAdmin = reader.GetBoolean(iIsAdmin);
                if (!reader.IsDBNull(iCMND))
                    user.CMND = reader.GetString(iCMND);
                if (!reader.IsDBNull(iIsActived))
                    user.IsActived = reader.GetBoolean(iIsActived);
                if (!reader.IsDBNull(iUpgradedProduct))
                    user.UpgradedProduct = reader.GetString(iUpgradedProduct);
                if (!reader.IsDBNull(iActiveUrl))
                    user.ActiveUrl = reader.GetString(iActiveUrl);
                return user;
            }

            /// <summary>
            /// After an INSERT or UPDATE, copies the Id returned by the trailing select into
            /// primaryKey. A second Save on a new object therefore updates the row instead of
            /// inserting it again.
            /// </summary>
            private static void Save(PersistentObject obj, IDataReader reader)
            {
                int ordId = reader.GetOrdinal(PC.User.Id.Alias);
                User user = (User)obj;
                user.primaryKey = reader.GetInt64(ordId);
            }

            #region Nested MySqlBuilder class

            /// <summary>
            /// Writes the column list and the value list for the same 15 columns in the same order.
            /// Any column added to one side must go in at the same position on the other.
            /// </summary>
            private class MySqlBuilder : SqlBuilder
            {
                internal static string BuildInsertSql(User user)
                {

                    StringBuilder sb = new StringBuilder();
                    sb.Append("INSERT INTO ");
                    sb.Append(PC.User.TableName);
                    sb.Append("(");
                    sb.Append(PC.User.UserName.Name);
                    sb.Append(",");
                    sb.Append(PC.User.PassWord.Name);
                    sb.Append(",");
                    sb.Append(PC.User.ProductId.Name);
                    sb.Append(",");
                    sb.Append(PC.User.FullName.Name);
                    sb.Append(",");
                    sb.Append(PC.User.Address.Name);
                    sb.Append(",");
                    sb.Append(PC.User.Email.Name);
                    sb.Append(",");
                    sb.Append(PC.User.NumberPhone.Name);
                    sb.Append(",");
                    sb.Append(PC.User.IsLocked.Name);
                    sb.Append(",");
                    sb.Append(PC.User.ParentId.Name);
                    sb.Append(",");
                    sb.Append(PC.User.IsOwner.Name);
                    sb.Append(",");
                    sb.Append(PC.User.IsAdmin.Name);
                    sb.Append(",");
                    sb.Append(PC.User.CMND.Name);
                    sb.Append(",");
                    sb.Append(PC.User.IsActived.Name);
                    sb.Append(",");
                    sb.Append(PC.User.UpgradedProduct.Name);
                    sb.Append(",");
                    sb.Append(PC.User.ActiveUrl.Name);
                    sb.Append(") VALUES(");
                    sb.Append(GetLiteral(user.UserName));
                    sb.Append(",");
                    sb.Append(GetLiteral(user.Password));
                    sb.Append(",");
                    sb.Append(GetLiteral(user.ProductId));
                    sb.Append(",");
                    // FullName, Address, Phone, CMND, UpgradedProduct and ActiveUrl are written as
                    // NULL when empty, and Create reads NULL back as string.Empty, so an empty
                    // value round-trips. UserName, Password and Email always go through
                    // GetLiteral, even when empty. A null string does not equal string.Empty and
                    // so takes the GetLiteral branch.
                    if (user.FullName != string.Empty)
                        sb.Append(GetLiteral(user.FullName));
                    else
                        sb.Append(" NULL ");
                    sb.Append(",");
                    if (user.Address != string.Empty)
                        sb.Append(GetLiteral(user.Address));
                    else
                        sb.Append(" NULL ");
                    sb.Append(",");
                    sb.Append(GetLiteral(user.Email));
                    sb.Append(",");
                    if (user.Phone != string.Empty)
                        sb.Append(GetLiteral(user.Phone));
                    else
                        sb.Append(" NULL ");
                    sb.Append(",");
                    sb.Append(GetLiteral(user.IsLocked));
                    sb.Append(",");
                    sb.Append(GetLiteral(user.ParentId));
                    sb.Append(",");
                    sb.Append(GetLiteral(user.IsOwner));
                    sb.Append(",");
                    sb.Append(GetLiteral(user.IsAdmin));
                    sb.Append(",");
                    if (user.CMND != string.Empty)
                        sb.Append(GetLiteral(user.CMND));
                    else
                        sb.Append(" NULL ");
                    sb.Append(",");
                    sb.Append(GetLiteral(user.IsActived));
                    sb.Append(",");
                    if (user.UpgradedProduct != string.Empty)
                        sb.Append(GetLiteral(user.UpgradedProduct));
                    else
                        sb.Append(" NULL ");
                    sb.Append(",");
                    if (user.ActiveUrl != string.Empty)
                        sb.Append(GetLiteral(user.ActiveUrl));
                    else
                        sb.Append(" NULL ");
                    sb.Append(") ");

                    // Adds the select whose Id result the save callback reads to set primaryKey on
                    // the new object.
                    AppendSelectForInsertSql(PC.User.Id, sb);

                    return sb.ToString();

                }

                /// <summary>
                /// Sets the same 15 columns as BuildInsertSql and uses the same empty-to-NULL rule
                /// for the optional text fields.
                /// </summary>
                internal static string BuildUpdateSql(User user)
                {

                    StringBuilder sb = new StringBuilder();
                    sb.Append("UPDATE ");
                    sb.Append(PC.User.TableName);
                    sb.Append(" SET ");
                    sb.Append(PC.User.UserName.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(user.UserName));
                    sb.Append(",");
                    sb.Append(PC.User.PassWord.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(user.Password));
                    sb.Append(",");
                    sb.Append(PC.User.ProductId.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(user.ProductId));
                    sb.Append(",");
                    sb.Append(PC.User.FullName.Name);
                    sb.Append(" = ");
                    if (user.FullName != string.Empty)
                        sb.Append(GetLiteral(user.FullName));
                    else
                        sb.Append(" NULL ");
                    sb.Append(",");
                    sb.Append(PC.User.Address.Name);
                    sb.Append(" = ");
                    if (user.Address != string.Empty)
                        sb.Append(GetLiteral(user.Address));
                    else
                        sb.Append(" NULL ");
                    sb.Append(",");
                    sb.Append(PC.User.Email.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(user.Email));
                    sb.Append(",");
                    sb.Append(PC.User.NumberPhone.Name);
                    sb.Append(" = ");
                    if (user.Phone != string.Empty)
                        sb.Append(GetLiteral(user.Phone));
                    else
                        sb.Append(" NULL ");
                    sb.Append(",");
                    sb.Append(PC.User.IsLocked.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(user.IsLocked));
                    sb.Append(",");
                    sb.Append(PC.User.ParentId.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(user.ParentId));
                    sb.Append(",");
                    sb.Append(PC.User.IsOwner.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(user.IsOwner));
                    sb.Append(",");
                    sb.Append(PC.User.IsAdmin.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(user.IsAdmin));
                    sb.Append(",");
                    sb.Append(PC.User.CMND.Name);
                    sb.Append(" = ");
                    if (user.CMND != string.Empty)
                        sb.Append(GetLiteral(user.CMND));
                    else
                        sb.Append(" NULL ");
                    sb.Append(",");
                    sb.Append(PC.User.IsActived.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(user.IsActived));
                    sb.Append(",");
                    sb.Append(PC.User.UpgradedProduct.Name);
                    sb.Append(" = ");
                    if (user.UpgradedProduct != string.Empty)
                        sb.Append(GetLiteral(user.UpgradedProduct));
                    else
                        sb.Append(" NULL ");
                    sb.Append(",");
                    sb.Append(PC.User.ActiveUrl.Name);
                    sb.Append(" = ");
                    if (user.ActiveUrl != string.Empty)
                        sb.Append(GetLiteral(user.ActiveUrl));
                    else
                        sb.Append(" NULL ");
                    // The row is chosen by PrimaryKey, appended without quoting, so the Id
                    // property plays no part in which row changes.
                    sb.Append(" WHERE ");
                    sb.Append(PC.User.Id.Name);
                    sb.Append(" = ");
                    sb.Append(user.PrimaryKey);

                    // Adds the select whose Id result is passed to the save callback, so
                    // primaryKey is refreshed after an update as well.
                    AppendSelectForUpdateSql(PC.User.Id, user, sb);

                    return sb.ToString();

                }
            }

            #endregion
        }
        #endregion
    }
}
