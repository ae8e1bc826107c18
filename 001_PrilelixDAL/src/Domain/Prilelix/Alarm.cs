using System.Text;
using System.Collections;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.DataAccess;
using System.Data;
using Prilelix.DAL.Domain.Common;
using System.Collections.Generic;
using System.Globalization;
using Prilelix.DAL.DataAccess.SqlAccess;

namespace Prilelix.DAL.Domain.Prilelix
{
    /// <summary>
    /// Camera alarm record that ties a product code and a command to a camera, stored through the
    /// nested DALAccess class.
    /// </summary>
    public sealed class Alarm : PersistentObject
    {
        /// <summary>
        /// Separate from the inherited primaryKey, which is the value that Save and Delete actually
        /// use.
        /// </summary>
        long strId;
        int strCameraId;
        string strProductId = string.Empty;
        string strCommand = string.Empty;

        #region Constructors
        public Alarm() { }

        public Alarm(long primaryKey)
            : base(primaryKey) { }
        #endregion

        #region Attributes

        public long Id
        {
            get { return strId != 0 ? strId : primaryKey; }
            set { strId = value; }
        }

        public string ProductCode
        {
            get { return strProductId; }
            set { strProductId = value; }
        }

        public string Command
        {
            get { return strCommand; }
            set { strCommand = value; }
        }

        public int CameraId
        {
            get { return strCameraId; }
            set { strCameraId = value; }
        }
        #endregion
        #region Public Methods

        #region GetByPrimaryKey
        /// <summary>Returns an Alarm object using the supplied primary key</summary>
        /// <param name="primaryKey"> </param>
        /// <returns></returns>
        public static Alarm GetByPrimaryKey(long primaryKey)
        {
            return DALAccess.GetByPrimaryKey(primaryKey);
        }
        #endregion
        #region GetList
        /// <summary>
        /// Returns a collection of Alarm objects.</summary>
        /// <param name="ids"></param>
        /// <returns>The ArrayList</returns>
        public static ArrayList GetBy(List<long> ids)
        {
            return DALAccess.GetBy(ids);
        }

        /// <summary> 
        /// Returns a collection of Alarm objects based on the given Filters and SortFields.</summary>
        /// <param name="rows">The number of rows to return.</param>
        /// <param name="filters">A collection of SqlFilter objects that are combined using the <b>AND</b> SqlOperator. The collection can be null or empty to return all records.</param>
        /// <param name="sortFields">A collection of SortField objects that determines how the data are to be sorted. The collection can be null or empty if no sorting is required.</param>
        /// <returns>The ArrayList</returns>
        public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
        {
            return DALAccess.GetList(rows, filters, sortFields);
        }

        /// <summary> 
        /// Returns a collection of Alarm objects based on the given Filters and SortFields.</summary>
        /// <param name="filters">A collection of SqlFilter objects that are combined using the <b>AND</b> SqlOperator. The collection can be null or empty to return all records.</param>
        /// <param name="sortFields">A collection of SortField objects that determines how the data are to be sorted. The collection can be null or empty if no sorting is required.</param>
        /// <returns>The ArrayList</returns>
        public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
        {
            return DALAccess.GetList(filters, sortFields);
        }
        #endregion
        #region Save
        /// <summary>Saves the Alarm object.</summary>
        public void Save()
        {
            DALAccess.Save(this);
        }

        /// <summary>Saves the Alarm objects.</summary>
        public static void Save(ArrayList list)
        {
            // Returns early on an empty list so the batch save never runs an empty command text.
            if (list.Count == 0)
            {
                return;
            }
            DALAccess.Save(list);
        }
        #endregion
        #region Delete
        public static void Delete(Alarm alarm)
        {
            DALAccess.Delete(alarm);
        }

        public static void Delete(string ids)
        {
            DALAccess.Delete(ids);
        }
        #endregion
        #endregion
        #region Nested type: DALAccess

        sealed class DALAccess : AccessBase
        {
            static readonly CreateDelegate create = Create;
            static readonly SaveDelegate save = Save;

            DALAccess()
            { }

            #region GetPrimaryKey

