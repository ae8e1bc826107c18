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
    /// Detail record that links a button product to an alarm, with the same load, save and delete
    /// flow as Alarm.
    /// </summary>
    public sealed class AlarmDetail : PersistentObject
    {
        /// <summary>
        /// Separate from the inherited primaryKey, which is the value that Save and Delete actually
        /// use.
        /// </summary>
        long strId;
        long strButtonProductId;
        long strAlarmId;
        #region Constructors
        public AlarmDetail() { }

        public AlarmDetail(long primaryKey)
            : base(primaryKey) { }
        #endregion

        #region Attributes

        public long Id
        {
            get { return strId != 0 ? strId : primaryKey; }
            set { strId = value; }
        }

        public long ButtonProductId
        {
            get { return strButtonProductId; }
            set { strButtonProductId = value; }
        }

        public long AlarmId
        {
            get { return strAlarmId; }
            set { strAlarmId = value; }
        }
        #endregion
        #region Public Methods

        #region GetByPrimaryKey
        /// <summary>Returns an AlarmDetail object using the supplied primary key</summary>
        /// <param name="primaryKey"> </param>
        /// <returns></returns>
        public static AlarmDetail GetByPrimaryKey(long primaryKey)
        {
            return AlarmDetail.DALAccess.GetByPrimaryKey(primaryKey);
        }
        #endregion
        #region GetList
        /// <summary>
        /// Returns a collection of AlarmDetail objects.</summary>
        /// <param name="ids"></param>
        /// <returns>The ArrayList</returns>
        public static ArrayList GetBy(List<long> ids)
        {
            return DALAccess.GetBy(ids);
        }

        /// <summary> 
        /// Returns a collection of AlarmDetail objects based on the given Filters and SortFields.</summary>
        /// <param name="rows">The number of rows to return.</param>
        /// <param name="filters">A collection of SqlFilter objects that are combined using the <b>AND</b> SqlOperator. The collection can be null or empty to return all records.</param>
        /// <param name="sortFields">A collection of SortField objects that determines how the data are to be sorted. The collection can be null or empty if no sorting is required.</param>
        /// <returns>The ArrayList</returns>
        public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
        {
            return DALAccess.GetList(rows, filters, sortFields);
        }

        /// <summary> 
        /// Returns a collection of AlarmDetail objects based on the given Filters and SortFields.</summary>
        /// <param name="filters">A collection of SqlFilter objects that are combined using the <b>AND</b> SqlOperator. The collection can be null or empty to return all records.</param>
        /// <param name="sortFields">A collection of SortField objects that determines how the data are to be sorted. The collection can be null or empty if no sorting is required.</param>
        /// <returns>The ArrayList</returns>
        public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
        {
            return DALAccess.GetList(filters, sortFields);
        }
        #endregion
        #region Save
        /// <summary>Saves the AlarmDetail object.</summary>
        public void Save()
        {
            DALAccess.Save(this);
        }

        /// <summary>Saves the AlarmDetail objects.</summary>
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
        public static void Delete(AlarmDetail alarmDetail)
        {
            DALAccess.Delete(alarmDetail);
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

            public static AlarmDetail GetByPrimaryKey(long primaryKey)
            {
                // A key of zero marks an object that was never saved, so no query is issued and
                // null is returned.
                if (primaryKey == 0)
                {
                    return null;
                }
                string cmdText = GenericSqlBuilder.BuildGetBySql(PC.AlarmDetail.Id, primaryKey);
                return ExecuteGetCommand(create, cmdText, false) as AlarmDetail;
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
                string cmdText = GenericSqlBuilder.BuildGetListBySql(PC.AlarmDetail.Id, ids);
                return ExecuteGetListCommand(create, cmdText);
            }

            public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                string cmdText = GenericSqlBuilder.BuildGetListSql(rows, PC.AlarmDetail, filters, sortFields);
                return ExecuteGetListCommand(create, cmdText);
            }

            public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
                string cmdText = GenericSqlBuilder.BuildGetListSql(PC.AlarmDetail, filters, sortFields);
                return ExecuteGetListCommand(create, cmdText);
            }
            #endregion
            #region Save

            public static void Save(AlarmDetail alarmDetail)
            {
                string cmdText;

                // A zero primaryKey means insert, and any other value means update of an existing
                // row.
                if (alarmDetail.primaryKey == 0)
                {
                    cmdText = MySqlBuilder.BuildInsertSql(alarmDetail);
                }
                else
                {
                    cmdText = MySqlBuilder.BuildUpdateSql(alarmDetail);
                }

                // The insert or update and its trailing select run as one command, and the save
                // delegate reads the key back from the returned row.
                ExecuteInsertOrUpdateOnSameCommand(save, alarmDetail, cmdText);
            }

            public static void Save(ArrayList list)
            {
                StringBuilder builder = new StringBuilder();
                // Every object becomes its own statement in a single batch, separated by newlines,
                // sent in one round trip.
                foreach (AlarmDetail obj in list)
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
                ExecuteInsertOrUpdateOnSameCommand(save, list, builder.ToString());
            }
            #endregion
            #region Delete

            public static void Delete(AlarmDetail alarmDetail)
            {
                string cmdText = GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.AlarmDetail.Id, alarmDetail.PrimaryKey);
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
                cmdText = "DELETE " + PC.AlarmDetail.TableName + " WHERE Id IN (" + ToIdList(ids) + ")";
                ExecuteDeleteCommand(cmdText);
            }

            static string ToIdList(string ids)
            {
                // Tokens that do not parse as integers are dropped and duplicates are kept. For
                // example "5,,9" gives "5,9".
                List<string> parts = new List<string>();
                if (ids != null)
                {
                    foreach (string part in ids.Split(','))
                    {
                        long id;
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
            /// Builds an AlarmDetail from the current reader row. Columns are found by alias, and
            /// the Id must not be DBNull.
            /// </summary>
            static PersistentObject Create(ref CreateOrd co, IDataReader reader)
            {
                int primaryKeyOrd = reader.GetOrdinal(PC.AlarmDetail.Id.Alias);
                int strButtonProductIdOrd = reader.GetOrdinal(PC.AlarmDetail.ButtonProductId.Alias);
                int strAlarmIdOrd = reader.GetOrdinal(PC.AlarmDetail.AlarmId.Alias);

                long primaryKey = reader.GetInt64(primaryKeyOrd);

                AlarmDetail alarmDetail = new AlarmDetail(primaryKey);
                // A DBNull link column leaves the value at zero.
                if (!reader.IsDBNull(strButtonProductIdOrd))
                {
                    alarmDetail.ButtonProductId = reader.GetInt64(strButtonProductIdOrd);
                }
                if (!reader.IsDBNull(strAlarmIdOrd))
                {
                    alarmDetail.AlarmId = reader.GetInt64(strAlarmIdOrd);
                }
                return alarmDetail;
            }

            // There are no columns apart from the primary key columns that needs to be updated
            static void Save(PersistentObject obj, IDataReader reader)
            {
                int primaryKeyOrd = reader.GetOrdinal(PC.AlarmDetail.Id.Alias);
                AlarmDetail commodity = (AlarmDetail)obj;
                commodity.primaryKey = reader.GetInt64(primaryKeyOrd);
            }

            #region MySqlBuilder
            class MySqlBuilder : SqlBuilder
            {
                internal static string BuildInsertSql(AlarmDetail alarm)
                {
                    StringBuilder stb = new StringBuilder();
                    // Id is left out of the column list, so the database generates it and the
                    // select added below returns it.
                    stb.Append("INSERT INTO ");
                    stb.Append(PC.AlarmDetail.TableName);
                    stb.Append("(");
                    stb.Append(PC.AlarmDetail.ButtonProductId.Name);
                    stb.Append(",");
                    stb.Append(PC.AlarmDetail.AlarmId.Name);
                    stb.Append(") VALUES(");
                    stb.Append(GetLiteral(alarm.ButtonProductId));
                    stb.Append(",");
                    stb.Append(GetLiteral(alarm.AlarmId));
                    stb.Append(") ");
                    AppendSelectForInsertSql(PC.AlarmDetail.Id, stb);
                    return stb.ToString();
                }

                internal static string BuildUpdateSql(AlarmDetail alarm)
                {
                    StringBuilder stb = new StringBuilder();
                    stb.Append("UPDATE ");
                    stb.Append(PC.AlarmDetail.TableName);
                    stb.Append(" SET ");
                    stb.Append(PC.AlarmDetail.ButtonProductId.Name);
                    stb.Append(" = ");
                    stb.Append(GetLiteral(alarm.ButtonProductId));
                    stb.Append(",");
                    stb.Append(PC.AlarmDetail.AlarmId.Name);
                    stb.Append(" = ");
                    stb.Append(GetLiteral(alarm.AlarmId));

                    // The WHERE clause uses the inherited PrimaryKey, not the Id property.
                    stb.Append(" WHERE ");
                    stb.Append(PC.AlarmDetail.Id.Name);
                    stb.Append(" = ");
                    stb.Append(alarm.PrimaryKey);

                    // The appended select returns a row so the save delegate can read the key the
                    // same way it does for inserts.
                    AppendSelectForUpdateSql(PC.AlarmDetail.Id, alarm, stb);

                    return stb.ToString();
                }
            }
            #endregion
        }
        #endregion
    }
}
