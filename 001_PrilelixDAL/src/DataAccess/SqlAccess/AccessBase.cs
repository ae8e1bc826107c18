/*
 * Static SQL Server helpers for data-access subclasses. Each one builds a SqlCommand on the
 * calling thread's connection with a 600-second timeout, runs it, and maps the result to a
 * DataSet, a scalar, a dictionary, an ID list, or objects built or filled by a caller-supplied
 * delegate. The connection comes from an AccessFactory kept in a named thread data slot, so each
 * thread reuses its own factory. The non-query (and so delete), scalar and insert-or-update
 * helpers commit through AccessFactory.CurrentInstance() after running; the reader-based ones do
 * not.
 */
namespace Prilelix.DAL.DataAccess.SqlAccess
{
   using System;
   using System.Data;
   using System.Data.SqlClient;
   using System.Collections;
   using System.Collections.Generic;
   using System.Xml;
   using Prilelix.DAL.Domain.Common;
   using Prilelix.DAL.DataAccess.Common;
   using System.Threading;
   using System.Globalization;
   

   public class AccessBase
   {
      /// <summary>
      /// Command timeout in seconds, applied to every command built here; 600 is ten minutes.
      /// </summary>
      protected const int DB_TIMEOUT = 600;

      protected AccessBase()
      {
      }

      /// <summary>
      /// Looks up the AccessFactory in this thread's named data slot, creating and storing one on
      /// the first call from each thread, then returns that factory's Connection.
      /// </summary>
      protected static SqlConnection factoryconn
      {
         get
         {

			 if (Thread.GetData(Thread.GetNamedDataSlot("AccessFactory")) == null)
			 {
				 // Create the factory
				 AccessFactory factory = AccessFactory.CreateFactory();

				 Thread.SetData(Thread.GetNamedDataSlot("AccessFactory"), factory);
				 
			 }
			 return ((AccessFactory)Thread.GetData(Thread.GetNamedDataSlot("AccessFactory"))).Connection;
         }

      }

      protected static readonly ProviderConstants PC = ProviderConstants.Default;

      #region Execute helper methods (for external calls)
      /// <summary>
      /// Fills a new DataSet named dataSetName with the query's rows under a table named tableName.
      /// Fill opens the connection itself when it is closed, and nothing is committed.
      /// </summary>
      protected static DataSet ExecuteDataSet( string sql, string dataSetName, string tableName )
      {
         DataSet dataSet;
         using ( SqlCommand cmd = new SqlCommand())
         {
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Connection = factoryconn;
            cmd.CommandText = sql;
            cmd.CommandTimeout = DB_TIMEOUT;

            SqlDataAdapter adp = new SqlDataAdapter( cmd );

			dataSet = new DataSet(dataSetName);
			
            adp.Fill( dataSet, tableName );
         }
         return dataSet;
      }

      protected static XmlDocument ExecuteXmlQuery( string sql, string rootName, string tableName )
      {
         // The XmlDataDocument is bound to the filled DataSet, so its XML uses rootName as the
         // DataSet name and tableName for the rows.
         return new XmlDataDocument( ExecuteDataSet( sql, rootName, tableName ) );
      }

      /// <summary>
      /// Returns the row count that ExecuteNonQuery reports, then commits.
      /// </summary>
      protected static int ExecuteNonQueryCommand( string sql )
      {
         int affected = 0;

         using ( SqlCommand cmd = new SqlCommand() )
         {
            cmd.Connection = factoryconn;
            cmd.CommandTimeout = DB_TIMEOUT;
            cmd.CommandText = sql;
            affected = cmd.ExecuteNonQuery();

			// Commit runs only after the command succeeded; an exception from ExecuteNonQuery
			// skips it.
			AccessFactory.CurrentInstance().Commit();
         }
         return affected;
      }

      protected static int ExecuteScalarCommand( string sql )
      {
         int value = 0;

         using ( SqlCommand cmd = new SqlCommand() )
         {
            cmd.Connection = factoryconn;
            cmd.CommandTimeout = DB_TIMEOUT;
            cmd.CommandText = sql;
            Object o;
            o = cmd.ExecuteScalar();
            // A missing or NULL result leaves value at 0. A result that does not parse as an
            // invariant-culture integer is also forced to 0, so 42 gives 42, while 3.5, "abc" or
            // 5000000000 give 0.
            if ( ( o != null ) && ( o != DBNull.Value ) && !int.TryParse( o.ToString(), NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out value ) )
            {
               value = 0;
            }

			AccessFactory.CurrentInstance().Commit();
         }
         return value;
      }

