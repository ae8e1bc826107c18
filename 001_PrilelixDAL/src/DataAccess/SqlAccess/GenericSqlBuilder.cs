using System;
using System.Text;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Common;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

// Internal classes to prevent instantiation of SqlBuilder class.
namespace Prilelix.DAL.DataAccess.SqlAccess
{
    /// <include file='Manuals/httpapidoc.xml' path='HttpApiDoc/DAL.DataAccess.SqlAccess.GenericSqlBuilder/class[@name="GenericSqlBuilder"]/*'/>
    internal sealed class GenericSqlBuilder : SqlBuilder
    {
        #region Constructors
        /// <summary>
        /// The private constructor means the class is used only through its static members.
        /// </summary>
        private GenericSqlBuilder()
        {
        }
        #endregion

        #region Helper Methods
	    /// <summary>
	    /// Soft-deletes one record. The version is incremented, the deletion date is stamped, the
	    /// WHERE clause is built from the key and version columns and the object, and a select of
	    /// the same row follows. These pieces are appended into one buffer, so the order of the
	    /// calls is the order of the SQL text.
	    /// </summary>
	    internal static string BuildDeletePersistentObjectSql(ProviderColumn primaryKeyColumn, ProviderColumn deletedDateColumn, ProviderColumn versionColumn, PersistentObject obj)
	    {
			StringBuilder tempsb = new StringBuilder();

			AppendUpdateAndIncrementVersionSql(versionColumn, tempsb);
			tempsb.Append(", ");
			tempsb.Append(deletedDateColumn.Name);
			tempsb.Append(" = ");
			// DateTime.Now is the local clock of the process building the SQL, not the database
			// server's clock. The value goes through GetLiteral for the column's literal form.
			tempsb.Append(GetLiteral(deletedDateColumn, DateTime.Now));
			// The WHERE clause must come directly after the SET list and before the trailing
			// select. Moving it after the select would attach it to the wrong statement.
			AppendWhereClauseForUpdateAndDelete(primaryKeyColumn, versionColumn, obj, tempsb);
			AppendSelectForUpdateSql(primaryKeyColumn, obj, tempsb);
            return tempsb.ToString();
	    }

        /// <summary>
        /// Reverses a soft delete by clearing the deletion date. It uses the same version
        /// increment, WHERE clause and trailing select as the delete, so both statements have the
        /// same shape.
        /// </summary>
        internal static string BuildRestorePersistentObjectSql(ProviderColumn primaryKeyColumn, ProviderColumn deletedDateColumn, ProviderColumn versionColumn, PersistentObject obj)
	    {
            StringBuilder tempsb = new StringBuilder();

            AppendUpdateAndIncrementVersionSql(versionColumn, tempsb);
            tempsb.Append(", ");
            tempsb.Append(deletedDateColumn.Name);
            // The trailing space separates the NULL literal from the WHERE clause appended next.
            tempsb.Append(" = NULL ");
            AppendWhereClauseForUpdateAndDelete(primaryKeyColumn, versionColumn, obj, tempsb);
            AppendSelectForUpdateSql(primaryKeyColumn, obj, tempsb);
	        return tempsb.ToString();
	    }

        /// <summary>
        /// Builds a SQL statement suitable for deleting a single domain object from the database,
        /// testing it on the value of its type ID.
        /// </summary>
        /// <param name="testColumn">The column containing the test value</param>
        /// <param name="testValue">The test value</param>
        /// <returns>
        /// A SQL statement suitable for deleting a single domain object from the database,
        /// testing it on the value of its type ID.
        /// </returns>
        internal static string BuildDestroyPersistentObjectSql(ProviderColumn testColumn, object testValue)
        {
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();
            // Build the query
            tempBuilder.Append("DELETE FROM ");
            // This removes every row whose column equals the value, so a non-unique column removes
            // several rows.
            tempBuilder.Append(testColumn.Table.TableName);
            tempBuilder.Append(" WHERE ");
            tempBuilder.Append(testColumn.Name);
            tempBuilder.Append(" = ");
            // The value is rendered as a literal by GetLiteral according to the column.
            tempBuilder.Append(GetLiteral(testColumn, testValue));
            // return
            return tempBuilder.ToString();
        }