            public static Alarm GetByPrimaryKey(long primaryKey)
            {
                // A key of zero marks an object that was never saved, so no query is issued and
                // null is returned.
                if (primaryKey == 0)
                {
                    return null;
                }
                string cmdText = GenericSqlBuilder.BuildGetBySql(PC.Alarm.Id, primaryKey);
                return ExecuteGetCommand(create, cmdText, false) as Alarm;
            }
            #endregion
            #region GetList
            public static ArrayList GetBy(List<long> ids)
            {
                // Returns an empty list without a query for no ids, which also avoids building an
                // IN clause with nothing inside it.
                if (ids.Count == 0)
                {
                    return new ArrayList();
                }
                string cmdText = GenericSqlBuilder.BuildGetListBySql(PC.Alarm.Id, ids);
                return ExecuteGetListCommand(create, cmdText);
            }

            public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                string cmdText = GenericSqlBuilder.BuildGetListSql(rows, PC.Alarm, filters, sortFields);
                return ExecuteGetListCommand(create, cmdText);
            }

            public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
                string cmdText = GenericSqlBuilder.BuildGetListSql(PC.Alarm, filters, sortFields);
                return ExecuteGetListCommand(create, cmdText);
            }
            #endregion
            #region Save

            public static void Save(Alarm alarm)
            {
                string cmdText;

                // A zero primaryKey means the row has never been inserted, and any other value is
                // taken as an existing row to update.
                if (alarm.primaryKey == 0)
                {
                    cmdText = MySqlBuilder.BuildInsertSql(alarm);
                }
                else
                {
                    cmdText = MySqlBuilder.BuildUpdateSql(alarm);
                }

                // The insert or update and its trailing select run as one command, and the save
                // delegate reads the key back from the returned row.
                ExecuteInsertOrUpdateOnSameCommand(save, alarm, cmdText);
            }

            public static void Save(ArrayList list)
            {
                StringBuilder builder = new StringBuilder();
                // Every object becomes its own statement in a single batch, separated by newlines,
                // so the whole list goes to the database in one round trip.
                foreach (Alarm obj in list)
                {
                    if (obj.primaryKey == 0)
                    {
                        builder.Append(MySqlBuilder.BuildInsertSql(obj));
                    }
                    else
                    {
                        builder.Append(MySqlBuilder.BuildUpdateSql(obj));
                    }
                    builder.Append("\n");
                }
                // The same save delegate is applied to the list, so each new object should receive
                // its generated key from the batch results.
                ExecuteInsertOrUpdateOnSameCommand(save, list, builder.ToString());
            }
            #endregion
            #region Delete