      protected static DateTime ExecuteDateTimeCommand( string sql, DateTime valueOnNull )
      {
         using ( SqlCommand cmd = new SqlCommand() )
         {
            cmd.Connection = factoryconn;
            cmd.CommandTimeout = DB_TIMEOUT;
            cmd.CommandText = sql;

            object oResult = cmd.ExecuteScalar();
            // ExecuteScalar returns null when there is no row and DBNull for a NULL value; both
            // give valueOnNull. Unlike the scalar and non-query helpers, this one does not commit.
            if ( null == oResult || DBNull.Value == oResult )
            {
               return valueOnNull;
            }
            // Convert.ToDateTime throws when the value is neither a date nor a string it can parse
            // as one.
            return Convert.ToDateTime( oResult );
         }
      }

      protected static float ExecuteFloatCommand( string sql, float valueOnNull )
      {
         using ( SqlCommand cmd = new SqlCommand() )
         {
            cmd.Connection = factoryconn;
            cmd.CommandTimeout = DB_TIMEOUT;
            cmd.CommandText = sql;

            object oResult = cmd.ExecuteScalar();
            // No row and a NULL value both give valueOnNull, as in ExecuteDateTimeCommand.
            if ( null == oResult || DBNull.Value == oResult )
            {
               return valueOnNull;
            }
            // Convert.ToSingle narrows the value, so a decimal or double result may lose
            // precision.
            return Convert.ToSingle( oResult );
         }
      }
      #endregion

      #region Execute helper methods (for internal use)
      /// <summary>
      /// Builds one object from the reader's current row. The CreateOrd is passed by ref, so
      /// whatever the delegate writes into it carries over to the next row of the same reader.
      /// </summary>
      protected delegate PersistentObject CreateDelegate( ref CreateOrd co, IDataReader reader );

      protected delegate T CreateDelegateGen<T>( ref CreateOrd co, IDataReader reader ) where T : PersistentObject;

      /// <summary>
      /// Per-reader state for the create delegates. Each helper starts a fresh one with init false
      /// and reuses it for every row of that reader.
      /// </summary>
      protected struct CreateOrd
      {
         public bool init;
         public int ordPrimaryKey;
         public int ordResourceId;
         public int ordVersion;
         public int ordQualifiedName;
         public int ordTimeRegEnabled;
         public int ordInheritAccess;
         public int ordCreatedDate;
         public int ordModifiedDate;
         public int ordDeletedDate;
         public int ordResourceManHours;
         public int ordResourceCompleted;
         public int ordPlannedStartDate;
         public int ordPlannedEndDate;
         public int ordActualStartDate;
         public int ordActualEndDate;
         public int ordResourceType;
         public int ordResourceIndex;
         public int ordUniqueId;
         public int ordQualifiedUniqueId;
         public int ordComputedAccess;

		 public int ordCreatedByUserID;
		 public int ordModifiedByUserID;
         public int ordDataCacheSpecifyID;
         public int ordParentResourceID;

      }

      /// <summary>
      /// Shortcut that throws when no row comes back and discards the affected count.
      /// </summary>
      protected static PersistentObject ExecuteGetCommand( CreateDelegate create, string sql )
      {
         int affected;
         return ExecuteGetCommand( create, sql, out affected, true );
      }
      /// <summary>
      /// Reads only the first row. A missing row always throws, whatever throwOnNone says.
      /// throwOnNone adds a second check after the reader is closed: RecordsAffected must not be 0.
      /// </summary>
      protected static T ExecuteGetCommand<T>( CreateDelegateGen<T> create, string sql, bool throwOnNone ) where T : PersistentObject
      {
         T po;
         using ( SqlCommand cmd = new SqlCommand() )
         {
            cmd.CommandText = sql;
            cmd.CommandTimeout = DB_TIMEOUT;
            cmd.Connection = factoryconn;

            using ( SqlDataReader reader = cmd.ExecuteReader() )
            {
               CreateOrd ord = new CreateOrd();
               ord.init = false;

               if ( reader.Read() )
               {
                  po = create( ref ord, reader );
               }
               else
               {
                  throw new Exception("Unknow Resource Exception");
               }
               // RecordsAffected is only final after Close, so the reader is closed before that
               // count is checked.
               reader.Close();
               if ( throwOnNone && reader.RecordsAffected == 0 )
               {
                  throw new Exception( "Concurrency Exception"); 
               }
            }
         }
         return po;
      }

