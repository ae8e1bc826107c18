/*
 * Holds one product row as a mutable object, and its public methods hand all reads, saves and
 * deletes to the private nested DALAccess class. Reads build SQL with GenericSqlBuilder and pass
 * it along with the create delegate, whose Create method maps one reader row to a Product. Saves
 * choose INSERT or UPDATE by whether the inherited primaryKey is zero, build the text with the
 * nested MySqlBuilder, and pass the save delegate so an Id in a result row can be written back
 * into primaryKey. Empty strings are written as SQL NULL and NULL columns are read back as empty
 * strings, so those fields round-trip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Prilelix.DAL.Domain.Common;
using Prilelix.DAL.DataAccess.SqlAccess;
using Prilelix.DAL.DataAccess.Common;

namespace Prilelix.DAL.Domain.Prilelix
{
    /// <summary>
    /// Persistent licensed product record; all database work goes through the private nested
    /// DALAccess class.
    /// </summary>
    public sealed class Product : PersistentObject
    {
        #region Properties

        #region Private Field

        /// <summary>
        /// Explicit id set through the Id property; while it is zero, Id falls back to the
        /// inherited primaryKey.
        /// </summary>
        private long strId;
        /// <summary>
        /// String fields start as string.Empty rather than null, because the SQL builders compare
        /// against string.Empty to decide when to write NULL, and Create leaves them empty when the
        /// column is NULL.
        /// </summary>
        private string strCode = string.Empty;
        private string strSerial = string.Empty;
        private string strRFCode = string.Empty;
        /// <summary>
        /// The issue date is held as a decimal, read with GetDecimal and written with GetLiteral;
        /// BuildUpdateSql leaves it out, so only an insert stores it.
        /// </summary>
        private decimal strIssuedDate;
        private string strVersion = string.Empty;
        private string strUrl = string.Empty;
        private string strApprovedBy = string.Empty;
        private string strSaleBy = string.Empty;
        private bool strIsExpired;
        private string strIPWan = string.Empty;
        private bool strClientCached;
        /// <summary>
        /// Written as a number even when zero; unlike the empty strings, it is never turned into
        /// NULL.
        /// </summary>
        private long strVersionId;
        private string strIOSConfig = string.Empty;
        private string strAndroidConfig = string.Empty;

        #endregion
        #region Public Property

        public long Id
        {
            // Returns the explicit id when one was set, otherwise primaryKey. Example: with strId
            // 0 and primaryKey 7, Id is 7; after Id = 9 it returns 9, while primaryKey, which
            // decides insert versus update, is still 7.
            get { return strId != 0 ? strId : primaryKey; }
            set { strId = value; }
        }

        public string Code
        {
            get { return strCode; }
            set { strCode = value; }
        }

        public string Serial
        {
            get { return strSerial; }
            set { strSerial = value; }
        }

        public string RFCode
        {
            get { return strRFCode; }
            set { strRFCode = value; }
        }

        public string Version
        {
            get { return strVersion; }
            set { strVersion = value; }
        }

        public string Url
        {
            get { return strUrl; }
            set { strUrl = value; }
        }

        public decimal IssuedDate
        {
            get { return strIssuedDate; }
            set { strIssuedDate = value; }
        }

        /// <summary>
        /// The property name differs from the column, so Create and both SQL builders use
        /// PC.Product.ApprovedBy for it.
        /// </summary>
        public string Approved
        {
            get { return strApprovedBy; }
            set { strApprovedBy = value; }
        }

        public string SaleBy
        {
            get { return strSaleBy; }
            set { strSaleBy = value; }
        }

        public bool IsExpired
        {
            get { return strIsExpired; }
            set { strIsExpired = value; }
        }

        public string IpWan
        {
            get { return strIPWan; }
            set { strIPWan = value; }
        }

        public bool ClientCached
        {
            get { return strClientCached; }
            set { strClientCached = value; }
        }

        public long VersionId
        {
            get { return strVersionId; }
            set { strVersionId = value; }
        }

        public string IOSConfig
        {
            get { return strIOSConfig; }
            set { strIOSConfig = value; }
        }

        public string AndroidConfig
        {
            get { return strAndroidConfig; }
            set { strAndroidConfig = value; }
        }


        #endregion
        #endregion

        #region Constructor

        /// <summary>
        /// Creates an unsaved product; Save inserts it as long as primaryKey is zero.
        /// </summary>
        public Product()
        { }

        /// <summary>
        /// Create uses this to build a product for a row that already has a database id.
        /// </summary>
        public Product(long primaryKey)
            : base(primaryKey)
        { }

        #endregion

        #region Method

        #region Get Method

        /// <summary>
        /// A key of 0 returns null without any query.
        /// </summary>
        public static Product GetByPrimaryKey(long primaryKey)
        {
            return DALAccess.GetByPrimaryKey(primaryKey);
        }

        /// <summary>
        /// An empty list gives an empty ArrayList without a query, and a null list throws when its
        /// Count is read.
        /// </summary>
        public static ArrayList GetBy(List<long> ids)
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
        #endregion

        public void Save()
        {
            DALAccess.Save(this);
        }

        public static void Save(ArrayList list)
        {
            // An empty list returns before any SQL is built, so no empty command runs; a null list
            // throws here.
            if (list.Count == 0)
                return;
            DALAccess.Save(list);
        }

        /// <summary>
        /// Deletes by product.PrimaryKey rather than the Id property, so an id set only through Id
        /// has no effect here.
        /// </summary>
        public static void Delete(Product product)
        {
            DALAccess.Delete(product);
        }

        /// <summary>
        /// Takes a comma-separated id list; DALAccess.Delete(string) filters it before building the
        /// statement.
        /// </summary>
        public static void Delete(string ids)
        {
            DALAccess.Delete(ids);
        }
        #endregion

        #region DALAccess
        
        /// <summary>
        /// Contains methods for database access convinience.
        /// </summary>
        private sealed class DALAccess : AccessBase
        {

            #region Constructor

            /// <summary>
            /// Private constructor: DALAccess is used only through its static members.
            /// </summary>
            private DALAccess() { }

            #endregion

            #region Get method

            public static Product GetByPrimaryKey(long primaryKey)
            {
                if (primaryKey == 0)
                {
                    return null;
                }

                string cmd = GenericSqlBuilder.BuildGetBySql(PC.Product.Id, primaryKey);
                return ExecuteGetCommand(create, cmd, false) as Product;
            }

            public static ArrayList GetBy(List<long> ids)
            {
                if (ids.Count == 0)
                {
                    return new ArrayList();
                }

                string cmd = GenericSqlBuilder.BuildGetListBySql(PC.Product.Id, ids);

                return ExecuteGetListCommand(create, cmd);
            }

            public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                string cmd = GenericSqlBuilder.BuildGetListSql(rows, PC.Product, filters, sortFields);
                return ExecuteGetListCommand(create, cmd);
            }

            public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
                string cmd = GenericSqlBuilder.BuildGetListSql(PC.Product, filters, sortFields);
                return ExecuteGetListCommand(create, cmd);
            }

            #endregion

            #region Save and Delete Method

            public static void Save(Product product)
            {
                string sql;
                // The inherited primaryKey, not the Id property, picks the statement: zero means
                // the row does not exist yet and gets an INSERT, and any other value gets an
                // UPDATE of that row.
                if (product.primaryKey == 0)
                    sql = MySqlBuilder.BuildInsertSql(product);
                else
                    sql = MySqlBuilder.BuildUpdateSql(product);

                // The save delegate lets the Id in a result row be stored into primaryKey; once
                // that is stored, a later Save of the same object issues an UPDATE.
                ExecuteInsertOrUpdateOnSameCommand(save, product, sql);
            }

            public static void Save(ArrayList list)
            {
                StringBuilder sql = new StringBuilder();
                // Builds one batch in which each product adds its own INSERT or UPDATE, chosen per
                // item as in the single-object Save. Example: a new product plus one with key 5
                // give an INSERT line followed by an UPDATE line for key 5. Any element that is
                // not a Product throws InvalidCastException at the foreach cast.
                foreach (Product product in list)
                {
                    if (product.primaryKey == 0)
                        sql.Append(MySqlBuilder.BuildInsertSql(product));
                    else
                        sql.Append(MySqlBuilder.BuildUpdateSql(product));
                    // The newline keeps one item's statements apart from the next within the
                    // combined command text.
                    sql.Append("\n");
                }
                ExecuteInsertOrUpdateOnSameCommand(save, list, sql.ToString());
            }

            public static void Delete(Product product)
            {
                // Removes the row whose key is product.PrimaryKey; a null product throws before
                // any SQL is built.
                string cmd = GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.Product.Id, product.PrimaryKey);
                ExecuteDeleteCommand(cmd);
            }

            public static void Delete(string ids)
            {
                List<string> safeIds = new List<string>();
                if (ids != null)
                {
                    // Splits on commas, trims each part, and keeps only parts that parse as a
                    // long, written back out with long.ToString; any other part is dropped without
                    // error. Example: "3, 12 ,abc,,-4" keeps 3, 12 and -4, so the statement ends
                    // with IN (3,12,-4).
                    foreach (string part in ids.Split(','))
                    {
                        long id;
                        if (long.TryParse(part.Trim(), out id))
                            safeIds.Add(id.ToString());
                    }
                }
                // A null string, or one with no numeric parts, returns without executing anything.
                if (safeIds.Count == 0)
                    return;
                // Unlike the other commands, this statement is built inline rather than by
                // GenericSqlBuilder.
                string cmd = "DELETE " + PC.Product.TableName + " WHERE Id IN (" + string.Join(",", safeIds) + ")";
                ExecuteDeleteCommand(cmd);
            }

            #endregion

            #region Static method

            /// <summary>
            /// Built once for the type; ExecuteGetCommand and ExecuteGetListCommand receive create
            /// to turn reader rows into Products.
            /// </summary>
            private static readonly AccessBase.CreateDelegate create = new AccessBase.CreateDelegate(Create);
            /// <summary>
            /// The SaveDelegate constructor binds to the Save overload whose parameters match the
            /// delegate, Save(PersistentObject, IDataReader), not to the public Save overloads.
            /// </summary>
            private static readonly AccessBase.SaveDelegate save = new AccessBase.SaveDelegate(Save);

            #endregion

            #region Member method

            private static PersistentObject Create(ref AccessBase.CreateOrd co, IDataReader reader)
            {
                // Every column ordinal is looked up by alias before any value is read, so a result
                // set that lacks any aliased column throws here, even if that field would be NULL.
                int ordId = reader.GetOrdinal(PC.Product.Id.Alias);
                int ordCode = reader.GetOrdinal(PC.Product.Code.Alias);
                int ordSerial = reader.GetOrdinal(PC.Product.Serial.Alias);
                int ordRFCode = reader.GetOrdinal(PC.Product.RFCode.Alias);
                int ordIssuedDate = reader.GetOrdinal(PC.Product.IssuedDate.Alias);
                int ordVersion = reader.GetOrdinal(PC.Product.Version.Alias);
                int ordUrl = reader.GetOrdinal(PC.Product.Url.Alias);
                int ordApproved = reader.GetOrdinal(PC.Product.ApprovedBy.Alias);
                int ordSaleBy = reader.GetOrdinal(PC.Product.SaleBy.Alias);
                int ordIsExpired = reader.GetOrdinal(PC.Product.IsExpired.Alias);
                int ordIpWan = reader.GetOrdinal(PC.Product.IpWan.Alias);
                int ordClientCached = reader.GetOrdinal(PC.Product.ClientCached.Alias);
                int ordVersionId = reader.GetOrdinal(PC.Product.VersionId.Alias);
                int ordIOSConfig = reader.GetOrdinal(PC.Product.IOSConfig.Alias);
                int ordAndroidConfig = reader.GetOrdinal(PC.Product.AndroidConfig.Alias);

                // The id is read without a NULL check, so it is required. Every other column is
                // optional, and a NULL leaves that field at its default: empty string, 0 or false.
                long id = reader.GetInt64(ordId);
                Product product = new Product(id);
                if (!reader.IsDBNull(ordCode))
                    product.Code = reader.GetString(ordCode);
                if (!reader.IsDBNull(ordSerial))
                    product.Serial = reader.GetString(ordSerial);
                if (!reader.IsDBNull(ordRFCode))
                    product.RFCode = reader.GetString(ordRFCode);
                if (!reader.IsDBNull(ordIssuedDate))
                    product.IssuedDate = reader.GetDecimal(ordIssuedDate);
                if (!reader.IsDBNull(ordVersion))
                    product.Version = reader.GetString(ordVersion);
                if (!reader.IsDBNull(ordUrl))
                    product.Url = reader.GetString(ordUrl);
                if (!reader.IsDBNull(ordApproved))
                    product.Approved = reader.GetString(ordApproved);
                if (!reader.IsDBNull(ordSaleBy))
                    product.SaleBy = reader.GetString(ordSaleBy);
                if (!reader.IsDBNull(ordIsExpired))
                    product.IsExpired = reader.GetBoolean(ordIsExpired);
                if (!reader.IsDBNull(ordIpWan))
                    product.IpWan = reader.GetString(ordIpWan);
                if (!reader.IsDBNull(ordClientCached))
                    product.ClientCached = reader.GetBoolean(ordClientCached);
                if (!reader.IsDBNull(ordVersionId))
                    product.VersionId = reader.GetInt64(ordVersionId);
                if (!reader.IsDBNull(ordIOSConfig))
                    product.IOSConfig = reader.GetString(ordIOSConfig);
                if (!reader.IsDBNull(ordAndroidConfig))
                    product.AndroidConfig = reader.GetString(ordAndroidConfig);

                return product;
            }

            private static void Save(PersistentObject obj, IDataReader reader)
            {
                // Writes the Id from the current row straight into the inherited primaryKey, so
                // strId and the Id property setter are not touched.
                int ordId = reader.GetOrdinal(PC.Product.Id.Alias);
                ((Product)obj).primaryKey = reader.GetInt64(ordId);
            }

            /// <summary>
            /// Builds INSERT and UPDATE text by concatenating GetLiteral output, so the INSERT
            /// column list and value list must stay in the same order, as must each SET name and
            /// value pair.
            /// </summary>
            private class MySqlBuilder : SqlBuilder
            {
                internal static string BuildInsertSql(Product product)
                {
                    StringBuilder builder = new StringBuilder();
                    builder.Append("INSERT INTO ");
                    builder.Append(SqlBuilder.PC.Product.TableName);
                    builder.Append("(");
                    builder.Append(SqlBuilder.PC.Product.Code.Name);
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.Serial.Name);
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.RFCode.Name);
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.IssuedDate.Name);
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.Version.Name);
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.Url.Name);
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.ApprovedBy.Name);
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.SaleBy.Name);
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.IsExpired.Name);
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.IpWan.Name);
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.ClientCached.Name);
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.VersionId.Name);
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.IOSConfig.Name);
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.AndroidConfig.Name);
                    // In this INSERT, Code, IssuedDate, IsExpired, ClientCached and VersionId
                    // always go through GetLiteral, and every other string column becomes NULL
                    // when empty. Example: a product with only Code set inserts Code's literal,
                    // NULL for the other text columns, and literals of 0, false, false and 0 for
                    // the rest.
                    builder.Append(") VALUES(");
                    builder.Append(GetLiteral(product.Code));
                    builder.Append(",");
                    if (product.Serial != string.Empty)
                        builder.Append(GetLiteral(product.Serial));
                    else
                        builder.Append(" NULL ");
                    builder.Append(",");
                    if (product.RFCode != string.Empty)
                        builder.Append(GetLiteral(product.RFCode));
                    else
                        builder.Append(" NULL ");
                    builder.Append(",");
                    builder.Append(GetLiteral(product.IssuedDate));
                    builder.Append(",");
                    if (product.Version != string.Empty)
                        builder.Append(GetLiteral(product.Version));
                    else
                        builder.Append(" NULL ");
                    builder.Append(",");
                    if (product.Url != string.Empty)
                        builder.Append(GetLiteral(product.Url));
                    else
                        builder.Append(" NULL ");
                    builder.Append(",");
                    if (product.Approved != string.Empty)
                        builder.Append(GetLiteral(product.Approved));
                    else
                        builder.Append(" NULL ");
                    builder.Append(",");
                    if (product.SaleBy != string.Empty)
                        builder.Append(GetLiteral(product.SaleBy));
                    else
                        builder.Append(" NULL ");
                    builder.Append(",");
                    builder.Append(GetLiteral(product.IsExpired));
                    builder.Append(",");
                    if (product.IpWan != string.Empty)
                        builder.Append(GetLiteral(product.IpWan));
                    else
                        builder.Append(" NULL ");
                    builder.Append(",");
                    builder.Append(GetLiteral(product.ClientCached));
                    builder.Append(",");
                    builder.Append(GetLiteral(product.VersionId));
                    builder.Append(",");
                    if (product.IOSConfig != string.Empty)
                        builder.Append(GetLiteral(product.IOSConfig));
                    else
                        builder.Append(" NULL ");
                    builder.Append(",");
                    if (product.AndroidConfig != string.Empty)
                        builder.Append(GetLiteral(product.AndroidConfig));
                    else
                        builder.Append(" NULL ");
                    builder.Append(") ");
                    // Appends extra SQL for the Id column after the VALUES list; the save delegate
                    // reads Id from a result row to store the new key.
                    AppendSelectForInsertSql(SqlBuilder.PC.Product.Id, builder);
                    return builder.ToString();
                }

                internal static string BuildUpdateSql(Product product)
                {
                    StringBuilder builder = new StringBuilder();
                    builder.Append("UPDATE ");
                    builder.Append(SqlBuilder.PC.Product.TableName);
                    // Sets every column except IssuedDate, so an update keeps the stored issue
                    // date; the same empty-to-NULL rule as the insert applies.
                    builder.Append(" SET ");
                    builder.Append(SqlBuilder.PC.Product.Code.Name);
                    builder.Append(" = ");
                    builder.Append(GetLiteral(product.Code));
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.Serial.Name);
                    builder.Append(" = ");
                    if (product.Serial != string.Empty)
                        builder.Append(GetLiteral(product.Serial));
                    else
                        builder.Append(" NULL ");
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.RFCode.Name);
                    builder.Append(" = ");
                    if (product.RFCode != string.Empty)
                        builder.Append(GetLiteral(product.RFCode));
                    else
                        builder.Append(" NULL ");
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.Version.Name);
                    builder.Append(" = ");
                    if (product.Version != string.Empty)
                        builder.Append(GetLiteral(product.Version));
                    else
                        builder.Append(" NULL ");
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.Url.Name);
                    builder.Append(" = ");
                    if (product.Url != string.Empty)
                        builder.Append(GetLiteral(product.Url));
                    else
                        builder.Append(" NULL ");
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.ApprovedBy.Name);
                    builder.Append(" = ");
                    if (product.Approved != string.Empty)
                        builder.Append(GetLiteral(product.Approved));
                    else
                        builder.Append(" NULL ");
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.SaleBy.Name);
                    builder.Append(" = ");
                    if (product.SaleBy != string.Empty)
                        builder.Append(GetLiteral(product.SaleBy));
                    else
                        builder.Append(" NULL ");
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.IsExpired.Name);
                    builder.Append(" = ");
                    builder.Append(GetLiteral(product.IsExpired));
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.IpWan.Name);
                    builder.Append(" = ");
                    if (product.IpWan != string.Empty)
                        builder.Append(GetLiteral(product.IpWan));
                    else
                        builder.Append(" NULL ");
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.ClientCached.Name);
                    builder.Append(" = ");
                    builder.Append(GetLiteral(product.ClientCached));
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.VersionId.Name);
                    builder.Append(" = ");
                    builder.Append(GetLiteral(product.VersionId));
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.IOSConfig.Name);
                    builder.Append(" = ");
                    if (product.IOSConfig != string.Empty)
                        builder.Append(GetLiteral(product.IOSConfig));
                    else
                        builder.Append(" NULL ");
                    builder.Append(",");
                    builder.Append(SqlBuilder.PC.Product.AndroidConfig.Name);
                    builder.Append(" = ");
                    if (product.AndroidConfig != string.Empty)
                        builder.Append(GetLiteral(product.AndroidConfig));
                    else
                        builder.Append(" NULL ");
                    // There is no comma before WHERE because AndroidConfig is the last SET item,
                    // so a new column placed after it needs a comma added in front.
                    builder.Append(" WHERE ");
                    builder.Append(SqlBuilder.PC.Product.Id.Name);
                    builder.Append(" = ");
                    // The key comes from PrimaryKey and is appended as a raw number, not through
                    // GetLiteral.
                    builder.Append(product.PrimaryKey);
                    // Appends extra SQL for the Id column, given the product, after the WHERE
                    // clause.
                    AppendSelectForUpdateSql(SqlBuilder.PC.Product.Id, product, builder);
                    return builder.ToString();
                }
            }
            #endregion
        }
        #endregion
    }
}
