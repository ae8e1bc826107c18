/*
 * Loads rows pairing a user id with a room id into UserRoom objects and stores them through SQL
 * assembled as strings. Static methods on UserRoom forward to the nested DALAccess, which builds
 * the SQL and runs it through AccessBase helpers. DALAccess turns reader rows into objects with
 * Create and copies the stored Id back into primaryKey with Save. A save inserts while primaryKey
 * is 0 and updates otherwise. Only UserId and RoomId are stored; the Room object is attached
 * afterwards for a whole list by RoomInitAll.
 */
using System;
using Prilelix.DAL.Domain.Common;

namespace Prilelix.DAL.Domain.Prilelix
{
    /// <summary>
    /// room和user对应
    /// </summary>
	public sealed class UserRoom : PersistentObject
	{
        /// <summary>
        /// 房间id
        /// </summary>
        private long strRoomId;
        /// <summary>
        /// 房间id
        /// </summary>
		public long RoomId
		{
			get { return this.strRoomId; }
			set { this.strRoomId = value; }
		}
        /// <summary>
        /// 用户id
        /// </summary>
        private long strUserId;
        /// <summary>
        /// 用户id
        /// </summary>
		public long UserId
		{
			get { return this.strUserId; }
			set { this.strUserId = value; }
		}
        /// <summary>
        /// 房间
        /// </summary>
        private global::Prilelix.DAL.Domain.Prilelix.Room objRoom;
        /// <summary>
        /// 房间
        /// </summary>
		public  global::Prilelix.DAL.Domain.Prilelix.Room Room
		{
			// Create never sets Room, and the save SQL never reads it. It stays null until it is
			// assigned or RoomInitAll fills it from RoomId.
			get { return this.objRoom; }
			set { this.objRoom = value; }
		}

		public UserRoom()
		{
		}

		public UserRoom(long primaryKey)
			: base(primaryKey)
		{
		}

		/// <summary>
		/// A key of 0 returns null without running a query.
		/// </summary>
		public static UserRoom GetByPrimaryKey(long primaryKey)
		{
			return DALAccess.GetByPrimaryKey(primaryKey);
		}

		public static System.Collections.ArrayList GetBy(System.Collections.Generic.List<long> ids)
		{
			return DALAccess.GetBy(ids);
		}

        /// <summary>
        /// Initializes the Room of all UserRoom objects in the specified list.
        /// </summary>
        /// <param name="list">The list.</param>
        public static void RoomInitAll(System.Collections.ArrayList list)
        {

            // Keyed by PrimaryKey. Rooms already attached go in first, then loaded rooms overwrite
            // any entry with the same key.
            System.Collections.Hashtable rooms = new System.Collections.Hashtable();
            System.Collections.Generic.List<long> roomIds = new System.Collections.Generic.List<long>();
            for (int i = 0; i < list.Count; i++)
            {
                // Each element must be a UserRoom: the as cast gives null for anything else, and
                // the next line then throws NullReferenceException.
                UserRoom objUserRoom = list[i] as UserRoom;
                if (objUserRoom.Room != null)
                {
                    rooms[objUserRoom.Room.PrimaryKey] = objUserRoom.Room;
                }
                // Every RoomId, including 0 and repeats, goes into one Room.GetBy call instead of
                // one query per object.
                roomIds.Add(objUserRoom.RoomId);
            }
            System.Collections.ArrayList loadedRooms = global::Prilelix.DAL.Domain.Prilelix.Room.GetBy(roomIds);
            for (int i = 0; i < loadedRooms.Count; i++)
            {
                Room room = loadedRooms[i] as Room;
                rooms[room.PrimaryKey] = room;
            }
            for (int i = 0; i < list.Count; i++)
            {
                UserRoom objUserRoom = list[i] as UserRoom;
                // Only objects with a nonzero RoomId and no Room yet are filled. A RoomId not
                // found leaves Room null. Example: RoomIds 2, 2, 0 give the first two the same
                // loaded room and skip the third.
                if ((objUserRoom.RoomId != 0) && (objUserRoom.Room == null))
                {
                    objUserRoom.Room = (Room)rooms[objUserRoom.RoomId];

                }
            }
        }

		public static System.Collections.ArrayList GetList(
			int rows, 
			DataAccess.Common.FilterCollection filters,
			System.Collections.ArrayList sortFields)
		{
			return DALAccess.GetList(rows, filters, sortFields);
		}

		public static System.Collections.ArrayList GetList(
			DataAccess.Common.FilterCollection filters,
			System.Collections.ArrayList sortFields)
		{
			return DALAccess.GetList(filters, sortFields);
		}

