/*
 * Maps one row of the Button table to an object and back. The static methods on Button forward to
 * the private nested DALAccess. DALAccess builds SQL text through GenericSqlBuilder or its own
 * MySqlBuilder, then hands it with the create or save delegate to the AccessBase execute helpers.
 * Reads pass each reader row through Create. Writes pick INSERT or UPDATE by whether primaryKey is
 * still zero, and the save delegate then copies the returned Id into primaryKey, so the object
 * counts as stored from then on.
 */
using System.Text;
using System.Data.SqlClient;
using System.Data;

using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.DataAccess.SqlAccess;
using Prilelix.DAL.Domain.Common;
using System.Collections;
using System.Collections.Generic;

namespace Prilelix.DAL.Domain.Prilelix
{
    /// <summary>
    /// String fields start as empty strings, so a NULL column read by Create leaves "" rather than
    /// null.
    /// </summary>
    public sealed class Button : global::Prilelix.DAL.Domain.Common.PersistentObject
    {
        /// <summary>
        /// Explicit Id value. Zero means not set, and the Id getter then falls back to the
        /// inherited primaryKey.
        /// </summary>
        private long strId;
        private string strCode = string.Empty;
        private string strName = string.Empty;
        private string strCommand = string.Empty;
        private string strCommand2 = string.Empty;
        /// <summary>
        /// Raw image bytes. This stays null when the column is NULL or holds a value that is not a
        /// byte array.
        /// </summary>
        private byte[] strAImage;
        private string strWImage = string.Empty;
        private bool strisLocked;
        private string strL0 = string.Empty;
        private string strL1 = string.Empty;
        private string strL2 = string.Empty;
        private string strL3 = string.Empty;
        private string strL4 = string.Empty;
        private string strL5 = string.Empty;
        private string strL6 = string.Empty;
        private string strL7 = string.Empty;
        private long strGroupId;
        private bool strisOutput;
        #region UP

        /// <summary>
        /// Creates an unsaved object. Save treats its zero key as a new row and inserts it.
        /// </summary>
        public Button():base()
        {
        }

        /// <summary>
        /// Create uses this constructor to build an object for a row already in the table.
        /// </summary>
        public Button(long primaryKey):base(primaryKey)
        {
        }

        #endregion

        #region Properties

        public long Id
        {
            // Example: new Button(42) with Id never set returns 42, and after Id = 7 it returns 7.
            // Save and Delete work from primaryKey, not from this value.
            get { return strId != 0 ? strId : primaryKey; }
            set { strId = value; }
        }

        public string Code
        {
            get { return strCode; }
            set { strCode = value; }
        }

        public string Name
        {
            get { return strName; }
            set { strName = value; }
        }

        public string Command
        {
            get { return strCommand; }
            set { strCommand = value; }
        }

        public string Command2
        {
            get { return strCommand2; }
            set { strCommand2 = value; }
        }

        public byte[] AImage
        {
            get { return strAImage; }
            set { strAImage = value; }
        }

        public string WImage
        {
            get { return strWImage; }
            set { strWImage = value; }
        }

        /// <summary>
        /// Filled from and written to the Locked column.
        /// </summary>
        public bool isLocked
        {
            get { return strisLocked; }
            set { strisLocked = value; }
        }

        public bool isOutput
        {
            get { return strisOutput; }
            set { strisOutput = value; }
        }
        
        /// <summary>
        /// L0 to L7 are filled by Create but are not among the columns MySqlBuilder writes.
        /// </summary>
        public string L0
        {
            get { return strL0; }
            set { strL0 = value; }
        }

        public string L1
        {
            get { return strL1; }
            set { strL1 = value; }
        }

        public string L2
        {
            get { return strL2; }
            set { strL2 = value; }
        }

        public string L3
        {
            get { return strL3; }
            set { strL3 = value; }
        }

        public string L4
        {
            get { return strL4; }
            set { strL4 = value; }
        }

