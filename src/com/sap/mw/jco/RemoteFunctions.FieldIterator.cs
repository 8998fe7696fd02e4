/*
 * Walks the fields of a record with a movable cursor. The constructor builds one Field per field
 * position up front, so later changes to the record's field count are not seen. nextField and
 * previousField move the index forward and back over that array, and reset returns it to the
 * start.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		[SourceFile("JCO.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		public class FieldIterator : java.lang.Object
		{
			/// <summary>
			/// Position of the next field to return, ranging from 0 to fields.Length.
			/// </summary>
			internal int index;

			private RemoteFunctions.Field[] fields;

			[LineNumberTable(new byte[]
			{
				208,
				40,
				16,
				232,
				61,
				199,
				103,
				140,
				103,
				47,
				168
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public FieldIterator(RemoteFunctions.Record rec)
			{
				this.index = 0;
				int count = rec.getFieldCount();
				this.fields = new RemoteFunctions.Field[count];
				for (int i = 0; i < count; i++)
				{
					this.fields[i] = new RemoteFunctions.Field(rec, i);
				}
			}

			public virtual void reset()
			{
				this.index = 0;
			}

			[LineNumberTable(10394)]
			public virtual bool hasMoreElements()
			{
				// hasMoreElements, hasMoreFields and hasNextFields use the same test, so for an
				// empty record all three are false from the start.
				return this.index < this.fields.Length;
			}

			[LineNumberTable(10404)]
			public virtual bool hasMoreFields()
			{
				return this.index < this.fields.Length;
			}

			[LineNumberTable(10414)]
			public virtual bool hasNextFields()
			{
				return this.index < this.fields.Length;
			}

			public virtual bool hasPreviousFields()
			{
				return this.index > 0;
			}

			[LineNumberTable(new byte[]
			{
				208,
				40,
				80,
				127,
				14
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object nextElement()
			{
				if (this.index < this.fields.Length)
				{
					return this.fields[this.index++];
				}
				// Thrown once index equals fields.Length, for example on the fourth call for a
				// record with three fields.
				throw new java.util.NoSuchElementException("FieldEnumerator");
			}

			[LineNumberTable(new byte[]
			{
				208,
				40,
				91,
				127,
				14
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual RemoteFunctions.Field nextField()
			{
				if (this.index < this.fields.Length)
				{
					return this.fields[this.index++];
				}
				throw new java.util.NoSuchElementException("FieldEnumerator");
			}

			[LineNumberTable(new byte[]
			{
				208,
				40,
				102,
				127,
				8
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual RemoteFunctions.Field previousField()
			{
				if (this.index > 0)
				{
					// The pre-decrement means that stepping back returns the field just handed
					// out. With fields A, B and C, two nextField calls leave index at 2, and
					// previousField then returns B and sets index to 1.
					return this.fields[--this.index];
				}
				throw new java.util.NoSuchElementException("FieldEnumerator");
			}
		}
	}
}
