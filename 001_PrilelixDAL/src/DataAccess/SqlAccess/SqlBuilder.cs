/*
 * Turns filter trees, sort lists and single values into T-SQL text fragments, and appends INSERT,
 * UPDATE, DELETE and SELECT pieces to a caller's StringBuilder. BuildFilterCollection walks nested
 * FilterCollection objects and hands each FilterColumn leaf to one of the GenerateFilterSql
 * overloads. Those overloads pick the comparison operator and turn the filter value into inline
 * SQL through the GetLiteral family. Every method is static and returns or appends plain strings
 * with no parameters, so every value ends up written into the SQL text itself. The Append methods
 * only add fragments, so their callers control the order in which they are combined.
 */
using System;
using System.Collections;
using System.Text;
using Prilelix.DAL.Domain;
using Prilelix.DAL.Domain.Common;
using Prilelix.DAL.DataAccess.Common;
using System.Data.SqlClient;
using SortOrder = Prilelix.DAL.DataAccess.Common.SortOrder;
using System.Globalization;


namespace Prilelix.DAL.DataAccess.SqlAccess
{
	internal class SqlBuilder
	{
		protected static readonly ProviderConstants PC = ProviderConstants.Default;

		/// <summary>
		/// Protected so that only derived classes can create an instance; every member is static
		/// and is meant to be reached through inheritance.
		/// </summary>
		protected SqlBuilder()
		{
		}

		#region Build SQL Methods

		/// <summary>
		/// Recursively generates a SQL WHERE clause to decend through a filter collection. 
		/// </summary>
		/// <param name="filterCollection">The FilterColletion with which to generate SQL.</param>
		protected static string BuildFilterCollection(FilterCollection filterCollection, bool allowNulls)
		{
			StringBuilder where = new StringBuilder();

			// Parentheses are added only when there is more than one filter, so a single filter is
			// emitted bare. Two filters A and B joined by And give "(A AND B)".
			if (filterCollection.Filters.Count > 1)
			{
				where.Append("(");
			}

			for (int index = 0; index < filterCollection.Filters.Count; index++)
			{
				if (filterCollection.Filters[index] is FilterCollection)
				{
					where.Append(BuildFilterCollection((FilterCollection)filterCollection.Filters[index], allowNulls));	
				}
				else
				{
					where.Append(GenerateFilterSql((FilterColumn)filterCollection.Filters[index], allowNulls));
				}

				// Operators[index] is the joiner between filter index and filter index+1, so
				// Operators needs at least Filters.Count - 1 entries. An operator other than And
				// or Or appends nothing, and the two conditions then run together.
				if (index < filterCollection.Filters.Count - 1)
				{
					switch(filterCollection.Operators[index])
					{
						case FilterCollectionOperator.And:
							where.Append(" AND ");
							break;
						case FilterCollectionOperator.Or:
							where.Append(" OR ");
							break;
					}
				}
			}

			if (filterCollection.Filters.Count > 1)
			{
				where.Append(")");
			}

			return where.ToString();
		}

		/// <summary>
		/// Recursively generates a SQL WHERE clause to decend through a filter collection. 
		/// </summary>
		/// <param name="filterCollection">The FilterColletion with which to generate SQL.</param>
		protected static string BuildFilterCollection(FilterCollection filterCollection)
		{
			StringBuilder where = new StringBuilder();

			if (filterCollection.Filters.Count > 1)
			{
				where.Append("(");
			}

			for (int index = 0; index < filterCollection.Filters.Count; index++)
			{
				if (filterCollection.Filters[index] is FilterCollection)
				{
					where.Append(BuildFilterCollection((FilterCollection)filterCollection.Filters[index]));	
				}
				else
				{
					where.Append(GenerateFilterSql((FilterColumn)filterCollection.Filters[index]));
				}

				if (index < filterCollection.Filters.Count - 1)
				{
					switch(filterCollection.Operators[index])
					{
						case FilterCollectionOperator.And:
							where.Append(" AND ");
							break;
						case FilterCollectionOperator.Or:
							where.Append(" OR ");
							break;
					}
				}
			}

			if (filterCollection.Filters.Count > 1)
			{
				where.Append(")");
			}

			return where.ToString();
		}

