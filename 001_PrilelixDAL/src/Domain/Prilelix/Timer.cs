/*
 * Stores scheduled on/off timers for products as rows of one table. The public Timer class holds
 * one row's columns as properties, and its static methods forward to the private nested DALAccess,
 * which builds SQL text and runs it through helpers inherited from AccessBase. Reads pass through
 * the Create callback, which turns each reader row into a Timer. Saves choose insert or update by
 * whether primaryKey is still zero, and the Save callback copies the Id read back from the command
 * into primaryKey. UserInitAll attaches User objects to an already loaded list with one batch
 * lookup.
 */
namespace Prilelix.DAL.Domain.Prilelix
{
	using System;
	using System.Collections;	
	using global::Prilelix.DAL.Domain.Common;
	using global::Prilelix.DAL.DataAccess.Common;
	using global::Prilelix.DAL.DataAccess.SqlAccess;
	using System.Text;
	using System.Data;
	using System.Collections.Generic;

	/// <summary>
	/// A scheduled on/off timer for a product. Data access is done through the nested DALAccess
	/// class.
	/// </summary>
	public sealed class Timer : PersistentObject
	{	
		#region Public
		/// <summary>
		/// Leaves primaryKey at its default, so a later Save treats the object as new and builds an
		/// INSERT.
		/// </summary>
		public Timer()
		{
		}
		
		/// <summary>
		/// Used by Create for rows read from the table, so Save on such an object builds an UPDATE
		/// keyed on this value.
		/// </summary>
		public Timer(long primaryKey) : base(primaryKey)
		{			
		}

		/// <summary>
		/// Zero means no override: the Id getter then falls back to primaryKey.
		/// </summary>
		private long strId;
		public long Id
		{
			// Example: with primaryKey 4, Id reads 4 until set to 9, then reads 9; setting it back
			// to 0 returns to 4. The SQL builders and Delete key on PrimaryKey, not on this value.
			get{ return this.strId != 0 ? this.strId : primaryKey; }
			set{ this.strId = value; }
		}

		private string strLabel = string.Empty;
		public string Label
		{
			get{ return this.strLabel; }
			set{ this.strLabel = value; }
		}

        private string strProductId = string.Empty;
        public string ProductCode
        {
            get { return this.strProductId; }
            set { this.strProductId = value; }
        }

		private string strTimeStart = string.Empty;
		public string TimeStart
		{
			get{ return this.strTimeStart; }
			set{ this.strTimeStart = value; }
		}

		private string strTimeEnd = string.Empty;
		public string TimeEnd
		{
			get{ return this.strTimeEnd; }
			set{ this.strTimeEnd = value; }
		}

		/// <summary>
		/// The seven day flags default to false, and Create leaves them false when their column is
		/// NULL.
		/// </summary>
		private bool strMon;
		public bool Mon
		{
			get{ return this.strMon; }
			set{ this.strMon = value; }
		}

		private bool strTue;
		public bool Tue
		{
			get{ return this.strTue; }
			set{ this.strTue = value; }
		}

		private bool strWed;
		public bool Wed
		{
			get{ return this.strWed; }
			set{ this.strWed = value; }
		}

		private bool strThu;
		public bool Thu
		{
			get{ return this.strThu; }
			set{ this.strThu = value; }
		}

		private bool strFri;
		public bool Fri
		{
			get{ return this.strFri; }
			set{ this.strFri = value; }
		}

		private bool strSat;
		public bool Sat
		{
			get{ return this.strSat; }
			set{ this.strSat = value; }
		}

		private bool strSun;
		public bool Sun
		{
			get{ return this.strSun; }
			set{ this.strSun = value; }
		}

		/// <summary>
		/// Maps to the column PC.Timer.IsActived, both in Create and in the insert and update
		/// statements.
		/// </summary>
		private bool strIsActived;
		public bool IsActive
		{
			get{ return this.strIsActived; }
			set{ this.strIsActived = value; }
		}
        private string strCommand = string.Empty;
        public string Command
        {
            get { return this.strCommand; }
            set { this.strCommand = value; }
        }

		private bool strIsOnActived;
		public bool IsOnActived
		{
			get{ return this.strIsOnActived; }
			set{ this.strIsOnActived = value; }
		}