      protected static T ExecuteGetCommand<T>( CreateDelegateGen<T> create, string sql ) where T : PersistentObject
      {
         // With throwOnNone false a missing row still throws, but the affected count is not
         // checked.
         return ExecuteGetCommand<T>( create, sql, false );
      }

      protected static PersistentObject ExecuteGetCommand( CreateDelegate create, string sql, bool errorOnNotFound )
      {
         int affected;
         return ExecuteGetCommand( create, sql, out affected, errorOnNotFound );
      }
      /// <summary>
      /// Unlike the generic form, a missing row returns null unless errorOnNotFound is set.
      /// affected is read from RecordsAffected after Close and is left for the caller to judge.
      /// </summary>
      protected static PersistentObject ExecuteGetCommand( CreateDelegate create, string sql, out int affected, bool errorOnNotFound )
      {
         PersistentObject po = null;
         using ( SqlCommand cmd = new SqlCommand() )
         {
            cmd.CommandText = sql;
            cmd.CommandTimeout = DB_TIMEOUT;
            cmd.Connection = factoryconn;

            using ( SqlDataReader reader = cmd.ExecuteReader() )
            {
               CreateOrd ord = new CreateOrd();
               ord.init = false;

               if ( reader.Read() )
               {
                  po = create( ref ord, reader );
               }
               else if ( errorOnNotFound )
               {
                  throw new Exception( "Unknow Resource Exception" );
               }
               reader.Close();
               affected = reader.RecordsAffected;
            }
         }
         return po;
      }

      /// <summary>
      /// Builds one object per row in reader order, sharing one CreateOrd. An empty result gives an
      /// empty list, never null.
      /// </summary>
      protected static List<T> ExecuteGetListCommand<T>( CreateDelegateGen<T> create, string sql ) where T : PersistentObject
      {
         List<T> ar = new List<T>();
         using ( SqlCommand cmd = new SqlCommand() )
         {
            cmd.Connection = factoryconn;
            cmd.CommandTimeout = DB_TIMEOUT;
            cmd.CommandText = sql;

            using ( SqlDataReader reader = cmd.ExecuteReader() )
            {
               CreateOrd ord = new CreateOrd();
               ord.init = false;
               while ( reader.Read() )
               {
                  ar.Add( create( ref ord, reader ) );
               }
               reader.Close();
            }
         }
         return ar;
      }

      /// <summary>
      /// Same as the generic list, for a non-generic delegate. Each result is cast to T, so a
      /// delegate returning another PersistentObject subtype throws InvalidCastException.
      /// </summary>
      protected static List<T> ExecuteGetListCommand<T>( CreateDelegate create, string sql ) where T : PersistentObject
      {
         List<T> ar = new List<T>();
         using ( SqlCommand cmd = new SqlCommand() )
         {
            cmd.Connection = factoryconn;
            cmd.CommandTimeout = DB_TIMEOUT;
            cmd.CommandText = sql;

            using ( SqlDataReader reader = cmd.ExecuteReader() )
            {
               CreateOrd ord = new CreateOrd();
               ord.init = false;
               while ( reader.Read() )
               {
                  ar.Add( (T)create( ref ord, reader ) );
               }
               reader.Close();
            }
         }
         return ar;
      }

      /// <summary>
      /// Non-generic list that discards the affected count.
      /// </summary>
      protected static ArrayList ExecuteGetListCommand( CreateDelegate create, string sql )
      {
         int affected;
         return ExecuteGetListCommand( create, sql, out affected );
      }

      /// <summary>
      /// Maps column 0, read as Int64, to column 1, read as Int32 with NULL stored as 0. A repeated
      /// key keeps the last row's value. Keys are boxed longs, so lookups must use a long; an int
      /// key of the same value does not match.
      /// </summary>
      protected static Hashtable ExecuteGetSpecifyByResultCommand( string sql )
      {
         Hashtable ht = new Hashtable();
         using ( SqlCommand cmd = new SqlCommand() )
         {
            cmd.Connection = factoryconn;
            cmd.CommandTimeout = DB_TIMEOUT;
            cmd.CommandText = sql;

            using ( SqlDataReader reader = cmd.ExecuteReader() )
            {
               while ( reader.Read() )
               {
                  ht[ reader.GetInt64( 0 ) ] = reader.IsDBNull( 1 ) ? 0 : reader.GetInt32( 1 );
               }
            }
         }
         return ht;
      }