		public void Save()
		{
			DALAccess.Save(this);
		}

		public static void Save(System.Collections.ArrayList list)
		{
            // An empty list returns before DALAccess.Save, so no command runs with an empty SQL
            // batch.
            if (list.Count == 0)
                return;
			DALAccess.Save(list);
		}

		public static void Delete(UserRoom userRoom)
		{
			DALAccess.Delete(userRoom);
		}

		public static void Delete(string ids)
		{
			// ids is one comma-separated string. DALAccess.Delete keeps only the pieces ToIdList
			// can parse.
			DALAccess.Delete(ids);
		}

		#region Private helper classes

		#region	DALAccess

		private sealed class DALAccess : global::Prilelix.DAL.DataAccess.SqlAccess.AccessBase
		{
			private DALAccess()
			{
			}

			/// <summary>
			/// Built once and reused: create builds a UserRoom from a reader row; save copies the
			/// Id column into primaryKey.
			/// </summary>
			private static readonly CreateDelegate create =
				new CreateDelegate(Create);

			private static readonly SaveDelegate save =
				new SaveDelegate(Save);

			public static UserRoom GetByPrimaryKey(long primaryKey)
			{
				if (primaryKey == 0)
					return null;
				string sql = DataAccess.SqlAccess.GenericSqlBuilder.BuildGetBySql(
					PC.UserRoom.Id, primaryKey);
				return UserRoom.DALAccess.ExecuteGetCommand(create, sql, false) as UserRoom;
			}

			public static System.Collections.ArrayList GetBy(System.Collections.Generic.List<long> ids)
			{
				// An empty id list returns an empty ArrayList without building SQL.
				if (ids.Count == 0)
				{
					return new System.Collections.ArrayList();
				}
				string sql = DataAccess.SqlAccess.GenericSqlBuilder.BuildGetListBySql(
					PC.UserRoom.Id, ids);
				return UserRoom.DALAccess.ExecuteGetListCommand(create, sql);
			}


			public static System.Collections.ArrayList GetList(
				int rows, 
				DataAccess.Common.FilterCollection filters,
				System.Collections.ArrayList sortFields)
			{

				string sql = DataAccess.SqlAccess.GenericSqlBuilder.BuildGetListSql(rows, 
					PC.UserRoom, filters, sortFields);

				return ExecuteGetListCommand(create, sql);
			}

			public static System.Collections.ArrayList GetList(
				DataAccess.Common.FilterCollection filters,
				System.Collections.ArrayList sortFields)
			{

				string sql = DataAccess.SqlAccess.GenericSqlBuilder.BuildGetListSql(
					PC.UserRoom, filters, sortFields);

				return ExecuteGetListCommand(create, sql);
			}


			public static void Save(UserRoom userRoom)
			{
				string sql;
				// primaryKey 0 means not stored yet, so an INSERT is built; otherwise an UPDATE
				// for that key.
				if (userRoom.primaryKey == 0)
				{
					sql = MySqlBuilder.BuildInsertSql(userRoom);
				}
				else
				{
					sql = MySqlBuilder.BuildUpdateSql(userRoom);
				}

				UserRoom.DALAccess.ExecuteInsertOrUpdateOnSameCommand(save, userRoom, sql);
			}

			public static void Save(System.Collections.ArrayList list)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				// Each element is cast to UserRoom and gets its own INSERT or UPDATE by its own
				// primaryKey. The statements are joined with newlines and run as one command. A
				// non-UserRoom element throws InvalidCastException before any SQL runs.
				foreach (UserRoom objplan in list)
				{
					if (objplan.primaryKey == 0)
					{
						sb.Append(MySqlBuilder.BuildInsertSql(objplan));
					}
					else
					{
						sb.Append(MySqlBuilder.BuildUpdateSql(objplan));
					}
					sb.Append("\n");
				}

				UserRoom.DALAccess.ExecuteInsertOrUpdateOnSameCommand(save, list, sb.ToString());
			}

			public static void Delete(UserRoom userRoom)
			{
				string sql = DataAccess.SqlAccess.GenericSqlBuilder.BuildDestroyPersistentObjectSql(
					PC.UserRoom.Id, userRoom.PrimaryKey);

				UserRoom.DALAccess.ExecuteDeleteCommand(sql);
			}