		private bool strIsOffActived;
		public bool IsOffActived
		{
			get{ return this.strIsOffActived; }
			set{ this.strIsOffActived = value; }
		}

		private bool strStatus;
		public bool Status
		{
			get{ return this.strStatus; }
			set{ this.strStatus = value; }
		}

		/// <summary>
		/// Create fills only this key; the User object below stays null until UserInitAll or a
		/// caller sets it.
		/// </summary>
		private long strUserId;
		public long UserId
		{
			get{ return this.strUserId; }
			set{ this.strUserId = value; }
		}

		private User objUser;
		public User User
		{
			get{ return this.objUser; }
			set{ this.objUser = value; }
		}

        /// <summary>
        /// Create stores the column's Guid in its string form; on save this string goes to
        /// GetLiteral like the other text columns.
        /// </summary>
        private string strResource = string.Empty;
        public string Resource
        {
            get { return this.strResource; }
            set { this.strResource = value; }
        }

		/// <summary>
		/// A key of 0 returns null without running a query.
		/// </summary>
		public static Timer GetByPrimaryKey(long primaryKey)
		{
			return DALAccess.GetByPrimaryKey(primaryKey);
		}

		/// <summary>
		/// An empty id list returns a new empty list without running a query.
		/// </summary>
		public static ArrayList GetBy(List<long> ids)
		{
			return DALAccess.GetBy(ids);
		}

		/// <summary>
		/// Fills User on each timer in list that has a nonzero UserId and no User yet. It runs one
		/// User.GetBy call for the whole list instead of one lookup per timer. Every item must be a
		/// Timer, since each is dereferenced after the as cast.
		/// </summary>
		public static void UserInitAll(ArrayList list)
		{
			Hashtable users = new Hashtable();
			List<long> userIds = new List<long>();

			for (int index = 0; index < list.Count; index++)
			{
				Timer timer = list[index] as Timer;
				// Users already attached are put into the table first. A loaded user with the same
				// key replaces them, so they are only used for another timer with the same UserId
				// when GetBy does not return that key.
				if (timer.User != null)
				{
					users[timer.User.PrimaryKey] = timer.User;
				}
				// Every UserId is added, repeats and 0 included; the list is not deduplicated
				// before User.GetBy.
				userIds.Add(timer.UserId);
			}

			ArrayList loadedUsers = User.GetBy(userIds);
			// Entries loaded here overwrite earlier ones with the same PrimaryKey.
			for (int index = 0; index < loadedUsers.Count; index++)
			{
				User user = loadedUsers[index] as User;
				users[user.PrimaryKey] = user;
			}

			for (int index = 0; index < list.Count; index++)
			{
				Timer timer = list[index] as Timer;
				// Example: timers with UserId 5, 5 and 0 and no User; the first two get the user
				// keyed 5, the third is skipped. If no user with that key was found, the Hashtable
				// index returns null and User stays null.
				if (timer.UserId != 0 && timer.User == null)
				{
					timer.User = (User) users[timer.UserId];
				}
			}
		}

		/// <summary>
		/// rows is passed through to BuildGetListSql to limit how many rows the query returns.
		/// </summary>
		public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
		{
			return DALAccess.GetList(rows, filters, sortFields);
		}

		public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
		{
			return DALAccess.GetList(filters, sortFields);
		}

		public void Save()
		{
			DALAccess.Save(this);
		}

		/// <summary>
		/// An empty list returns before any SQL is built, so no empty script reaches the database.
		/// </summary>
		public static void Save(ArrayList list)
		{
			if (list.Count == 0)
				return;

			DALAccess.Save(list);
		}

		public static void Delete(Timer timer)
		{
			DALAccess.Delete(timer);
		}

		/// <summary>
		/// ids is a comma-separated list of keys; DALAccess.Delete keeps only the pieces that parse
		/// as long.
		/// </summary>
		public static void Delete(string ids)
		{
			DALAccess.Delete(ids);
		}
		#endregion

		/// <summary>
		/// Holds all SQL building and execution for Timer; the private constructor keeps it a
		/// static-only helper.
		/// </summary>
		private sealed class DALAccess : AccessBase
		{	
			private DALAccess()
			{
			}