		/// <summary>
		/// With allowNulls set, DateTime, Numeric and String columns also match NULL. Filtering
		/// Price on GreaterThan 5 gives "(Price &gt; 5 OR Price IS NULL) ", where Price is the
		/// qualified name. Other column types get only "column op literal".
		/// </summary>
		private static string GenerateFilterSql(FilterColumn filterColumn, bool allowNulls)
		{
			string oper = string.Empty;
			StringBuilder sql = new StringBuilder();

            if (allowNulls)
            {
                if (filterColumn.Column.Type == ColumnType.DateTime || filterColumn.Column.Type == ColumnType.Numeric || filterColumn.Column.Type == ColumnType.String)
                {
                    sql.Append("(");
                }

            }

            sql.Append(filterColumn.Column.QualifiedName);

			// A FilterOperator value that has no case here leaves oper empty, so the column and
			// the literal are joined with nothing between them.
			switch(filterColumn.FilterOperator)
			{
				case FilterOperator.Equals:
					oper = " = ";
					break;
				case FilterOperator.GreaterThan:
					oper = " > ";
					break;
				case FilterOperator.GreaterThanOrEquals:
					oper = " >= ";
					break;
				case FilterOperator.LessThan:
					oper = " < ";
					break;
				case FilterOperator.LessThanOrEquals:
					oper = " <= ";
					break;
				case FilterOperator.NotEquals:
					oper = " <> ";
					break;
				case FilterOperator.Like:
					oper = " LIKE ";
					break;
				case FilterOperator.Is:
					oper = " IS ";
					break;
				case FilterOperator.IsNot:
					oper = " IS NOT ";
					break;
                case FilterOperator.In:
                    oper = " IN ";
                    break;
                case FilterOperator.NotIn:
                    oper = " NOT IN ";
                    break;
			}
			
			sql.Append(oper);
			// The value always goes through GetLiteral in this overload, including for LIKE and
			// IN. Like values therefore get no added wildcards and no bracket escaping.
			sql.Append(GetLiteral(filterColumn.Column, filterColumn.FilterValue));

            if (allowNulls)
            {
                if (filterColumn.Column.Type == ColumnType.DateTime || filterColumn.Column.Type == ColumnType.Numeric || filterColumn.Column.Type == ColumnType.String)
                {
                    sql.Append(" OR ");
                    sql.Append(filterColumn.Column.QualifiedName);
                    sql.Append(" IS NULL ");
                    sql.Append(") ");

                }

            }

            return sql.ToString();
		}

		/// <summary>
		/// DateTime and Numeric columns always get an "OR column IS NULL" alternative, except with
		/// IsNot. With IsNot the "IS NOT NULL" test is left on its own, so it cannot be cancelled
		/// by an OR IS NULL branch.
		/// </summary>
		private static string GenerateFilterSql(FilterColumn filterColumn)
		{
			string oper = string.Empty;
			StringBuilder sql = new StringBuilder();

            if ((filterColumn.Column.Type == ColumnType.DateTime || filterColumn.Column.Type == ColumnType.Numeric) && filterColumn.FilterOperator != FilterOperator.IsNot)
            {
                sql.Append("(");
            }
            
            sql.Append(filterColumn.Column.QualifiedName);

			switch(filterColumn.FilterOperator)
			{
				case FilterOperator.Equals:
					oper = " = ";
					break;
				case FilterOperator.GreaterThan:
					oper = " > ";
					break;
				case FilterOperator.GreaterThanOrEquals:
					oper = " >= ";
					break;
				case FilterOperator.LessThan:
					oper = " < ";
					break;
				case FilterOperator.LessThanOrEquals:
					oper = " <= ";
					break;
				case FilterOperator.NotEquals:
					oper = " <> ";
					break;
				case FilterOperator.Like:
					oper = " LIKE ";
					break;
				case FilterOperator.Is:
					oper = " IS ";
					break;
				case FilterOperator.IsNot:
					oper = " IS NOT ";
					break;
                case FilterOperator.In:
                    oper = " IN ";
                    break;
                case FilterOperator.NotIn:
                    oper = " NOT IN ";
                    break;

			}

			sql.Append(oper);

            // Branches on the chosen operator text. LIKE wraps the value in % wildcards, IN and
            // NOT IN insert the value's text unchanged, and every other operator uses the typed
            // literal. FilterValue.ToString() throws on a null value in the first two branches.
            if (oper == " LIKE ")
            {
                sql.Append(GetLiteralLike(filterColumn.FilterValue.ToString()));
            }
            else if (oper == " NOT IN " || oper == " IN ")
            {
                // The string is appended as it stands, so it must already be a parenthesised list
                // such as "(1,2,3)". An empty string becomes "Null".
                sql.Append(GetLiteralNull(filterColumn.FilterValue.ToString()));
            }
            else
            {
                sql.Append(GetLiteral(filterColumn.Column, filterColumn.FilterValue));
            }

            if ((filterColumn.Column.Type == ColumnType.DateTime || filterColumn.Column.Type == ColumnType.Numeric) && filterColumn.FilterOperator != FilterOperator.IsNot)
            {
                sql.Append(" OR ");
                sql.Append(filterColumn.Column.QualifiedName);
                sql.Append(" IS NULL ");
                sql.Append(") ");

            }

            return sql.ToString();
		}