        /// <summary>
        /// Builds a SQL statement suitable for selecting a single domain object from the database,
        /// testing it on the value supplied.
        /// </summary>
        /// <param name="testColumn1">The first column containing the test value</param>
        /// <param name="testColumn2">The second column containing the test value</param>
        /// <param name="testValue1">The first test value</param>
        /// <param name="testValue2">The second test value</param>
        /// <returns>A SQL statement suitable for selecting a single domain object from the database,
        /// testing it on the value of supplied by both test columns.</returns>
        internal static string BuildGetBySql(ProviderColumn testColumn1, ProviderColumn testColumn2, object testValue1, object testValue2)
        {
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();
            string tempValue1 = GetLiteral(testColumn1, testValue1);
            string tempValue2 = GetLiteral(testColumn2, testValue2);

            // The two literals are built before this check, so a GetLiteral failure surfaces ahead
            // of the table mismatch. The check compares table names, not table objects.
            if (testColumn1.Table.TableName != testColumn2.Table.TableName)
            {
                throw new Exception("Columns must belong to the same table");
            }
            // Build the query
            tempBuilder.Append("SELECT ");
            tempBuilder.Append(testColumn1.Table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(testColumn1.Table.TableName);
            tempBuilder.Append(" WHERE ");
            tempBuilder.Append(testColumn1.QualifiedName);
            tempBuilder.Append(" = ");
            tempBuilder.Append(tempValue1);
            tempBuilder.Append(" AND ");
            tempBuilder.Append(testColumn2.QualifiedName);
            tempBuilder.Append(" = ");
            tempBuilder.Append(tempValue2);
            // return
            return tempBuilder.ToString();
        }

        /// <summary>
        /// Builds a SQL statement suitable for selecting a list of domain objects from the database,
        /// testing attribute id of each column sees if it belongs to this array list
        /// test value.
        /// </summary>
        /// <returns>A SQL statement suitable for selecting a single domain object from the database,
        /// testing it on the value of supplied by BuildGetListBy</returns>
        internal static string BuildGetListBySql(ProviderColumn primaryColumn, ArrayList primaryKeys)
	    {
            // Each ArrayList element is unboxed to long. An element boxed as another type, such as
            // int, throws InvalidCastException. An empty list produces an empty IN () list.
            List<long> pkeys = new List<long>(primaryKeys.Count);
            foreach (long key in primaryKeys)
                pkeys.Add(key);
            
            return BuildGetListBySql(primaryColumn, pkeys);            
	    }

        /// <summary>
        /// Builds a SQL statement suitable for selecting a list of domain objects from the database,
        /// testing attribute id of each column sees if it belongs to this array list
        /// test value.
        /// </summary>
        /// <returns>A SQL statement suitable for selecting a single domain object from the database,
        /// testing it on the value of supplied by BuildGetListBy</returns>
        internal static string BuildGetListBySql(ProviderColumn primaryColumn, List<long> primaryKeys)
        {
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();
            // Build the query
            tempBuilder.Append("SELECT ");
            tempBuilder.Append(primaryColumn.Table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(primaryColumn.Table.TableName);
            tempBuilder.Append(" WHERE ");
            tempBuilder.Append(primaryColumn.QualifiedName);
            tempBuilder.Append(" IN (");
            string[] ids = new string[primaryKeys.Count];
            int count = 0;
            foreach(long pid in primaryKeys)
            {
                // The invariant culture keeps the digits plain whatever the thread culture is. For
                // example, 1234 is written as 1234.
                ids[count] = pid.ToString(System.Globalization.CultureInfo.InvariantCulture);
                count++;                
            }
            // The keys keep the list's order and are separated by ", ". For example, keys 3 and 7
            // give IN (3, 7).
            tempBuilder.Append(String.Join(", ", ids));
            tempBuilder.Append(")");
            
            // return
            return tempBuilder.ToString();
        }

         /// <summary>
        /// Builds a SQL statement suitable for selecting a list of domain objects from the database,
        /// testing attribute id of each column sees if it belongs to this array list
        /// test value.
        /// </summary>
        /// <returns>A SQL statement suitable for selecting a single domain object from the database,
        /// testing it on the value of supplied by BuildGetListBy</returns>
        internal static string BuildGetListBySql(ProviderColumn primaryColumn, List<string> primaryKeys)
        {
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();
            // Build the query
            tempBuilder.Append("SELECT ");
            tempBuilder.Append(primaryColumn.Table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(primaryColumn.Table.TableName);
            tempBuilder.Append(" WHERE ");
            tempBuilder.Append(primaryColumn.QualifiedName);
            tempBuilder.Append(" IN (");
            string[] ids = new string[primaryKeys.Count];
            int count = 0;
            foreach(string pid in primaryKeys)
            {
                // Each key is quoted and any single quote inside it is doubled. For example, it's
                // becomes 'it''s'. A null entry throws before any SQL is returned.
                ids[count] = "'" + pid.ToString(System.Globalization.CultureInfo.InvariantCulture).Replace("'", "''") + "'";
                count++;                
            }
            tempBuilder.Append(String.Join(", ", ids));
            tempBuilder.Append(")");
            
            // return
            return tempBuilder.ToString();
        }

        internal static string BuildGetBySql(ProviderColumn testColumn, object testValue)
        {
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();
            string tempValue = GetLiteral(testColumn, testValue);
            // Build the query
            tempBuilder.Append("SELECT ");
            tempBuilder.Append(testColumn.Table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(testColumn.Table.TableName);
            tempBuilder.Append(" WHERE ");
            tempBuilder.Append(testColumn.QualifiedName);
            tempBuilder.Append(" = ");
            tempBuilder.Append(tempValue);          

            // return
            return tempBuilder.ToString();
        }

        /// <devdoc>
        /// This mehod is used for getting sql in the manner
        /// SELECT userid from users where firstname='...' -- testColumn are "users.firstname" and  "users.userid"
        /// respectively.
        /// <devdoc>
        internal static string BuildGetBySqlOneColumn(ProviderColumn testColumn, object testValue,ProviderColumn selectionColumn)
        {
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();
            string tempValue = GetLiteral(testColumn, testValue);
            // Build the query
            tempBuilder.Append("SELECT ");
            // Only the selection column is returned, by its unqualified name, while the test
            // column is qualified.
            tempBuilder.Append(selectionColumn.Name);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(testColumn.Table.TableName);
            tempBuilder.Append(" WHERE ");
            tempBuilder.Append(testColumn.QualifiedName);
            tempBuilder.Append(" = ");
            tempBuilder.Append(tempValue);         

            // return
            return tempBuilder.ToString();
        }

        /// <summary>
        /// Builds a SQL statement suitable for selecting a single domain object from the database,
        /// testing it on the value supplied and on whether or not it has been deleted.
        /// </summary>
        /// <param name="deletedDateColumn">The column containing deletion information</param>
        /// <param name="testColumn">The column containing the test value</param>
        /// <param name="testValue">The test value</param>
        /// <returns>A SQL statement suitable for selecting a single domain object from the database,
        /// testing it on the value supplied and on whether or not it has been deleted.</returns>
        internal static string BuildGetBySql(ProviderColumn deletedDateColumn, ProviderColumn testColumn, object testValue)
        {
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();
            string tempValue = GetLiteral(testColumn, testValue);
            // Build the query
            tempBuilder.Append("SELECT ");
            tempBuilder.Append(testColumn.Table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(testColumn.Table.TableName);
            tempBuilder.Append(" WHERE ");
            tempBuilder.Append(testColumn.QualifiedName);
            tempBuilder.Append(" = ");
            tempBuilder.Append(tempValue);
            tempBuilder.Append(" AND ");
            tempBuilder.Append(deletedDateColumn.QualifiedName);
            tempBuilder.Append(" IS NULL");
            // return
            return tempBuilder.ToString();
        }

        /// <summary>
        /// Builds a SQL statement suitable for selecting two domain objects from the database using
        /// a join operation.
        /// </summary>
        /// <param name="primaryColumn">The key column of the primary table</param>
        /// <param name="foreignColumn">The key column of the foreign table</param>
        /// <returns>A SQL statement suitable for selecting two therelated domain objects from the database.</returns>
        internal static string BuildGetByJoinSql(ProviderColumn primaryColumn, ProviderColumn foreignColumn, ProviderColumn testColumn, object testValue)
        {
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();
            string tempValue = GetLiteral(testColumn, testValue);
            // Build the query
            tempBuilder.Append("SELECT ");
            tempBuilder.Append(primaryColumn.Table.SelectAllAlias);
            tempBuilder.Append(",");
            tempBuilder.Append(foreignColumn.Table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(primaryColumn.Table.TableName);
            tempBuilder.Append(" INNER JOIN ");
            tempBuilder.Append(foreignColumn.Table.TableName);
            tempBuilder.Append(" ON ");
            tempBuilder.Append(primaryColumn.QualifiedName);
            tempBuilder.Append(" = ");
            tempBuilder.Append(foreignColumn.QualifiedName);
            tempBuilder.Append(" WHERE ");
            tempBuilder.Append(testColumn.QualifiedName);
            tempBuilder.Append(" = ");
            tempBuilder.Append(tempValue);
            // return
            return tempBuilder.ToString();
        }

        internal static string BuildGetByJoinSql(ProviderColumn primaryColumn, ProviderColumn foreignColumn, FilterCollection filter)
        {
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();

            // Build the query
            tempBuilder.Append("SELECT ");
            tempBuilder.Append(primaryColumn.Table.SelectAllAlias);
            tempBuilder.Append(",");
            tempBuilder.Append(foreignColumn.Table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(primaryColumn.Table.TableName);
            tempBuilder.Append(" INNER JOIN ");
            tempBuilder.Append(foreignColumn.Table.TableName);
            tempBuilder.Append(" ON ");
            tempBuilder.Append(primaryColumn.QualifiedName);
            tempBuilder.Append(" = ");
            tempBuilder.Append(foreignColumn.QualifiedName);
            // The WHERE clause is added only for a non-empty filter collection. A null or empty
            // one returns the bare join.
            if (filter != null && filter.Filters.Count > 0)
            {
                tempBuilder.Append(" WHERE ");
                tempBuilder.Append(BuildFilterCollection(filter));
            }
            // return
            return tempBuilder.ToString();
        }
        internal static string BuildGetByJoinSql(ArrayList primaryColumn, ArrayList foreignColumn, ProviderColumn testColumn)
        {
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();


            // Build the query

            tempBuilder.Append("SELECT ");
            // Both lists must hold at least one ProviderColumn, and foreignColumn must have at
            // least as many entries as primaryColumn. The FROM table and the selected columns come
            // from the first pair.
            tempBuilder.Append(((ProviderColumn)primaryColumn[0]).Table.SelectAllAlias);
            tempBuilder.Append(",");
            tempBuilder.Append(((ProviderColumn)foreignColumn[0]).Table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(((ProviderColumn)primaryColumn[0]).Table.TableName);


            // Join i pairs primaryColumn[i] with foreignColumn[i] and adds foreignColumn[i]'s
            // table. For example, two pairs produce two INNER JOIN clauses in list order.
            for (int i = 0; i < primaryColumn.Count; i++)
            {
                tempBuilder.Append(" INNER JOIN ");
                tempBuilder.Append(((ProviderColumn)foreignColumn[i]).Table.TableName);
                tempBuilder.Append(" ON ");
                tempBuilder.Append(((ProviderColumn)primaryColumn[i]).QualifiedName);
                tempBuilder.Append(" = ");
                tempBuilder.Append(((ProviderColumn)foreignColumn[i]).QualifiedName);

            }


            tempBuilder.Append(" WHERE ");
            tempBuilder.Append(testColumn.QualifiedName);
            tempBuilder.Append(" = ");
            tempBuilder.Append(testColumn.QualifiedName);
            // return
            return tempBuilder.ToString();
        }
        internal static string BuildGetByDistinctJoinSql(ArrayList primaryColumn, ArrayList foreignColumn, ProviderColumn testColumn)
        {
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();


            // Build the query

            tempBuilder.Append("SELECT DISTINCT ");
            // This is the same as the non-distinct array join except for DISTINCT, which removes
            // duplicate combined rows the joins can produce.
            tempBuilder.Append(((ProviderColumn)primaryColumn[0]).Table.SelectAllAlias);
            tempBuilder.Append(",");
            tempBuilder.Append(((ProviderColumn)foreignColumn[0]).Table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(((ProviderColumn)primaryColumn[0]).Table.TableName);


            for (int i = 0; i < primaryColumn.Count; i++)
            {
                tempBuilder.Append(" INNER JOIN ");
                tempBuilder.Append(((ProviderColumn)foreignColumn[i]).Table.TableName);
                tempBuilder.Append(" ON ");
                tempBuilder.Append(((ProviderColumn)primaryColumn[i]).QualifiedName);
                tempBuilder.Append(" = ");
                tempBuilder.Append(((ProviderColumn)foreignColumn[i]).QualifiedName);

            }


            tempBuilder.Append(" WHERE ");
            tempBuilder.Append(testColumn.QualifiedName);
            tempBuilder.Append(" = ");
            tempBuilder.Append(testColumn.QualifiedName);
            // return
            return tempBuilder.ToString();
        }
        internal static string BuildGetByJoinSql(ArrayList primaryColumn, ArrayList foreignColumn, FilterCollection filter)
        {
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();

            // Build the query
            tempBuilder.Append("SELECT ");
            tempBuilder.Append(((ProviderColumn)primaryColumn[0]).Table.SelectAllAlias);
            tempBuilder.Append(",");
            tempBuilder.Append(((ProviderColumn)foreignColumn[0]).Table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(((ProviderColumn)primaryColumn[0]).Table.TableName);

            // The joins chain from the first primary table in list order. A later pair can refer
            // to a table joined by an earlier pair.
            for (int i = 0; i < primaryColumn.Count; i++)
            {
                tempBuilder.Append(" INNER JOIN ");
                tempBuilder.Append(((ProviderColumn)foreignColumn[i]).Table.TableName);
                tempBuilder.Append(" ON ");
                tempBuilder.Append(((ProviderColumn)primaryColumn[i]).QualifiedName);
                tempBuilder.Append(" = ");
                tempBuilder.Append(((ProviderColumn)foreignColumn[i]).QualifiedName);

            }
            if (filter != null && filter.Filters.Count > 0)
            {
                tempBuilder.Append(" WHERE ");
                tempBuilder.Append(BuildFilterCollection(filter));
            }
            // return
            return tempBuilder.ToString();
        }
        /// <summary>
        /// Builds a SQL statement suitable for selecting two domain objects from the database using
        /// a left join operation.
        /// </summary>
        /// <param name="primaryColumn">The key column of the primary table</param>
        /// <param name="foreignColumn">The key column of the foreign table</param>
        /// <returns>A SQL statement suitable for selecting two therelated domain objects from the database.</returns>
        internal static string BuildGetByLeftJoinSql(ProviderColumn primaryColumn, ProviderColumn foreignColumn, ProviderColumn testColumn, object testValue)
        {
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();
            string tempValue = GetLiteral(testColumn, testValue);
            // Build the query
            tempBuilder.Append("SELECT ");
            tempBuilder.Append(primaryColumn.Table.SelectAllAlias);
            tempBuilder.Append(",");
            tempBuilder.Append(foreignColumn.Table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(primaryColumn.Table.TableName);
            // With LEFT JOIN, primary rows without a match are kept, and their foreign columns are
            // null.
            tempBuilder.Append(" LEFT JOIN ");
            tempBuilder.Append(foreignColumn.Table.TableName);
            tempBuilder.Append(" ON ");
            tempBuilder.Append(primaryColumn.QualifiedName);
            tempBuilder.Append(" = ");
            tempBuilder.Append(foreignColumn.QualifiedName);
            tempBuilder.Append(" WHERE ");
            tempBuilder.Append(testColumn.QualifiedName);
            tempBuilder.Append(" = ");
            tempBuilder.Append(tempValue);
            // return
            return tempBuilder.ToString();
        }

        /// <summary>
        /// Builds a SQL statement suitable for selecting two domain objects from the database using
        /// a join operation.
        /// </summary>
        /// <param name="primaryColumn">The key column of the primary table</param>
        /// <param name="foreignColumn">The key column of the foreign table</param>
        /// <param name="testColumn1">The column containing the first test value</param>
        /// <param name="testColumn2">The column containing the second test value</param>
        /// <param name="testValue1">The first test value</param>
        /// <param name="testValue2">The second test value</param>
        /// <returns>A SQL statement suitable for selecting two therelated domain objects from the database.</returns>
        internal static string BuildGetByJoinSql(
            ProviderColumn primaryColumn,
            ProviderColumn foreignColumn,
            ProviderColumn testColumn1,
            ProviderColumn testColumn2,
            object testValue1,
            object testValue2)
        {
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();
            // The second literal is built before the base statement. The AND relies on the base
            // join statement always ending in its WHERE condition.
            string tempValue2 = GetLiteral(testColumn2, testValue2);
            // Build the query
            tempBuilder.Append(BuildGetByJoinSql(primaryColumn, foreignColumn, testColumn1, testValue1));
            tempBuilder.Append(" AND ");
            tempBuilder.Append(testColumn2.QualifiedName);
            tempBuilder.Append(" = ");
            tempBuilder.Append(tempValue2);
            // return
            return tempBuilder.ToString();
        }

        /// <summary>
        /// Builds a SQL statement suitable for selecting a list of domain objects from the database.  Note that any of
        /// the parameters except for the table, may be null.
        /// </summary>
        /// <param name="table">The table to be queried</param>
        /// <param name="sortFields">ArrayList of SortField objects. May be null.</param>
        /// <returns>A SQL statement suitable for selecting a list of domain ojects from the database, using the criteria
        /// specified.  Note that you may use as little or as much criteria as you wish.  Any parameters not specified
        /// will be dropped from the SQL statement (eg, the WHERE clause if the filter params arn't
        /// entered).</returns>
        internal static string BuildDistinctGetListSql(ProviderTable table, FilterCollection filterCollection,
            ArrayList sortFields)
        {

			// Declarations
			StringBuilder tempBuilder = new StringBuilder();

			// Build the query
			tempBuilder.Append("SELECT DISTINCT ");
			tempBuilder.Append(table.SelectAllAlias);
			tempBuilder.Append(" FROM ");
			tempBuilder.Append(table.TableName);
			if (filterCollection != null && filterCollection.Filters.Count > 0)
			{
				tempBuilder.Append(" WHERE ");
				tempBuilder.Append(BuildFilterCollection(filterCollection));
			}
			if (sortFields != null && sortFields.Count > 0)
			{
				tempBuilder.Append(" ORDER BY ");
				tempBuilder.Append(BuildSortExpression(sortFields));
			}
			// return
			return tempBuilder.ToString();
        }
        /// <summary>
        /// TOP limits the row count only when top is positive. ORDER BY NEWID() gives a fresh
        /// random order on every run, so repeated calls can return different rows.
        /// </summary>
        internal static string BuildGetListSql(int top, ProviderTable table, FilterCollection filterCollection)
        {

            // Declarations
            StringBuilder tempBuilder = new StringBuilder();

            // Build the query
            if (top > 0)
            {
                tempBuilder.AppendFormat("SELECT TOP {0} ", top);
            }
            else
            {
                tempBuilder.Append("SELECT ");
            }
            tempBuilder.Append(table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(table.TableName);
            if (filterCollection != null && filterCollection.Filters.Count > 0)
            {
                tempBuilder.Append(" WHERE ");
                tempBuilder.Append(BuildFilterCollection(filterCollection));
            }
            tempBuilder.Append(" ORDER BY ");
            tempBuilder.Append("NEWID()");
            // return
            return tempBuilder.ToString();
        }

        internal static string BuildGetListSql(
            ProviderTable table,
            FilterCollection filterCollection,
            ArrayList sortFields)
        {

            // Declarations
            StringBuilder tempBuilder = new StringBuilder();

            // Build the query
            tempBuilder.Append("SELECT ");
            tempBuilder.Append(table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(table.TableName);
            if (filterCollection != null && filterCollection.Filters.Count > 0)
            {
                tempBuilder.Append(" WHERE ");
                tempBuilder.Append(BuildFilterCollection(filterCollection));
            }
            if (sortFields != null && sortFields.Count > 0)
            {
                tempBuilder.Append(" ORDER BY ");
                tempBuilder.Append(BuildSortExpression(sortFields));
            }
            // return
            return tempBuilder.ToString();
        }
        internal static string BuildGetListSql(
            int top, 
            ProviderTable table,
            FilterCollection filterCollection,
            ArrayList sortFields)
        {
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();

            // Build the query
            if (top > 0)
            {
                tempBuilder.AppendFormat("SELECT TOP {0} ", top);
            }
            else
            {
                tempBuilder.Append("SELECT ");
            }
            tempBuilder.Append(table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(table.TableName);
            if (filterCollection != null && filterCollection.Filters.Count > 0)
            {
                tempBuilder.Append(" WHERE ");
                tempBuilder.Append(BuildFilterCollection(filterCollection));
            }
            if (sortFields != null && sortFields.Count > 0)
            {
                tempBuilder.Append(" ORDER BY ");
                tempBuilder.Append(BuildSortExpression(sortFields));
            }
            // return
            return tempBuilder.ToString();
        }
        /// <summary>
        /// Builds a SQL statement suitable for selecting a list of domain objects from the database that have not
        /// been deleted.  The filter collection and the sort fields may be null.
        /// </summary>
        /// <param name="deletedDateColumn">The column containing deletion information</param>
        /// <param name="sortFields">ArrayList of SortField objects. May be null.</param>
        /// <returns>A SQL statement suitable for selecting a list of domain ojects from the database, using the criteria
        /// specified.  Note that you may use as little or as much criteria as you wish.  Any parameters not specified
        /// will be dropped from the SQL statement.</returns>
        internal static string BuildGetListSql(ProviderColumn deletedDateColumn,
            FilterCollection filterCollection,
            ArrayList sortFields,
        bool allowNulls)
        {

            // Declarations
            StringBuilder tempBuilder = new StringBuilder();

            // Build the query
            tempBuilder.Append("SELECT ");
            tempBuilder.Append(deletedDateColumn.Table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(deletedDateColumn.Table.TableName);
            tempBuilder.Append(" WHERE ");
            // The unqualified column name works here because only one table is in the FROM clause.
            tempBuilder.Append(deletedDateColumn.Name);
            tempBuilder.Append(" IS NULL ");
            if (filterCollection != null && filterCollection.Filters.Count > 0)
            {
                tempBuilder.Append(" AND ");
                // allowNulls is passed through to the filter builder and is not otherwise used
                // here.
                tempBuilder.Append(BuildFilterCollection(filterCollection, allowNulls));
            }
            if (sortFields != null && sortFields.Count > 0)
            {
                tempBuilder.Append(" ORDER BY ");
                tempBuilder.Append(BuildSortExpression(sortFields));
            }
            // return
            return tempBuilder.ToString();
        }
        internal static string BuildGetListSql(ProviderColumn deletedDateColumn,
            FilterCollection filterCollection,
            ArrayList sortFields)
        {

            // Declarations
            StringBuilder tempBuilder = new StringBuilder();

            // Build the query
            tempBuilder.Append("SELECT ");
            tempBuilder.Append(deletedDateColumn.Table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(deletedDateColumn.Table.TableName);
            tempBuilder.Append(" WHERE ");
            tempBuilder.Append(deletedDateColumn.Name);
            tempBuilder.Append(" IS NULL ");
            if (filterCollection != null && filterCollection.Filters.Count > 0)
            {
                tempBuilder.Append(" AND ");
                tempBuilder.Append(BuildFilterCollection(filterCollection));
            }
            if (sortFields != null && sortFields.Count > 0)
            {
                tempBuilder.Append(" ORDER BY ");
                tempBuilder.Append(BuildSortExpression(sortFields));
            }
            // return
            return tempBuilder.ToString();
        }

        internal static string BuildGetListSql(int numberOfRows, ProviderColumn deletedDateColumn,
            FilterCollection filterCollection,
        ArrayList sortFields)
        {

            // A row count of zero or less falls back to the unlimited overload rather than
            // emitting TOP 0.
            if (numberOfRows > 0)
            {
                // Declarations
                StringBuilder tempBuilder = new StringBuilder();

                // Build the query
                tempBuilder.Append("SELECT TOP ");
                // The invariant culture keeps the count free of culture-specific formatting, and
                // the trailing space separates it from the column list.
                tempBuilder.Append(numberOfRows.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ");

                tempBuilder.Append(deletedDateColumn.Table.SelectAllAlias);
                tempBuilder.Append(" FROM ");
                tempBuilder.Append(deletedDateColumn.Table.TableName);
                tempBuilder.Append(" WHERE ");
                tempBuilder.Append(deletedDateColumn.Name);
                tempBuilder.Append(" IS NULL ");
                if (filterCollection != null && filterCollection.Filters.Count > 0)
                {
                    tempBuilder.Append(" AND ");
                    tempBuilder.Append(BuildFilterCollection(filterCollection));
                }
                if (sortFields != null && sortFields.Count > 0)
                {
                    tempBuilder.Append(" ORDER BY ");
                    tempBuilder.Append(BuildSortExpression(sortFields));
                }
                // return
                return tempBuilder.ToString();
            }
            else
            {
                return BuildGetListSql(deletedDateColumn, filterCollection, sortFields);
            }
        }

        /// <summary>
        /// Builds a SQL statement suitable for selecting a list of two domain objects from the database, where
        /// they are joined using the indicated columsn and are tested against the value.
        /// </summary>
        /// <param name="primaryColumn">The primary key column for the primary table</param>
        /// <param name="foreignColumn">The primary key column for the foreign table</param>
        /// <param name="testColumn">The column containing the test value</param>
        /// <param name="sortFields">ArrayList of SortField objects. May be null.</param>
        /// <returns>A SQL statement suitable for selecting a list of joined domain objects from the database, using the
        /// selection criteria supplied.  Note that you may use as little or as much selection criteria as you wish.
        /// Any criteria not entered, will be remoced from the SQL query.</returns>
        internal static string BuildGetListByArrayJoinSql(
            ArrayList primaryColumn,
            ArrayList foreignColumn,
            ProviderColumn testColumn,
            FilterCollection filterCollection,
            ArrayList sortFields)
        {

            // Declarations
            StringBuilder tempBuilder = new StringBuilder();
            // Build the query
            tempBuilder.Append(BuildGetByJoinSql(primaryColumn, foreignColumn, testColumn));
            // This AND assumes the joined statement already ends in a WHERE clause, which
            // BuildGetByJoinSql always appends.
            if (filterCollection != null && filterCollection.Filters.Count > 0)
            {
                tempBuilder.Append(" AND ");
                tempBuilder.Append(BuildFilterCollection(filterCollection));
            }
            if (sortFields != null && sortFields.Count > 0)
            {
                tempBuilder.Append(" ORDER BY ");
                tempBuilder.Append(BuildSortExpression(sortFields));
            }
            // Return
            return tempBuilder.ToString();
        }
        
        /// <summary>
        /// Distinct sql will always be vlid for SQL server, since it has a concept of
        /// inner queries.
        /// </summary>
        internal static string BuildGetListByDistinctArrayJoinSql(
            ArrayList primaryColumn,
            ArrayList foreignColumn,
            ProviderColumn testColumn,
            FilterCollection filterCollection,
            ArrayList sortFields)
        {

            // Declarations
            StringBuilder tempBuilder = new StringBuilder();
            // Build the query
            tempBuilder.Append(BuildGetByDistinctJoinSql(primaryColumn, foreignColumn, testColumn));
            // The same rule applies here: the base statement always ends in a WHERE clause, so the
            // filters are joined with AND.
            if (filterCollection != null && filterCollection.Filters.Count > 0)
            {
                tempBuilder.Append(" AND ");
                tempBuilder.Append(BuildFilterCollection(filterCollection));
            }
            if (sortFields != null && sortFields.Count > 0)
            {
                tempBuilder.Append(" ORDER BY ");
                tempBuilder.Append(BuildSortExpression(sortFields));
            }
            // Return
            return tempBuilder.ToString();
        }

        /// <summary>
        /// Builds a SQL statement suitable for selecting a list of two domain objects from the database, where
        /// they are joined using the indicated columsn and are tested against the value.
        /// </summary>
        /// <param name="primaryColumn">The primary key column for the primary table</param>
        /// <param name="foreignColumn">The primary key column for the foreign table</param>
        /// <param name="deletedDateColumn">The column containing deletion information</param>
        /// <param name="testColumn">The column containing the test value</param>
        /// <param name="testValue">The test value</param>
        /// <param name="sortFields">ArrayList of SortField objects. May be null.</param>
        /// <returns>A SQL statement suitable for selecting a list of joined domain objects from the database, using the
        /// selection criteria supplied.  Note that you may use as little or as much selection criteria as you wish.
        /// Any criteria not entered, will be remoced from the SQL query.</returns>
        internal static string BuildGetListByJoinSql(
            ProviderColumn primaryColumn,
            ProviderColumn foreignColumn,
            ProviderColumn deletedDateColumn,
            ProviderColumn testColumn,
            object testValue,
            FilterCollection filterCollection,
            ArrayList sortFields)
        {

            // Declarations
            StringBuilder tempBuilder = new StringBuilder();
            // Build the query
            tempBuilder.Append(BuildGetByJoinSql(primaryColumn, foreignColumn, testColumn, testValue));
            // The deleted-date condition is qualified because two tables are in scope after the
            // join.
            tempBuilder.Append(" AND ");
            tempBuilder.Append(deletedDateColumn.QualifiedName);
            tempBuilder.Append(" IS NULL ");
            if (filterCollection != null && filterCollection.Filters.Count > 0)
            {
                tempBuilder.Append(" AND ");
                tempBuilder.Append(BuildFilterCollection(filterCollection));
            }
            if (sortFields != null && sortFields.Count > 0)
            {
                tempBuilder.Append(" ORDER BY ");
                tempBuilder.Append(BuildSortExpression(sortFields));
            }
            // Return
            return tempBuilder.ToString();

        }
        internal static string BuildGetListByJoinSql(
            ProviderColumn primaryColumn,
            ProviderColumn foreignColumn,
            ProviderColumn testColumn,
            object testValue,
            FilterCollection filterCollection,
            ArrayList sortFields)
        {

            // Declarations
            StringBuilder tempBuilder = new StringBuilder();
            // Build the query
            tempBuilder.Append(BuildGetByJoinSql(primaryColumn, foreignColumn, testColumn, testValue));
            if (filterCollection != null && filterCollection.Filters.Count > 0)
            {
                tempBuilder.Append(" AND ");
                tempBuilder.Append(BuildFilterCollection(filterCollection));
            }
            if (sortFields != null && sortFields.Count > 0)
            {
                tempBuilder.Append(" ORDER BY ");
                tempBuilder.Append(BuildSortExpression(sortFields));
            }
            // Return
            return tempBuilder.ToString();
        }

        /// <summary>
        /// Builds a SQL statement suitable for selecting a list of two domain objects from the database, where
        /// they are joined using the indicated columsn and are tested against the values.
        /// </summary>
        /// <param name="primaryColumn">The primary key column for the primary table</param>
        /// <param name="foreignColumn">The primary key column for the foreign table</param>
        /// <param name="deletedDateColumn">The column containing deletion information</param>
        /// <param name="testColumn1">The column containing the first test value</param>
        /// <param name="testColumn2">The column containing the second test value</param>
        /// <param name="testValue1">The first test value</param>
        /// <param name="testValue2">The second test value</param>
        /// <param name="sortFields">ArrayList of SortField objects. May be null.</param>
        /// <returns>A SQL statement suitable for selecting a list of joined domain objects from the database, using the
        /// selection criteria supplied.  Note that you may use as little or as much selection criteria as you wish.
        /// Any criteria not entered, will be remoced from the SQL query.</returns>
        internal static string BuildGetListByJoinSql(
            ProviderColumn primaryColumn,
            ProviderColumn foreignColumn,
            ProviderColumn deletedDateColumn,
            ProviderColumn testColumn1,
            ProviderColumn testColumn2,
            object testValue1,
            object testValue2,
            FilterCollection filterCollection,
            ArrayList sortFields)
        {

            // Declarations
            StringBuilder tempBuilder = new StringBuilder();
            // Build the query
            tempBuilder.Append(BuildGetByJoinSql(primaryColumn, foreignColumn, testColumn1, testColumn2, testValue1, testValue2));
            tempBuilder.Append(" AND ");
            tempBuilder.Append(deletedDateColumn.QualifiedName);
            tempBuilder.Append(" IS NULL ");
            if (filterCollection != null && filterCollection.Filters.Count > 0)
            {
                tempBuilder.Append(" AND ");
                tempBuilder.Append(BuildFilterCollection(filterCollection));
            }
            if (sortFields != null && sortFields.Count > 0)
            {
                tempBuilder.Append(" ORDER BY ");
                tempBuilder.Append(BuildSortExpression(sortFields));
            }
            // Return
            return tempBuilder.ToString();
        }

        /// <summary>
        /// Builds a SQL statement suitable for selecting a list of domain objects from the database that have been
        /// deleted.
        /// </summary>
        /// <param name="deletedDateColumn">The column containing deletion information</param>
        /// <param name="filterCollection">The filter collection with filters</param>
        /// <param name="sortFields">List of fields to sort by</param>
        /// <returns>A SQL statement suitable for selecting a list of domain ojects from the database that have been deleted.</returns>
        internal static string BuildGetDeletedListSql(
            ProviderColumn deletedDateColumn, FilterCollection filterCollection, ArrayList sortFields)
        {

            // Declarations
            StringBuilder tempBuilder = new StringBuilder();

            // Build the query
            tempBuilder.Append("SELECT ");
            tempBuilder.Append(deletedDateColumn.Table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(deletedDateColumn.Table.TableName);
            tempBuilder.Append(" WHERE ");
            tempBuilder.Append(deletedDateColumn.Name);
            // IS NOT NULL selects only soft-deleted rows, the mirror of the IS NULL lists above.
            tempBuilder.Append(" IS NOT NULL ");
            if (filterCollection != null && filterCollection.Filters.Count > 0)
            {
                tempBuilder.Append(" AND ");
                tempBuilder.Append(BuildFilterCollection(filterCollection));
            }
            if (sortFields != null && sortFields.Count > 0)
            {
                tempBuilder.Append(" ORDER BY ");
                tempBuilder.Append(BuildSortExpression(sortFields));
            }
            // Return
            return tempBuilder.ToString();
        }

        /// <summary>
        /// Counts rows of the test column's table whose test column equals the object's primary
        /// key. Every column in notNullColumns must also be non-null. A null notNullColumns array
        /// adds no extra conditions.
        /// </summary>
        internal static string BuildCountSql(ProviderColumn testColumn, ProviderColumn[] notNullColumns, PersistentObject testValue)
        {

            if (notNullColumns != null)
            {
                foreach (ProviderColumn foreignColumn in notNullColumns)
                {
                    // All not-null columns must belong to the test column's table. Their
                    // unqualified names are appended to a count over that table alone.
                    if (!testColumn.Table.TableName.Equals(foreignColumn.Table.TableName))
                    {
                        throw new Exception();
                    }
                }
            }
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();

            // Build the query
            tempBuilder.Append("SELECT COUNT (*) FROM ");
            tempBuilder.Append(testColumn.Table.TableName);
            tempBuilder.Append(" WHERE ");
            tempBuilder.Append(testColumn.Name);
            tempBuilder.Append(" = ");
            switch (testColumn.Type)
            {
                case ColumnType.Numeric:
                default:
                    // The compared value is the object's PrimaryKey, not the object itself.
                    tempBuilder.Append(GetLiteral(testColumn, testValue.PrimaryKey));
                    break;
            }
            if (notNullColumns != null)
            {
                foreach (ProviderColumn column in notNullColumns)
                {
                    tempBuilder.Append(" AND ");
                    tempBuilder.Append(column.Name);
                    tempBuilder.Append(" IS NOT NULL ");
                }
            }
            // Return
            return tempBuilder.ToString();
        }

        /// <summary>
        /// Builds a SQL statement suitable for counting the records in a table that match the test
        /// value in a particular column.  For example, counting the number of categories that are defiend
        /// as being a child of a particular category.
        /// </summary>
        /// <param name="testColumn">The column containing the test value</param>
        /// <param name="testValue">The test value</param>
        /// <returns>A SQL statement suitable for counting the records in a table that match the test
        /// value in a particular column</returns>
        internal static string BuildCountSql(ProviderColumn testColumn, object testValue)
        {

            // Declarations
            StringBuilder tempBuilder = new StringBuilder();
            string tempPropertyValue = GetLiteral(testColumn, testValue);
            // Build the query
            tempBuilder.Append("SELECT COUNT (*) FROM ");
            tempBuilder.Append(testColumn.Table.TableName);
            tempBuilder.Append(" WHERE ");
            tempBuilder.Append(testColumn.Name);
            // The comparison operator is chosen from the test value rather than being fixed, so it
            // is appended separately from the literal.
            tempBuilder.Append(GetOperator(testValue));
            tempBuilder.Append(tempPropertyValue);
            // Return
            return tempBuilder.ToString();
        }

        /// <summary>
        /// Builds a SQL statement suitable for counting the records in a table that match the test
        /// values in two columns.  For example, counting the number of categories that are defiend
        /// as being a child of a particular category and are not deleted.
        /// 
        /// Note that both values must come from the same table.
        /// </summary>
        /// <param name="testColumn1">The column containing the first test value</param>
        /// <param name="testColumn2">The column containing the second test value</param>
        /// <param name="testValue1">The first test value</param>
        /// <param name="testValue2">The second test value</param>
        /// <returns>A SQL statement suitable for counting the records in a table that match the test
        /// values in both columns</returns>
        internal static string BuildCountSql(ProviderColumn testColumn1, ProviderColumn testColumn2, object testValue1, object testValue2)
        {


            // Test for conformance
            if(testColumn1.Table != testColumn2.Table)
            {
                throw new Exception();    
            }
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();
            // Build the query
            tempBuilder.Append("SELECT COUNT (*) FROM ");
            tempBuilder.Append(testColumn1.Table.TableName);
            string tempValue1 = GetLiteral(testColumn1, testValue1);
            string tempValue2 = GetLiteral(testColumn2, testValue2);
            tempBuilder.Append(" WHERE ");
            tempBuilder.Append(testColumn1.Name);
            tempBuilder.Append(GetOperator(testValue1));
            tempBuilder.Append(tempValue1);
            tempBuilder.Append(" AND ");
            tempBuilder.Append(testColumn2.Name);
            tempBuilder.Append(GetOperator(testValue2));
            tempBuilder.Append(tempValue2);
            // Return
            return tempBuilder.ToString();
        }
        // for exceptionless count sql.
        internal static string BuildCountSql(ProviderTable table, FilterCollection filterCollection)
        {
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();

            // Build the query
            tempBuilder.Append("SELECT COUNT (*) FROM ");
            tempBuilder.Append(table.TableName);
            if (filterCollection != null && filterCollection.Filters.Count > 0)
            {
                tempBuilder.Append(" WHERE ");
                // The overload with allowNulls is called with false here, so the count matches the
                // default filter behaviour explicitly.
                tempBuilder.Append(BuildFilterCollection(filterCollection, false));
            }
            // Return
            return tempBuilder.ToString();
        }
        internal static string BuildInUseSql(
            ProviderColumn[] foreignKeyColumns, PersistentObject obj)
        {
            // Passing null for the not-null columns means each count checks only the key match.
            return BuildInUseSql(foreignKeyColumns, null, obj);
        }
        /// <summary>
        /// Sums one count subquery per foreign key column, giving the total number of references to
        /// obj. For example, two columns produce SELECT (count1) + (count2).
        /// </summary>
        internal static string BuildInUseSql(
            ProviderColumn[] foreignKeyColumns, ProviderColumn[] notNullColumns, PersistentObject obj)
        {

            // Declarations
            StringBuilder tempBuilder = new StringBuilder();

            // Build the query
            tempBuilder.Append("SELECT ");
            for (int i = 0; i < foreignKeyColumns.Length; i++)
            {
                tempBuilder.Append("(");
                tempBuilder.Append(BuildCountSql(foreignKeyColumns[i], notNullColumns, obj));
                tempBuilder.Append(")");
                // The plus sign is placed only between subqueries, never after the last one.
                if (i != foreignKeyColumns.Length - 1)
                {
                    tempBuilder.Append(" + ");
                }
            }
            // Return
            return tempBuilder.ToString();
        }

        internal static string BuildFilterCollectionSql(FilterCollection filterCollection)
        {
            if (filterCollection != null && filterCollection.Filters.Count > 0)
            {
                return BuildFilterCollection(filterCollection);
            }
            // Callers get an empty string rather than null when there is nothing to filter.
            return string.Empty;
        }

        internal static string BuildSearchSql(
            ProviderTable table, ArrayList sortFields)
        {
            return BuildSearchSqlWithTop(table, sortFields, 0);
        }

        internal static string BuildSearchSqlWithTop(
            ProviderTable table, ArrayList sortFields, int count)
        {
            // Declarations
            StringBuilder tempBuilder = new StringBuilder();

            // Build the query
            if (sortFields != null && sortFields.Count > 0)
            {
                // When sort fields are given, the select is wrapped in a derived table so the
                // ORDER BY applies to the outer query. Without sort fields no wrapper is added and
                // the result has no ORDER BY. A row count goes on this outer query, so that TOP
                // keeps the first rows of the sorted result.
                tempBuilder.Append(count != 0 ? string.Format("SELECT TOP {0} * FROM (", count) : "SELECT * FROM (");
                count = 0;
            }
            // Any nonzero count adds TOP, while zero leaves the row count unlimited.
            if (count != 0)
            {
                tempBuilder.AppendFormat("SELECT TOP {0} ", count);
            }
            else
            {
                tempBuilder.Append("SELECT ");
            }
            tempBuilder.Append(table.SelectAllAlias);
            tempBuilder.Append(" FROM ");
            tempBuilder.Append(table.TableName);
            if (sortFields != null && sortFields.Count > 0)
            {
                // A derived table must have an alias in SQL Server. The sort uses the outer form
                // of the expression because the inner table's name is not visible outside the
                // alias.
                tempBuilder.Append(") as innerquerywithnosort ORDER BY ");
                tempBuilder.Append(BuildSortExpressionOuter(sortFields));
            }
            // Return
            return tempBuilder.ToString();
        }

        #endregion
    }
}