      /// <summary>
      /// Typed form of the same mapping, with the same NULL-to-0 and last-row-wins rules.
      /// </summary>
      protected static Dictionary<long, int> ExecuteGetSpecifyByResult( string sql )
      {
         Dictionary<long, int> ht = new Dictionary<long, int>();
         using ( SqlCommand cmd = new SqlCommand() )
         {
            cmd.Connection = factoryconn;
            cmd.CommandTimeout = DB_TIMEOUT;
            cmd.CommandText = sql;

            using ( SqlDataReader reader = cmd.ExecuteReader() )
            {
               while ( reader.Read() )
               {
                  ht[ reader.GetInt64( 0 ) ] = reader.IsDBNull( 1 ) ? 0 : reader.GetInt32( 1 );
               }
            }
         }
         return ht;
      }

      /// <summary>
      /// NULL in column 1 is stored as DateTime.MaxValue. Keys and repeated keys behave as in
      /// ExecuteGetSpecifyByResultCommand.
      /// </summary>
      protected static Hashtable ExecuteGetSpecifyByDateTimeResultCommand( string sql )
      {
         Hashtable ht = new Hashtable();
         using ( SqlCommand cmd = new SqlCommand() )
         {
            cmd.Connection = factoryconn;
            cmd.CommandTimeout = DB_TIMEOUT;
            cmd.CommandText = sql;

            using ( SqlDataReader reader = cmd.ExecuteReader() )
            {
               while ( reader.Read() )
               {
                  ht[ reader.GetInt64( 0 ) ] = reader.IsDBNull( 1 ) ? DateTime.MaxValue : reader.GetDateTime( 1 );
               }
            }
         }
         return ht;
      }
      /// <summary>
      /// Collects column 0 of every row as Int64. GetInt64 throws on NULL or on a column of another
      /// type such as int.
      /// </summary>
      protected static List<long> ExecuteGetIDListCommand( string sql )
      {
         List<long> ar = new List<long>();
         using ( SqlCommand cmd = new SqlCommand() )
         {
            cmd.Connection = factoryconn;
            cmd.CommandTimeout = DB_TIMEOUT;
            cmd.CommandText = sql;

            using ( SqlDataReader reader = cmd.ExecuteReader() )
            {
               while ( reader.Read() )
               {
                  ar.Add( reader.GetInt64( 0 ) );
               }
               reader.Close();
            }
         }
         return ar;
      }


      /// <summary>
      /// Same row loop as the generic lists, but into an ArrayList, with affected read after Close
      /// for the caller.
      /// </summary>
      protected static ArrayList ExecuteGetListCommand( CreateDelegate create, string sql, out int affected )
      {
         ArrayList ar = new ArrayList();
         using ( SqlCommand cmd = new SqlCommand() )
         {
            cmd.Connection = factoryconn;
            cmd.CommandTimeout = DB_TIMEOUT;
            cmd.CommandText = sql;

            using ( SqlDataReader reader = cmd.ExecuteReader() )
            {
               CreateOrd ord = new CreateOrd();
               ord.init = false;
               while ( reader.Read() )
               {
                  ar.Add( create( ref ord, reader ) );
               }
               reader.Close();
               affected = reader.RecordsAffected;
            }
         }
         return ar;
      }


      /// <summary>
      /// Copies values from the reader's current row back onto an existing object.
      /// </summary>
      protected delegate void SaveDelegateGen<T>( T obj, IDataReader reader ) where T : PersistentObject;

