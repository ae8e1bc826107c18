/*
 * Describes one column of a ProviderTable: its raw and bracket-free names, mapped type,
 * nullability, computed and identity flags, database type with an optional size, and an optional
 * link to the primary-key column it references. The constructor derives every name form and the
 * size flag once. The read-only properties format these values into SQL fragments such as a
 * qualified name, a SELECT alias and a full type string. Equality rests only on table, raw name
 * and type.
 */
using System;
using System.Globalization;

namespace Prilelix.DAL.DataAccess.Common
{
    [Serializable]
    public sealed class ProviderColumn
    {
        #region Nested Types
        /// <summary>
        /// INVALID is 0, so deleteRule and destroyRule hold it until an internal setter assigns
        /// another value.
        /// </summary>
        internal enum DeleteRuleType
        {
            INVALID = 0,
            NO_ACTION = 1,
            SET_NULL = 2,
            CASCADE = 3,
        }
        #endregion

        #region Members
        private readonly ProviderTable table;
        private readonly string alias;
        private readonly string providerColumnName;
        private readonly string name;
        private readonly ColumnType type;
        private readonly bool isNullable;
        private readonly bool isComputed;
        private readonly bool isIdentity;
        private readonly string dbType;
        private readonly int dbSize;
        private readonly bool hasDbSize;

        private ProviderColumn primaryKeyColumn;

        // Cascade rules
        private DeleteRuleType deleteRule;
        private DeleteRuleType destroyRule;
        #endregion

        #region Private helpers
        /// <summary>
        /// Expects the type already lowercased. Only these six types carry a length, so "int" or
        /// "datetime" return false.
        /// </summary>
        private static bool HasDbSize(string dbType)
        {
            switch (dbType)
            {
                case "char":
                case "varchar":
                case "nchar":
                case "nvarchar":
                case "binary":
                case "varbinary":
                    {
                        return true;
                    }

                default:
                    {
                        return false;
                    }
            }
        }
        #endregion

        #region .ctor
        public ProviderColumn(ProviderTable table, string name, ColumnType type, bool isNullable, string dbType, int dbSize, bool isComputed, bool isIdentity)
        {
            // Trim strips brackets only at the ends, so "[Order Id]" becomes "Order Id", while
            // name keeps the brackets as given.
            this.providerColumnName = name.Trim(new char[] { '[', ']' });
            this.name = name;
            this.type = type;
            this.table = table;
            this.isNullable = isNullable;
            this.isComputed = isComputed;
            this.isIdentity = isIdentity;
            // Lowercased with the invariant culture so that "NVARCHAR" matches the cases in
            // HasDbSize.
            this.dbType = dbType.ToLower(CultureInfo.InvariantCulture);
            this.hasDbSize = HasDbSize(this.dbType);

            // For unsized types the given size is discarded and int.MinValue is stored; DbSize
            // then throws instead of returning that value.
            if (this.hasDbSize)
                this.dbSize = dbSize;
            else
                this.dbSize = int.MinValue;            

            // table must not be null here. If TableName is "[Orders]" and name is "[Id]", the
            // format gives "[Orders]__[Id]", and removing every bracket yields "Orders__Id".
            this.alias = string.Format(CultureInfo.InvariantCulture, "{0}__{1}", this.table.TableName, this.name);
            this.alias = this.alias.Replace("[","").Replace("]","");
        }
        #endregion

        #region Properties
        public ProviderColumn PrimaryKeyColumn
        {
            get { return primaryKeyColumn; }
            // value must not be null, because its Table is read to register this column among that
            // table's referenced columns. IsForeignKey becomes true once this is set.
            internal set
            {
                primaryKeyColumn = value;

                // Add Column to Table.ReferencedColumns
                value.Table.AddReferencedColumn(this);
            }
        }

        public bool IsForeignKey
        {
            get { return (primaryKeyColumn != null); }
        }

        public string ProviderColumnName
        {
            get { return providerColumnName; }
        }

        public string ProviderColumnNameEx
        {
            get
            {
                // Removes every underscore, so "order_id" gives "orderid".
                return providerColumnName.Replace("_",String.Empty);
            }
        }

        public string Name
        {
            get { return name; }
        }

        public ColumnType Type
        {
            get { return type; }
        }

        public bool IsNullable
        {
            get { return isNullable; }
        }

        public bool IsComputed
        {
            get { return isComputed; }
        }

        public bool IsIdentity
        {
            get { return isIdentity; }
        }

        public string DbType
        {
            get { return dbType; }
        }

        public int DbSize
        {
            get
            {
                if (this.hasDbSize)
                    return this.dbSize;
                else
                    throw new Exception("Attempt to get DbSize for invalid column type.");
            }
        }

        internal DeleteRuleType DeleteRule
        {
            get { return deleteRule; }
            set { deleteRule = value; }
        }
        internal DeleteRuleType DestroyRule
        {
            get { return destroyRule; }
            set { destroyRule = value; }
        }

        public string Alias
        {
            get { return alias; }
        }

        public ProviderTable Table
        {
            get { return table; }
        }

        public string QualifiedName
        {
            get
            {
                // Uses the raw name with any brackets included, unlike Alias.
                return string.Format(CultureInfo.InvariantCulture, "{0}.{1}", this.table.TableName, this.name);
            }
        }

        public string SelectAlias
        {
            get
            {
                // Example: "Orders.Id AS Orders__Id" for table Orders and column Id.
                return string.Format(CultureInfo.InvariantCulture, "{0} AS {1}", this.QualifiedName, this.Alias);
            }
        }

        public string FullDbType
        {
            get
            {
                // "nvarchar" with size 50 gives "nvarchar(50)", while "int" stays "int".
                if (this.hasDbSize)
                    return string.Format(CultureInfo.InvariantCulture, "{0}({1})", this.dbType, this.dbSize);
                else return this.dbType;
            }
        }

        public override bool Equals(object obj)
        {
            // Compares table, raw name (ordinal and case-sensitive) and type only. Nullability, db
            // type and size are ignored, and "[Id]" differs from "Id".
            if (obj == null || obj.GetType() != this.GetType())
                return false;

            bool result = true;
            ProviderColumn pc = (obj as ProviderColumn);

            result = result && table.Equals(pc.Table);
            result = result && this.name == pc.Name;
            result = result && this.type == pc.Type;

            return result;
        }

        public override int GetHashCode()
        {
            // ORs the same three hashes that Equals compares, so equal columns always hash equal.
            return this.name.GetHashCode() | this.table.GetHashCode() | this.type.GetHashCode();
        }

        public override string ToString()
        {
            return this.Name;
        }
        #endregion
    }
}