        /// <summary>
        /// For a String column whose value is empty once all % signs are removed, for example "%%"
        /// or null, NULL rows also match. Like on "%%" gives "(Name LIKE N'%%' OR Name IS NULL) ".
        /// Any other value produces a plain comparison.
        /// </summary>
        protected static string GenerateFilterForSearchSql(FilterColumn filterColumn)
        {
            string oper = string.Empty;
            StringBuilder sql = new StringBuilder();

            // Convert.ToString turns null into an empty string, so a null value takes this branch
            // too, and GetLiteral then yields " NULL ".
            if (filterColumn.Column.Type == ColumnType.String && Convert.ToString(filterColumn.FilterValue).Replace("%", string.Empty) == string.Empty)
            {
                sql.Append("(");
            }

            sql.Append(filterColumn.Column.QualifiedName);

            switch (filterColumn.FilterOperator)
            {
                case FilterOperator.Equals:
                    oper = " = ";
                    break;
                case FilterOperator.GreaterThan:
                    oper = " > ";
                    break;
                case FilterOperator.GreaterThanOrEquals:
                    oper = " >= ";
                    break;
                case FilterOperator.LessThan:
                    oper = " < ";
                    break;
                case FilterOperator.LessThanOrEquals:
                    oper = " <= ";
                    break;
                case FilterOperator.NotEquals:
                    oper = " <> ";
                    break;
                case FilterOperator.Like:
                    oper = " LIKE ";
                    break;
                case FilterOperator.Is:
                    oper = " IS ";
                    break;
                case FilterOperator.IsNot:
                    oper = " IS NOT ";
                    break;
                case FilterOperator.In:
                    oper = " IN ";
                    break;
                case FilterOperator.NotIn:
                    oper = " NOT IN ";
                    break;

            }

            sql.Append(oper);
            sql.Append(GetLiteral(filterColumn.Column, filterColumn.FilterValue));

            if (filterColumn.Column.Type == ColumnType.String && Convert.ToString(filterColumn.FilterValue).Replace("%", string.Empty) == string.Empty)
            {
                sql.Append(" OR ");
                sql.Append(filterColumn.Column.QualifiedName);
                sql.Append(" IS NULL ");
                sql.Append(") ");

            }

            return sql.ToString();
        }


		/// <summary>
		/// Builds a sort expression from an ArrayList of SortColumns
		/// </summary>
		/// <param name="sortFields">An ArrayList of SortColumn objects.</param>
		protected static string BuildSortExpression(ArrayList sortFields)
		{
			StringBuilder sql = new StringBuilder();

			for (int i=0; i<sortFields.Count; i++)
			{
				sql.Append(((SortColumn)sortFields[i]).Column.QualifiedName);
				
				if (((SortColumn)sortFields[i]).Order == SortOrder.Descending)
				{
					sql.Append(" DESC");
				}

				if (i < sortFields.Count - 1)
				{
					sql.Append(", ");
				}
			}

			return sql.ToString();
		}

		/// <summary>
		/// Builds a sort expression from an ArrayList of SortColumns
		/// </summary>
		/// <param name="sortFields">An ArrayList of SortColumn objects.</param>
		protected static string BuildSortExpressionOuter(ArrayList sortFields)
		{
			StringBuilder sql = new StringBuilder();

			for (int i=0; i<sortFields.Count; i++)
			{
                sql.Append(((SortColumn)sortFields[i]).Column.Alias);

				if (((SortColumn)sortFields[i]).Order == SortOrder.Descending)
				{
					sql.Append(" DESC");
				}

				if (i < sortFields.Count - 1)
				{
					sql.Append(", ");
				}
			}

			return sql.ToString();
		}


