/*
 * Stores and loads a record that ties a button to a product, along with its name, colour, timer,
 * resource GUID, group links, password, point and type code. The public static methods only
 * forward to the nested DALAccess class. DALAccess builds SQL text, runs it through the AccessBase
 * helpers, and turns each result row into an object through the Create delegate. Saving picks
 * INSERT or UPDATE by whether the primary key is 0, then the Save delegate copies the returned Id
 * into the object. Lists are loaded first, and then ButtonInitAll, ProductInitAll and GroupInitAll
 * fill in the related objects for the whole list with one query per kind.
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

    public sealed class ButtonProduct : PersistentObject
    {
        /// <summary>
        /// Foreign key to the product; 0 means no product. ProductInitAll skips any row whose key
        /// is 0.
        /// </summary>
        private long strProductId = 0;
        private long strButtonId = 0;
        /// <summary>
        /// Cached related Button. Create never fills it, so it stays null until ButtonInitAll runs
        /// or a caller assigns it.
        /// </summary>
        private Button objButton;
        private Product objProduct;

        /// <summary>
        /// Written as a boolean literal on save; a NULL column leaves it false when the row is
        /// read.
        /// </summary>
        private bool strisSetTimer = false;
        private long strTimerId = 0;


        /// <summary>
        /// The empty string is the "no value" marker for Name, and also for Color, Password and
        /// TypeCode. Both SQL builders write an empty value as NULL, and Create leaves a NULL
        /// column empty, so the value round-trips unchanged.
        /// </summary>
        private string strName = String.Empty;
        private string strColor = String.Empty;
        /// <summary>
        /// Text form of a GUID column, filled from reader.GetGuid(...).ToString(). When empty, an
        /// insert writes NEWID() and an update keeps the stored value.
        /// </summary>
        private string strResource = String.Empty;
        private int strREIndex = 0;

        /// <summary>
        /// Foreign key used by GroupInitAll; 0 means no group.
        /// </summary>
        private long strGroupId = 0;
        /// <summary>
        /// Loaded and saved like the other keys, but no method here resolves it into objGroupMCE.
        /// That reference is only set through the GroupMCE property.
        /// </summary>
        private long strGroupMCEId = 0;
        private Group objGroup;
        private GroupMCEDevice objGroupMCE;

        private string strPassword = String.Empty;
        private int strPoint = 0;
        private string strTypeCode = String.Empty;

        public ButtonProduct()
        { }

        /// <summary>
        /// Creates an object that already has a database key, so Save will take the UPDATE path for
        /// it.
        /// </summary>
        public ButtonProduct(long primaryKey) : base(primaryKey)
        { }

        public long ProductId
        {
            get { return this.strProductId; }
            set { this.strProductId = value; }
        }
        public long ButtonId
        {
            get { return this.strButtonId; }
            set { this.strButtonId = value; }
        }
        public Button Button
        {
            get { return this.objButton; }
            set { this.objButton = value; }
        }
        public Product Product
        {
            get { return this.objProduct; }
            set { this.objProduct = value; }
        }
        public GroupMCEDevice GroupMCE
        {
            get { return objGroupMCE; }
            set { objGroupMCE = value; }
        }
        public Group Group
        {
            get { return objGroup; }
            set { objGroup = value; }
        }
        public string Name
        {
            get { return this.strName; }
            set { this.strName = value; }
        }
        public string Color
        {
            get { return this.strColor; }
            set { this.strColor = value; }
        }
        public bool IsSetTimer
        {
            get { return this.strisSetTimer; }
            set { this.strisSetTimer = value; }
        }
        public long TimerId
        {
            get { return this.strTimerId; }
            set { this.strTimerId = value; }
        }
        public string Resource
        {
            get { return this.strResource; }
            set { this.strResource = value; }
        }
        public long GroupId
        {
            get { return this.strGroupId; }
            set { this.strGroupId = value; }
        }
        public long GroupMCEId
        {
            get { return strGroupMCEId; }
            set { strGroupMCEId = value; }
        }
        public int REIndex
        {
            get { return this.strREIndex; }
            set { this.strREIndex = value; }
        }
        public string Password
        {
            get { return this.strPassword; }
            set { this.strPassword = value; }
        }
        public int Point
        {
            get { return this.strPoint; }
            set { this.strPoint = value; }
        }
        public string TypeCode
        {
            get { return this.strTypeCode; }
            set { this.strTypeCode = value; }
        }
        #region Fetch by primary key
        /// <summary>
        /// A key of 0 returns null without querying. Otherwise it returns the single row with that
        /// Id, cast to ButtonProduct.
        /// </summary>
        public static ButtonProduct GetByPrimaryKey(long primaryKey)
        {
            return DALAccess.GetByPrimaryKey(primaryKey);
        }

        /// <summary>
        /// Fetches every row whose Id is in the list with one query. An empty list gives an empty
        /// ArrayList and issues no SQL.
        /// </summary>
        public static ArrayList GetBy(List<long> ids)
        {
            return DALAccess.GetBy(ids);
        }

        /// <summary>
        /// 初始化列表中的button 引用。
        /// </summary>
        /// <param name="list"></param>
        public static void ButtonInitAll(ArrayList list)
        {
            // Maps a Button primary key to the Button instance that will be handed out. The map is
            // filled first from references already attached, then from the batch query.
            Hashtable ht = new Hashtable();

            List<long> ids = new List<long>();
            for (int i = 0; i < list.Count; i++)
            {
                ButtonProduct obj = list[i] as ButtonProduct;
                if (obj.Button != null)
                {
                    ht[obj.Button.PrimaryKey] = obj.Button;
                }
                // Every ButtonId is collected, including 0 and duplicates, and they are all passed
                // to a single Button.GetBy call.
                ids.Add(obj.ButtonId);
            }

            ArrayList listForInit = Button.GetBy(ids);
            for (int j = 0; j < listForInit.Count; j++)
            {
                Button obj = listForInit[j] as Button;

                // A freshly fetched Button replaces any attached instance that has the same key in
                // the map. Objects that already held a reference keep it, because the last loop
                // only fills null references.
                ht[obj.PrimaryKey] = obj;
            }

            for (int i = 0; i < list.Count; i++)
            {
                ButtonProduct obj = list[i] as ButtonProduct;
                // Only rows that have a key and no reference are filled. If the key was not found,
                // the Hashtable indexer returns null and Button stays null. For example, ButtonIds
                // 5, 5 and 0 give the first two rows the same Button 5 instance and leave the
                // third untouched.
                if (obj.ButtonId != 0 && obj.Button == null)
                {
                    obj.Button = (Button)ht[obj.ButtonId];
                }
            }
        }
        /// <summary>
        /// Same three passes as ButtonInitAll, applied to ProductId and Product: seed the map from
        /// attached products, add one batch fetch of all ids, then fill only the null references
        /// whose ProductId is not 0.
        /// </summary>
        public static void ProductInitAll(ArrayList list)
        {
            Hashtable ht = new Hashtable();

            List<long> ids = new List<long>();
            for (int i = 0; i < list.Count; i++)
            {
                ButtonProduct obj = list[i] as ButtonProduct;
                if (obj.Product != null)
                {
                    ht[obj.Product.PrimaryKey] = obj.Product;
                }
                ids.Add(obj.ProductId);
            }

            ArrayList listForInit = Product.GetBy(ids);
            for (int j = 0; j < listForInit.Count; j++)
            {
                Product obj = listForInit[j] as Product;

                ht[obj.PrimaryKey] = obj;
            }

            for (int i = 0; i < list.Count; i++)
            {
                ButtonProduct obj = list[i] as ButtonProduct;
                if (obj.ProductId != 0 && obj.Product == null)
                {
                    obj.Product = (Product)ht[obj.ProductId];
                }
            }
        }
        /// <summary>
        /// Same three passes for GroupId and Group. Rows with GroupId 0 or an existing Group keep
        /// what they have, and ids missing from the database leave Group null.
        /// </summary>
        public static void GroupInitAll(ArrayList list)
        {
            Hashtable ht = new Hashtable();

            List<long> ids = new List<long>();
            for (int i = 0; i < list.Count; i++)
            {
                ButtonProduct obj = list[i] as ButtonProduct;
                if (obj.Group != null)
                {
                    ht[obj.Group.PrimaryKey] = obj.Group;
                }
                ids.Add(obj.GroupId);
            }

            ArrayList listForInit = Group.GetBy(ids);
            for (int j = 0; j < listForInit.Count; j++)
            {
                Group obj = listForInit[j] as Group;

                ht[obj.PrimaryKey] = obj;
            }

            for (int i = 0; i < list.Count; i++)
            {
                ButtonProduct obj = list[i] as ButtonProduct;
                if (obj.GroupId != 0 && obj.Group == null)
                {
                    obj.Group = (Group)ht[obj.GroupId];
                }
            }
        }
        #endregion

        #region Fetch by filters
        /// <summary>
        /// rows is handed to the SQL builder as a limit on how many records come back, together
        /// with the filters and sort fields.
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
        /// Same as the two-argument overload, but passes null sort fields.
        /// </summary>
        public static ArrayList GetList(FilterCollection filters)
        {
            return DALAccess.GetList(filters, null);
        }
        /// <summary>
        /// Runs a query that joins ButtonProduct.ProductId to Product.Id with the given filters.
        /// </summary>
        public static ArrayList GetListBy(FilterCollection filters)
        {
            return DALAccess.GetListBy(filters);
        }
        /// <summary>
        /// Joins on ButtonId to Button.Id instead of ProductId; DALAccess.GetListButtonId builds
        /// the query.
        /// </summary>
        public static ArrayList GetListByButtonId(FilterCollection filters)
        {
            return DALAccess.GetListButtonId(filters);
        }
        public static ArrayList GetListBy(FilterCollection filters, ArrayList sortFields)
        {
            return DALAccess.GetListBy(filters, sortFields);
        }

        #endregion

        #region save
        /// <summary>
        /// A primary key of 0 produces an INSERT; any other key produces an UPDATE. After the
        /// command runs, the Save delegate writes the returned Id back into this object.
        /// </summary>
        public void Save()
        {
            DALAccess.Save(this);
        }

        /// <summary>
        /// An empty list returns at once, so no empty command text is ever executed.
        /// </summary>
        public static void Save(ArrayList list)
        {
            if (list.Count == 0)
            {
                return;
            }

            DALAccess.Save(list);
        }
        #endregion

        #region delete
        public static void Delete(ButtonProduct buttonProduct)
        {
            DALAccess.Delete(buttonProduct);
        }

        /// <summary>
        /// ids is a comma-separated list of keys. Entries that do not parse as numbers are dropped
        /// before any SQL is built.
        /// </summary>
        public static void Delete(string ids)
        {
            DALAccess.Delete(ids);
        }
        #endregion

        // This class is used to access the data directly from the 
        // database.
        private sealed class DALAccess : AccessBase
        {
            #region Constructors
            private DALAccess()
            { }

            #region fields
            /// <summary>
            /// Handed to the AccessBase execute helpers as callbacks. create builds one object per
            /// result row, and save copies the returned Id into an object after an insert or
            /// update.
            /// </summary>
            private static readonly CreateDelegate create = new CreateDelegate(Create);
            private static readonly SaveDelegate save = new SaveDelegate(Save);
            #endregion

            #region GetByPrimaryKey
            public static ButtonProduct GetByPrimaryKey(long primaryKey)
            {
                // 0 is the key of an unsaved object, so no row can match and the query is skipped.
                if (primaryKey == 0)
                {
                    return null;
                }

                string sql = GenericSqlBuilder.BuildGetBySql(PC.ButtonProduct.Id, primaryKey);
                return ExecuteGetCommand(create, sql, false) as ButtonProduct;
            }
            #endregion

            public static ArrayList GetBy(List<long> ids)
            {
                if (ids.Count == 0)
                {
                    return new ArrayList();
                }
                string sql = GenericSqlBuilder.BuildGetListBySql(PC.ButtonProduct.Id, ids);

                return ExecuteGetListCommand(create, sql);
            }

            #region GetList
            public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                string sql = GenericSqlBuilder.BuildGetListSql(rows, PC.ButtonProduct, filters, sortFields);

                return ExecuteGetListCommand(create, sql);
            }

            public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
                string sql = GenericSqlBuilder.BuildGetListSql(PC.ButtonProduct, filters, sortFields);

                return ExecuteGetListCommand(create, sql);
            }

            public static ArrayList GetListBy(FilterCollection filters)
            {
                // Single join pair: ButtonProduct.ProductId against Product.Id, with filters
                // applied and no sorting.
                string sql = GenericSqlBuilder.BuildGetByJoinSql(PC.ButtonProduct.ProductId, PC.Product.Id, filters);

                return ExecuteGetListCommand(create, sql);
            }

            public static ArrayList GetListBy(FilterCollection filters, ArrayList sortFields)
            {
                // parents and childs are parallel lists, so entry i of one pairs with entry i of
                // the other. Any new join must be added to both lists at the same position.
                ArrayList parents = new ArrayList();
                ArrayList childs = new ArrayList();
               
                parents.Add(PC.ButtonProduct.ProductId);
                childs.Add(PC.Product.Id);
               
                // Second pair: ButtonProduct.Id against ButtonRoom.ButtonId. The result is keyed
                // on ButtonProduct.Id and sorted by sortFields.
                parents.Add(PC.ButtonProduct.Id);
                childs.Add(PC.ButtonRoom.ButtonId);

                string sql = GenericSqlBuilder.BuildGetListByArrayJoinSql(parents, childs, PC.ButtonProduct.Id, filters, sortFields);

                return ExecuteGetListCommand(create, sql);
            }


            public static ArrayList GetListButtonId(FilterCollection filters)
            {
                string sql = GenericSqlBuilder.BuildGetByJoinSql(PC.ButtonProduct.ButtonId, PC.Button.Id, filters);

                return ExecuteGetListCommand(create, sql);
            }
            #endregion

            public static void Save(ButtonProduct buttonProduct)
            {
                string sql;
                // Decides INSERT or UPDATE the same way as the single-object Save. Both statements
                // end with the text the save delegate needs to read the Id.
                if (buttonProduct.primaryKey == 0)
                {
                    sql = MySqlBuilder.BuildInsertSql(buttonProduct);
                }
                else
                {
                    sql = MySqlBuilder.BuildUpdateSql(buttonProduct);
                }

                ExecuteInsertOrUpdateOnSameCommand(save, buttonProduct, sql);
            }

            /// <summary>
            /// Each item gets its own INSERT or UPDATE, chosen by its key. All statements are
            /// joined with newlines and run as one command. The whole list and the save delegate
            /// are passed together so returned Ids can be written back.
            /// </summary>
            public static void Save(ArrayList list)
            {
                StringBuilder sb = new StringBuilder();

                foreach (ButtonProduct buttonProduct in list)
                {
                    if (buttonProduct.primaryKey == 0)
                    {
                        sb.Append(MySqlBuilder.BuildInsertSql(buttonProduct));
                    }
                    else
                    {
                        sb.Append(MySqlBuilder.BuildUpdateSql(buttonProduct));
                    }

                    sb.Append("\n");
                }

                ExecuteInsertOrUpdateOnSameCommand(save, list, sb.ToString());
            }
            #endregion

            #region delete
            /// <summary>
            /// Deletes exactly one row, matched by the object's PrimaryKey.
            /// </summary>
            public static void Delete(ButtonProduct buttonProduct)
            {
                string sql = GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.ButtonProduct.Id, buttonProduct.PrimaryKey);

                ExecuteDeleteCommand(sql);
            }

            public static void Delete(string ids)
            {
                if (String.IsNullOrEmpty(ids))
                {
                    return;
                }

                // Each entry is trimmed, parsed as a long and written back out with ToString, so
                // only digits and an optional minus sign reach the SQL. For example, "3, x,7"
                // becomes IN (3,7), and a string with nothing parseable returns without a query.
                List<string> safeIds = new List<string>();
                foreach (string part in ids.Split(','))
                {
                    long id;
                    if (long.TryParse(part.Trim(), out id))
                    {
                        safeIds.Add(id.ToString());
                    }
                }
                if (safeIds.Count == 0)
                {
                    return;
                }

                // Builds the IN list directly from the re-rendered numbers and targets the table
                // name from PC.
                string sql = "DELETE " + PC.ButtonProduct.TableName + " WHERE Id IN (" + String.Join(",", safeIds.ToArray()) + ")";

                ExecuteDeleteCommand(sql);
            }
            #endregion

            #region Create from reader
            /// <summary>
            /// Creates a new ButtonProduct using <see cref="IDataReader"/> on current row.
            /// It first ensures all ButtonProduct related data are read in the specified order, 
            /// then it moves forward without counting the columns - It is the responsibility
            /// of the caller to specify right number of columns in a reader.
            /// </summary>
            /// <param name="co">The column ordinal cache.</param>
            /// <param name="reader">The reader to read from.</param>
            /// <returns>newly created ButtonProduct.</returns>
            private static PersistentObject Create(ref CreateOrd co, IDataReader reader)
            {
                // Column positions are looked up by alias on every call. The order of the columns
                // in the result set therefore does not matter, but every alias must be present or
                // GetOrdinal throws.
                int pId = reader.GetOrdinal(PC.ButtonProduct.Id.Alias);
                int pButtonId = reader.GetOrdinal(PC.ButtonProduct.ButtonId.Alias);
                int pProductId = reader.GetOrdinal(PC.ButtonProduct.ProductId.Alias);
                int pName = reader.GetOrdinal(PC.ButtonProduct.Name.Alias);
                int pColor = reader.GetOrdinal(PC.ButtonProduct.Color.Alias);
                int pIsSetTimer = reader.GetOrdinal(PC.ButtonProduct.IsSetTimer.Alias);
                int pTimerId = reader.GetOrdinal(PC.ButtonProduct.TimerId.Alias);
                int pResource = reader.GetOrdinal(PC.ButtonProduct.Resource.Alias);
                int pREIndex = reader.GetOrdinal(PC.ButtonProduct.REIndex.Alias);
                
                int pGroupId = reader.GetOrdinal(PC.ButtonProduct.GroupId.Alias);
                int pGroupMCEId = reader.GetOrdinal(PC.ButtonProduct.GroupMCEId.Alias);

                int pPassword = reader.GetOrdinal(PC.ButtonProduct.Password.Alias);
                int pPoint = reader.GetOrdinal(PC.ButtonProduct.Point.Alias);
                int pTypeCode = reader.GetOrdinal(PC.ButtonProduct.TypeCode.Alias);

                // first read the primary key
                long id = reader.GetInt64(pId);
                // The Id column is read with no NULL check, so it must be non-null. The key is
                // passed through the constructor rather than set afterwards.
                ButtonProduct obj = new ButtonProduct(id);

                // now read other data members
                if (!reader.IsDBNull(pButtonId))
                {
                    // Each remaining column is read only when it is not NULL. A NULL column leaves
                    // the field's default: 0, false or the empty string.
                    obj.ButtonId = reader.GetInt64(pButtonId);
                }
                if (!reader.IsDBNull(pProductId))
                {
                    obj.ProductId = reader.GetInt64(pProductId);
                }
                if (!reader.IsDBNull(pName))
                {
                    obj.Name = reader.GetString(pName);
                }
                if (!reader.IsDBNull(pColor))
                {
                    obj.Color = reader.GetString(pColor);
                }
                if (!reader.IsDBNull(pIsSetTimer))
                {
                    obj.IsSetTimer = reader.GetBoolean(pIsSetTimer);
                }
                if (!reader.IsDBNull(pTimerId))
                {
                    obj.TimerId = reader.GetInt64(pTimerId);
                }
                if (!reader.IsDBNull(pResource))
                {
                    // The Resource column is read as a GUID and stored as its text form. Its
                    // standard form is 36 characters with hyphens.
                    obj.Resource = reader.GetGuid(pResource).ToString();
                }
                if (!reader.IsDBNull(pREIndex))
                {
                    // REIndex and Point are read as 32-bit integers, while the id columns are read
                    // as 64-bit.
                    obj.REIndex = reader.GetInt32(pREIndex);
                }

                if (!reader.IsDBNull(pGroupId))
                {
                    obj.GroupId = reader.GetInt64(pGroupId);
                }
                if (!reader.IsDBNull(pGroupMCEId))
                {
                    obj.GroupMCEId = reader.GetInt64(pGroupMCEId);
                }
                if (!reader.IsDBNull(pPassword))
                {
                    obj.Password = reader.GetString(pPassword);
                }
                if (!reader.IsDBNull(pPoint))
                {
                    obj.Point = reader.GetInt32(pPoint);
                }
                if (!reader.IsDBNull(pTypeCode))
                {
                    obj.TypeCode = reader.GetString(pTypeCode);
                }

                return obj;
            }
            #endregion

            #region Save from reader
            /// <summary>
            /// Saves the ButtonProduct using values on current row in <see cref="IDataReader"/>.
            /// It first ensures all ButtonProduct related data are read in the specified order,
            /// then it moves forward without counting the columns - It is the responsibility
            /// of the caller to specify right number of columns in a reader.
            /// </summary>
            /// <param name="obj">The ButtonProduct to save.</param>
            /// <param name="reader">The reader to read from.</param>
            private static void Save(PersistentObject obj, IDataReader reader)
            {
                // Runs on the row returned after an insert or update. It copies the Id into
                // primaryKey, so a new object stops being 0 and later saves update it.
                int pId = reader.GetOrdinal(PC.ButtonProduct.Id.Alias);

                ((ButtonProduct)obj).primaryKey = reader.GetInt64(pId);
            }
            #endregion

            private class MySqlBuilder : SqlBuilder
            {
                public MySqlBuilder()
                { }

                #region Insert sql
                /// <summary>
                /// The column list and the VALUES list must stay in the same order. There are 13
                /// columns, and Id is left out because the database assigns it. Resource is last in
                /// both lists even though the object declares it earlier.
                /// </summary>
                internal static string BuildInsertSql(ButtonProduct buttonProduct)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("INSERT INTO ");
                    sb.Append(PC.ButtonProduct.TableName);
                    sb.Append("(");
                    sb.Append(PC.ButtonProduct.ButtonId.Name);
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.ProductId.Name);
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.Name.Name);
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.Color.Name);
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.IsSetTimer.Name);
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.TimerId.Name);
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.REIndex.Name);
                    sb.Append(",");

                    sb.Append(PC.ButtonProduct.GroupId.Name);
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.GroupMCEId.Name);
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.Password.Name);
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.Point.Name);
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.TypeCode.Name);
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.Resource.Name);

                    sb.Append(") VALUES(");
                    // Numeric and boolean fields are always written through GetLiteral, so 0 and
                    // false are stored as values, never as NULL.
                    sb.Append(GetLiteral(buttonProduct.ButtonId));
                    sb.Append(",");
                    sb.Append(GetLiteral(buttonProduct.ProductId));
                    sb.Append(",");
                    // An empty Name is written as NULL rather than as an empty literal. Color,
                    // Password and TypeCode are handled the same way below.
                    if (buttonProduct.Name != String.Empty)
                    {
                        sb.Append(GetLiteral(buttonProduct.Name));
                    }
                    else
                    {
                        sb.Append(" NULL ");
                    }
                    sb.Append(",");
                    if (buttonProduct.Color != String.Empty)
                    {
                        sb.Append(GetLiteral(buttonProduct.Color));
                    }
                    else
                    {
                        sb.Append(" NULL ");
                    }
                    sb.Append(",");
                    sb.Append(GetLiteral(buttonProduct.IsSetTimer));
                    sb.Append(",");
                    sb.Append(GetLiteral(buttonProduct.TimerId));
                    sb.Append(",");
                    sb.Append(GetLiteral(buttonProduct.REIndex));
                    sb.Append(",");

                    sb.Append(GetLiteral(buttonProduct.GroupId));
                    sb.Append(",");
                    sb.Append(GetLiteral(buttonProduct.GroupMCEId));
                    sb.Append(",");
                    if (buttonProduct.Password != String.Empty)
                    {
                        sb.Append(GetLiteral(buttonProduct.Password));
                    }
                    else
                    {
                        sb.Append(" NULL ");
                    }
                    sb.Append(",");
                    sb.Append(GetLiteral(buttonProduct.Point));
                    sb.Append(",");
                    if (buttonProduct.TypeCode != String.Empty)
                    {
                        sb.Append(GetLiteral(buttonProduct.TypeCode));
                    }
                    else
                    {
                        sb.Append(" NULL ");
                    }
                    sb.Append(",");
                    // An empty Resource gets a new key, as the column's default gives.
                    sb.Append(buttonProduct.Resource != String.Empty ? GetLiteral(buttonProduct.Resource) : " NEWID() ");

                    sb.Append(") ");

                    // Appends the statement that yields the row with the new Id column, which the
                    // save delegate then reads.
                    AppendSelectForInsertSql(PC.ButtonProduct.Id, sb);

                    return sb.ToString();
                }
                #endregion

                #region Update sql
                /// <summary>
                /// Sets the same 13 columns as the insert, in a different order, and matches the
                /// row by Id. Empty strings become NULL, except Resource.
                /// </summary>
                internal static string BuildUpdateSql(ButtonProduct buttonProduct)
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append("UPDATE ");
                    sb.Append(PC.ButtonProduct.TableName);

                    sb.Append(" SET ");
                    sb.Append(PC.ButtonProduct.ProductId.Name);
                    sb.Append(" = ");
                    // ProductId comes before ButtonId in this statement. The order within SET is
                    // free, but every column needs a comma before the next one.
                    sb.Append(GetLiteral(buttonProduct.ProductId));
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.ButtonId.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(buttonProduct.ButtonId));

                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.Name.Name);
                    sb.Append(" = ");
                    if (buttonProduct.Name != String.Empty)
                    {
                        sb.Append(GetLiteral(buttonProduct.Name));
                    }
                    else
                    {
                        sb.Append(" NULL ");
                    }
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.Color.Name);
                    sb.Append(" = ");
                    if (buttonProduct.Color != String.Empty)
                    {
                        sb.Append(GetLiteral(buttonProduct.Color));
                    }
                    else
                    {
                        sb.Append(" NULL ");
                    }
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.IsSetTimer.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(buttonProduct.IsSetTimer));
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.TimerId.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(buttonProduct.TimerId));
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.Resource.Name);
                    sb.Append(" = ");
                    // An empty Resource keeps the stored key: the column is a NOT NULL GUID.
                    sb.Append(buttonProduct.Resource != String.Empty ? GetLiteral(buttonProduct.Resource) : PC.ButtonProduct.Resource.Name);
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.REIndex.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(buttonProduct.REIndex));
                    sb.Append(",");

                    sb.Append(PC.ButtonProduct.GroupId.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(buttonProduct.GroupId));
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.GroupMCEId.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(buttonProduct.GroupMCEId));
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.Password.Name);
                    sb.Append(" = ");
                    if (buttonProduct.Password != String.Empty)
                    {
                        sb.Append(GetLiteral(buttonProduct.Password));
                    }
                    else
                    {
                        sb.Append(" NULL ");
                    }
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.Point.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(buttonProduct.Point));
                    sb.Append(",");
                    sb.Append(PC.ButtonProduct.TypeCode.Name);
                    sb.Append(" = ");
                    if (buttonProduct.TypeCode != String.Empty)
                    {
                        sb.Append(GetLiteral(buttonProduct.TypeCode));
                    }
                    else
                    {
                        // TypeCode is the last assignment, so no comma follows it before WHERE.
                        sb.Append(" NULL ");
                    }

                    sb.Append(" WHERE ");

                    sb.Append(PC.ButtonProduct.Id.Name);
                    sb.Append(" = ");
                    // The key is a long and is appended as plain digits, with no literal quoting.
                    sb.Append(buttonProduct.PrimaryKey);

                    // Appends the statement that returns the Id row, so the save delegate runs for
                    // updates as well as inserts.
                    AppendSelectForUpdateSql(PC.ButtonProduct.Id, buttonProduct, sb);

                    return sb.ToString();
                }
                #endregion


            }
            // End of MySqlBuilder class

        }
        // End of DALAccess class
    }
}