      /// <summary>
      /// Runs one statement that both writes and returns the saved row, hands that row to save, and
      /// commits. It throws when no row comes back or RecordsAffected is 0. It also throws when an
      /// object that had a nonzero key comes back with another key; a key of 0 is allowed to
      /// change.
      /// </summary>
      protected static void ExecuteInsertOrUpdateOnSameCommand<T>( SaveDelegateGen<T> save, T obj, string sql ) where T : PersistentObject
      {
         long before = obj.PrimaryKey;
         using ( SqlCommand cmd = new SqlCommand() )
         {
            cmd.CommandText = sql;
            cmd.CommandTimeout = DB_TIMEOUT;
            cmd.Connection = factoryconn;

            using ( SqlDataReader reader = cmd.ExecuteReader() )
            {
               if ( reader.Read() )
               {
                  save( obj, reader );
               }
               else
               {
                  throw new Exception();
               }
               reader.Close();
               if ( reader.RecordsAffected == 0 )
               {
                  throw new Exception();
               }
            }
         }
         if ( before != 0 && obj.PrimaryKey != before )
         {
            throw new InvalidOperationException( "An object changed primarykey on save?!?" );
         }

		 // Commit is reached only after every check above passes, so any throw skips it.
		 AccessFactory.CurrentInstance().Commit();
      }

      /// <summary>
      /// Batch form. Rows from every result set are paired with objs strictly by position, so the
      /// SQL must return one row per object in the list's order. An empty list returns at once
      /// without touching the database.
      /// </summary>
      protected static void ExecuteInsertOrUpdateOnSameCommand<T>( SaveDelegateGen<T> save, List<T> objs, string sql ) where T : PersistentObject
      {
         if ( objs.Count == 0 )
         {
            return;
         }
         // Save object ids while we're at it
         List<long> before = new List<long>();
         // Keys are captured before saving so that changes made by save can be detected
         // afterwards.
         for ( int i = 0; i < objs.Count; i++ )
         {
            before.Add( objs[ i ].PrimaryKey );
         }
         // Now do the main work
         using ( SqlCommand cmd = new SqlCommand() )
         {
            cmd.CommandText = sql;
            cmd.CommandTimeout = DB_TIMEOUT;
            cmd.Connection = factoryconn;

            using ( SqlDataReader reader = cmd.ExecuteReader() )
            {
               int i = 0;
               // Loop all result set(s); we dont know how many there are!
               do
               {
                  while ( reader.Read() )
                  {
                     // If the command returns more rows than objs holds, objs[i++] throws
                     // ArgumentOutOfRangeException before the count check is reached.
                     save( objs[ i++ ], reader );
                  }
               } while ( reader.NextResult() );
               // Closing first makes RecordsAffected final. Example: 3 objects with result sets of
               // 2 and 1 rows give i = 3 and pass; only 2 rows in total give i = 2 and throw, as
               // does RecordsAffected below 3.
               reader.Close();
               // Verify that we are actually done
               if ( reader.RecordsAffected < objs.Count || i != objs.Count )
               {
                  throw new InvalidOperationException( "Number of given objects to update/insert does not match the number actually updated/inserted" );
               }
            }
         }
         // Verify that the primarykey wasnt changed
         for ( int i = 0; i < objs.Count; i++ )
         {
            // Example: an object saved with key 12 must still have 12 afterwards, while one that
            // had 0 may receive any key.
            if ( before[ i ] != 0 && objs[ i ].PrimaryKey != before[ i ] )
            {
               throw new InvalidOperationException( "An object changed primarykey on save?!? Is the sort order of results the same as 'objs'?" );
            }
         }

         AccessFactory.CurrentInstance().Commit();
      }

      protected delegate void SaveDelegate(PersistentObject obj, IDataReader reader);
      /// <summary>
      /// Non-generic twin of the single-object generic overload, with the same checks and commit.
      /// </summary>
      protected static void ExecuteInsertOrUpdateOnSameCommand( SaveDelegate save, PersistentObject obj, string sql )
      {
         long before = obj.PrimaryKey;
         using ( SqlCommand cmd = new SqlCommand() )
         {
            cmd.CommandText = sql;
            cmd.CommandTimeout = DB_TIMEOUT;
            cmd.Connection = factoryconn;

            using ( SqlDataReader reader = cmd.ExecuteReader() )
            {
               if ( reader.Read() )
               {
                  save( obj, reader );
               }
               else
               {
                  throw new Exception();
               }
               reader.Close();
               if ( reader.RecordsAffected == 0 )
               {
                  throw new Exception();
               }
            }
         }
         if ( before != 0 && obj.PrimaryKey != before )
         {
            throw new InvalidOperationException( "An object changed primarykey on save?!?" );
         }

		 AccessFactory.CurrentInstance().Commit();
      }

