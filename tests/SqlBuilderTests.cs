/*
 * Checks the SQL text GenericSqlBuilder produces from filters, sorts, literals, counts and TOP
 * limits, by exact match or by prefix and suffix. Filters and their AND/OR operators go into one
 * FilterCollection, which may nest another collection, and the built string is compared whole. The
 * last tests cover value equality of filters and two text helpers.
 */
using System;
using System.Collections;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.DataAccess.SqlAccess;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.DAL.Framework.Text;
using Xunit;

namespace Prilelix.Tests
{
    public class SqlBuilderTests
    {
        /// <summary>
        /// Shared column catalogue; each column carries its table, for example [User].[UserName].
        /// </summary>
        static readonly ProviderConstants PC = ProviderConstants.Default;

        /// <summary>
        /// Splits the mixed arguments by type: AND/OR operators go to Operators and everything else
        /// is cast to IFilter, so a wrong argument throws InvalidCastException.
        /// </summary>
        static FilterCollection Filters(params object[] parts)
        {
            FilterCollection fc = new FilterCollection();
            foreach (object part in parts)
            {
                if (part is FilterCollectionOperator) fc.Operators.Add((FilterCollectionOperator)part);
                else fc.Filters.Add((IFilter)part);
            }
            return fc;
        }

        [Fact]
        public void FilterCollectionJoinsAndOrAndNestsInParentheses()
        {
            FilterCollection inner = Filters(
                new FilterColumn(PC.User.IsLocked, FilterOperator.Equal, false), FilterCollectionOperator.Or,
                new FilterColumn(PC.User.IsAdmin, FilterOperator.Equals, true));
            FilterCollection outer = Filters(
                new FilterColumn(PC.User.UserName, FilterOperator.EqualTo, "an"), FilterCollectionOperator.AND, inner);

            // Equal, Equals and EqualTo all render as "=", booleans as 0 and 1, strings as N'…',
            // and the nested collection gets its own parentheses. The spacing is part of the
            // expected text.
            Assert.Equal("([User].[UserName] =  N'an'  AND ([User].[IsLocked] =  0  OR [User].[IsAdmin] =  1 ))",
                GenericSqlBuilder.BuildFilterCollectionSql(outer));
            // An empty collection gives an empty string, not "()".
            Assert.Equal(string.Empty, GenericSqlBuilder.BuildFilterCollectionSql(new FilterCollection()));
        }

        [Fact]
        public void InAndNotInTakeTheSubqueryAsWrittenAndNumericColumnsAllowNull()
        {
            string sub = "( Select [Id] From [Room] )";
            // The subquery text is pasted in unchanged; on the numeric Id column IN also adds "OR
            // ... IS NULL" inside the parentheses.
            Assert.Equal("([User].[Id] IN ( Select [Id] From [Room] ) OR [User].[Id] IS NULL ) ",
                GenericSqlBuilder.BuildFilterCollectionSql(Filters(new FilterColumn(PC.User.Id, FilterOperator.Inside, sub))));
            // NOT IN with an empty string renders as "NOT IN Null".
            Assert.Equal("[Room].[Code] NOT IN Null",
                GenericSqlBuilder.BuildFilterCollectionSql(Filters(new FilterColumn(PC.Room.Code, FilterOperator.NotIn, ""))));
        }

        [Fact]
        public void SortExpressionListsColumnsWithDescOnlyForDescending()
        {
            ArrayList sort = new ArrayList();
            sort.Add(new SortColumn(PC.Room.Name, SortOrder.Asc));
            sort.Add(new SortColumn(PC.Room.Id, SortOrder.DESC));
            // Ascending columns carry no keyword; only DESC is written out.
            Assert.EndsWith(" FROM [Room] ORDER BY [Room].[Name], [Room].[Id] DESC",
                GenericSqlBuilder.BuildGetListSql(PC.Room, null, sort));
        }

