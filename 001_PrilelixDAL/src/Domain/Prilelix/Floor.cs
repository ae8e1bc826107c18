/*
 * Maps floor records to Floor objects and back, with every database call routed through the nested
 * DALAccess class. Reads build SQL with GenericSqlBuilder, run it through AccessBase helpers, and
 * turn each reader row into a Floor through the create delegate. Writes pick INSERT or UPDATE by
 * whether primaryKey is 0 and build the text with the nested MySqlBuilder. They also hand over the
 * save delegate, which copies the Id column from the command's result back onto the entity.
 * Deletes go either by one entity's key or by a comma-separated key string.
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
    /// Persistent floor entity. A primaryKey of 0 marks an object that has not been stored yet, and
    /// Save turns it into an INSERT; any other value produces an UPDATE of the row with that Id.
    /// </summary>
    public sealed class Floor : PersistentObject
    {
        /// <summary>
        /// 楼层名字
        /// </summary>
        private string strName = string.Empty;
        /// <summary>
        /// 楼层编码
        /// </summary>
        private string strCode = string.Empty;
        /// <summary>
        /// 产品编号
        /// </summary>
        private string strProductCode = string.Empty;

        /// <summary>
        /// 楼层图片数据
        /// </summary>
        private byte[] strPicture;

        /// <summary>
        /// 初始化Floor类的新实例。
        /// </summary>
        public Floor(){}

        /// <summary>
        /// 通过主键来初始化Floor类的新实例。
        /// </summary>
        /// <param name="primaryKey">主键</param>
        public Floor(long primaryKey) : base(primaryKey)
        {
        }
        #region Property

            /// <summary>
            /// 楼层名字
            /// </summary>
            public string Name
            {
                get{return this.strName;}
                set{this.strName = value;}
            }

            /// <summary>
            /// 楼层编码
            /// </summary>
            public string Code
            {
                get{return this.strCode;}
                set{this.strCode = value;}
            }
            
            /// <summary>
            /// 产品编号
            /// </summary>
            public string ProductCode
            {
                // Stored in the ProductId column: Create reads it from that column's alias, and
                // the insert and update statements write it there.
                get{return this.strProductCode;}
                set{this.strProductCode = value;}
            }

            /// <summary>
            /// 图片属性
            /// </summary>
            public byte[] Picture
            {
                // Create fills Picture from the row, but the insert and update statements built
                // below do not set it, so assigning it and calling Save does not write it.
                get{return this.strPicture;}
                set{this.strPicture = value;}
            }
            
        #endregion

        #region Static members
            /// <summary>
            /// 通过主键值初始化一个Floor类的实例对象
            /// </summary>
            /// <param name="primaryKey"></param>
            /// <returns></returns>
            public static Floor GetByPrimaryKey(long primaryKey)
            {
		        // A key of 0 yields null without querying the database.
		        return (Floor)DALAccess.GetByPrimaryKey(primaryKey);
            }

            /// <summary>
            /// 通过主键值的集合来初始化Floor类的实例对象集合
            /// </summary>
            /// <param name="ids"></param>
            /// <returns></returns>
            public static ArrayList GetBy(List<long> ids)
            {
                // An empty id list returns a new empty ArrayList without a query. Otherwise a
                // single statement selects every listed Id.
                return DALAccess.GetBy(ids);
            }

            /// <summary>
            /// 得到Floor类的实例对象集合
            /// </summary>
            /// <param name="rows"></param>
            /// <param name="filters"></param>
            /// <param name="sortFields"></param>
            /// <returns></returns>
            public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                // rows goes to GenericSqlBuilder as the row limit, along with the filters and sort
                // fields; each returned item is a Floor built by Create.
                return DALAccess.GetList(rows, filters, sortFields);
            }
            
            /// <summary>
            /// 得到Floor类的实例对象集合
            /// </summary>
            /// <param name="filters"></param>
            /// <param name="sortFields"></param>
            /// <returns></returns>
            public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
            	// Same as the overload above but with no row limit, so every matching row is
            	// turned into a Floor.
            	return DALAccess.GetList(filters, sortFields);
            }
           
        #endregion

        #region instance members
            /// <summary>
            /// 根据主键添加或修改楼层信息
            /// </summary>
            public void Save()
            {
                // When primaryKey is 0 this inserts and then takes the generated Id onto this
                // object; otherwise it updates the row with this key.
                DALAccess.Save(this);
            }

            /// <summary>
            /// 保存ArrayList中Floor的集合
            /// </summary>
            /// <param name="list"></param>
            public static void Save(ArrayList list)
            {
                // An empty list returns before any SQL is built, so DALAccess.Save is never handed
                // an empty batch.
                if (list.Count == 0){return;}
                DALAccess.Save(list);
            }

            /// <summary>
            /// 根据主键删除Floor对象
            /// </summary>
            /// <param name="floor"></param>
            public static void Delete(Floor floor)
            {
                // Only floor.PrimaryKey is used to find the row; the other properties play no
                // part.
                DALAccess.Delete(floor);
            }

            /// <summary>
            /// 根据多个主键删除Floor的集合对象
            /// </summary>
            /// <param name="ids"></param>
            public static void Delete(string ids)
            {
                // ids is a comma-separated key string; DALAccess.Delete(string) keeps only the
                // parts that parse as integers.
                DALAccess.Delete(ids);
            }
        #endregion
        #region DALAccess
        /// <summary>
        ///数据层访问类,功能是通过普通SQL语句进行私有类Floor的数据库层操作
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
            /// 用来创建新的Floor对象的静态委托
            /// </summary>
            private static readonly CreateDelegate create = new CreateDelegate(Create);

            /// <summary>
            /// 用来保存Floor对象的静态委托
            /// </summary>
            private static readonly SaveDelegate save = new SaveDelegate(Save);

            #endregion

            #region public members

            /// <summary>
            /// 根据主键信息 初始化一个Floor对象
            /// </summary>
            /// <param name="primaryKey">Id</param>
            /// <returns>Floor</returns>
            internal static Floor GetByPrimaryKey(long primaryKey)
            {
                // 0 is the key of an unsaved object, so no stored row can match and the query is
                // skipped.
                if (primaryKey == 0)
                {
                    return null;
                }

                string sql_command = GenericSqlBuilder.BuildGetBySql(PC.Floor.Id, primaryKey);

                //得到代表数据库记录的SqlDataReader对象
                return ExecuteGetCommand(create, sql_command, false) as Floor;
                
            }

            /// <summary>
            /// 根据主键信息 初始化一个Floor的集合
            /// </summary>
            /// <param name="ids">Floor的主键集合</param>
            /// <returns>返回数据集合</returns>
            internal static ArrayList GetBy(List<long> ids)
            {
                // Avoids building an IN list with no members; callers such as Room.FloorInitAll
                // can pass an empty list here.
                if (ids.Count == 0)
                {
                    return new ArrayList();   
                }

                string sql_command = GenericSqlBuilder.BuildGetListBySql(PC.Floor.Id, ids);
                return ExecuteGetListCommand(create, sql_command);
            }

            /// <summary>
            /// 按条件得到Floor的集合
            /// </summary>
            /// <param name="rows">所要取的行数</param>
            /// <param name="filters">过滤条件</param>
            /// <param name="sortFields">排序</param>
            /// <returns>返回Floor的集合</returns>
            internal static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
            {
                // Every row of the result goes through Create, so the statement must return all
                // the aliases Create looks up.
                string sql_command = GenericSqlBuilder.BuildGetListSql(rows, PC.Floor, filters, sortFields);

                return ExecuteGetListCommand(create, sql_command);
            }
            
            /// <summary>
            /// 取Floor的实体对象集合
            /// </summary>
            /// <param name="filters">过滤条件</param>
            /// <param name="sortFields">排序</param>
            /// <returns>返回Floor的实体对象集合</returns>
            internal static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
            {
                string sql_command = GenericSqlBuilder.BuildGetListSql(PC.Floor, filters, sortFields);

                return ExecuteGetListCommand(create, sql_command);
            }

            /// <summary>
            /// 保存Floor的一系列静态方法相关的代码(插入和更新)
            /// </summary>
            /// <param name="floor">Floor</param>
            internal static void Save(Floor floor)
            {
                string sql_command;
                
                // 0 means the entity has not been stored, so an INSERT is built; any other key
                // produces an UPDATE of that Id.
                if (floor.primaryKey == 0)
                {
                    sql_command = MySqlBuilder.BuildInsertSql(floor);
                }
                else
                {
                    sql_command = MySqlBuilder.BuildUpdateSql(floor);
                }
                
                // The save delegate reads the Id column from the command's result and writes it
                // into floor.primaryKey, so after an insert the object carries its new key.
                ExecuteInsertOrUpdateOnSameCommand(save, floor, sql_command);

            }

            /// <summary>
            /// 根据集合保存Floor实体对象
            /// </summary>
            /// <param name="list"></param>
            internal static void Save(ArrayList list)
            {
                // Every statement goes into one command text, each ended by a newline, so the
                // whole list runs in one call. For example, two new floors and one stored floor
                // give two INSERTs and one UPDATE, in list order.
                StringBuilder sqlCommand = new StringBuilder();
                foreach (Floor entity in list)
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
                // column onto a Floor.
                ExecuteInsertOrUpdateOnSameCommand(save, list, sqlCommand.ToString());
            }

            /// <summary>
            /// 根据主键删除一个Floor
            /// </summary>
            /// <param name="floor">Floor</param>
            internal static void Delete(Floor floor)
            {
                //Sql语句 
                string sql_command = GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.Floor.Id, floor.PrimaryKey);

                // Deletes at most the single row whose Id equals the entity's key.
                ExecuteDeleteCommand(sql_command);

            }

            /// <summary>
            /// 根据多个主键删除指定Floor集合
            /// </summary>
            /// <param name="ids">以逗号分隔的主键</param>
            internal static void Delete(string ids)
            {
                // Rebuilds the key list from parsed numbers so that only integer text reaches the
                // IN clause. For example, " 12, '7',abc," yields 12 and 7, while abc and the empty
                // last part are dropped.
                List<string> keys = new List<string>();
                foreach (string part in (ids ?? string.Empty).Split(','))
                {
                    long key;
                    // Whitespace is trimmed first, so quotes are stripped even inside surrounding
                    // spaces; NumberStyles.Integer also accepts a leading sign.
                    if (long.TryParse(part.Trim().Trim('\''), NumberStyles.Integer, CultureInfo.InvariantCulture, out key))
                    {
                        // Re-formatting the parsed value gives plain digits, so a part "+08" is
                        // written as 8.
                        keys.Add(key.ToString(CultureInfo.InvariantCulture));
                    }
                }
                // When nothing parses, including a null or empty ids, no command is sent.
                if (keys.Count == 0) { return; }
                //Sql语句 
                string sql_command = "DELETE "+PC.Floor.TableName+" WHERE Id IN ("+string.Join(",", keys)+")";
                ExecuteDeleteCommand(sql_command);
            }

            #endregion

            #region private method

            /// <summary>
            /// 为Floor分配并初始化
            /// </summary>
            /// <param name="co">结构类CreateOrd的一个实例,用来存储列序号的对象</param>
            /// <param name="reader">数据结果集</param>
            /// <returns>返回一个Floor对象</returns>
            private static PersistentObject Create(ref CreateOrd co, IDataReader reader)
            {
                // Ordinals are looked up by alias on every row, so the SELECT must expose each of
                // these aliases or GetOrdinal fails.
                int id = reader.GetOrdinal(PC.Floor.Id.Alias);
                int name = reader.GetOrdinal(PC.Floor.Name.Alias);
                int code = reader.GetOrdinal(PC.Floor.Code.Alias);
                int image = reader.GetOrdinal(PC.Floor.Picture.Alias);
                int productId = reader.GetOrdinal(PC.Floor.ProductId.Alias);
                // Id is read with no null check, so the Id column must always hold a value.
                long primaryKey = reader.GetInt64(id);
                Floor entity = new Floor(primaryKey);
                // A nullable column is copied only when it holds a value; a null leaves the field
                // at its initial value, which is an empty string, or null for Picture.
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
                if (!reader.IsDBNull(productId))
                {
                    // ProductId is read with GetString, so the column must come back as text for
                    // this read to succeed.
                    entity.ProductCode = reader.GetString(productId);
                }                
                return entity;
            }

            /// <summary>
            /// Used as the save delegate: after an insert or update runs, it reads the Id alias
            /// from the result and stores it on the entity, which must be a Floor.
            /// </summary>
            private static void Save(PersistentObject obj, IDataReader reader)
            {
                int id = reader.GetOrdinal(PC.Floor.Id.Alias);

        	    ((Floor)obj).primaryKey = reader.GetInt64(id);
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
            internal static string BuildInsertSql(Floor floor)
            {
                StringBuilder sqlCommand = new StringBuilder();

                sqlCommand.Append("INSERT INTO ");
                sqlCommand.Append(PC.Floor.TableName);
                sqlCommand.Append("(");
                // The column list and the VALUES list must stay in the same order: Code, Name,
                // ProductId. Id is not inserted here and is read back through the select appended
                // below.
                sqlCommand.Append(PC.Floor.Code.Name);
                sqlCommand.Append(",");
                sqlCommand.Append(PC.Floor.Name.Name); 
                sqlCommand.Append(",");
                sqlCommand.Append(PC.Floor.ProductId.Name); 
                sqlCommand.Append(") VALUES(");
                sqlCommand.Append(GetLiteral(floor.Code));
                sqlCommand.Append(",");
                sqlCommand.Append(GetLiteral(floor.Name));
                sqlCommand.Append(",");
                sqlCommand.Append(GetLiteral(floor.ProductCode));
                sqlCommand.Append(") ");

                // Appends the Id select whose result the save delegate reads to set the new
                // primaryKey.
                AppendSelectForInsertSql(PC.Floor.Id, sqlCommand);

                return sqlCommand.ToString();
            }

            //建立更新语句的基本方法
            internal static string BuildUpdateSql(Floor floor)
            {
                StringBuilder sqlCommand = new StringBuilder();
                sqlCommand.Append("UPDATE ");
                sqlCommand.Append(PC.Floor.TableName);
                sqlCommand.Append(" SET ");
                sqlCommand.Append(PC.Floor.Code.Name);
                sqlCommand.Append(" = ");
                sqlCommand.Append(GetLiteral(floor.Code));
                sqlCommand.Append(",");
                sqlCommand.Append(PC.Floor.Name.Name);
                sqlCommand.Append(" = ");
                sqlCommand.Append(GetLiteral(floor.Name));

                sqlCommand.Append(",");
                sqlCommand.Append(PC.Floor.ProductId.Name);
                sqlCommand.Append(" = ");
                sqlCommand.Append(GetLiteral(floor.ProductCode)); 

                // The WHERE uses the current PrimaryKey, so this statement is only built for keys
                // other than 0.
                sqlCommand.Append(" WHERE ");
                sqlCommand.Append(PC.Floor.Id.Name);
                sqlCommand.Append(" = ");
                sqlCommand.Append(floor.PrimaryKey);

                // Appends the select whose result the save delegate reads once the update has run.
                AppendSelectForUpdateSql(PC.Floor.Id, floor, sqlCommand);

                return sqlCommand.ToString();
            }
        }
    }
}