		/// <summary>
		/// Chooses the literal form from the column's declared type, not from the value's runtime
		/// type. DBNull and null always give " NULL ", whatever the type.
		/// </summary>
		protected static string GetLiteral(ProviderColumn column, object val)
		{
			if (val == DBNull.Value || val == null)
			{
				return " NULL ";
			}

			switch(column.Type)
			{
				case ColumnType.Boolean:
					// String input counts as false only when it is exactly "0". Any other string,
					// including "false" or "", gives " 1 ".
					if (val is string)
					{
						if ((string)val == "0")
						{
							return " 0 ";
						}
						else
						{
							return " 1 ";
						}
					}
					else
					{
						return GetLiteral(Convert.ToBoolean(val, CultureInfo.InvariantCulture));
					}
				case ColumnType.DateTime:
					DateTime now = DateTime.Now;
					DateTime date = Convert.ToDateTime(val, CultureInfo.InvariantCulture);
					// A value less than one second in the past is taken to mean "now" and becomes
					// GETDATE(). For example, a value 200 ms old yields " GETDATE() ", while one 2
					// s old yields a CAST literal.
					if (now > date && (DateTime.Now - date) < TimeSpan.FromSeconds(1))
					{
						return " GETDATE() ";
					}
					else
					{
						return GetLiteral(date);
					}
					
				case ColumnType.Guid:
					if (val is Guid)
					{
						return GetLiteral((Guid)val);
					}
					else if (val is string)
					{
						// The Guid constructor throws FormatException for a malformed string.
						// Values that are neither Guid nor string give " NULL ".
						return GetLiteral(new Guid((val as string)));
					}
					else
					{
						return " NULL ";
					}
				case ColumnType.Numeric:
					if (val is Single)
					{
						return GetLiteral(Convert.ToSingle(val, CultureInfo.InvariantCulture));
					}
					else if (val is double)
					{
						return GetLiteral(Convert.ToDouble(val, CultureInfo.InvariantCulture));
					}
					else if (val is decimal)
					{
						return GetLiteral(Convert.ToDecimal(val, CultureInfo.InvariantCulture));
					}
					else
					{
						// Integers and other non-floating types fall back to ToString(). Single,
						// double and decimal go through the invariant culture so the decimal
						// separator is always a period.
						return val.ToString();
					}
					
				case ColumnType.String:
					return GetLiteral(Convert.ToString(val, CultureInfo.InvariantCulture));

				default:
					throw new InvalidOperationException("Unknown column type");
			}
		}

        /// <summary>
        /// Dates that share a calendar day with MinValue or MaxValue become NULL, as do dates
        /// before 1753-01-01, the lower bound of SQL Server DATETIME. Other dates are written with
        /// one fractional-second digit, so anything after the tenths of a second is dropped.
        /// </summary>
        protected static string GetLiteral(DateTime dateTime)
        {
            if (dateTime.ToShortDateString() == DateTime.MinValue.ToShortDateString() ||
                dateTime.ToShortDateString() == DateTime.MaxValue.ToShortDateString() ||
                dateTime < new DateTime(1753, 1, 1))
            {
                return " NULL ";
            }
            else
            {
                string s = dateTime.ToString("yyyy-MM-dd HH:mm:ss.f", CultureInfo.InvariantCulture);
                
                return " CAST('" + s + "' AS DATETIME) ";
            }
        }

		protected static string GetLiteral(string s)
		{
			return GetLiteral(s, false);
		}

        /// <summary>
        /// Doubles each single quote and emits an N-prefixed Unicode literal. "O'Neil" becomes "
        /// N'O''Neil' ". With emptyAsNull set, "" gives " NULL " instead of " N'' ".
        /// </summary>
        protected static string GetLiteral(string s, bool emptyAsNull)
        {
            if (s == null || (emptyAsNull && s == string.Empty))
            {
                return " NULL ";
            }
            s = s.Replace(System.Convert.ToChar(13).ToString() + System.Convert.ToChar(10).ToString(), "\r\n");
            s = s.Replace("'", "''");
            s = " N'" + s + "' ";
            return s;
        }

