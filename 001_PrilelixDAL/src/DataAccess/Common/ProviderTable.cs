/*
 * Describes one database table for the provider layer. It keeps the raw table name and two forms
 * derived from it, and it owns the columns made through CreateColumn. It also records the
 * foreign-key columns that refer to the table and the column that marks it as a resource. Tables
 * compare equal by runtime type and raw name. SortColumn pairs a column with a sort order.
 */
namespace Prilelix.DAL.DataAccess.Common
{
   using System;
   using System.Collections.Generic;

   [Serializable]
   public abstract class ProviderTable
   {
      private readonly string tableName;
      private readonly string providerTableName;
      private readonly string providerTableNameEx;

      private readonly List<ProviderColumn> columnList = new List<ProviderColumn>();

      private ProviderColumn resourceForeignKeyColumn = null;
      private List<ProviderColumn> referencedColumnList = new List<ProviderColumn>();
      protected string selectAllAlias;
      private ProviderColumn primaryColumn = null;

      internal ProviderTable( string tableName )
      {
         this.tableName = tableName;
         // Trim strips brackets only at the ends, so "[Order_Line]" becomes "Order_Line", and the
         // next line turns that into "OrderLine".
         this.providerTableName		= TableName.Trim( new char[] { '[', ']' } );
         this.providerTableNameEx	= providerTableName.Replace( "_", string.Empty );
      }

      public override bool Equals( object obj )
      {
         // Equality needs the same runtime subclass and the same raw TableName, so "[A]" and "A"
         // are not equal. GetHashCode hashes the same name so the two stay consistent.
         if ( obj == null || this.GetType() != obj.GetType() )
         {
            return false;
         }
         return ( this.TableName == ( ( ProviderTable) obj ).TableName );
      }

      public override int GetHashCode()
      {
         return this.TableName.GetHashCode();
      }

      public string TableName
      {
         get
         {
            return tableName;
         }
      }

      public string ProviderTableName
      {
         get
         {
            return providerTableName;
         }
      }

      public string ProviderTableNameEx
      {
         get
         {
            return providerTableNameEx;
         }
      }

      internal List<ProviderColumn> ColumnList
      {
         get
         {
            // Returns a copy, so callers cannot add or remove columns; only CreateColumn grows the
            // list.
            return new List<ProviderColumn>( columnList );
         }
      }

      public ProviderColumn CreateColumn( string name, ColumnType type, bool isNullable,
         string dbType, int dbSize, bool isComputed, bool isIdentity )
      {
         // The column gets this table as its owner and is appended in creation order.
         ProviderColumn newColumn = new ProviderColumn( this, name, type, isNullable, dbType, dbSize, isComputed, isIdentity );
         columnList.Add( newColumn );
         return newColumn;
      }

      internal string SelectAllAlias
      {
         get
         {
            return selectAllAlias;
         }
      }

      public ProviderColumn PrimaryColumn
      {
         get
         {
            // Lazily picks the first identity column. If none exists the field stays null and
            // every read scans again. A value given to the setter wins over the scan, and setting
            // null turns the scan back on.
            if ( primaryColumn == null )
            {
               foreach ( ProviderColumn column in columnList )
               {
                  if ( column.IsIdentity )
                  {
                     primaryColumn = column;
                     break;
                  }
               }
            }
            return primaryColumn;
         }
         set
         {
            primaryColumn = value;
         }
      }

      internal List<ProviderColumn> ReferencedColumnList
      {
         get
         {
            // Unlike ColumnList, this hands out the live list.
            return referencedColumnList;
         }
      }

      internal ProviderColumn ResourceForeignKeyColumn
      {
         get
         {
            return resourceForeignKeyColumn;
         }
         set
         {
            resourceForeignKeyColumn = value;
         }
      }

      internal bool IsResource
      {
         get
         {
            return resourceForeignKeyColumn != null;
         }
      }

      internal void AddReferencedColumn( ProviderColumn foreignKey )
      {
         // Contains keeps each foreign key once, however often it is added.
         if ( !referencedColumnList.Contains( foreignKey ) )
         {
            referencedColumnList.Add( foreignKey );
         }
      }
   }

   [Serializable]
   public sealed class SortColumn
   {
      public readonly ProviderColumn Column;
      public readonly SortOrder Order;

      public SortColumn( ProviderColumn column, SortOrder order )
      {
         Column = column;
         Order = order;
      }
   }
}