			public static void Delete(string ids)
			{
				// Only ids that ToIdList can parse reach the IN list.
				// With no id parsed nothing is deleted: an empty IN () list is not valid SQL.
				if (ToIdList(ids).Length == 0)
					return;
				// Example: ids "1,x, 2" becomes "1,2", giving WHERE Id IN (1,2).
				string sql = "DELETE " + PC.UserRoom.TableName + " WHERE Id IN (" + ToIdList(ids) + ")";

				UserRoom.DALAccess.ExecuteDeleteCommand(sql);
			}

			#region Private helper methods

			private static string ToIdList(string ids)
			{
				System.Collections.Generic.List<string> parts = new System.Collections.Generic.List<string>();
				if (ids != null)
				{
					foreach (string part in ids.Split(','))
					{
						long id;
						// Pieces are trimmed of spaces and single quotes and kept only if they
						// parse as a long, so "'5'" becomes "5" and an empty piece is dropped. A
						// null ids gives an empty string.
						if (long.TryParse(part.Trim(' ', '\''), out id))
						{
							parts.Add(id.ToString());
						}
					}
				}
				return string.Join(",", parts.ToArray());
			}

			private static PersistentObject Create(
				ref CreateOrd co, System.Data.IDataReader reader)
			{
                // GetOrdinal throws if any of these three aliased columns is missing from the
                // result set.
                int idOrd = reader.GetOrdinal(PC.UserRoom.Id.Alias);
                int roomIdOrd = reader.GetOrdinal(PC.UserRoom.RoomId.Alias);
                int userIdOrd = reader.GetOrdinal(PC.UserRoom.UserId.Alias);

                // Id is read without a DBNull check, so every row must carry it. The constructor
                // stores it as primaryKey.
                long _Id = reader.GetInt64(idOrd);

				UserRoom UserRoom;


				UserRoom = new UserRoom(_Id);

				// A DBNull UserId or RoomId leaves that property at 0.
				if (!reader.IsDBNull(userIdOrd))
				{
					UserRoom.UserId = reader.GetInt64(userIdOrd);
				}
				if (!reader.IsDBNull(roomIdOrd))
				{
					UserRoom.RoomId = reader.GetInt64(roomIdOrd);
				}
				return UserRoom;
			}

			private static void Save(PersistentObject obj, System.Data.IDataReader reader)
			{

				// Copies the reader's Id into primaryKey, so saving the same object again builds
				// an UPDATE.
				int idOrd = reader.GetOrdinal(PC.UserRoom.Id.Alias);


				((UserRoom)obj).primaryKey = reader.GetInt64(idOrd);
			}


			#endregion

			#region MySqlBuilder

			private class MySqlBuilder : DataAccess.SqlAccess.SqlBuilder
			{
				internal static string BuildInsertSql(UserRoom userRoom)
				{
					// NOTE: when it IS an insert
					System.Text.StringBuilder sb = new System.Text.StringBuilder();

					sb.Append("INSERT INTO ");
					sb.Append(PC.UserRoom.TableName);
					sb.Append("(");


					// The column order here (UserId, then RoomId) must match the VALUES order
					// below. Id is not written.
					sb.Append(PC.UserRoom.UserId.Name);sb.Append(",");
					sb.Append(PC.UserRoom.RoomId.Name);

					sb.Append(") VALUES(");
					sb.Append(GetLiteral(userRoom.UserId)); sb.Append(",");
					sb.Append(GetLiteral(userRoom.RoomId));
					sb.Append(") ");

					// Whatever AppendSelectForInsertSql adds for the Id column follows the VALUES
					// clause.
					AppendSelectForInsertSql(PC.UserRoom.Id, sb);

					return sb.ToString();
				}

				internal static string BuildUpdateSql(UserRoom userRoom)
				{
					// NOTE: when it IS NOT an insert
					System.Text.StringBuilder sb = new System.Text.StringBuilder();

					sb.Append("UPDATE ");
					sb.Append(PC.UserRoom.TableName);
					sb.Append(" SET ");
					sb.Append(PC.UserRoom.UserId.Name); sb.Append(" = "); sb.Append(GetLiteral(userRoom.UserId)); sb.Append(",");
					sb.Append(PC.UserRoom.RoomId.Name); sb.Append(" = "); sb.Append(GetLiteral(userRoom.RoomId));

					sb.Append(" WHERE ");
					// PrimaryKey is appended as a bare number, e.g. WHERE Id = 8, so only that row
					// is updated.
					sb.Append(PC.UserRoom.Id.Name); sb.Append(" = "); sb.Append(userRoom.PrimaryKey);

					AppendSelectForUpdateSql(PC.UserRoom.Id, userRoom, sb);

					return sb.ToString();
				}

			}
			#endregion

			#endregion
		}
		#endregion
	}
}