        public string L5
        {
            get { return strL5; }
            set { strL5 = value; }
        }

        public string L6
        {
            get { return strL6; }
            set { strL6 = value; }
        }

        public string L7
        {
            get { return strL7; }
            set { strL7 = value; }
        }

        public long GroupId
        {
            get { return strGroupId; }
            set { strGroupId = value; }
        }

        #endregion

        #region Get

        /// <summary>
        /// A key of 0 returns null without querying.
        /// </summary>
        public static Button GetByPrimaryKey(long primaryKey) {
            return DALAccess.GetByPrimaryKey(primaryKey);
        }
        /// <summary>
        /// An empty list returns an empty ArrayList without querying. The list must not be null,
        /// because its Count is read.
        /// </summary>
        public static ArrayList GetBy(List<long> ids)
        {
            return DALAccess.GetBy(ids);
        }

        public static ArrayList GetBy(List<string> code)
        {
            return DALAccess.GetBy(code);
        }

        /// <summary>
        /// Works like the two-argument overload but also passes rows to BuildGetListSql.
        /// </summary>
        public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
        {
            return DALAccess.GetList(rows,filters,sortFields);
        }

        public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
        {
            return DALAccess.GetList(filters, sortFields);
        }

        /// <summary>
        /// Returns Buttons reached through the ButtonRoom and Room join, narrowed by filters.
        /// </summary>
        public static ArrayList GetListBy(FilterCollection filters)
        {
            return DALAccess.GetListBy(filters);
        }

        #endregion

        #region Save

        /// <summary>
        /// Inserts when primaryKey is zero and updates otherwise. After an insert the new key is
        /// stored in primaryKey, so a second Save updates the same row.
        /// </summary>
        public void Save()
        {
            DALAccess.Save(this);
        }

        public static void Save(ArrayList list)
        {
            // An empty list skips the database call. A null list throws here.
            if (list.Count == 0) return;
            DALAccess.Save(list);
        }

        #endregion

        #region Delete

        public static void Delete(Button button)
        {
            DALAccess.Delete(button);
        }

        /// <summary>
        /// ids is a comma-separated list of numeric keys, for example "3,7".
        /// </summary>
        public static void Delete(string ids)
        {
            DALAccess.Delete(ids);
        }

        #endregion

        #region Inner Access class

        /// <summary>
        /// Holds all the SQL work for Button. The private constructor leaves it with static members
        /// only, and the two delegates are built once and reused on every call.
        /// </summary>
        private sealed class DALAccess : AccessBase
        {
            /// <summary>
            /// create turns a reader row into a Button. save writes the key read back after an
            /// insert or update into the object.
            /// </summary>
            private static readonly CreateDelegate create = new CreateDelegate(Create);
            private static readonly SaveDelegate save = new SaveDelegate(Save);

            private DALAccess()
            {
            }

            public static Button GetByPrimaryKey(long primaryKey)
            {
                if (primaryKey == 0)
                    return null;

                string sql = GenericSqlBuilder.BuildGetBySql(PC.Button.Id, primaryKey);

                return ExecuteGetCommand(create, sql, false) as Button;
            }

            public static ArrayList GetBy(List<long> ids)
            {
                if (ids.Count == 0)
                    return new ArrayList();

                string sql = GenericSqlBuilder.BuildGetListBySql(PC.Button.Id, ids);

                return ExecuteGetListCommand(create, sql);
            }

            public static ArrayList GetBy(List<string> code)
            {
                if (code.Count == 0)
                    return new ArrayList();

                string sql = GenericSqlBuilder.BuildGetListBySql(PC.Button.Code, code);

                return ExecuteGetListCommand(create, sql);
            }

            public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                string sql = GenericSqlBuilder.BuildGetListSql(rows, PC.Button, filters, sortFields);

                return ExecuteGetListCommand(create, sql);
            }

            public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
                string sql = GenericSqlBuilder.BuildGetListSql(PC.Button, filters, sortFields);