		/// <summary>
		/// Guid.Empty is stored as NULL rather than as an all-zero identifier.
		/// </summary>
		protected static string GetLiteral(Guid g)
		{
			if (g == Guid.Empty)
			{
				return " NULL ";
			}
			else
			{
				return string.Format(CultureInfo.InvariantCulture, " '{0}' ", g.ToString());
			}
		}

		protected static string GetLiteral(bool b)
		{
			if (!b)
			{
				return " 0 ";
			}
			else
			{
				return " 1 ";
			}
		}

		protected static string GetLiteral(float f)
		{
			return GetNumericLiteral(f);
		}
		
		protected static string GetLiteral(double d)
		{
			return GetNumericLiteral(d);
		}

		protected static string GetLiteral(decimal d)
		{
			return GetNumericLiteral(d);
		}

		protected static string GetLiteral(long l)
		{
			return GetNumericLiteral(l);
		}

		protected static string GetLiteral(int i)
		{
			return GetNumericLiteral(i);
		}


        /// <summary>
        /// Zero is treated as "no value" and becomes the keyword Null; any other number is written
        /// with ToString().
        /// </summary>
        protected static string GetLiteralNull(long i)
        {
            if (i == 0)
            {
                return "Null";
            }
            else
            {
                return i.ToString();
            }
        }

        protected static string GetLiteralNull(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return "Null";
            }
            else
            {
                return s;
            }
        }

        /// <summary>
        /// Escapes LIKE wildcards by wrapping them in brackets and surrounds the value with %, so
        /// the match is a "contains" search. "a_b" becomes "N'%a[_]b%'", and the underscore then
        /// matches only a literal underscore.
        /// </summary>
        protected static string GetLiteralLike(string s)
        {
            s = s.Replace("'", "''").Replace("[", "[[]").Replace("]", "[]]").Replace("_", "[_]").Replace("%", "[%]");
            s = "N'%" + s + "%'";
            return s;
        }

		/// <summary>
		/// Invariant formatting keeps output like 1.5 the same on every thread culture, instead of
		/// 1,5 under some cultures.
		/// </summary>
		private static string GetNumericLiteral(object n)
		{
			return Convert.ToString(n, NumberFormatInfo.InvariantInfo);
		}


        /// <summary>
        /// Returns " IS " when the value would be written as NULL, and " = " otherwise.
        /// DateTime.MinValue maps to NULL through GetLiteral(DateTime) and so gets " IS ". A
        /// non-null, non-DateTime value gets a quoted string literal and therefore " = ".
        /// </summary>
        protected static string GetOperator(object val)
        {
            string s = string.Empty; 

            if (val == null || val == DBNull.Value)
            {
                return " IS ";
            }
            if (val is DateTime)
            {
                s = GetLiteral((DateTime)val);
            }
            else
            {
                s = GetLiteral(val.ToString());
            }

            switch(s.Trim())
            {
                case "NULL":
                    return " IS ";
                default :
                    return " = ";
            }
        }

        /// <summary>
        /// Opens an UPDATE whose SET list starts by adding one to the version column. Further ",
        /// column = value" assignments and a WHERE clause are expected to be appended after it.
        /// </summary>
        protected static void AppendUpdateAndIncrementVersionSql(ProviderColumn versionColumn, StringBuilder sqlBuilder)
        {
            sqlBuilder.Append(" UPDATE ");
            sqlBuilder.Append(versionColumn.Table.TableName);
            sqlBuilder.Append(" SET ");
            sqlBuilder.Append(versionColumn.Name);
            sqlBuilder.Append(" = ");
            sqlBuilder.Append(versionColumn.Name);
            sqlBuilder.Append(" + 1 ");
        }

        /// <summary>
        /// Matches both the primary key and the version the object was loaded with. If another
        /// write has already bumped the version, the statement affects zero rows instead of
        /// overwriting that change.
        /// </summary>
        protected static void AppendWhereClauseForUpdateAndDelete(ProviderColumn primaryKeyColumn, ProviderColumn versionColumn, PersistentObject obj, StringBuilder sqlBuilder)
        {
            sqlBuilder.Append(" WHERE ");
            sqlBuilder.Append(primaryKeyColumn.QualifiedName);
            sqlBuilder.Append(" = ");
            sqlBuilder.Append(obj.PrimaryKey);
            sqlBuilder.Append(" AND ");
            sqlBuilder.Append(versionColumn.QualifiedName);
            sqlBuilder.Append(" = ");
            sqlBuilder.Append(obj.Version);
        }

