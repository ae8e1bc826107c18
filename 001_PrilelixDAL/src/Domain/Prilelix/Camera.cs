/*
 * Maps camera records between a database table and Camera objects, reading rows into objects and
 * building SQL to insert, update, fetch and delete them. The public static members on Camera pass
 * straight through to the private nested DALAccess, which builds SQL strings and hands them to the
 * AccessBase Execute methods together with two delegates. The create delegate turns each reader
 * row into a Camera. The save delegate writes the key of a newly inserted row back into the
 * object's primaryKey. Whether a save is an INSERT or an UPDATE depends only on primaryKey being
 * 0, so objects read from the database are always updated.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Generic;

using Prilelix.DAL.Domain.Common;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.DataAccess.SqlAccess;

namespace Prilelix.DAL.Domain.Prilelix
{
    public sealed class Camera : PersistentObject
    {
        #region Constructors

        public Camera() { }
        
        /// <summary>
        /// Sets primaryKey through the base class, which is how Create marks a loaded row so that a
        /// later Save becomes an UPDATE.
        /// </summary>
        public Camera( long primaryKey ) 
            : base( primaryKey )
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Falls back to primaryKey while strId is 0. For example, new Camera(5) reports Id 5, and
        /// after Id = 9 it reports 9. Setting Id never touches primaryKey, so it does not affect
        /// the insert-or-update choice or the WHERE clause of an update.
        /// </summary>
        public long Id 
        {
            get { return strId != 0 ? strId : primaryKey; }
            set { strId = value; }
        }
        public string ProductId 
        {
            get { return strProductId; }
            set { strProductId = value; }
        }
        public string Name 
        {
            get { return strName; }
            set { strName = value; }
        }
        public string Url 
        {
            get { return strUrl; }
            set { strUrl = value; }
        }
        public string UserName 
        {
            get { return strUserName; }
            set { strUserName = value; }
        }
        public string Password 
        {
            get { return strPassword; }
            set { strPassword = value; }
        }
        public int Width 
        {
            get { return strWidth; }
            set { strWidth = value; }
        }
        public int Height 
        {
            get { return strHeight; }
            set { strHeight = value; }
        }
        public int Channel 
        {
            get { return strChannel; }
            set { strChannel = value; }
        }
        public string VideoStream 
        {
            get { return strStream; }
            set { strStream = value; }
        }
        public bool IsAlarm 
        {
            get { return this.strIsAlarm; }
            set { this.strIsAlarm = value; }
        }
        public bool IsWebCamera 
        {
            get { return this.strIsWebCamera; }
            set { this.strIsWebCamera = value; }
        }

        #endregion

        #region Public Static Methods
        
        /// <summary>
        /// Returns null for key 0 without querying, and also when no Camera comes back.
        /// </summary>
        public static Camera GetByPrimaryKey( long primaryKey ) 
        {
            return Camera.DALAccess.GetByPrimaryKey( primaryKey ); 
        }

        /// <summary>
        /// An empty list gives an empty ArrayList without a query.
        /// </summary>
        public static ArrayList GetBy(List<long> ids)
        {
            return Camera.DALAccess.GetBy(ids);
        }
        
        /// <summary>
        /// rows is passed to the SQL builder to limit the result. The overload below builds the
        /// same query without that limit.
        /// </summary>
        public static ArrayList GetList( int rows, FilterCollection filters, ArrayList sortFields ) 
        {
            return Camera.DALAccess.GetList( rows, filters, sortFields );
        }
        
        public static ArrayList GetList( FilterCollection filters, ArrayList sortFields ) 
        {
            return Camera.DALAccess.GetList( filters, sortFields );
        }
        
        /// <summary>
        /// Inserts or updates depending on primaryKey. After an insert, primaryKey holds the new
        /// key read back by the save delegate.
        /// </summary>
        public void Save() 
        {
            Camera.DALAccess.Save( this );
        }

        /// <summary>
        /// The empty check here keeps DALAccess.Save(list) from running an empty SQL string.
        /// </summary>
        public static void Save(ArrayList list)
        {
            if(list.Count == 0)
            {
                return ;
            }
            Camera.DALAccess.Save(list);
        }
        
        public static void Delete( Camera camera ) 
        {
            Camera.DALAccess.Delete( camera );
        }

        /// <summary>
        /// Takes the keys as one comma-separated string, see DALAccess.Delete for how parts are
        /// parsed.
        /// </summary>
        public static void Delete(string ids)
        {
            Camera.DALAccess.Delete(ids);
        }
        #endregion

        #region Private
												
		/// <summary>
		/// Holds the SQL building and reader mapping for Camera. Its private constructor means it
		/// is used only through its static members.
		/// </summary>
		private sealed class DALAccess : AccessBase 
        {
            #region Constructors
            private DALAccess() {}
            #endregion
            
	        /// <summary>
	        /// Both delegates are built once and passed to every Execute call. The base class uses
	        /// them as callbacks for each row returned.
	        /// </summary>
	        private static readonly CreateDelegate create = new CreateDelegate( Create );
            private static readonly SaveDelegate save = new SaveDelegate( Save );

            #region Public Methods
            public static Camera GetByPrimaryKey( long primaryKey ) 
            {
                // 0 is the key of an unsaved object, so no row can match and the query is skipped.
                if( primaryKey == 0 )
                {
                    return null;
                }

                string sql = GenericSqlBuilder.BuildGetBySql( PC.Camera.Id, primaryKey );
                object rtn = ExecuteGetCommand( create, sql, false );
				// The as cast gives null rather than throwing if the command returns nothing or a
				// non-Camera object.
				return rtn as Camera;
			}

            public static ArrayList GetBy(List<long> ids)
            {
                if (ids.Count == 0)
                {
                    return new ArrayList();
                }
                string sql = GenericSqlBuilder.BuildGetListBySql(PC.Camera.Id, ids);
                return ExecuteGetListCommand(create, sql);
            }
            
            public static ArrayList GetList( int rows, FilterCollection filters, ArrayList sortFields ) 
            {
                string sql = GenericSqlBuilder.BuildGetListSql( rows, PC.Camera, filters, sortFields );
                return ExecuteGetListCommand( create, sql );
			}
            
            public static ArrayList GetList( FilterCollection filters, ArrayList sortFields ) 
            {
                string sql = GenericSqlBuilder.BuildGetListSql( PC.Camera, filters, sortFields );
                return ExecuteGetListCommand( create, sql );
			}
            
            public static void Save( Camera camera ) 
            {
                string sql;
                // The key decides the statement: 0 means never stored. The insert SQL ends with a
                // select of the new Id so that the save delegate can copy it into primaryKey.
                if( camera.primaryKey == 0 ) 
                {
                    sql = MySqlBuilder.BuildInsertSql(camera);
                } 
                else 
                {
                    sql = MySqlBuilder.BuildUpdateSql(camera);
                }

                ExecuteInsertOrUpdateOnSameCommand( save, camera, sql );
            }

            /// <summary>
            /// Each camera's INSERT or UPDATE is appended on its own line, and the whole batch runs
            /// as one command with the same save delegate. With cameras A (key 0) and B (key 4),
            /// the text is A's INSERT with its select, a newline, then B's UPDATE with its select.
            /// </summary>
            public static void Save(ArrayList list)
            {
                StringBuilder sb = new StringBuilder();
                foreach (Camera camera in list)
                {
                    if (camera.primaryKey == 0)
                    {
                        sb.Append(MySqlBuilder.BuildInsertSql(camera));
                    }
                    else
                    {
                        sb.Append(MySqlBuilder.BuildUpdateSql(camera));
                    }
                    sb.Append("\n");
                }

                ExecuteInsertOrUpdateOnSameCommand(save, list, sb.ToString());
            }
            #endregion
	
			public static void Delete(Camera camera)
			{
				// Uses camera.PrimaryKey, not Id, so a camera whose Id was changed is still
				// deleted by its stored key.
				string sql = GenericSqlBuilder.BuildDestroyPersistentObjectSql( PC.Camera.Id, camera.PrimaryKey );
				ExecuteDeleteCommand( sql );
            }

            public static void Delete(string ids)
            {
                List<string> safeIds = new List<string>();
                // A null ids is treated as an empty string, which splits into one empty part. Each
                // part is trimmed and must parse as long.
                foreach (string part in (ids ?? string.Empty).Split(','))
                {
                    long id;
                    if (long.TryParse(part.Trim(), out id))
                    {
                        // The parsed number is written back out, not the caller's text. For "3, x
                        // , 007" the list becomes 3 and 7, and "x" is dropped.
                        safeIds.Add(id.ToString());
                    }
                }
                if (safeIds.Count == 0)
                {
                    return;
                }
                // For the example above, this gives an IN list of 3,7 against the Id column of the
                // camera table.
                string sql = "DELETE " + PC.Camera.TableName + " WHERE Id IN (" + string.Join(",", safeIds) + ")";
                ExecuteDeleteCommand(sql);
            }
			#region Private
			
            /// <summary>
            /// Ordinals are looked up by the Alias values from PC.Camera, so the SELECT built by
            /// GenericSqlBuilder must carry those aliases. GetOrdinal throws if any alias is
            /// missing from the result.
            /// </summary>
            private static PersistentObject Create( ref CreateOrd co, IDataReader reader ) 
            {

				int ordId	 = reader.GetOrdinal(PC.Camera.Id.Alias);
				int ordProductId	 = reader.GetOrdinal(PC.Camera.ProductId.Alias);
                int ordName = reader.GetOrdinal(PC.Camera.Name.Alias);
                int ordUrl = reader.GetOrdinal(PC.Camera.Url.Alias);
                int ordUserName = reader.GetOrdinal(PC.Camera.UserName.Alias);
                int ordPassword = reader.GetOrdinal(PC.Camera.Password.Alias);
				int ordWidth		    = reader.GetOrdinal(PC.Camera.Width.Alias);
				int ordHeight		    = reader.GetOrdinal(PC.Camera.Height.Alias);
				int ordChannel		    = reader.GetOrdinal(PC.Camera.Channel.Alias);
                int ordStream = reader.GetOrdinal(PC.Camera.Stream.Alias);
                int ordIsAlarm = reader.GetOrdinal(PC.Camera.IsAlarm.Alias);
                int ordIsWebCamera = reader.GetOrdinal(PC.Camera.IsWebCamera.Alias);

				// Id is read with no DBNull check, so a null Id column would throw.
				long id = reader.GetInt64( ordId );

				// Each column is copied only if it is not DBNull. A null leaves the field default:
				// an empty string for text, 0 for numbers and false for flags.
				Camera camera = new Camera( id );
				if( !reader.IsDBNull( ordProductId ) )
				{
					camera.ProductId = reader.GetString( ordProductId );
				}
                
                if( !reader.IsDBNull( ordName ) )
				{
                    camera.Name = reader.GetString( ordName );
				}
                
                if( !reader.IsDBNull( ordUrl ) )
				{
                    camera.Url = reader.GetString( ordUrl );
				}
                
                if( !reader.IsDBNull( ordUserName ) )
				{
                    camera.UserName = reader.GetString( ordUserName );
				}
                
                if( !reader.IsDBNull( ordPassword ) )
				{
                    camera.Password = reader.GetString( ordPassword );
				}
                
				if( !reader.IsDBNull( ordWidth ) )
				{
					camera.Width = reader.GetInt32( ordWidth );
				}
                
				if( !reader.IsDBNull( ordHeight ) )
				{
					camera.Height = reader.GetInt32( ordHeight );
				}
                
				if( !reader.IsDBNull( ordChannel ) )
				{
					camera.Channel = reader.GetInt32( ordChannel );
				}
                
				if( !reader.IsDBNull( ordStream ) )
				{
					camera.VideoStream = reader.GetString( ordStream );
				}
                if (!reader.IsDBNull(ordIsAlarm))
                {
                    camera.IsAlarm = reader.GetBoolean(ordIsAlarm);
                }
                if (!reader.IsDBNull(ordIsWebCamera))
                {
                    camera.IsWebCamera = reader.GetBoolean(ordIsWebCamera);
                }
				return camera;
			}	
		
            /// <summary>
            /// The save callback reads the Id column from the row returned after the INSERT or
            /// UPDATE. It overwrites primaryKey, which is how a new object learns its key. The cast
            /// assumes obj is a Camera. For a list save, obj is whatever
            /// ExecuteInsertOrUpdateOnSameCommand passes for each row.
            /// </summary>
            private static void Save( PersistentObject obj, IDataReader reader ) 
            {
                int ordId = reader.GetOrdinal(PC.Camera.Id.Alias);
                Camera camera = obj as Camera;
				camera.primaryKey = reader.GetInt64( ordId );
            }
		 	
			private class MySqlBuilder : SqlBuilder 
            {
				/// <summary>
				/// The column list and the VALUES list must stay in the same order: ProductId,
				/// Name, Url, UserName, Password, Width, Height, Channel, Stream, IsAlarm,
				/// IsWebCamera. Id is left out, so the table supplies it.
				/// </summary>
				internal static string BuildInsertSql( Camera camera )
                {
					StringBuilder builder = new StringBuilder();
					
					builder.Append( "INSERT INTO " );
					builder.Append( PC.Camera.TableName );
					builder.Append( "(" );
					builder.Append( PC.Camera.ProductId.Name );
                    builder.Append(",");
                    builder.Append(PC.Camera.Name.Name);
                    builder.Append(",");
                    builder.Append(PC.Camera.Url.Name);
                    builder.Append(",");
                    builder.Append(PC.Camera.UserName.Name);
                    builder.Append(",");
                    builder.Append(PC.Camera.Password.Name);
                    builder.Append(",");
					builder.Append( PC.Camera.Width.Name );
					builder.Append( "," );
					builder.Append( PC.Camera.Height.Name );
					builder.Append( "," );
					builder.Append( PC.Camera.Channel.Name );
                    builder.Append(",");
                    builder.Append(PC.Camera.Stream.Name);
                    builder.Append(",");
                    builder.Append(PC.Camera.IsAlarm.Name);
                    builder.Append(",");
                    builder.Append(PC.Camera.IsWebCamera.Name);
					builder.Append(")" );
					// Every value, including an empty UserName or Password, goes through
					// GetLiteral. This differs from BuildUpdateSql, which writes NULL for those
					// two.
					builder.Append(" VALUES(" ); 
					builder.Append( GetLiteral( camera.ProductId )	   ); 
                    builder.Append( ",");
                    builder.Append( GetLiteral( camera.Name )      ); 
                    builder.Append( "," );
                    builder.Append(GetLiteral(camera.Url)); 
                    builder.Append( "," );
                    builder.Append(GetLiteral(camera.UserName));
                    builder.Append( "," );
                    builder.Append(GetLiteral(camera.Password));
					builder.Append( "," );
					builder.Append( GetLiteral( camera.Width )		   ); 
					builder.Append( "," );
					builder.Append( GetLiteral( camera.Height )		   ); 
					builder.Append( "," );
					builder.Append( GetLiteral( camera.Channel )	   ); 
                    builder.Append( "," );
                    builder.Append(GetLiteral(camera.VideoStream));
                    builder.Append(",");
                    builder.Append(GetLiteral(camera.IsAlarm));
                    builder.Append(",");
                    builder.Append(GetLiteral(camera.IsWebCamera));
					builder.Append( ") " );

                    // Appends the select that returns the new row's Id. The save delegate reads it
                    // by the Id alias.
                    AppendSelectForInsertSql(PC.Camera.Id, builder);
					
					return builder.ToString();
				}
			
				internal static string BuildUpdateSql( Camera camera )
                {
					StringBuilder builder = new StringBuilder();

                    builder.Append("UPDATE ");
					builder.Append( PC.Camera.TableName );
                    builder.Append(" SET ");
					builder.Append( PC.Camera.ProductId.Name );
					builder.Append( " = " );
					builder.Append( GetLiteral( camera.ProductId ) );
					builder.Append( "," );
					builder.Append( PC.Camera.Name.Name );
					builder.Append( " = " );
					builder.Append( GetLiteral( camera.Name ) );
					builder.Append( "," );
					builder.Append( PC.Camera.Url.Name );
					builder.Append( " = " );
					builder.Append( GetLiteral( camera.Url ) );
					builder.Append( "," );
					builder.Append( PC.Camera.UserName.Name );
					builder.Append( " = " );
                    // An empty UserName is stored as NULL. A later load then leaves the field at
                    // its default empty string, so the value appears the same in memory.
                    if (camera.UserName != string.Empty)
                    {
                        builder.Append(GetLiteral(camera.UserName));
                    }
                    else
                    {
                        builder.Append(" NULL ");
                    }
                    builder.Append( "," );
					builder.Append( PC.Camera.Password.Name );
					builder.Append( " = " );
                    // Password follows the same rule: an empty string is written as NULL instead
                    // of a literal.
                    if (camera.Password != string.Empty)
                    {
                        builder.Append(GetLiteral(camera.Password));
                    }
                    else
                    {
                        builder.Append(" NULL ");
                    }
                    builder.Append( "," );
					builder.Append( PC.Camera.Width.Name );
					builder.Append( " = " );
					builder.Append( GetLiteral( camera.Width ) );
					builder.Append( "," );
					builder.Append( PC.Camera.Height.Name );
					builder.Append( " = " );
					builder.Append( GetLiteral( camera.Height ) );
                    builder.Append( "," );
                    builder.Append(PC.Camera.Channel.Name);
					builder.Append( " = " );
					builder.Append( GetLiteral( camera.Channel ) );
                    builder.Append(",");
                    builder.Append(PC.Camera.Stream.Name);
                    builder.Append(" = ");
                    builder.Append(GetLiteral(camera.VideoStream));
                    builder.Append(",");
                    builder.Append(PC.Camera.IsAlarm.Name);
                    builder.Append(" = ");
                    builder.Append(GetLiteral(camera.IsAlarm));
                    builder.Append(",");
                    builder.Append(PC.Camera.IsWebCamera.Name);
                    builder.Append(" = ");
                    builder.Append(GetLiteral(camera.IsWebCamera));
                    // The WHERE clause uses the numeric primaryKey appended directly, so an update
                    // only ever targets the row the object was loaded or inserted as.
                    builder.Append( " WHERE " );
					builder.Append( PC.Camera.Id.Name );
					builder.Append( " = " );
					builder.Append( camera.PrimaryKey ); 
					// The appended select returns the row so that the save delegate can set
					// primaryKey again after the update.
					AppendSelectForUpdateSql( PC.Camera.Id, camera, builder );
						
					return builder.ToString();
				}

			}

            #endregion 
        }
        #endregion

        #region Private Member Variabls

        /// <summary>
        /// 0 means no explicit Id, so the Id property falls back to primaryKey.
        /// </summary>
        private long strId;
        /// <summary>
        /// Text fields start as string.Empty rather than null. BuildUpdateSql's empty checks turn
        /// an unset UserName or Password into NULL in the UPDATE.
        /// </summary>
        private string strProductId = string.Empty;
        private string strName = string.Empty;
        private string strUrl = string.Empty;
        private string strUserName = string.Empty;
        private string strPassword = string.Empty;
        /// <summary>
        /// Width, Height and Channel stay 0 when never set or when the column was null, and 0 is
        /// what gets saved.
        /// </summary>
        private int strWidth;
        private int strHeight;
        private int strChannel;
        private string strStream = string.Empty;
        /// <summary>
        /// The flags default to false and are saved as false unless set.
        /// </summary>
        private bool strIsAlarm;
        private bool strIsWebCamera;

        #endregion
    }
}