        [Fact]
        public void LiteralsQuoteEscapeAndMapTypes()
        {
            // A quote inside a string is doubled, so O'Neil becomes N'O''Neil'.
            Assert.EndsWith("=  N'O''Neil' ", GenericSqlBuilder.BuildGetBySql(PC.User.UserName, "O'Neil"));
            Assert.EndsWith("=  1 ", GenericSqlBuilder.BuildGetBySql(PC.User.IsAdmin, true));
            // The text "0" on a boolean column is written as 0.
            Assert.EndsWith("=  0 ", GenericSqlBuilder.BuildGetBySql(PC.User.IsAdmin, "0"));
            Assert.EndsWith("=  NULL ", GenericSqlBuilder.BuildGetBySql(PC.User.UserName, null));
            // A DateTime becomes a CAST of its text with one fractional digit: 700 ms gives ".7".
            Assert.EndsWith("=  CAST('2020-02-03 04:05:06.7' AS DATETIME) ",
                GenericSqlBuilder.BuildGetBySql(PC.Account.DateCreated, new DateTime(2020, 2, 3, 4, 5, 6, 700)));
            // A time 200 ms before now is written as GETDATE() rather than as a literal.
            Assert.EndsWith("=  GETDATE() ",
                GenericSqlBuilder.BuildGetBySql(PC.Account.DateCreated, DateTime.Now.AddMilliseconds(-200)));
            // DateTime.MinValue is written as NULL.
            Assert.EndsWith("=  NULL ", GenericSqlBuilder.BuildGetBySql(PC.Account.DateCreated, DateTime.MinValue));
        }

        [Fact]
        public void TopLimitsListQueries()
        {
            // A positive count adds TOP n; with 0 no TOP is written.
            Assert.StartsWith("SELECT TOP 5 [Room].[Code] AS Room__Code",
                GenericSqlBuilder.BuildGetListSql(5, PC.Room, null, null));
            Assert.StartsWith("SELECT [Room]", GenericSqlBuilder.BuildGetListSql(0, PC.Room, null, null));
        }
    

        [Fact]
        public void FiltersAndColumnsCompareWithNull()
        {
            FilterColumn isNull = new FilterColumn(PC.User.UserName, FilterOperator.Is, null);
            // Neither a column nor a filter equals null, and filters with the same column,
            // operator and value are equal.
            Assert.False(PC.User.UserName.Equals(null));
            Assert.False(isNull.Equals(null));
            Assert.True(isNull.Equals(new FilterColumn(PC.User.UserName, FilterOperator.Is, null)));

            FilterCollection one = Filters(isNull), same = Filters(new FilterColumn(PC.User.UserName, FilterOperator.Is, null));
            // A collection never equals a single filter, even when it holds only that filter, but
            // it equals another collection with equal filters.
            Assert.False(one.Equals(isNull));
            Assert.True(one.Equals(same));
        }

        [Fact]
        public void IsNotCountsAndSortedTopKeepTheirMeaning()
        {
            Assert.Equal("[User].[Id] IS NOT  NULL ",
                GenericSqlBuilder.BuildFilterCollectionSql(Filters(new FilterColumn(PC.User.Id, FilterOperator.IsNot, null))));
            // Counting against DBNull.Value gives "IS NULL" rather than "= NULL".
            Assert.EndsWith("[UserName] IS  NULL ", GenericSqlBuilder.BuildCountSql(PC.User.UserName, DBNull.Value));
            // A User built with 5 is written as the text N'5' on ProductId.
            Assert.EndsWith("[ProductId] =  N'5' ", GenericSqlBuilder.BuildCountSql(PC.History.ProductId, null, new User(5)));

            ArrayList sort = new ArrayList();
            sort.Add(new SortColumn(PC.Room.Name, SortOrder.Asc));
            // With a sort, the TOP query wraps the sorted SELECT as a subquery: "SELECT TOP 3 *
            // FROM (SELECT ...".
            Assert.StartsWith("SELECT TOP 3 * FROM (SELECT [Room]", GenericSqlBuilder.BuildSearchSqlWithTop(PC.Room, sort, 3));
        }

        [Fact]
        public void GeneratedStringCountAllowsRepeatsAndScriptEscapesKeepBackslashes()
        {
            // Three numeric '#' places with repeats allowed give 10 × 10 × 10 = 1000 possible
            // strings.
            Assert.Equal(1000, StringGenerator.CountText("a###", '#', (int)ConvertType.Numeric, 0));
            // Each backslash is doubled and the quote gets its own backslash: the characters a\"b
            // become a\\\"b.
            Assert.Equal("a\\\\\\\"b", StringManipulation.FormatEscapes("a\\\"b"));
        }
    }
}
