/*
 * Base for stored objects, holding a 64-bit key, a version number and a deleted date that stays
 * DateTime.MinValue until set. Equality and hashing use only the key, so two instances of the same
 * concrete type with equal keys are equal and hash alike.
 */
using System;

namespace Prilelix.DAL.Domain.Common
{
	/// <summary>
	/// Summary description for PersistentObject.
	/// </summary>
	[Serializable]
	public abstract class PersistentObject
	{
		protected long        primaryKey   ;
		protected int version        ;
		protected DateTime deletedDate = DateTime.MinValue;


		public PersistentObject(long primaryKey)
		{
			this.primaryKey = primaryKey;
		}

		public PersistentObject()
		{
		}

		public PersistentObject(long primaryKey, int version, DateTime deletedDate)
		{
			this.primaryKey = primaryKey;
			this.version = version;
			this.deletedDate = deletedDate;
		}

		public static string EscapeValidationExpression
		{
			get
			{
				return "[^./]{1,255}";
			}
		}

		public virtual long PrimaryKey
		{
			get
			{
				return this.primaryKey;
			}
		}

		public int Version
		{
			get
			{
				return this.version;
			}
			set
			{
				this.version = value;
			}
		}

		public DateTime DeletedDate
		{
			get
			{
				return this.deletedDate;
			}
			set
			{
				this.deletedDate = value;
			}
		}

		public override int GetHashCode()
		{
			return this.primaryKey.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			// Comparing GetType means an instance never equals an instance of a subclass, base
			// class or sibling class, even with the same key.
			if (obj == null || GetType() != obj.GetType())
				return false;

			PersistentObject persistentObj = (PersistentObject)obj;

			return primaryKey == persistentObj.primaryKey;
		}
	}
}