        protected static void AppendSelectForInsertSql(ProviderColumn primaryKeyColumn, StringBuilder sqlBuilder)
        {
            sqlBuilder.Append(" SELECT ");
            sqlBuilder.Append(primaryKeyColumn.Table.SelectAllAlias);
            sqlBuilder.Append(" FROM ");
            sqlBuilder.Append(primaryKeyColumn.Table.TableName);
            sqlBuilder.Append(" WHERE ");
            sqlBuilder.Append(primaryKeyColumn.Name);
            sqlBuilder.Append(" = @@IDENTITY ");
        }

        /// <summary>
        /// Reads back the row holding the largest primary key value in the table, located by a MAX
        /// subquery rather than by an identity function.
        /// </summary>
        protected static void AppendSelectForSqlTrigger(ProviderColumn primaryKeyColumn, StringBuilder sqlBuilder)
        {
            sqlBuilder.Append(" SELECT ");
            sqlBuilder.Append(primaryKeyColumn.Table.SelectAllAlias);
            sqlBuilder.Append(" FROM ");
            sqlBuilder.Append(primaryKeyColumn.Table.TableName);
            sqlBuilder.Append(" WHERE ");
            sqlBuilder.Append(primaryKeyColumn.Name);
            sqlBuilder.Append(" = " );
            sqlBuilder.Append("( SELECT MAX(");
            sqlBuilder.Append(primaryKeyColumn.QualifiedName);
            sqlBuilder.Append(")");
            sqlBuilder.Append(" FROM ");
            sqlBuilder.Append(primaryKeyColumn.Table.TableName);
            sqlBuilder.Append(")" );    
        }

        /// <summary>
        /// Re-selects one row by the object's primary key, which is appended as given, with no
        /// quoting.
        /// </summary>
        protected static void AppendSelectForUpdateSql(ProviderColumn primaryKeyColumn, PersistentObject obj, StringBuilder sqlBuilder)
        {
            sqlBuilder.Append(" SELECT ");
            sqlBuilder.Append(primaryKeyColumn.Table.SelectAllAlias);
            sqlBuilder.Append(" FROM ");
            sqlBuilder.Append(primaryKeyColumn.Table.TableName);
            sqlBuilder.Append(" WHERE ");
            sqlBuilder.Append(primaryKeyColumn.Name);
            sqlBuilder.Append(" = ");
            sqlBuilder.Append(obj.PrimaryKey);
        }

        /// <summary>
        /// T-SQL requires an OUTPUT clause to sit between the INSERT column list and VALUES, or
        /// between SET and WHERE in an UPDATE, so the caller must append this at that point.
        /// </summary>
        protected static void AppendOutputPrimaryKey(ProviderColumn primaryKeyColumn, StringBuilder sqlBuilder)
        {
            sqlBuilder.Append(" OUTPUT INSERTED.");
            sqlBuilder.Append(primaryKeyColumn.Name);
            sqlBuilder.Append(" AS ");
            sqlBuilder.Append(primaryKeyColumn.Alias);
        }

        /// <summary>
        /// Each updated column is written with a trailing comma, and the primary key always comes
        /// last, so the list never ends with a comma. With no updated columns, only the key is
        /// output.
        /// </summary>
        protected static void AppendOutputForInsertUpdate(ProviderColumn primaryKeyColumn, StringBuilder sqlBuilder, params ProviderColumn[] updatedColumns)
        {
            sqlBuilder.Append(" OUTPUT ");
            for (int i = 0 ; i < updatedColumns.Length ; i++)
            {
                sqlBuilder.Append("INSERTED.");
                sqlBuilder.Append(updatedColumns[i].Name);
                sqlBuilder.Append(" AS ");
                sqlBuilder.Append(updatedColumns[i].Alias);
                sqlBuilder.Append(",");
            }

            sqlBuilder.Append("INSERTED.");
            sqlBuilder.Append(primaryKeyColumn.Name);
            sqlBuilder.Append(" AS ");
            sqlBuilder.Append(primaryKeyColumn.Alias);
        }

        #endregion
	}
}
