/*
 * Field is a lightweight view of one entry in a RemoteFunctions.Record, identified by its
 * position. It holds no data of its own: every getter, flag test and setter passes the stored
 * index to the record (or reads the record's flags and type arrays at that index). Many Field
 * objects can therefore share one record, and a value written through one is seen by the record
 * and by any other view of the same index. The constructor must run first, since every member
 * after it uses both fields.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions : java.lang.Object
	{
		[SourceFile("JCO.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public sealed class Field : java.lang.Object
		{
			/// <summary>
			/// The record that owns the data. Nothing here copies values out of it, so each call
			/// reads or writes the record's current state.
			/// </summary>
			private RemoteFunctions.Record record;

			/// <summary>
			/// Position of this field in the record. It is used as the subscript into record.flags
			/// and record.type and as the argument to every record accessor. It is internal, so
			/// code in the same assembly can read or reassign it and turn the view onto another
			/// entry.
			/// </summary>
			internal int index;

			[LineNumberTable(new byte[]
			{
				208,
				38,
				55,
				104,
				103,
				103
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Field(RemoteFunctions.Record record, int index)
			{
				// Neither argument is checked. A null record or an out-of-range index only shows
				// up when a member later dereferences the record or indexes its arrays.
				this.record = record;
				this.index = index;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10068)]
			public object getValue()
			{
				// Returns whatever object the record produces for this position. The typed getters
				// below are the alternative when a specific Java or .NET type is wanted.
				return this.record.getValue(this.index);
			}

			[LineNumberTable(9908)]
			public bool isActive()
			{
				// The flag byte is widened to int and masked with a constant from the enclosing
				// class. Active and initialized are negative tests: they are true when their bit
				// is clear. For example, an entry whose flag byte is 0 counts as active and
				// initialized, and also as not optional, not import and not export.
				return ((int)this.record.flags[this.index] & INACTIVE_PARAMETER) == 0;
			}

			[LineNumberTable(9917)]
			public bool isInitialized()
			{
				return ((int)this.record.flags[this.index] & UNINITIALIZED_PARAMETER) == 0;
			}

			[LineNumberTable(9926)]
			public bool isOptional()
			{
				// Optional, import and export are positive tests: each is true only when its bit
				// is set in this entry's flags.
				return ((int)this.record.flags[this.index] & OPTIONAL_PARAMETER) != 0;
			}

			[LineNumberTable(9935)]
			public bool isImport()
			{
				return ((int)this.record.flags[this.index] & IMPORT_PARAMETER) != 0;
			}

			[LineNumberTable(9944)]
			public bool isExport()
			{
				return ((int)this.record.flags[this.index] & EXPORT_PARAMETER) != 0;
			}

			[LineNumberTable(9953)]
			public bool isStructure()
			{
				// Reads the raw type code at this index and compares it directly, without going
				// through getType. A field is a structure or a table only if its code equals
				// exactly that constant.
				return (int)this.record.type[this.index] == RemoteFunctions.TYPE_STRUCTURE;
			}

			[LineNumberTable(9962)]
			public bool isTable()
			{
				return (int)this.record.type[this.index] == RemoteFunctions.TYPE_TABLE;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(9971)]
			public string getName()
			{
				return this.record.getName(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(9980)]
			public int getType()
			{
				// The record's type value is cast to int here. getTypeAsString below passes the
				// uncast value instead.
				return (int)this.record.getType(this.index);
			}

			[Obsolete]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(9990)]
			public int getOffset()
			{
				return this.record.getOffset(this.index);
			}

			[LineNumberTable(9999)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public int getLength()
			{
				return this.record.getLength(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10009)]
			public int getDecimals()
			{
				return this.record.getDecimals(this.index);
			}

			[LineNumberTable(10018)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public string getDefault()
			{
				return this.record.getDefault(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10027)]
			public string getDescription()
			{
				return this.record.getDescription(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10036)]
			public string getTypeAsString()
			{
				// Turns the record's type code into text through the enclosing class's static
				// helper. Unlike the isStructure and isTable tests, it goes through record.getType
				// rather than the raw array.
				return RemoteFunctions.getJCOTypeString(this.record.getType(this.index));
			}

			[LineNumberTable(10045)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public IExtendedFieldMetaData getExtendedFieldMetaData()
			{
				return this.record.getExtendedFieldMetaData(this.index);
			}

			[LineNumberTable(10058)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public string getClassNameOfValue()
			{
				return this.record.getClassNameOfValue(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10078)]
			public string getString()
			{
				// Like the other typed getters that follow, this returns whatever the record's
				// matching accessor yields for this index. Any conversion or failure for an
				// unsuitable type happens inside the record.
				return this.record.getString(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10089)]
			public char getChar()
			{
				return this.record.getChar(this.index);
			}

			[LineNumberTable(10100)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public short getShort()
			{
				return this.record.getShort(this.index);
			}

			[LineNumberTable(10110)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public int getInt()
			{
				return this.record.getInt(this.index);
			}

			[LineNumberTable(10121)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public long getLong()
			{
				return this.record.getLong(this.index);
			}

			[LineNumberTable(10132)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public java.math.BigInteger getBigInteger()
			{
				return this.record.getBigInteger(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10142)]
			public double getDouble()
			{
				return this.record.getDouble(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10154)]
			public byte getByte(int index)
			{
				return (byte)this.record.getByte(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10171)]
			public float getFloat()
			{
				return this.record.getFloat(this.index);
			}

			[LineNumberTable(10181)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public java.math.BigDecimal getBigDecimal()
			{
				return this.record.getBigDecimal(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10191)]
			public java.util.Date getDate()
			{
				return this.record.getDate(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10201)]
			public java.util.Date getTime()
			{
				return this.record.getTime(this.index);
			}

			[LineNumberTable(10211)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] getByteArray()
			{
				return this.record.getByteArray(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10222)]
			public java.io.InputStream getBinaryStream()
			{
				return this.record.getBinaryStream(this.index);
			}

			[LineNumberTable(10233)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public java.io.Reader getCharacterStream()
			{
				return this.record.getCharacterStream(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10243)]
			public RemoteFunctions.Table getTable()
			{
				return this.record.getTable(this.index);
			}

			[LineNumberTable(10253)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RemoteFunctions.Structure getStructure()
			{
				return this.record.getStructure(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				208,
				39,
				165,
				114
			})]
			public void setValue(object value)
			{
				// The C# compiler picks a setValue overload by the argument's static type, and
				// each one forwards to the record's overload for the same type. A bare null
				// literal is ambiguous between the string, byte[], Structure and Table overloads,
				// so callers must cast it.
				this.record.setValue(value, this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				208,
				39,
				176,
				114
			})]
			public void setValue(string value)
			{
				this.record.setValue(value, this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				149,
				131,
				99,
				114
			})]
			public void setValue(char value)
			{
				char value2 = value;
				// The local copy keeps the char static type, so the record's char overload is
				// chosen and the value is not widened to a numeric overload.
				this.record.setValue(value2, this.index);
			}

			[LineNumberTable(new byte[]
			{
				149,
				128,
				67,
				114
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void setValue(short value)
			{
				short value2 = value;
				this.record.setValue(value2, this.index);
			}

			[LineNumberTable(new byte[]
			{
				208,
				39,
				208,
				114
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void setValue(int value)
			{
				this.record.setValue(value, this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				208,
				39,
				219,
				114
			})]
			public void setValue(long value)
			{
				this.record.setValue(value, this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				208,
				39,
				239,
				114
			})]
			public void setValue(byte[] value)
			{
				this.record.setValue(value, this.index);
			}

			[LineNumberTable(new byte[]
			{
				208,
				39,
				249,
				114
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void setValue(RemoteFunctions.Structure value)
			{
				this.record.setValue(value, this.index);
			}

			[LineNumberTable(new byte[]
			{
				208,
				40,
				3,
				114
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void setValue(RemoteFunctions.Table value)
			{
				// Hands a Table to the record for this position. Because nothing is copied here,
				// the record receives the caller's reference itself.
				this.record.setValue(value, this.index);
			}
		}
	}
}
