/*
 * Lets Record fields be read as float and set from a double. setValue converts the double
 * according to the field's type, or throws a conversion exception for any other type. After a
 * successful write, setValue clears the flag bit with value 8 and marks the current row as
 * modified.
 */
using System;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		public partial class Record : RemoteFunctions.MetaData, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
		{
			public virtual float getFloat(int index)
			{
				// The value is read as a double and narrowed to float, so precision can be lost.
				return (float)getDouble(index);
			}

			public virtual void setValue(double value, string field_name)
			{
				setValue(value, indexOf(field_name));
			}

			public virtual void setValue(double value, int index)
			{
				checkRowCapacity();
				int fieldType = (sbyte)type[index];
				if (fieldType == TYPE_FLOAT)
				{
					encodeFLOAT(value, index);
				}
				else if (fieldType == TYPE_BCD)
				{
					// The exact binary value is rounded to the field's decimal places using
					// half-even rounding. For example, 1.25 with 1 decimal gives "1.2", and 1.75
					// gives "1.8".
					encodeBCD(new java.math.BigDecimal(value).setScale((sbyte)decimals[index], java.math.BigDecimal.ROUND_HALF_EVEN).toString(), index);
				}
				else if (fieldType == TYPE_CHAR)
				{
					encodeCHAR(java.lang.Double.toString(value), index);
				}
				else if (fieldType == TYPE_STRING)
				{
					encodeSTRING(java.lang.Double.toString(value), index);
				}
				else
				{
					throw createConversionException(index, "double", null);
				}
				// -9 is ~8, so this clears only the bit with value 8 and keeps the other flag
				// bits.
				flags[index] = (byte)(flags[index] & -9);
				setModified(row);
			}

			private void encodeFLOAT(double value, int index)
			{
				this.encodeFLOAT(value, index, true);
			}

			// the IEEE-754 bits of the value, big-endian in the field's chars, as decodeFLOAT reads them
			private void encodeFLOAT(double value, int index, bool ensureCapacity)
			{
				if (ensureCapacity)
				{
					this.ensureBufferCapacity();
				}
				// Position of the field inside the char buffer. For example, boffset 10, row 2 and
				// row_length 40 give a start of 90.
				int start = this.boffset[index] + this.row * this.row_length;
				int end = start + this.blength[index];
				long bits = BitConverter.DoubleToInt64Bits(value);
				// Writes 16-bit chunks starting from the last char of the field, lowest bits
				// first. A 4-char field therefore holds all 64 bits. A shorter field keeps only
				// the low bits.
				while (end > start)
				{
					end--;
					this.data[end] = (char)(bits & 65535);
					bits >>= 16;
				}
			}
		}
	}
}