			// Returns PersistentObject
			private static readonly CreateDelegate create = new CreateDelegate(Create);

			// Saves PersistentObject
			private static readonly SaveDelegate save = new SaveDelegate(Save);

			#region Public Methods
			
			public static Timer GetByPrimaryKey(long primaryKey)
			{
				// Zero is the key of an unsaved object, so no row can match and the query is
				// skipped.
				if (primaryKey == 0)
					return null;

				string strSql = GenericSqlBuilder.BuildGetBySql(PC.Timer.Id, primaryKey);

				return ExecuteGetCommand(create, strSql, false) as Timer;
			}

			public static ArrayList GetBy(List<long> ids)
			{
				if (ids.Count == 0)
				{
					return new ArrayList();
				}

				string strSql = GenericSqlBuilder.BuildGetListBySql(PC.Timer.Id, ids);
				return ExecuteGetListCommand(create, strSql);
			}

			public static ArrayList GetList(int rows, FilterCollection filters, ArrayList sortFields)
			{
				string strSql = GenericSqlBuilder.BuildGetListSql(rows, PC.Timer, filters, sortFields);
				return ExecuteGetListCommand(create, strSql);
			}

			public static ArrayList GetList(FilterCollection filters, ArrayList sortFields)
			{
				string strSql = GenericSqlBuilder.BuildGetListSql(PC.Timer, filters, sortFields);
				return ExecuteGetListCommand(create, strSql);
			}

			public static void Save(Timer timer)
			{
				string strSql = null;

				// The choice rests on primaryKey alone; setting Id on an unsaved object still
				// leads to an INSERT.
				if (timer.primaryKey == 0)
				{
					strSql = MySqlBuilder.BuildInsertSql(timer);
				}
				else
				{
					strSql = MySqlBuilder.BuildUpdateSql(timer);
				}
								
				// For an insert, the save callback then writes the Id read back from the command
				// into timer.primaryKey.
				ExecuteInsertOrUpdateOnSameCommand(save, timer, strSql);
			}

			/// <summary>
			/// Builds one script with an INSERT or UPDATE per timer, in list order, and runs it as
			/// a single command together with the list, so the save callback can hand each Id read
			/// back to its timer.
			/// </summary>
			public static void Save(ArrayList list)
			{
				StringBuilder sbSql = new StringBuilder();

				foreach(Timer timer in list)
				{
					if (timer.primaryKey == 0)
					{
						sbSql.Append(MySqlBuilder.BuildInsertSql(timer));
					}
					else
					{
						sbSql.Append(MySqlBuilder.BuildUpdateSql(timer));
					}
					// A line break separates each statement from the next one in the script.
					sbSql.Append("\n");
				}
								
				ExecuteInsertOrUpdateOnSameCommand(save, list, sbSql.ToString());
			}

			/// <summary>
			/// Uses timer.PrimaryKey, so a timer that was never saved, with key 0, matches no row.
			/// </summary>
			public static void Delete(Timer timer)
			{
				string strSql = GenericSqlBuilder.BuildDestroyPersistentObjectSql(PC.Timer.Id, timer.PrimaryKey);
				ExecuteDeleteCommand(strSql);
			}

			public static void Delete(string ids)
			{
				// Example: " 3, x,7 ," splits into " 3", " x", "7 " and "" ; only 3 and 7 parse,
				// giving IN (3,7). A null ids leaves the list empty, so nothing is deleted.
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

                // Ids come only from pieces that parse as long and are rewritten by ToString, so
                // no other text from the input reaches the SQL.
                // With no id parsed nothing is deleted: an empty IN () list is not valid SQL.
                if (safeIds.Count == 0)
                    return;
                string strSql = "DELETE " + PC.Timer.TableName + " WHERE Id IN (" + string.Join(",", safeIds) + ")";
				ExecuteDeleteCommand(strSql);
			}
			#endregion
			#region Private Methods
				
