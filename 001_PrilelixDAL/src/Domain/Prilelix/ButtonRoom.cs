/*
 * ButtonRoom is a stored record that places a button in a room: X and Y coordinates, the ids of
 * its ButtonProduct and Room, a name and a group id. Its public static and instance methods hand
 * off to the private nested DALAccess class. DALAccess builds SQL text with GenericSqlBuilder or
 * its own nested MySqlBuilder and runs it through the AccessBase helpers, passing two delegates.
 * The create delegate turns each reader row into a ButtonRoom, and the save delegate writes the
 * stored key back onto an object after an insert or update. ButtonProductInitAll and RoomInitAll
 * fill related objects for a whole list with one batched query each.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.DataAccess.SqlAccess;
using Prilelix.DAL.Domain.Common;

namespace Prilelix.DAL.Domain.Prilelix
{
    /// <summary>
    /// Persistent entity whose primaryKey of 0 marks an unsaved object, so the save paths choose
    /// between insert and update from it.
    /// </summary>
    public sealed class ButtonRoom : PersistentObject
    {
        #region Constructors
        public ButtonRoom() { }

        public ButtonRoom(long primaryKey) : base(primaryKey) { }
        #endregion

        #region Properties
                        
        public int X
        {
            get { return strX;}
            set { strX = value; }
        }
        private int strX;
                        
        public int Y
        {
            get { return strY;}
            set { strY = value; }
        }
        private int strY;
                        
        public long RoomId
        {
            get { return strRoomId;}
            set { strRoomId = value; }
        }
        private long strRoomId;
                        
        public long ButtonId
        {
            get { return strButtonId;}
            set { strButtonId = value; }
        }
        private long strButtonId;
                        
        public ButtonProduct ButtonProduct
        {
            get { return objButtonProduct;}
            set { objButtonProduct = value; }
        }
	    private ButtonProduct objButtonProduct;
                        
        public Room Room
        {
            get { return objRoom;}
            set { objRoom = value; }
        }
	    private Room objRoom;

        /// <summary>
        /// An empty Name is written to the database as NULL by both insert and update, and a NULL
        /// column read back leaves it as the empty string.
        /// </summary>
        public string Name
        {
            get { return strName; }
            set { strName = value; }
        }
        private string strName = string.Empty;

        public long GroupId
        {
            get { return strGroupId; }
            set { strGroupId = value; }
        }
        private long strGroupId;
        #endregion

        #region Methods
        /// <summary>
        /// A key of 0 returns null without running any query.
        /// </summary>
        public static ButtonRoom GetByPrimaryKey(long primaryKey)
        {
            return DALAccess.GetByPrimaryKey(primaryKey);
        }

        /// <summary>
        /// An empty id list returns a new empty ArrayList without querying; otherwise one statement
        /// selects every row whose Id is in the list.
        /// </summary>
        public static ArrayList GetBy(List<long> ids)
        {
            return DALAccess.GetBy(ids);
        }

        /// <summary>
        /// Batch-loads ButtonProduct references for every ButtonRoom in the list with a single
        /// ButtonProduct.GetBy call. Every element must be a ButtonRoom, because a failed as-cast
        /// gives null and the next property access throws. Products already attached seed the table
        /// by their key, and fetched products then replace entries with the same key. For example,
        /// ButtonIds 5, 5 and 0 give ids [5,5,0]; if product 5 comes back, both rooms with 5 get
        /// that same instance and the room with 0 is left alone.
        /// </summary>
        public static void ButtonProductInitAll(ArrayList list) 
        {
            Hashtable ht = new Hashtable();
            List<long> ids = new List<long>();
            for (int i = 0; i < list.Count; i++)
            {
                ButtonRoom buttonRoom = list[i] as ButtonRoom;
                if (buttonRoom.ButtonProduct != null)
                {
                    ht[buttonRoom.ButtonProduct.PrimaryKey] = buttonRoom.ButtonProduct;
                }

                // Ids are added without removing duplicates or zeros, and they are added even when
                // ButtonProduct is already set.
                ids.Add(buttonRoom.ButtonId);
            }

            ArrayList buttonProducts = ButtonProduct.GetBy(ids);

            for (int i = 0; i < buttonProducts.Count; i++)
            {
                ButtonProduct child = buttonProducts[i] as ButtonProduct;
                ht[child.PrimaryKey] = child;
            }

            for (int i = 0; i < list.Count; i++)
            {
                ButtonRoom buttonRoom = list[i] as ButtonRoom;
                // Only rooms with a nonzero ButtonId and no product yet are filled, so references
                // set by the caller are never replaced. An id with no fetched product looks up a
                // missing key, which yields null and leaves the property null.
                if (buttonRoom.ButtonId != 0 && buttonRoom.ButtonProduct == null)
                {
                    buttonRoom.ButtonProduct = (ButtonProduct)ht[buttonRoom.ButtonId];
                }
            }
        }

        /// <summary>
        /// Same batching as ButtonProductInitAll, applied to Room through RoomId and Room.GetBy.
        /// Rooms already attached are kept, and each matched Room instance is shared by every entry
        /// that has its id.
        /// </summary>
        public static void RoomInitAll(ArrayList list)
        {
            Hashtable ht = new Hashtable();
            List<long> ids = new List<long>();
            for (int i = 0; i < list.Count; i++)
            {
                ButtonRoom buttonRoom = list[i] as ButtonRoom;
                if (buttonRoom.Room != null)
                {
                    ht[buttonRoom.Room.PrimaryKey] = buttonRoom.Room;
                }

                ids.Add(buttonRoom.RoomId);
            }

            ArrayList rooms = Room.GetBy(ids);

            for (int i = 0; i < rooms.Count; i++)
            {
                Room child = rooms[i] as Room;
                ht[child.PrimaryKey] = child;
            }

            for (int i = 0; i < list.Count; i++)
            {
                ButtonRoom buttonRoom = list[i] as ButtonRoom;
                // A RoomId of 0 is skipped, as is any entry whose Room is already set.
                if (buttonRoom.RoomId != 0 && buttonRoom.Room == null)
                {
                    buttonRoom.Room = (Room)ht[buttonRoom.RoomId];
                }
            }
        }        
        
        /// <summary>
        /// The row count is passed on to the SQL builder together with the filters and sort fields.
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
        /// Runs a join query instead of a plain table select; see DALAccess.GetListBy for the
        /// columns and join keys.
        /// </summary>
        public static ArrayList GetListBy(FilterCollection filters)
        {
            return DALAccess.GetListBy(filters);
        }
    
        /// <summary>
        /// Inserts when primaryKey is 0 and updates otherwise. After the command runs, the save
        /// delegate sets primaryKey from the returned row, so a second call updates instead of
        /// inserting again.
        /// </summary>
        public void Save()
        {
            DALAccess.Save(this);
        }

        public static void Save(ArrayList list)
        {
            // An empty list returns early, so DALAccess never runs a command with empty SQL text.
            if (list.Count == 0)
            {
                return;
            }
            DALAccess.Save(list);
        }

        public static void Delete(ButtonRoom buttonRoom)
        {
            DALAccess.Delete(buttonRoom);
        }

        /// <summary>
        /// Takes a comma-separated list of ids; parts that are not whole numbers are dropped before
        /// any SQL is built.
        /// </summary>
        public static void Delete(string ids)
        {
            DALAccess.Delete(ids);
        }
                
        
        #endregion

        #region Inner DALAccess Class
        /// <summary>
        /// DALAccess class
        /// </summary>
        private sealed class DALAccess : AccessBase
        {
            #region Methods
            /// <summary>
            /// Private Constructors for static class
            /// </summary>
            private DALAccess() { }
            #endregion

            #region Get Methods
            public static ButtonRoom GetByPrimaryKey(long primaryKey) 
            {
                if (primaryKey == 0)
                {
                    return null;
                }

                // Builds a select on the Id column for a single key; the result is cast with as,
                // so no matching row yields null.
                string sql = GenericSqlBuilder.BuildGetBySql(PC.ButtonRoom.Id, primaryKey);
                return ExecuteGetCommand(create, sql, false) as ButtonRoom;
            }

            public static ArrayList GetBy(List<long> ids)
            {
                if (ids.Count == 0)
                {
                    return new ArrayList();
                }

                string sql = GenericSqlBuilder.BuildGetListBySql(PC.ButtonRoom.Id, ids);
                return ExecuteGetListCommand(create, sql);
            }
            
            public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields) 
            {
                string sql = GenericSqlBuilder.BuildGetListSql(rows, PC.ButtonRoom, filters, sortFields);
                return ExecuteGetListCommand(create, sql);
            }

            public static ArrayList GetList(FilterCollection filters, ArrayList sortFields) 
            {
                string sql = GenericSqlBuilder.BuildGetListSql(PC.ButtonRoom, filters, sortFields);
                return ExecuteGetListCommand(create, sql);
            }

            public static ArrayList GetListBy(FilterCollection filters)
            {
                // Selects the ButtonProduct key and ProductId columns and joins
                // ButtonRoom.ButtonId to Product.Id, with the filters applied by the builder.
                ArrayList selectFields = new ArrayList();
                ArrayList joinKeys = new ArrayList();

                selectFields.Add(PC.ButtonProduct.PrimaryColumn);
                selectFields.Add(PC.ButtonProduct.ProductId);

                joinKeys.Add(PC.ButtonRoom.ButtonId);
                joinKeys.Add(PC.Product.Id);

                string sql = GenericSqlBuilder.BuildGetByJoinSql(selectFields, joinKeys, filters);
                return ExecuteGetListCommand(create, sql);
            }
            #endregion

            #region Save Methods
            public static void Save(ButtonRoom buttonRoom) 
            {
                //Build an insert or update sql according to whether it is a new object
                string sql;
                if (buttonRoom.primaryKey == 0)
                {
                    sql = MySqlBuilder.BuildInsertSql(buttonRoom);
                }
                else
                {
                    sql = MySqlBuilder.BuildUpdateSql(buttonRoom);
                }

                ExecuteInsertOrUpdateOnSameCommand(save, buttonRoom, sql);
            }

            /// <summary>
            /// All statements go into one text, separated by newlines, and run as a single command,
            /// with one insert or update per object chosen by its primaryKey. The foreach casts
            /// each element to ButtonRoom, so any other element type throws InvalidCastException.
            /// </summary>
            public static void Save(ArrayList list)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (ButtonRoom obj in list)
                {
                    if (obj.primaryKey == 0)
                    {
                        sb.Append(MySqlBuilder.BuildInsertSql(obj));
                    }
                    else
                    {
                        sb.Append(MySqlBuilder.BuildUpdateSql(obj));
                    }
                    sb.Append("\n");
                }

                string sql = sb.ToString();

                ExecuteInsertOrUpdateOnSameCommand(save, list, sql);
            }
            #endregion

            #region Delete Methods
            public static void Delete(ButtonRoom buttonRoom) 
            {
                string sql = GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.ButtonRoom.Id, buttonRoom.PrimaryKey);
                ExecuteDeleteCommand(sql);
            }

            public static void Delete(string ids)
            {
                List<string> safeIds = new List<string>();
                // A null argument is treated as empty, so it yields no ids and no command runs.
                foreach (string id in (ids ?? string.Empty).Split(','))
                {
                    long value;
                    // Each part is trimmed and parsed as a long, then rewritten with ToString, so
                    // only parsed numbers reach the SQL. For example, "3, x ,7" becomes "3,7" and
                    // gives DELETE <table> WHERE Id IN (3,7).
                    if (long.TryParse(id.Trim(), out value))
                    {
                        safeIds.Add(value.ToString());
                    }
                }
                if (safeIds.Count == 0)
                {
                    return;
                }
                // The column name Id is written literally here, while the other delete path uses
                // the PC.ButtonRoom.Id column.
                string sql = "DELETE " + PC.ButtonRoom.TableName + " WHERE Id IN (" + string.Join(",", safeIds.ToArray()) + ")";
                ExecuteDeleteCommand(sql);
            }
            #endregion

            #region Create and Save
            /// <summary>
            /// Maps one reader row to a new ButtonRoom. Ordinals are looked up by each column's
            /// alias, so the query must return all seven aliases or GetOrdinal throws. The key is
            /// read without a null check. For the other columns, a DBNull leaves the default value
            /// in place: 0 for the numbers and the empty string for Name.
            /// </summary>
            private static PersistentObject Create(ref CreateOrd co, IDataReader reader)
            {
                int ordPrimaryKey = reader.GetOrdinal(PC.ButtonRoom.Id.Alias);
                int ordX = reader.GetOrdinal(PC.ButtonRoom.X.Alias);
                int ordY = reader.GetOrdinal(PC.ButtonRoom.Y.Alias);
                int ordButtonId = reader.GetOrdinal(PC.ButtonRoom.ButtonId.Alias);
                int ordRoomId = reader.GetOrdinal(PC.ButtonRoom.RoomId.Alias);
                int ordName = reader.GetOrdinal(PC.ButtonRoom.Name.Alias);
                int ordGroupId = reader.GetOrdinal(PC.ButtonRoom.GroupId.Alias);

                long primaryKey = reader.GetInt64(ordPrimaryKey);
                ButtonRoom obj = new ButtonRoom(primaryKey);
                if (!reader.IsDBNull(ordY))
                {
                    obj.Y = reader.GetInt32(ordY);
                }
                if (!reader.IsDBNull(ordX))
                {
                    obj.X = reader.GetInt32(ordX);
                }
                if (!reader.IsDBNull(ordButtonId))
                {
                    obj.ButtonId = reader.GetInt64(ordButtonId);
                }
                if (!reader.IsDBNull(ordRoomId))
                {
                    obj.RoomId = reader.GetInt64(ordRoomId);
                }
                if (!reader.IsDBNull(ordName))
                {
                    obj.Name = reader.GetString(ordName);
                }
                if (!reader.IsDBNull(ordGroupId))
                {
                    // GroupId is read as a 32-bit integer and widened into the long property.
                    obj.GroupId = reader.GetInt32(ordGroupId);
                }
                return obj;
            }

            /// <summary>
            /// Reads the Id alias from the row the command returns and stores it in primaryKey,
            /// which turns a newly inserted object into a saved one.
            /// </summary>
            private static void Save(PersistentObject obj, IDataReader reader)
            {
                //IDENTITY column value
                int ordKeyValue = reader.GetOrdinal(PC.ButtonRoom.Id.Alias);
                ((ButtonRoom)obj).primaryKey = reader.GetInt64(ordKeyValue);
            }

            //Declare private variables for storing the create and save delegates
            private static readonly CreateDelegate create = new CreateDelegate(Create);
            /// <summary>
            /// These static delegates are handed to every Execute helper call above. The helpers
            /// call create for each row read and save after an insert or update.
            /// </summary>
            private static readonly SaveDelegate save = new SaveDelegate(Save);
            #endregion

            #region MySql SQL Builder
            private class MySqlBuilder : SqlBuilder
            {
                #region Insert SQL
                /// <summary>
                /// Columns and values are listed in the same order: X, Y, ButtonId, RoomId, Name,
                /// GroupId. Changing one list without the other would write values into the wrong
                /// columns.
                /// </summary>
                internal static string BuildInsertSql(ButtonRoom buttonRoom)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    //insert into table
                    sb.Append("INSERT INTO ");
                    sb.Append(PC.ButtonRoom.TableName);
                    sb.Append("(");
                    sb.Append(PC.ButtonRoom.X.Name);
                    sb.Append(",");
                    sb.Append(PC.ButtonRoom.Y.Name);
                    sb.Append(",");
                    sb.Append(PC.ButtonRoom.ButtonId.Name);
                    sb.Append(",");
                    sb.Append(PC.ButtonRoom.RoomId.Name);
                    sb.Append(",");
                    sb.Append(PC.ButtonRoom.Name.Name);
                    sb.Append(",");
                    sb.Append(PC.ButtonRoom.GroupId.Name);
                    sb.Append(") VALUES(");
                    sb.Append(GetLiteral(buttonRoom.X));
                    sb.Append(",");
                    sb.Append(GetLiteral(buttonRoom.Y));
                    sb.Append(",");
                    sb.Append(GetLiteral(buttonRoom.ButtonId));
                    sb.Append(",");
                    sb.Append(GetLiteral(buttonRoom.RoomId));
                    sb.Append(",");
                    if (buttonRoom.Name != string.Empty)
                    {
                        sb.Append(GetLiteral(buttonRoom.Name));
                    }
                    else
                    {
                        sb.Append(" NULL ");
                    }
                    sb.Append(",");
                    sb.Append(GetLiteral(buttonRoom.GroupId));
                    sb.Append(") ");

                    // The base builder appends a trailing part keyed on the Id column. The save
                    // delegate then reads that column's alias from the reader the command returns.
                    AppendSelectForInsertSql(PC.ButtonRoom.Id, sb);

                    return sb.ToString();
                }
                #endregion

                #region Update SQL
                /// <summary>
                /// The SET pairs list Y before X and RoomId before ButtonId. The order does not
                /// matter here because each value is paired with its own column name.
                /// </summary>
                internal static string BuildUpdateSql(ButtonRoom buttonRoom)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.Append("UPDATE ");
                    sb.Append(PC.ButtonRoom.TableName);
                    sb.Append(" SET ");
                    sb.Append(PC.ButtonRoom.Y.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(buttonRoom.Y));
                    sb.Append(",");
                    sb.Append(PC.ButtonRoom.X.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(buttonRoom.X));
                    sb.Append(",");
                    sb.Append(PC.ButtonRoom.RoomId.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(buttonRoom.RoomId));
                    sb.Append(",");
                    sb.Append(PC.ButtonRoom.ButtonId.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(buttonRoom.ButtonId));
                    sb.Append(",");
                    sb.Append(PC.ButtonRoom.Name.Name);
                    sb.Append(" = ");
                    if (buttonRoom.Name != string.Empty)
                    {
                        sb.Append(GetLiteral(buttonRoom.Name));
                    }
                    else
                    {
                        sb.Append(" NULL ");
                    }

                    sb.Append(",");
                    sb.Append(PC.ButtonRoom.GroupId.Name);
                    sb.Append(" = ");
                    sb.Append(GetLiteral(buttonRoom.GroupId));
                    // The WHERE clause matches on the current primaryKey, so this is only built
                    // for objects with a nonzero key.
                    sb.Append(" WHERE ");
                    sb.Append(PC.ButtonRoom.Id.Name);
                    sb.Append(" = ");
                    sb.Append(buttonRoom.PrimaryKey);

                    // The base builder appends a trailing part for the updated row, which the save
                    // delegate reads the Id from in the same way as after an insert.
                    AppendSelectForUpdateSql(PC.ButtonRoom.Id, buttonRoom, sb);

                    return sb.ToString();
                }
                #endregion
            }
            #endregion
        }
        #endregion
    }
}
