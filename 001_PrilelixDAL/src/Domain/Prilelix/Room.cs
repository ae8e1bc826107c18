/*
 * Maps room records to Room objects and back, with every database call routed through the nested
 * DALAccess class. Each room stores the key of its floor in FloorId. The Floor object itself is
 * left unset by reads and is filled by FloorInitAll, which loads all the needed floors in one
 * query and shares them among the rooms. Writes pick INSERT or UPDATE by whether primaryKey is 0,
 * and the save delegate copies the returned Id back onto the entity. GetListBy joins Room to Floor
 * on FloorId, and the statement builders write an empty PictureName as NULL.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

using Prilelix.DAL.Domain.Common;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.DataAccess.SqlAccess;

namespace Prilelix.DAL.Domain.Prilelix
{
    /// <summary>
    /// Persistent room entity. A primaryKey of 0 means not yet stored, which Save turns into an
    /// INSERT; any other key produces an UPDATE.
    /// </summary>
    public sealed class Room : PersistentObject
    {
        /// <summary>
        /// 房间名字
        /// </summary>
        private string strName = string.Empty;
        /// <summary>
        /// 房间编码
        /// </summary>
        private string strCode = string.Empty;
        /// <summary>
        /// 房间图片数据
        /// </summary>
        private byte[] strPicture;
        /// <summary>
        /// 房间所属楼层的主键
        /// </summary>
        private long strFloorId;
        /// <summary>
        /// 房间所属楼层对象
        /// </summary>
        private Floor objFloor;
        /// <summary>
        /// 图片名称
        /// </summary>
        private string strPictureName = string.Empty;

        /// <summary>
        /// 初始化Room类的新实例。
        /// </summary>
        public Room(){}

        /// <summary>
        /// 通过主键来初始化Room类的新实例。
        /// </summary>
        /// <param name="primaryKey">主键</param>
        public Room(long primaryKey) : base(primaryKey)
        {
        }

        #region Property

            /// <summary>
            /// 房间名字
            /// </summary>
            public string Name
            {
                get{return this.strName;}
                set{this.strName = value;}
            }

            /// <summary>
            /// 房间编码
            /// </summary>
            public string Code
            {
                get{return this.strCode;}
                set{this.strCode = value;}
            }

            /// <summary>
            /// 图片属性
            /// </summary>
            public byte[] Picture
            {
                // Create fills Picture from the row, but the insert and update statements do not
                // set it, so Save does not write it.
                get{return this.strPicture;}
                set{this.strPicture = value;}
            }
            /// <summary>
            /// 房间所属楼层的主键
            /// </summary>
            public long FloorId
            {
                // FloorId is the value Save writes. It stays 0 when the column is null, and
                // FloorInitAll treats 0 as no floor.
                get{return this.strFloorId;}
                set{this.strFloorId = value;}
            }
            /// <summary>
            /// 房间所属楼层
            /// </summary>
            public Floor Floor
            {
                // Create never sets this property; FloorInitAll or the caller fills it. Setting it
                // does not change FloorId.
                get{return this.objFloor;}
                set{this.objFloor = value;}
            }
            /// <summary>
            /// 图片名称
            /// </summary>
            public string PictureName
            {
                // An empty PictureName is written to the database as NULL by both the insert and
                // the update builders.
                get{return this.strPictureName;}
                set{this.strPictureName = value;}
            }

        #endregion

        #region Static members
            /// <summary>
            /// 通过主键值初始化一个Room类的实例对象
            /// </summary>
            /// <param name="primaryKey"></param>
            /// <returns></returns>
            public static Room GetByPrimaryKey(long primaryKey)
            {
		        // A key of 0 yields null without querying the database.
		        return (Room)DALAccess.GetByPrimaryKey(primaryKey);
            }

            /// <summary>
            /// 通过主键值的集合来初始化Room类的实例对象集合
            /// </summary>
            /// <param name="ids"></param>
            /// <returns></returns>
            public static ArrayList GetBy(List<long> ids)
            {
                // An empty id list returns an empty ArrayList without querying.
                return DALAccess.GetBy(ids);
            }

            /// <summary>
            /// 得到Room类的实例对象集合
            /// </summary>
            /// <param name="rows"></param>
            /// <param name="filters"></param>
            /// <param name="sortFields"></param>
            /// <returns></returns>
            public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                // rows limits how many rooms come back. Floor is not loaded; pass the result to
                // FloorInitAll to fill it.
                return DALAccess.GetList(rows, filters, sortFields);
            }
            
            /// <summary>
            /// 得到Room类的实例对象集合
            /// </summary>
            /// <param name="filters"></param>
            /// <param name="sortFields"></param>
            /// <returns></returns>
            public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
            	return DALAccess.GetList(filters, sortFields);
            }

            /// <summary>
            /// 得到排序后的Room实体集合
            /// </summary>
            /// <param name="filters"></param>
            /// <param name="sortColumns"></param>
            /// <returns></returns>
            public static ArrayList GetListBy(FilterCollection filters, ArrayList sortColumns)
            {
                // Unlike GetList, the query joins Floor rows on Room.FloorId = Floor.Id. The
                // result still holds Room objects built by Create, with Floor left unset.
                return DALAccess.GetListBy(filters, sortColumns);
            }

            /// <summary>
            /// 初始化楼层对象
            /// </summary>
            /// <param name="list"></param>
            public static void FloorInitAll(ArrayList list)
            {
                // Keyed by floor primary key. It starts with the Floor objects already set on
                // rooms, and floors loaded below replace entries with the same key.
                Hashtable hash = new Hashtable();
                List<long> ids = new List<long>();
                for (int i = 0; i < list.Count; i++)
                {
                    // Each element is cast with as and used directly, so the list must hold only
                    // Room objects.
                    Room room = list[i] as Room;
                    if (room.Floor != null) {
                        hash[room.Floor.PrimaryKey] = room.Floor;
                    }
                    // Every room's FloorId is collected, including 0 and duplicates; for example,
                    // rooms with FloorId 3, 3 and 0 give ids [3, 3, 0].
                    ids.Add(room.FloorId);
                }
                // One query loads all the listed floors; Floor.GetBy returns an empty list without
                // querying when ids is empty.
                ArrayList loadedFloors = Floor.GetBy(ids);
                for (int i = 0; i < loadedFloors.Count; i++)
                {
                    Floor floor = loadedFloors[i] as Floor;
                    // A loaded copy replaces any entry with the same key that was taken from a
                    // room.
                    hash[floor.PrimaryKey] = floor;
                }


                for (int i = 0; i < list.Count; i++)
                {
                    Room room = list[i] as Room;
                    // Only rooms with a floor key and no Floor yet are filled, so a Floor set by
                    // the caller is kept. With FloorIds 3, 3 and 0, both rooms with key 3 get the
                    // same Floor instance and the room with 0 is skipped. A key with no loaded row
                    // returns null from the Hashtable, so that room's Floor stays null.
                    if (room.FloorId != 0 && room.Floor == null)
                    {
                        room.Floor = (Floor)hash[room.FloorId];
                    }
                }
            }
           
        #endregion

        #region instance members
            /// <summary>
            /// 根据主键添加或修改房间信息
            /// </summary>
            public void Save()
            {
                // When primaryKey is 0 this inserts and then takes the generated Id onto this
                // object; otherwise it updates the row with this key.
                DALAccess.Save(this);
            }

            /// <summary>
            /// 保存ArrayList中Room的集合
            /// </summary>
            /// <param name="list"></param>
            public static void Save(ArrayList list)
            {
                // An empty list returns before any SQL is built.
                if (list.Count == 0){return;}
                DALAccess.Save(list);
            }

            /// <summary>
            /// 根据主键删除Room对象
            /// </summary>
            /// <param name="room"></param>
            public static void Delete(Room room)
            {
                // Only room.PrimaryKey is used to find the row.
                DALAccess.Delete(room);
            }

            /// <summary>
            /// 根据多个主键删除Room的集合对象
            /// </summary>
            /// <param name="ids"></param>
            public static void Delete(string ids)
            {
                // ids is a comma-separated key string; parts that do not parse as integers are
                // dropped.
                DALAccess.Delete(ids);
            }
        #endregion
        #region DALAccess
        /// <summary>
        ///数据层访问类,功能是通过普通SQL语句进行私有类Room的数据库层操作
        /// </summary>
        private sealed class DALAccess:AccessBase
        {
            /// <summary>
            /// All members are static, and the private constructor keeps the class from being
            /// instantiated.
            /// </summary>
            private DALAccess(){}

            #region private members

            /// <summary>
            /// 用来创建新的Room对象的静态委托
            /// </summary>
            private static readonly CreateDelegate create = new CreateDelegate(Create);

            /// <summary>
            /// 用来保存Room对象的静态委托
            /// </summary>
            private static readonly SaveDelegate save = new SaveDelegate(Save);

            #endregion

            #region public members

            /// <summary>
            /// 根据主键信息 初始化一个Room对象
            /// </summary>
            /// <param name="primaryKey">Id</param>
            /// <returns>Room</returns>
            internal static Room GetByPrimaryKey(long primaryKey)
            {
                // 0 is the key of an unsaved object, so the query is skipped.
                if (primaryKey == 0)
                {
                    return null;
                }

                string sql_command = GenericSqlBuilder.BuildGetBySql(PC.Room.Id, primaryKey);

                //得到代表数据库记录的SqlDataReader对象
                return ExecuteGetCommand(create, sql_command, false) as Room;
                
            }

            /// <summary>
            /// 根据主键信息 初始化一个Room的集合
            /// </summary>
            /// <param name="ids">Room的主键集合</param>
            /// <returns>返回数据集合</returns>
            internal static ArrayList GetBy(List<long> ids)
            {
                // Avoids building an IN list with no members; FloorInitAll relies on the same
                // guard in Floor.
                if (ids.Count == 0)
                {
                    return new ArrayList();   
                }

                string sql_command = GenericSqlBuilder.BuildGetListBySql(PC.Room.Id, ids);
                return ExecuteGetListCommand(create, sql_command);
            }

            /// <summary>
            /// 按条件得到Room的集合
            /// </summary>
            /// <param name="rows">所要取的行数</param>
            /// <param name="filters">过滤条件</param>
            /// <param name="sortFields">排序</param>
            /// <returns>返回Room的集合</returns>
            internal static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                // Every returned row goes through Create, so the statement must expose all the
                // Room aliases Create reads.
                string sql_command = GenericSqlBuilder.BuildGetListSql(rows, PC.Room, filters, sortFields);

                return ExecuteGetListCommand(create, sql_command);
            }
            
            /// <summary>
            /// 取Room的实体对象集合
            /// </summary>
            /// <param name="filters">过滤条件</param>
            /// <param name="sortFields">排序</param>
            /// <returns>返回Room的实体对象集合</returns>
            internal static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
                // Same as the overload above but with no row limit.
                string sql_command = GenericSqlBuilder.BuildGetListSql(PC.Room, filters, sortFields);

                return ExecuteGetListCommand(create, sql_command);
            }

            /// <summary>
            /// 得到排序后的Room集合
            /// </summary>
            /// <param name="filters">过滤条件类集合</param>
            /// <param name="sortColumns">排序条件类集合</param>
            /// <returns></returns>
            internal static ArrayList GetListBy(FilterCollection filters, ArrayList sortColumns)
            {
                //造SQL语句
                string sql_command = GenericSqlBuilder.BuildGetListByJoinSql(
                    PC.Room.FloorId, PC.Floor.Id, PC.Room.Id,
                    PC.Room.Id.QualifiedName, filters, sortColumns);
                
                //得到代表数据库记录的IDataReader对象
                return ExecuteGetListCommand(create, sql_command);
            }

            /// <summary>
            /// 保存Room的一系列静态方法相关的代码(插入和更新)
            /// </summary>
            /// <param name="room">Room</param>
            internal static void Save(Room room)
            {
                string sql_command;
                
                // 0 means not yet stored, so an INSERT is built; any other key produces an UPDATE
                // of that Id.
                if (room.primaryKey == 0)
                {
                    sql_command = MySqlBuilder.BuildInsertSql(room);
                }
                else
                {
                    sql_command = MySqlBuilder.BuildUpdateSql(room);
                }
                
                // The save delegate reads the Id column from the command's result into
                // room.primaryKey, so a newly inserted room gets its key here.
                ExecuteInsertOrUpdateOnSameCommand(save, room, sql_command);

            }

            /// <summary>
            /// 根据集合保存Room实体对象
            /// </summary>
            /// <param name="list"></param>
            internal static void Save(ArrayList list)
            {
                // Every statement goes into one command text, each ended by a newline, in list
                // order; for example, one new room and one stored room give an INSERT followed by
                // an UPDATE.
                StringBuilder sqlCommand = new StringBuilder();
                foreach (Room entity in list)
                {
                    if (entity.primaryKey == 0)
                    {
                        sqlCommand.Append(MySqlBuilder.BuildInsertSql(entity));
                    }
                    else
                    {
                        sqlCommand.Append(MySqlBuilder.BuildUpdateSql(entity));
                    }
                    sqlCommand.Append("\n");
                }
                // The whole list is passed along with the same save delegate that copies an Id
                // column onto a Room.
                ExecuteInsertOrUpdateOnSameCommand(save, list, sqlCommand.ToString());
            }

            /// <summary>
            /// 根据主键删除一个Room
            /// </summary>
            /// <param name="room">Room</param>
            internal static void Delete(Room room)
            {
                //Sql语句 
                string sql_command = GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.Room.Id, room.PrimaryKey);

                // Deletes at most the single row whose Id equals the room's key.
                ExecuteDeleteCommand(sql_command);

            }

            /// <summary>
            /// 根据多个主键删除指定Room集合
            /// </summary>
            /// <param name="ids">以逗号分隔的主键</param>
            internal static void Delete(string ids)
            {
                // Rebuilds the key list from parsed numbers so that only integer text reaches the
                // IN clause; for example, "5,'9', x" yields 5 and 9.
                List<string> keys = new List<string>();
                foreach (string part in (ids ?? string.Empty).Split(','))
                {
                    long key;
                    // Whitespace is trimmed before quotes, so " '9'" still parses as 9; a leading
                    // sign is accepted.
                    if (long.TryParse(part.Trim().Trim('\''), NumberStyles.Integer, CultureInfo.InvariantCulture, out key))
                    {
                        keys.Add(key.ToString(CultureInfo.InvariantCulture));
                    }
                }
                // When nothing parses, including a null or empty ids, no command is sent.
                if (keys.Count == 0) { return; }
                //Sql语句 
                string sql_command = "DELETE "+PC.Room.TableName+" WHERE Id IN ("+string.Join(",", keys)+")";
                ExecuteDeleteCommand(sql_command);
            }

            #endregion

            #region private method

            /// <summary>
            /// 为Room分配并初始化
            /// </summary>
            /// <param name="co">结构类CreateOrd的一个实例,用来存储列序号的对象</param>
            /// <param name="reader">数据结果集</param>
            /// <returns>返回一个Room对象</returns>
            private static PersistentObject Create(ref CreateOrd co, IDataReader reader)
            {
                // Ordinals are looked up by alias on every row, so the SELECT must expose each of
                // these six aliases or GetOrdinal fails.
                int id = reader.GetOrdinal(PC.Room.Id.Alias);
                int name = reader.GetOrdinal(PC.Room.Name.Alias);
                int code = reader.GetOrdinal(PC.Room.Code.Alias);
                int image = reader.GetOrdinal(PC.Room.Picture.Alias);
                int floorId = reader.GetOrdinal(PC.Room.FloorId.Alias);
                int imageName = reader.GetOrdinal(PC.Room.PictureName.Alias);

                // Id is read with no null check, so the Id column must always hold a value.
                long primaryKey = reader.GetInt64(id);
                Room entity = new Room(primaryKey);

                // A nullable column is copied only when it holds a value; otherwise the field
                // keeps its initial value, which is an empty string, null, or 0 for FloorId.
                if (!reader.IsDBNull(code))
                {
                    entity.Code = reader.GetString(code);
                }
                if (!reader.IsDBNull(name))
                {
                    entity.Name = reader.GetString(name);
                }
                if (!reader.IsDBNull(image))
                {
                    // The as cast turns a value that is not a byte[] into null instead of
                    // throwing.
                    entity.Picture = reader.GetValue(image) as byte[];
                }
                // A null floor key leaves FloorId at 0, which FloorInitAll then skips.
                if (!reader.IsDBNull(floorId))
                {
                    entity.FloorId = reader.GetInt64(floorId);
                }            
                if (!reader.IsDBNull(imageName))
                {
                    entity.PictureName = reader.GetString(imageName);
                }            
                return entity;
            }

            /// <summary>
            /// Used as the save delegate: after an insert or update runs, it reads the Id alias
            /// from the result and stores it on the entity, which must be a Room.
            /// </summary>
            private static void Save(PersistentObject obj, IDataReader reader)
            {
                int id = reader.GetOrdinal(PC.Room.Id.Alias);

                ((Room)obj).primaryKey = reader.GetInt64(id);
            }

            #endregion          
        }
        #endregion


        /// <summary>
        /// Builds the statement text that DALAccess.Save sends. Values are turned into SQL literals
        /// by GetLiteral from SqlBuilder.
        /// </summary>
        private class MySqlBuilder: SqlBuilder
        {
            //建立插入语句的基本方法
            internal static string BuildInsertSql(Room room)
            {
                StringBuilder sqlCommand = new StringBuilder();

                sqlCommand.Append("INSERT INTO ");
                sqlCommand.Append(PC.Room.TableName);
                sqlCommand.Append("(");
                // The column list and the VALUES list must stay in the same order: Code, Name,
                // FloorId, PictureName.
                sqlCommand.Append(PC.Room.Code.Name); 
                sqlCommand.Append(",");
                sqlCommand.Append(PC.Room.Name.Name);
                sqlCommand.Append(",");
                sqlCommand.Append(PC.Room.FloorId.Name);
                sqlCommand.Append(",");
                sqlCommand.Append(PC.Room.PictureName.Name);
                sqlCommand.Append(") VALUES(");
                sqlCommand.Append(GetLiteral(room.Code));
                sqlCommand.Append(",");
                sqlCommand.Append(GetLiteral(room.Name));
                sqlCommand.Append(",");
                // FloorId is written on every insert, including when it is 0.
                sqlCommand.Append(GetLiteral(room.FloorId));
                sqlCommand.Append(",");

                // An empty PictureName becomes NULL rather than a quoted empty string; PictureName
                // "" gives a VALUES list ending in NULL.
                if (room.PictureName != string.Empty)
                {
                    sqlCommand.Append(GetLiteral(room.PictureName));
                }
                else
                {
                    sqlCommand.Append(" NULL ");
                }

                sqlCommand.Append(") ");

                // Appends the Id select whose result the save delegate reads to set the new
                // primaryKey.
                AppendSelectForInsertSql(PC.Room.Id, sqlCommand);

                return sqlCommand.ToString();
            }

            //建立更新语句的基本方法
            internal static string BuildUpdateSql(Room room)
            {
                StringBuilder sqlCommand = new StringBuilder();
                sqlCommand.Append("UPDATE ");
                sqlCommand.Append(PC.Room.TableName);
                sqlCommand.Append(" SET ");
                sqlCommand.Append(PC.Room.Code.Name);
                sqlCommand.Append(" = ");
                sqlCommand.Append(GetLiteral(room.Code));
                sqlCommand.Append(",");
                sqlCommand.Append(PC.Room.Name.Name);
                sqlCommand.Append(" = ");
                sqlCommand.Append(GetLiteral(room.Name));
                sqlCommand.Append(",");
                sqlCommand.Append(PC.Room.FloorId.Name);
                sqlCommand.Append(" = ");
                // The update writes FloorId from the property, not from the Floor object, so
                // changing only Floor changes nothing stored.
                sqlCommand.Append(GetLiteral(room.FloorId));
                sqlCommand.Append(",");
                sqlCommand.Append(PC.Room.PictureName.Name);
                sqlCommand.Append(" = ");

                // Same rule as the insert: an empty PictureName sets the column to NULL.
                if (room.PictureName != string.Empty)
                {
                    sqlCommand.Append(GetLiteral(room.PictureName));
                }
                else
                {
                    sqlCommand.Append(" NULL ");
                }

                sqlCommand.Append(" WHERE ");
                sqlCommand.Append(PC.Room.Id.Name);
                sqlCommand.Append(" = ");
                // The WHERE uses the current PrimaryKey, so this statement is only built for keys
                // other than 0.
                sqlCommand.Append(room.PrimaryKey);

                // Appends the select whose result the save delegate reads once the update has run.
                AppendSelectForUpdateSql(PC.Room.Id, room, sqlCommand);

                return sqlCommand.ToString();
            }
        }
    }
}