			/// <summary>
			/// Turns the current reader row into a Timer. Every column is looked up by its alias,
			/// so the query from GenericSqlBuilder must select each of them under those aliases or
			/// GetOrdinal fails.
			/// </summary>
			private static PersistentObject Create(ref CreateOrd co, IDataReader reader)
			{				
				int ordId = reader.GetOrdinal(PC.Timer.Id.Alias);
				int ordLabel =  reader.GetOrdinal(PC.Timer.Label.Alias);
				int ordProductid = reader.GetOrdinal(PC.Timer.ProductCode.Alias);
				int ordTimeBegin = reader.GetOrdinal(PC.Timer.TimeStart.Alias);
				int ordTimeEnd = reader.GetOrdinal(PC.Timer.TimeEnd.Alias);
				int ordMon = reader.GetOrdinal(PC.Timer.Mon.Alias);
				int ordTue = reader.GetOrdinal(PC.Timer.Tue.Alias);
				int ordWed = reader.GetOrdinal(PC.Timer.Wed.Alias);
				int ordThu = reader.GetOrdinal(PC.Timer.Thu.Alias);
				int ordFri = reader.GetOrdinal(PC.Timer.Fri.Alias);
				int ordSat = reader.GetOrdinal(PC.Timer.Sat.Alias);
				int ordSun = reader.GetOrdinal(PC.Timer.Sun.Alias);
				int ordIsActived = reader.GetOrdinal(PC.Timer.IsActived.Alias);
				int ordCommand = reader.GetOrdinal(PC.Timer.Command.Alias);
				int ordStauts = reader.GetOrdinal(PC.Timer.Status.Alias);
				int ordUserid = reader.GetOrdinal(PC.Timer.UserId.Alias);
				int ordIsOnActived = reader.GetOrdinal(PC.Timer.IsOnActived.Alias);
				int ordIsOffActived = reader.GetOrdinal(PC.Timer.IsOffActived.Alias);
				int ordGuid = reader.GetOrdinal(PC.Timer.Resource.Alias);
				
				// Id is read without a NULL check, so the Id column must never be NULL in the
				// result.
				long id = reader.GetInt64(ordId);
				Timer obj = new Timer(id);				
				// A NULL column keeps the property default: empty string for text, false for
				// flags, 0 for UserId.
				if (!reader.IsDBNull(ordLabel))
					obj.Label = reader.GetString(ordLabel);
				if (!reader.IsDBNull(ordProductid))
                    obj.ProductCode = reader.GetString(ordProductid);
				if (!reader.IsDBNull(ordTimeBegin))
					obj.TimeStart = reader.GetString(ordTimeBegin);
				if (!reader.IsDBNull(ordTimeEnd))
					obj.TimeEnd = reader.GetString(ordTimeEnd);
				if (!reader.IsDBNull(ordMon))
					obj.Mon = reader.GetBoolean(ordMon);
				if (!reader.IsDBNull(ordTue))
					obj.Tue = reader.GetBoolean(ordTue);
				if (!reader.IsDBNull(ordWed))
					obj.Wed = reader.GetBoolean(ordWed);
				if (!reader.IsDBNull(ordThu))
					obj.Thu = reader.GetBoolean(ordThu);
				if (!reader.IsDBNull(ordFri))
					obj.Fri = reader.GetBoolean(ordFri);
				if (!reader.IsDBNull(ordSat))
					obj.Sat = reader.GetBoolean(ordSat);
				if (!reader.IsDBNull(ordSun))
					obj.Sun = reader.GetBoolean(ordSun);
				if (!reader.IsDBNull(ordIsActived))
					obj.IsActive = reader.GetBoolean(ordIsActived);
				if (!reader.IsDBNull(ordCommand))
					obj.Command = reader.GetString(ordCommand);
				if (!reader.IsDBNull(ordStauts))
					obj.Status = reader.GetBoolean(ordStauts);
				if (!reader.IsDBNull(ordUserid))
					obj.UserId = reader.GetInt64(ordUserid);
				if (!reader.IsDBNull(ordIsOnActived))
					obj.IsOnActived = reader.GetBoolean(ordIsOnActived);
				if (!reader.IsDBNull(ordIsOffActived))
					obj.IsOffActived = reader.GetBoolean(ordIsOffActived);
				// The column is read as a Guid and stored as its string form.
				if (!reader.IsDBNull(ordGuid))
                    obj.Resource = reader.GetGuid(ordGuid).ToString();
			
				return obj;
			}