                return ExecuteGetListCommand(create, sql);
            }

            public static ArrayList GetListBy(FilterCollection filters)
            {
                ArrayList selectFields = new ArrayList();
                ArrayList joinFields = new ArrayList();

                // The select list holds the Button primary column and ButtonRoom.RoomId. The join
                // list holds ButtonRoom.ButtonId and Room.Id. Every row of the result is then
                // passed through Create.
                selectFields.Add(PC.Button.PrimaryColumn);
                selectFields.Add(PC.ButtonRoom.RoomId);
                joinFields.Add(PC.ButtonRoom.ButtonId);
                joinFields.Add(PC.Room.Id);

                string sql = GenericSqlBuilder.BuildGetByJoinSql(selectFields, joinFields, filters);

                return ExecuteGetListCommand(create, sql);
            }

            public static void Save(Button button)
            {
                string sql;

                // A key of 0 means the object has never been stored.
                if (button.primaryKey == 0)
                {
                    sql = MySqlBuilder.BuildInsertSql(button);
                }
                else
                {
                    sql = MySqlBuilder.BuildUpdateSql(button);
                }
                // The save delegate reads the returned Id, so after an insert button.primaryKey
                // holds the new key.
                ExecuteInsertOrUpdateOnSameCommand(save, button, sql);
            }

            public static void Save(ArrayList list)
            {
                // Builds one batch with an INSERT or UPDATE per element, each followed by a
                // newline. For example, a new button and a stored one give "INSERT ...\nUPDATE
                // ...\n". Any element that is not a Button makes the foreach cast throw.
                StringBuilder sb = new StringBuilder();
                foreach (Button button in list)
                {
                    if (button.primaryKey == 0)
                    {
                        sb.Append(MySqlBuilder.BuildInsertSql(button));
                    }
                    else
                    {
                        sb.Append(MySqlBuilder.BuildUpdateSql(button));
                    }
                    sb.Append("\n");
                }
                // The whole list goes with the batch, so the save delegate can write the returned
                // keys back into the elements.
                ExecuteInsertOrUpdateOnSameCommand(save, list, sb.ToString());
            }

