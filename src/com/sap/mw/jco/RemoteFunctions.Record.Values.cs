/*
 * Typed read and write accessors for one field of the current row of a Record: each getter reads
 * the field's type code from type[index], picks a decoder and converts the decoded value to the
 * requested form, and each setter does the reverse through an encoder. Every public accessor
 * except setValue(byte) calls checkRowCapacity first, and the private encoders call
 * ensureBufferCapacity before writing into the shared data buffer. Field storage is located by
 * boffset[index] plus row times row_length, so the current row must be set before a call.
 * Conversions with no branch for the field's type end in createConversionException, and successful
 * setters clear the flag bit with value 8 and then call setModified(row).
 */
using System;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions : global::java.lang.Object
	{
		public partial class Record : global::com.sap.mw.jco.RemoteFunctions.MetaData, global::java.lang.Cloneable.__Interface, global::java.io.Serializable.__Interface
		{
			/// <summary>
			/// Integer types go straight through decodeINT. BYTE and XSTRING fields of at most 8
			/// bytes are folded big-endian, so bytes {0x01, 0x02} give 258, and 8 bytes with the
			/// top bit set give a negative long. NUM, CHAR and STRING text is parsed with
			/// Long.parseLong.
			/// </summary>
			public virtual long getLong(int index)
			{
				checkRowCapacity();
				int fieldType = (sbyte)type[index];
				if (fieldType == TYPE_INT || fieldType == TYPE_INT1 || fieldType == TYPE_INT2)
				{
					return decodeINT(index);
				}
				long result;
				int failed;
				if (fieldType == TYPE_BYTE || fieldType == TYPE_XSTRING)
				{
					// This tests length[index], not the decoded array's size. A longer BYTE or
					// XSTRING field skips to the final else branch and ends in a conversion
					// exception.
					if (length[index] <= 8)
					{
						byte[] bytes = (fieldType == TYPE_BYTE) ? decodeBYTE(index) : decodeXSTRING(index);
						result = 0L;
						for (int i = 0; i < bytes.Length; i++)
						{
							result = (result << 8) | (bytes[i] & 255L);
						}
						return result;
					}
				}
				if (fieldType == TYPE_NUM)
				{
					// A NumberFormatException is swallowed here so that the caller gets a
					// conversion exception naming the field and the target type instead.
					try
					{
						return global::java.lang.Long.parseLong(decodeNUM(index));
					}
					catch (global::java.lang.NumberFormatException)
					{
					}
					failed = 1;
				}
				else if (fieldType == TYPE_CHAR)
				{
					try
					{
						return global::java.lang.Long.parseLong(decodeCHAR(index));
					}
					catch (global::java.lang.NumberFormatException)
					{
					}
					failed = 1;
				}
				else if (fieldType == TYPE_STRING)
				{
					try
					{
						return global::java.lang.Long.parseLong(decodeSTRING(index));
					}
					catch (global::java.lang.NumberFormatException)
					{
					}
					failed = 1;
				}
				else
				{
					failed = 1;
				}
				if (failed != 0)
				{
					throw createConversionException(index, "long");
				}
				return 0L;
			}

			/// <summary>
			/// Like getLong, except that BCD is also accepted and XSTRING and BYTE are not. Each
			/// text form is handed to the BigInteger string constructor, and a parse failure
			/// becomes a conversion exception.
			/// </summary>
			public virtual global::java.math.BigInteger getBigInteger(int index)
			{
				checkRowCapacity();
				int fieldType = (sbyte)type[index];
				int failed;
				if (fieldType == TYPE_NUM)
				{
					try
					{
						return new global::java.math.BigInteger(decodeNUM(index));
					}
					catch (global::java.lang.NumberFormatException)
					{
					}
					failed = 1;
				}
				else if (fieldType == TYPE_INT || fieldType == TYPE_INT1 || fieldType == TYPE_INT2)
				{
					try
					{
						// The int is passed through its decimal string because BigInteger here is
						// built from text.
						return new global::java.math.BigInteger(global::java.lang.Integer.toString(decodeINT(index)));
					}
					catch (global::java.lang.NumberFormatException)
					{
					}
					failed = 1;
				}
				else if (fieldType == TYPE_BCD)
				{
					try
					{
						return new global::java.math.BigInteger(decodeBCD(index));
					}
					catch (global::java.lang.NumberFormatException)
					{
					}
					failed = 1;
				}
				else if (fieldType == TYPE_CHAR)
				{
					try
					{
						return new global::java.math.BigInteger(decodeCHAR(index));
					}
					catch (global::java.lang.NumberFormatException)
					{
					}
					failed = 1;
				}
				else if (fieldType == TYPE_STRING)
				{
					try
					{
						return new global::java.math.BigInteger(decodeSTRING(index));
					}
					catch (global::java.lang.NumberFormatException)
					{
					}
					failed = 1;
				}
				else
				{
					failed = 1;
				}
				if (failed != 0)
				{
					throw createConversionException(index, "java.math.BigInteger");
				}
				return null;
			}

			/// <summary>
			/// DATE, CHAR and STRING fields are read by decodeDATE and TIME fields by decodeTIME,
			/// so a TIME field still yields a Date. getTime below mirrors this with the roles
			/// swapped.
			/// </summary>
			public virtual global::java.util.Date getDate(int index)
			{
				checkRowCapacity();
				int fieldType = (sbyte)type[index];
				if (fieldType == TYPE_DATE || fieldType == TYPE_CHAR || fieldType == TYPE_STRING)
				{
					return decodeDATE(index);
				}
				else if (fieldType == TYPE_TIME)
				{
					return decodeTIME(index);
				}
				else
				{
					throw createConversionException(index, "java.util.Date");
				}
			}

			public virtual global::java.util.Date getTime(int index)
			{
				checkRowCapacity();
				int fieldType = (sbyte)type[index];
				if (fieldType == TYPE_TIME || fieldType == TYPE_CHAR || fieldType == TYPE_STRING)
				{
					return decodeTIME(index);
				}
				else if (fieldType == TYPE_DATE)
				{
					return decodeDATE(index);
				}
				else
				{
					throw createConversionException(index, "java.util.Date");
				}
			}

			/// <summary>
			/// CHAR and STRING text is turned into bytes with the no-argument getBytes, which uses
			/// the platform default charset. BYTE and XSTRING return the decoded array as is.
			/// </summary>
			public virtual byte[] getByteArray(int index)
			{
				checkRowCapacity();
				int fieldType = (sbyte)type[index];
				if (fieldType == TYPE_CHAR)
				{
					string text = decodeCHAR(index);

					return global::java.lang.String.instancehelper_getBytes(text);
				}
				else if (fieldType == TYPE_BYTE)
				{
					byte[] bytes = decodeBYTE(index);

					return bytes;
				}
				else if (fieldType == TYPE_STRING)
				{
					string text = decodeSTRING(index);

					return global::java.lang.String.instancehelper_getBytes(text);
				}
				else if (fieldType == TYPE_XSTRING)
				{
					byte[] bytes = decodeXSTRING(index);

					return bytes;
				}
				else
				{
					throw createConversionException(index, "byte[]");
				}
			}

			/// <summary>
			/// CHAR fields come from decodeCHARARRAY. STRING text is copied into a new array of
			/// exactly its length.
			/// </summary>
			public virtual char[] getCharArray(int index)
			{
				checkRowCapacity();
				int fieldType = (sbyte)type[index];
				if (fieldType == TYPE_CHAR)
				{
					return decodeCHARARRAY(index);
				}
				else if (fieldType == TYPE_STRING)
				{
					string text = decodeSTRING(index);
					char[] chars = new char[text.Length];

					global::java.lang.String.instancehelper_getChars(text, 0, text.Length, chars, 0);
					return chars;
				}
				else
				{
					throw createConversionException(index, "char[]");
				}
			}

			/// <summary>
			/// Each stream wraps an in-memory array built the same way as in getByteArray,
			/// including the default-charset encoding of CHAR and STRING text.
			/// </summary>
			public virtual global::java.io.InputStream getBinaryStream(int index)
			{
				checkRowCapacity();
				int fieldType = (sbyte)type[index];
				if (fieldType == TYPE_BYTE)
				{
					return new global::java.io.ByteArrayInputStream(decodeBYTE(index));
				}
				else if (fieldType == TYPE_XSTRING)
				{
					return new global::java.io.ByteArrayInputStream(decodeXSTRING(index));
				}
				else if (fieldType == TYPE_CHAR)
				{
					return new global::java.io.ByteArrayInputStream(global::java.lang.String.instancehelper_getBytes(decodeCHAR(index)));
				}
				else if (fieldType == TYPE_STRING)
				{
					return new global::java.io.ByteArrayInputStream(global::java.lang.String.instancehelper_getBytes(decodeSTRING(index)));
				}
				else
				{
					throw createConversionException(index, "java.io.InputStream");
				}
			}

			public virtual global::java.io.Reader getCharacterStream(int index)
			{
				checkRowCapacity();
				int fieldType = (sbyte)type[index];
				if (fieldType == TYPE_CHAR)
				{
					return new global::java.io.StringReader(decodeCHAR(index));
				}
				else if (fieldType == TYPE_STRING)
				{
					return new global::java.io.StringReader(decodeSTRING(index));
				}
				else
				{
					throw createConversionException(index, "java.io.Reader");
				}
			}

			/// <summary>
			/// Writes a non-negative value as ASCII digits, left-padded with '0' to the full width
			/// blength[index]. For a width of 5 and value 42 it writes "00042", and 0 writes
			/// "00000" because the digit count stays 0. A negative value, or one with more digits
			/// than the width, throws ConversionException.
			/// </summary>
			private void encodeNUM(long value, int index)
			{
				int offset = boffset[index] + row * row_length;
				int fieldLength = blength[index];
				int digits = 0;
				ensureBufferCapacity();
				if (value < 0L)
				{
					string message = new global::java.lang.StringBuffer().append("Value '").append(value).append("' cannot be converted to ").append(global::com.sap.mw.jco.RemoteFunctions.getJCOTypeString((sbyte)type[index])).append(" type at field ").append(name[index]).toString();
					throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(message);
				}

				// Counts the decimal digits by repeated division, so 42 gives 2.
				for (long rest = value; rest > 0L; rest = rest / 10L)
				{
					digits++;
				}
				if (digits > fieldLength)
				{
					string message = new global::java.lang.StringBuffer().append("Integer '").append(value).append("' has to many digits at field ").append(name[index]).toString();
					throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(message);
				}

				int position;
				// Pads with '0' for the width minus the digit count and leaves offset just past
				// the padding.
				for (position = 0; position < fieldLength - digits; position++)
				{
					data[offset] = '0';
					offset = offset + 1;
				}

				// Moves offset to the end of the field, then writes the digits backwards, least
				// significant first. The loop runs exactly 'digits' times.
				for (position = fieldLength - 1, offset = offset + digits; position >= fieldLength - digits; position--)
				{
					offset = offset - 1;
					data[offset] = (char)(48 + (int)(value % 10L));
					value = value / 10L;
				}
			}

			/// <summary>
			/// Writes chars value[from .. from+length) into a CHAR or STRING field. A null array or
			/// zero length resets the field through setDefault instead. A negative length, or a
			/// range past the array's end, throws a RemoteFunctions.Exception with group 131.
			/// </summary>
			public virtual void setValue(char[] value, int from, int length, int index)
			{
				checkRowCapacity();
				if (value == null || length == 0)
				{
					setDefault(index);
					return;
				}
				if (length < 0)
				{
					int errorGroup = 131;
					string errorKey = "JCO_ERROR_ILLEGAL_ARGUMENT";
					string message = new global::java.lang.StringBuffer("Illegal length [").append(length).append("] was passed. Current field ").append(name[index]).toString();
					throw new global::com.sap.mw.jco.RemoteFunctions.Exception(errorGroup, errorKey, message);
				}
				else if (value.Length < from + length)
				{
					int errorGroup = 131;
					string errorKey = "JCO_ERROR_ILLEGAL_ARGUMENT";
					string message = new global::java.lang.StringBuffer("Array length [").append(value.Length).append("] less than length was passed [").append(from + length).append("]. Currentat field ").append(name[index]).toString();
					throw new global::com.sap.mw.jco.RemoteFunctions.Exception(errorGroup, errorKey, message);
				}
				else
				{
					int failed = 0;
					int fieldType = (sbyte)type[index];
					// CHAR fields take the chars directly. STRING fields first wrap the slice in a
					// string.
					if (fieldType == TYPE_CHAR)
					{
						encodeCHARS(value, from, length, index);
					}
					else
					{
						if (fieldType == TYPE_STRING)
						{
							encodeSTRING(new string(value, from, length), index);
						}
						else
						{
							failed = 1;
						}
					}
					if (failed != 0)
					{
						throw createConversionException(index, "char[]", new string(value, from, length));
					}
					else
					{
						// Only reached after a successful encode. The mask -9 clears the bit with
						// value 8 and keeps the others.
						flags[index] = (byte)(flags[index] & -9);
						setModified(row);
						return;
					}
				}
			}

			/// <summary>
			/// Copies at most blength[index] chars into the fixed-width slot and pads the rest with
			/// spaces. With a width of 5, "AB" becomes "AB   ", and "ABCDEFG" is cut to "ABCDE"
			/// without an error.
			/// </summary>
			private void encodeCHARS(char[] value, int from, int length, int index)
			{
				int position = boffset[index] + row * row_length;
				int count = blength[index];
				int end = position + count;

				count = Math.Min(length, count);
				ensureBufferCapacity();
				Array.Copy(value, from, data, position, count);
				for (position = position + count; position < end; position = position + 1)
				{
					data[position] = ' ';
				}
			}

			/// <summary>
			/// The structure's name is stored in the field's char storage, and the object itself
			/// goes into the odata slot for this row, at row times num_odata plus oindex[index].
			/// Its own buffer is then sized.
			/// </summary>
			private void encodeSTRUCTURE(global::com.sap.mw.jco.RemoteFunctions.Structure value, int index)
			{
				encodeCHAR(value.getName(), index);
				odata[row * num_odata + (sbyte)oindex[index]] = value;
				value.ensureBufferCapacity();
			}

			/// <summary>
			/// Same layout as encodeSTRUCTURE, applied to a Table.
			/// </summary>
			private void encodeTABLE(global::com.sap.mw.jco.RemoteFunctions.Table value, int index)
			{
				encodeCHAR(value.getName(), index);
				odata[row * num_odata + (sbyte)oindex[index]] = value;
				value.ensureBufferCapacity();
			}

			/// <summary>
			/// A null array yields length 0, so the overload above resets the field to its default.
			/// </summary>
			public virtual void setValue(char[] value, int index)
			{
				setValue(value, 0, (value == null) ? 0 : value.Length, index);
			}

			/// <summary>
			/// Integer types go through encodeINT, FLOAT through a widening cast, and CHAR, BCD and
			/// STRING through the decimal text of the value. NUM goes through encodeNUM, so
			/// negative values are rejected there.
			/// </summary>
			public virtual void setValue(int value, int index)
			{
				checkRowCapacity();
				int fieldType = (sbyte)type[index];
				if (fieldType == TYPE_INT || fieldType == TYPE_INT2 || fieldType == TYPE_INT1)
				{
					encodeINT(value, index);
				}
				else if (fieldType == TYPE_NUM)
				{
					try
					{
						encodeNUM(value, index);
					}
					catch (global::com.sap.mw.jco.RemoteFunctions.Exception exception)
					{
						throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(exception.getMessage());
					}
				}
				else if (fieldType == TYPE_CHAR)
				{
					encodeCHAR(global::java.lang.Integer.toString(value), index);
				}
				else if (fieldType == TYPE_FLOAT)
				{
					encodeFLOAT((double)value, index);
				}
				else if (fieldType == TYPE_BCD)
				{
					encodeBCD(global::java.lang.Integer.toString(value), index);
				}
				else if (fieldType == TYPE_STRING)
				{
					encodeSTRING(global::java.lang.Integer.toString(value), index);
				}
				else
				{
					throw createConversionException(index, "int", null);
				}
				flags[index] = (byte)(flags[index] & -9);
				setModified(row);
			}

			/// <summary>
			/// Same dispatch as the int overload, with a range check for the integer field types.
			/// </summary>
			public virtual void setValue(long value, int index)
			{
				checkRowCapacity();
				int fieldType = (sbyte)type[index];
				if (fieldType == TYPE_INT || fieldType == TYPE_INT2 || fieldType == TYPE_INT1)
				{
					// Narrowing and comparing detects overflow. For 2147483648 the cast gives
					// -2147483648, which differs from the input, so the call throws.
					int intValue = (int)value;
					if (intValue != value)
					{
						throw createConversionException(index, "long", null);
					}
					encodeINT(intValue, index);
				}
				else if (fieldType == TYPE_NUM)
				{
					try
					{
						encodeNUM(value, index);
					}
					catch (global::com.sap.mw.jco.RemoteFunctions.Exception exception)
					{
						throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(exception.getMessage());
					}
				}
				else if (fieldType == TYPE_CHAR)
				{
					encodeCHAR(global::java.lang.Long.toString(value), index);
				}
				else if (fieldType == TYPE_FLOAT)
				{
					encodeFLOAT((double)value, index);
				}
				else if (fieldType == TYPE_BCD)
				{
					encodeBCD(global::java.lang.Long.toString(value), index);
				}
				else if (fieldType == TYPE_STRING)
				{
					encodeSTRING(global::java.lang.Long.toString(value), index);
				}
				else
				{
					throw createConversionException(index, "long", null);
				}
				flags[index] = (byte)(flags[index] & -9);
				setModified(row);
			}

			/// <summary>
			/// Only BYTE and XSTRING fields accept raw bytes. A null or empty array resets the
			/// field through setDefault instead of writing zero bytes.
			/// </summary>
			public virtual void setValue(byte[] value, int index)
			{
				checkRowCapacity();
				if (value == null || value.Length == 0)
				{
					setDefault(index);
					return;
				}
				int fieldType = (sbyte)type[index];
				if (fieldType == TYPE_BYTE)
				{
					encodeBYTE(value, index);
				}
				else if (fieldType == TYPE_XSTRING)
				{
					encodeXSTRING(value, index);
				}
				else
				{
					throw createConversionException(index, "byte[]", null);
				}
				flags[index] = (byte)(flags[index] & -9);
				setModified(row);
			}

			public virtual void setValue(char value, int index)
			{
				// Delegates to the string overload with a one-character string.
				setValue(new string(new char[] { value }), index);
			}

			/// <summary>
			/// Widens to int and follows the same branches as setValue(int). CHAR, BCD and STRING
			/// get the text of the short value.
			/// </summary>
			public virtual void setValue(short value, int index)
			{
				int intValue = value;
				checkRowCapacity();
				int fieldType = (sbyte)type[index];
				if (fieldType == TYPE_INT || fieldType == TYPE_INT2 || fieldType == TYPE_INT1)
				{
					encodeINT(intValue, index);
				}
				else if (fieldType == TYPE_NUM)
				{
					try
					{
						encodeNUM(intValue, index);
					}
					catch (global::com.sap.mw.jco.RemoteFunctions.Exception exception)
					{
						throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(exception.getMessage());
					}
				}
				else if (fieldType == TYPE_CHAR)
				{
					encodeCHAR(global::java.lang.Short.toString((short)intValue), index);
				}
				else if (fieldType == TYPE_FLOAT)
				{
					encodeFLOAT((double)intValue, index);
				}
				else if (fieldType == TYPE_BCD)
				{
					encodeBCD(global::java.lang.Short.toString((short)intValue), index);
				}
				else if (fieldType == TYPE_STRING)
				{
					encodeSTRING(global::java.lang.Short.toString((short)intValue), index);
				}
				else
				{
					throw createConversionException(index, "short", null);
				}
				flags[index] = (byte)(flags[index] & -9);
				setModified(row);
			}

			/// <summary>
			/// The byte is read as signed, so 0xFF becomes -1. For CHAR and STRING fields it
			/// becomes the char (char)-1, and for NUM fields encodeNUM rejects it as negative.
			/// </summary>
			public virtual void setValue(byte value, int index)
			{
				int intValue = (sbyte)value;

				// This width check runs before checkRowCapacity. Any field wider than one storage
				// unit is rejected whatever its type.
				if (blength[index] > 1)
				{
					string message = new global::java.lang.StringBuffer().append("This is not a proper method to set the field ").append(name[index]).append(" , since this field is longer then 1 byte. Use different method.").toString();
					throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(message);
				}
				checkRowCapacity();
				int fieldType = (sbyte)type[index];
				byte[] bytes;
				char[] chars;
				if (fieldType == TYPE_BYTE)
				{
					bytes = new byte[] { (byte)intValue };
					encodeBYTE(bytes, index);
				}
				else if (fieldType == TYPE_XSTRING)
				{
					bytes = new byte[] { (byte)intValue };
					encodeXSTRING(bytes, index);
				}
				else if (fieldType == TYPE_CHAR)
				{
					chars = new char[] { (char)intValue };
					encodeCHAR(new string(chars), index);
				}
				else if (fieldType == TYPE_STRING)
				{
					chars = new char[] { (char)intValue };
					encodeSTRING(new string(chars), index);
				}
				else if (fieldType == TYPE_INT1)
				{
					encodeINT(intValue, index);
				}
				else if (fieldType == TYPE_NUM)
				{
					try
					{
						encodeNUM(intValue, index);
					}
					catch (global::com.sap.mw.jco.RemoteFunctions.Exception exception)
					{
						throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(exception.getMessage());
					}
				}
				else if (fieldType == TYPE_BCD)
				{
					encodeBCD(global::java.lang.Byte.toString(value), index);
				}
				else
				{
					throw createConversionException(index, "byte", null);
				}
				flags[index] = (byte)(flags[index] & -9);
				setModified(row);
			}
		}
	}
}