			/// <summary>
			/// Runs for the saved object after the command returns; it reads the Id column from the
			/// reader and stores it as the new primaryKey, so a later Save builds an UPDATE instead
			/// of a second INSERT.
			/// </summary>
			private static void Save(PersistentObject obj, IDataReader reader)
			{
				int ordId = reader.GetOrdinal(PC.Timer.Id.Alias);

				Timer timer = (Timer) obj;

				timer.primaryKey = reader.GetInt64(ordId);				
			}
			#endregion
			private class MySqlBuilder : SqlBuilder
			{
				#region SQL
				/// <summary>
				/// Lists 18 columns, all except Id, and then 18 values in the same order; adding or
				/// moving a column means changing both lists together. Each value passes through
				/// GetLiteral from SqlBuilder to become SQL literal text.
				/// </summary>
				internal static string BuildInsertSql(Timer timer)
				{
					StringBuilder strSql = new StringBuilder();
					strSql.Append("INSERT INTO ");
					strSql.Append(PC.Timer.TableName);
					strSql.Append("(");
					strSql.Append(PC.Timer.Label.Name);
					strSql.Append(",");
					strSql.Append(PC.Timer.ProductCode.Name);
					strSql.Append(",");
					strSql.Append(PC.Timer.TimeStart.Name);
					strSql.Append(",");
					strSql.Append(PC.Timer.TimeEnd.Name);
					strSql.Append(",");
					strSql.Append(PC.Timer.Mon.Name);
					strSql.Append(",");
					strSql.Append(PC.Timer.Tue.Name);
					strSql.Append(",");
					strSql.Append(PC.Timer.Wed.Name);
					strSql.Append(",");
					strSql.Append(PC.Timer.Thu.Name);
					strSql.Append(",");
					strSql.Append(PC.Timer.Fri.Name);
					strSql.Append(",");
					strSql.Append(PC.Timer.Sat.Name);
					strSql.Append(",");
					strSql.Append(PC.Timer.Sun.Name);
					strSql.Append(",");
					strSql.Append(PC.Timer.IsActived.Name);
					strSql.Append(",");
					strSql.Append(PC.Timer.Command.Name);
					strSql.Append(",");
					strSql.Append(PC.Timer.Status.Name);
					strSql.Append(",");
					strSql.Append(PC.Timer.UserId.Name);
					strSql.Append(",");
					strSql.Append(PC.Timer.IsOnActived.Name);
					strSql.Append(",");
					strSql.Append(PC.Timer.IsOffActived.Name);
					strSql.Append(",");
					strSql.Append(PC.Timer.Resource.Name);
					strSql.Append(") VALUES(");
					strSql.Append(GetLiteral(timer.Label));
					strSql.Append(",");
					strSql.Append(GetLiteral(timer.ProductCode));
					strSql.Append(",");
					strSql.Append(GetLiteral(timer.TimeStart));
					strSql.Append(",");
					strSql.Append(GetLiteral(timer.TimeEnd));
					strSql.Append(",");
					strSql.Append(GetLiteral(timer.Mon));
					strSql.Append(",");
					strSql.Append(GetLiteral(timer.Tue));
					strSql.Append(",");
					strSql.Append(GetLiteral(timer.Wed));
					strSql.Append(",");
					strSql.Append(GetLiteral(timer.Thu));
					strSql.Append(",");
					strSql.Append(GetLiteral(timer.Fri));
					strSql.Append(",");
					strSql.Append(GetLiteral(timer.Sat));
					strSql.Append(",");
					strSql.Append(GetLiteral(timer.Sun));
					strSql.Append(",");
					strSql.Append(GetLiteral(timer.IsActive));
					strSql.Append(",");
					strSql.Append(GetLiteral(timer.Command));
					strSql.Append(",");
					strSql.Append(GetLiteral(timer.Status));
					strSql.Append(",");
					strSql.Append(GetLiteral(timer.UserId));
					strSql.Append(",");
					strSql.Append(GetLiteral(timer.IsOnActived));
					strSql.Append(",");
					strSql.Append(GetLiteral(timer.IsOffActived));
					strSql.Append(",");
					strSql.Append(GetLiteral(timer.Resource));
					strSql.Append(") ");
					
					// Appended after the VALUES list, keyed on the Id column, so the same command
					// also yields the Id that the save callback reads.
					AppendSelectForInsertSql(PC.Timer.Id, strSql);

					return strSql.ToString();
				}