            public static void Delete(Alarm alarm)
            {
                string cmdText = GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.Alarm.Id, alarm.PrimaryKey);
                ExecuteDeleteCommand(cmdText);
            }

            public static void Delete(string ids)
            {
                string cmdText;
                // The id string is rebuilt by ToIdList, so only parsed integers go into the IN
                // list.
                // With no id parsed nothing is deleted: an empty IN () list is not valid SQL.
                if (ToIdList(ids).Length == 0)
                    return;
                cmdText = "DELETE " + PC.Alarm.TableName + " WHERE Id IN (" + ToIdList(ids) + ")";
                ExecuteDeleteCommand(cmdText);
            }

            static string ToIdList(string ids)
            {
                // Tokens that do not parse as integers are dropped silently, and duplicates are
                // kept. For example " 3, x,7" gives "3,7".
                List<string> parts = new List<string>();
                if (ids != null)
                {
                    foreach (string part in ids.Split(','))
                    {
                        long id;
                        // Uses the invariant culture, so parsing and formatting do not depend on
                        // the machine's regional settings.
                        if (long.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                        {
                            parts.Add(id.ToString(CultureInfo.InvariantCulture));
                        }
                    }
                }
                return string.Join(",", parts);
            }
            #endregion

            /// <summary>
            /// Builds an Alarm from the current reader row. Columns are found by alias, so the
            /// select must return every alias listed here.
            /// </summary>
            static PersistentObject Create(ref CreateOrd co, IDataReader reader)
            {
                int primaryKeyOrd = reader.GetOrdinal(PC.Alarm.Id.Alias);
                int strProductIdOrd = reader.GetOrdinal(PC.Alarm.ProductId.Alias);
                int strCommandOrd = reader.GetOrdinal(PC.Alarm.Command.Alias);
                int strCameraIdOrd = reader.GetOrdinal(PC.Alarm.CameraId.Alias);

                // The Id column is read without a null check, so it must never be DBNull.
                long primaryKey = reader.GetInt64(primaryKeyOrd);

                Alarm alarm = new Alarm(primaryKey);
                // A DBNull column leaves the field at its default: an empty string for text, and
                // zero for CameraId.
                if (!reader.IsDBNull(strProductIdOrd))
                {
                    alarm.ProductCode = reader.GetString(strProductIdOrd);
                }
                if (!reader.IsDBNull(strCommandOrd))
                {
                    alarm.Command = reader.GetString(strCommandOrd);
                }
                if (!reader.IsDBNull(strCameraIdOrd))
                {
                    alarm.CameraId = reader.GetInt32(strCameraIdOrd);
                }
                return alarm;
            }

            // There are no columns apart from the primary key columns that needs to be updated
            static void Save(PersistentObject obj, IDataReader reader)
            {
                int primaryKeyOrd = reader.GetOrdinal(PC.Alarm.Id.Alias);
                Alarm commodity = (Alarm)obj;
                commodity.primaryKey = reader.GetInt64(primaryKeyOrd);
            }

            #region MySqlBuilder
            /// <summary>
            /// Builds the statements by hand, and every value passes through GetLiteral before it
            /// goes into the SQL text.
            /// </summary>
            class MySqlBuilder : SqlBuilder
            {
                internal static string BuildInsertSql(Alarm alarm)
                {
                    StringBuilder stb = new StringBuilder();
                    // Id is left out of the column list, so the database generates it and the
                    // select added below returns it.
                    stb.Append("INSERT INTO ");
                    stb.Append(PC.Alarm.TableName);
                    stb.Append("(");
                    stb.Append(PC.Alarm.ProductId.Name);
                    stb.Append(",");
                    stb.Append(PC.Alarm.Command.Name);
                    stb.Append(",");
                    stb.Append(PC.Alarm.CameraId.Name);
                    stb.Append(") VALUES(");
                    stb.Append(GetLiteral(alarm.ProductCode));
                    stb.Append(",");
                    stb.Append(GetLiteral(alarm.Command));
                    stb.Append(",");
                    stb.Append(GetLiteral(alarm.CameraId));
                    stb.Append(") ");
                    // The appended select returns the new Id, which the Save delegate then reads.
                    AppendSelectForInsertSql(PC.Alarm.Id, stb);
                    return stb.ToString();
                }

                internal static string BuildUpdateSql(Alarm alarm)
                {
                    StringBuilder stb = new StringBuilder();
                    stb.Append("UPDATE ");
                    stb.Append(PC.Alarm.TableName);
                    stb.Append(" SET ");
                    stb.Append(PC.Alarm.ProductId.Name);
                    stb.Append(" = ");
                    stb.Append(GetLiteral(alarm.ProductCode));
                    stb.Append(",");
                    stb.Append(PC.Alarm.Command.Name);
                    stb.Append(" = ");
                    stb.Append(GetLiteral(alarm.Command));
                    stb.Append(",");
                    stb.Append(PC.Alarm.CameraId.Name);
                    stb.Append(" = ");
                    stb.Append(GetLiteral(alarm.CameraId));

                    // The WHERE clause uses the inherited PrimaryKey, not the Id property, so
                    // setting Id has no effect on which row is updated.
                    stb.Append(" WHERE ");
                    stb.Append(PC.Alarm.Id.Name);
                    stb.Append(" = ");
                    stb.Append(alarm.PrimaryKey);

                    // The appended select returns a row after the update, so the save delegate can
                    // read the key the same way it does for inserts.
                    AppendSelectForUpdateSql(PC.Alarm.Id, alarm, stb);

                    return stb.ToString();
                }
            }
            #endregion
        }
        #endregion
    }
}