            public static void Delete(Button button)
            {
                // Deletes by PrimaryKey, not by the Id property.
                string sql = GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.Button.Id, button.PrimaryKey);
                ExecuteDeleteCommand(sql);
            }

            public static void Delete(string ids)
            {
                // Each comma-separated part is trimmed and parsed as a long, and only parsed
                // numbers, printed again with ToString, reach the SQL. Example: " 3, x,7" gives
                // "3,7". A null input, "" or "x" leaves the list empty, and the method returns
                // without running anything.
                List<string> safeIds = new List<string>();
                if (ids != null)
                {
                    foreach (string part in ids.Split(','))
                    {
                        long id;
                        if (long.TryParse(part.Trim(), out id))
                            safeIds.Add(id.ToString());
                    }
                }
                if (safeIds.Count == 0)
                    return;

                // For the example above this builds "DELETE <table> WHERE Id IN (3,7)".
                string sql = "DELETE " + PC.Button.TableName + " WHERE Id IN (" + string.Join(",", safeIds.ToArray()) + ")";
                ExecuteDeleteCommand(sql);
            }

            /// <summary>
            /// Looks up every column ordinal by alias before reading. GetOrdinal throws on a
            /// missing alias, so any query run with create must return all of these columns.
            /// </summary>
            private static PersistentObject Create(ref CreateOrd co, IDataReader reader)
            {
                int primaryKeyIndex = reader.GetOrdinal(PC.Button.Id.Alias);
                int CodeIndex = reader.GetOrdinal(PC.Button.Code.Alias);
                int NameIndex = reader.GetOrdinal(PC.Button.Name.Alias);
                int CommandIndex = reader.GetOrdinal(PC.Button.Command.Alias);
                int Command2Index = reader.GetOrdinal(PC.Button.Command2.Alias);
                int AImageIndex = reader.GetOrdinal(PC.Button.AImage.Alias);
                int WImageIndex = reader.GetOrdinal(PC.Button.WImage.Alias);
                int LockedIndex = reader.GetOrdinal(PC.Button.Locked.Alias);
                int L0Index = reader.GetOrdinal(PC.Button.L0.Alias);
                int L1Index = reader.GetOrdinal(PC.Button.L1.Alias);
                int L2Index = reader.GetOrdinal(PC.Button.L2.Alias);
                int L3Index = reader.GetOrdinal(PC.Button.L3.Alias);
                int L4Index = reader.GetOrdinal(PC.Button.L4.Alias);
                int L5Index = reader.GetOrdinal(PC.Button.L5.Alias);
                int L6Index = reader.GetOrdinal(PC.Button.L6.Alias);
                int L7Index = reader.GetOrdinal(PC.Button.L7.Alias);
                int GroupIdIndex = reader.GetOrdinal(PC.Button.GroupId.Alias);
                int isOutputIndex = reader.GetOrdinal(PC.Button.IsOutput.Alias);

                // Id is read with no DBNull check, so it must not be NULL.
                long primaryKey = reader.GetInt64(primaryKeyIndex);

                Button button = new Button(primaryKey);

                // NULL columns are skipped, so those fields keep their defaults: "" for strings,
                // null for AImage, false for the flags and 0 for GroupId.
                if (!reader.IsDBNull(CodeIndex)) button.Code = reader.GetString(CodeIndex);
                if (!reader.IsDBNull(NameIndex)) button.Name = reader.GetString(NameIndex);
                if (!reader.IsDBNull(CommandIndex)) button.Command = reader.GetString(CommandIndex);
                if (!reader.IsDBNull(Command2Index)) button.Command2 = reader.GetString(Command2Index);
                // The "as byte[]" cast leaves AImage null when the value has another type.
                if (!reader.IsDBNull(AImageIndex)) button.AImage = reader.GetValue(AImageIndex) as byte[];
                if (!reader.IsDBNull(WImageIndex)) button.WImage = reader.GetString(WImageIndex);
                if (!reader.IsDBNull(LockedIndex)) button.isLocked = reader.GetBoolean(LockedIndex);
                if (!reader.IsDBNull(L0Index)) button.L0 = reader.GetString(L0Index);
                if (!reader.IsDBNull(L1Index)) button.L1 = reader.GetString(L1Index);
                if (!reader.IsDBNull(L2Index)) button.L2 = reader.GetString(L2Index);
                if (!reader.IsDBNull(L3Index)) button.L3 = reader.GetString(L3Index);
                if (!reader.IsDBNull(L4Index)) button.L4 = reader.GetString(L4Index);
                if (!reader.IsDBNull(L5Index)) button.L5 = reader.GetString(L5Index);
                if (!reader.IsDBNull(L6Index)) button.L6 = reader.GetString(L6Index);
                if (!reader.IsDBNull(L7Index)) button.L7 = reader.GetString(L7Index);
                if (!reader.IsDBNull(GroupIdIndex)) button.GroupId = reader.GetInt64(GroupIdIndex);
                if (!reader.IsDBNull(isOutputIndex)) button.isOutput = reader.GetBoolean(isOutputIndex);

                return button;
            }

            /// <summary>
            /// Reads the Id column from the row the statement returns and stores it in primaryKey.
            /// From then on Save on this object builds an UPDATE.
            /// </summary>
            private static void Save(PersistentObject obj, IDataReader reader)
            {
                int primaryKeyIndex = reader.GetOrdinal(PC.Button.Id.Alias);

                ((Button)obj).primaryKey = reader.GetInt64(primaryKeyIndex);
            }

            private class MySqlBuilder : SqlBuilder
            {
                /// <summary>
                /// The column list and the VALUES list must keep the same order, because values are
                /// matched to columns by position. AImage and L0 to L7 are not written.
                /// </summary>
                internal static string BuildInsertSql(Button button)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("INSERT INTO ");
                    sb.Append(PC.Button.TableName);
                    sb.Append("(");
                    sb.Append(PC.Button.Code.Name); sb.Append(",");
                    sb.Append(PC.Button.Name.Name); sb.Append(",");
                    sb.Append(PC.Button.Command.Name); sb.Append(",");
                    sb.Append(PC.Button.WImage.Name); sb.Append(",");
                    sb.Append(PC.Button.Locked.Name); sb.Append(",");
                    sb.Append(PC.Button.Command2.Name); sb.Append(",");
                    sb.Append(PC.Button.GroupId.Name); sb.Append(",");
                    sb.Append(PC.Button.IsOutput);
                    sb.Append(") VALUES(");
                    sb.Append(GetLiteral(button.Code)); sb.Append(",");
                    sb.Append(GetLiteral(button.Name)); sb.Append(",");
                    sb.Append(GetLiteral(button.Command)); sb.Append(",");
                    sb.Append(GetLiteral(button.WImage)); sb.Append(",");
                    sb.Append(GetLiteral(button.isLocked)); sb.Append(",");

                    // An empty Command2 is written as NULL, and any other value goes through
                    // GetLiteral. A NULL read back by Create leaves Command2 as "", so an empty
                    // value stays empty on the round trip.
                    if (button.Command2 != string.Empty)
                        sb.Append(GetLiteral(button.Command2));
                    else
                        sb.Append(" NULL ");
                    sb.Append(",");

                    sb.Append(GetLiteral(button.GroupId)); sb.Append(",");
                    sb.Append(GetLiteral(button.isOutput));
                    sb.Append(") ");
                    // Appends a select of the Id column, which the save delegate reads to fill
                    // primaryKey.
                    AppendSelectForInsertSql(PC.Button.Id, sb);
                    return sb.ToString();
                }

                internal static string BuildUpdateSql(Button button)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("UPDATE ");
                    sb.Append(PC.Button.TableName);
                    sb.Append(" SET ");
                    sb.Append(PC.Button.Code.Name); sb.Append(" = "); sb.Append(GetLiteral(button.Code)); sb.Append(",");
                    sb.Append(PC.Button.Name.Name); sb.Append(" = "); sb.Append(GetLiteral(button.Name)); sb.Append(",");
                    sb.Append(PC.Button.Command.Name); sb.Append(" = "); sb.Append(GetLiteral(button.Command)); sb.Append(",");
                    sb.Append(PC.Button.WImage.Name); sb.Append(" = "); sb.Append(GetLiteral(button.WImage)); sb.Append(",");
                    sb.Append(PC.Button.Locked.Name); sb.Append(" = "); sb.Append(GetLiteral(button.isLocked)); sb.Append(",");
                    sb.Append(PC.Button.Command2.Name); sb.Append(" = ");
                    // Uses the same rule as the insert: an empty Command2 becomes NULL.
                    if (button.Command2 != string.Empty)
                        sb.Append(GetLiteral(button.Command2));
                    else
                        sb.Append(" NULL ");
                    sb.Append(",");
                    sb.Append(PC.Button.GroupId.Name); sb.Append(" = "); sb.Append(GetLiteral(button.GroupId)); sb.Append(",");
                    sb.Append(PC.Button.IsOutput.Name); sb.Append(" = "); sb.Append(GetLiteral(button.isOutput));
                    sb.Append(" WHERE ");
                    // The row is picked by PrimaryKey, which is appended as a plain number.
                    sb.Append(PC.Button.Id.Name); sb.Append(" = "); sb.Append(button.PrimaryKey);

                    // Appends a select for the updated row, so the save delegate can read its Id
                    // back.
                    AppendSelectForUpdateSql(PC.Button.Id, button, sb);

                    return sb.ToString();
                }

            }
        }

        #endregion
    }
}