      /// <summary>
      /// Non-generic twin of the list overload. objs must hold PersistentObject items, and before
      /// stores boxed longs that are later unboxed as long.
      /// </summary>
      protected static void ExecuteInsertOrUpdateOnSameCommand( SaveDelegate save, ArrayList objs, string sql )
      {
         if ( objs.Count == 0 )
         {
            return;
         }
         // Save object ids while we're at it
         ArrayList before = new ArrayList();
         for ( int i = 0; i < objs.Count; i++ )
         {
            before.Add( ( (PersistentObject)objs[ i ] ).PrimaryKey );
         }
         // Now do the main work
         using ( SqlCommand cmd = new SqlCommand() )
         {
            cmd.CommandText = sql;
            cmd.CommandTimeout = DB_TIMEOUT;
            cmd.Connection = factoryconn;

            using ( SqlDataReader reader = cmd.ExecuteReader() )
            {
               int i = 0;
               // Loop all result set(s); we dont know how many there are!
               do
               {
                  while ( reader.Read() )
                  {
                     save( (PersistentObject)objs[ i++ ], reader );
                  }
               } while ( reader.NextResult() );
               reader.Close();
               // Verify that we are actually done
               if ( reader.RecordsAffected < objs.Count || i != objs.Count )
               {
                  throw new InvalidOperationException( "Number of given objects to update/insert does not match the number actually updated/inserted" );
               }
            }
         }
         // Verify that the primarykey wasnt changed
         for ( int i = 0; i < objs.Count; i++ )
         {
            if ( (long)before[ i ] != 0 && ( (PersistentObject)objs[ i ] ).PrimaryKey != (long)before[ i ] )
            {
               throw new InvalidOperationException( "An object changed primarykey on save?!? Is the sort order of results the same as 'objs'?" );
            }
         }

		 AccessFactory.CurrentInstance().Commit();

      }

      /// <summary>
      /// The insert runs through ExecuteGetCommand with throwOnNone, so the statement must return
      /// the new row. It throws when no row comes back or nothing was affected, and it does not
      /// commit.
      /// </summary>
      protected static T ExecuteInsertCommand<T>( CreateDelegateGen<T> create, string sql ) where T : PersistentObject
      {
         return ExecuteGetCommand<T>(create, sql, true);

      }

      /// <summary>
      /// Uses the overload that throws on a missing row but does not check the affected count. The
      /// catch rethrows whatever it receives.
      /// </summary>
      protected static PersistentObject ExecuteInsertCommand( CreateDelegate create, string sql )
      {
         try
         {
            return ExecuteGetCommand(create, sql);

         }
         catch ( Exception ex )
         {
            throw ex;
         }
      }

      /// <summary>
      /// Same path and checks as the generic insert: a missing row or zero affected rows throws,
      /// and there is no commit.
      /// </summary>
      protected static T ExecuteUpdateCommand<T>( CreateDelegateGen<T> create, string sql ) where T : PersistentObject
      {
         // Get it the first to know it exists and set updated state
         // And also update any updated foreign key references from select first
         return ExecuteGetCommand<T>( create, sql, true );
      }

      protected static PersistentObject ExecuteUpdateCommand( CreateDelegate create, PersistentObject obj, string sql )
      {
         return ExecuteUpdateCommand( create, obj, sql, true );
      }
      /// <summary>
      /// A missing row always throws. Zero affected rows throw only when exceptionOnNoneAffected is
      /// true; otherwise the object read is returned. No commit happens here.
      /// </summary>
      protected static PersistentObject ExecuteUpdateCommand( CreateDelegate create, PersistentObject obj, string sql, bool exceptionOnNoneAffected )
      {
         // Get it the first to know it exists and set updated state
         // And also update any updated foreign key references from select first
         int affected;
         PersistentObject po;
         try
         {
         po = ExecuteGetCommand( create, sql, out affected, true);
         }
         catch (Exception ex)
         {
            throw ex;
         }
         if ( affected == 0 )
         {
            if (exceptionOnNoneAffected)
               throw new Exception();
         }
         return po;
      }

      /// <summary>
      /// Goes through ExecuteNonQueryCommand, so the delete commits and its affected count is
      /// dropped.
      /// </summary>
      protected static void ExecuteDeleteCommand( string sql )
      {
         ExecuteNonQueryCommand( sql );
      }
      #endregion
   }
}