				/// <summary>
				/// Sets 17 columns: UserId is written by the insert but not by this statement, so a
				/// changed UserId is not stored by an update.
				/// </summary>
				internal static string BuildUpdateSql(Timer timer)
				{
					StringBuilder strSql = new StringBuilder();
					strSql.Append("UPDATE ");
					strSql.Append(PC.Timer.TableName);
					strSql.Append(" SET ");
					strSql.Append(PC.Timer.Label.Name);
					strSql.Append(" = ");
					strSql.Append(GetLiteral(timer.Label));
					strSql.Append(",");
					strSql.Append(PC.Timer.ProductCode.Name);
					strSql.Append(" = ");
					strSql.Append(GetLiteral(timer.ProductCode));
					strSql.Append(",");
					strSql.Append(PC.Timer.TimeStart.Name);
					strSql.Append(" = ");
					strSql.Append(GetLiteral(timer.TimeStart));
					strSql.Append(",");
					strSql.Append(PC.Timer.TimeEnd.Name);
					strSql.Append(" = ");
					strSql.Append(GetLiteral(timer.TimeEnd));
					strSql.Append(",");
					strSql.Append(PC.Timer.Mon.Name);
					strSql.Append(" = ");
					strSql.Append(GetLiteral(timer.Mon));
					strSql.Append(",");
					strSql.Append(PC.Timer.Tue.Name);
					strSql.Append(" = ");
					strSql.Append(GetLiteral(timer.Tue));
					strSql.Append(",");
					strSql.Append(PC.Timer.Wed.Name);
					strSql.Append(" = ");
					strSql.Append(GetLiteral(timer.Wed));
					strSql.Append(",");
					strSql.Append(PC.Timer.Thu.Name);
					strSql.Append(" = ");
					strSql.Append(GetLiteral(timer.Thu));
					strSql.Append(",");
					strSql.Append(PC.Timer.Fri.Name);
					strSql.Append(" = ");
					strSql.Append(GetLiteral(timer.Fri));
					strSql.Append(",");
					strSql.Append(PC.Timer.Sat.Name);
					strSql.Append(" = ");
					strSql.Append(GetLiteral(timer.Sat));
					strSql.Append(",");
					strSql.Append(PC.Timer.Sun.Name);
					strSql.Append(" = ");
					strSql.Append(GetLiteral(timer.Sun));
					strSql.Append(",");
					strSql.Append(PC.Timer.IsActived.Name);
					strSql.Append(" = ");
					strSql.Append(GetLiteral(timer.IsActive));
					strSql.Append(",");
					strSql.Append(PC.Timer.Command.Name);
					strSql.Append(" = ");
					strSql.Append(GetLiteral(timer.Command));
					strSql.Append(",");
					strSql.Append(PC.Timer.Status.Name);
					strSql.Append(" = ");
					strSql.Append(GetLiteral(timer.Status));
					strSql.Append(",");
					strSql.Append(PC.Timer.IsOnActived.Name);
					strSql.Append(" = ");
					strSql.Append(GetLiteral(timer.IsOnActived));
					strSql.Append(",");
					strSql.Append(PC.Timer.IsOffActived.Name);
					strSql.Append(" = ");
					strSql.Append(GetLiteral(timer.IsOffActived));
					strSql.Append(",");
					strSql.Append(PC.Timer.Resource.Name);
					strSql.Append(" = ");
					strSql.Append(GetLiteral(timer.Resource));
					strSql.Append(" WHERE ");
					strSql.Append(PC.Timer.Id.Name);
					strSql.Append(" = ");
					// The key is appended as its decimal digits, so the WHERE clause matches only
					// the row with this PrimaryKey.
					strSql.Append(timer.PrimaryKey);

					// Appended after the WHERE clause, keyed on Id with this timer, so the command
					// yields an Id for the save callback as the insert does.
					AppendSelectForUpdateSql(PC.Timer.Id, timer, strSql);

					return strSql.ToString();
				}				
				#endregion
			}
		}
	}
}
