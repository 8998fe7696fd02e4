/*
 * Converts field values between the record's storage and Java or C# values. Each field has an
 * offset, a length, a type and a decimal count, and fixed-size values sit in the packed char
 * buffer data. Strings, byte strings and tables are held in the object array odata instead.
 * getBigDecimal and getChar switch on the field type and call private decode methods that find the
 * field in the current row. setValue(object) switches on the value's runtime type and either
 * forwards to a typed overload or encodes directly. The setValue overloads here first call
 * checkRowCapacity, and after a successful write they clear UNINITIALIZED_PARAMETER and mark the
 * current row modified.
 */
namespace com.sap.mw.jco {
	using System;

	public partial class RemoteFunctions {
		public partial class Record : global::com.sap.mw.jco.RemoteFunctions.MetaData, global::java.lang.Cloneable.__Interface, global::java.io.Serializable.__Interface {
			// getBigDecimal
			public virtual global::java.math.BigDecimal getBigDecimal(int index) {
				// Check this before reading type, so a table record with no rows fails with error
				// 106 instead of reading past the buffer.
				checkRowCapacity();
				// The type is stored as a byte; the sbyte cast sign-extends it before it is
				// compared with the TYPE_ constants.
				int fieldType = (sbyte)this.type[index];
				if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_FLOAT) {
					try {
						// The double is converted exactly and then rounded to the field's decimals
						// with half-even rounding. For example, 0.125 with 2 decimals gives 0.12,
						// and 2.5 gives 2.50.
						return new global::java.math.BigDecimal(this.decodeFLOAT(index)).setScale((int)(sbyte)this.decimals[index], global::java.math.BigDecimal.ROUND_HALF_EVEN);
					} catch (global::java.lang.NumberFormatException) {
					}
				} else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_INT || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_INT1 || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_INT2) {
					try {
						// The int is widened to double, which loses nothing for 32-bit values, so
						// the BigDecimal is exact.
						return new global::java.math.BigDecimal((double)this.decodeINT(index));
					} catch (global::java.lang.NumberFormatException) {
					}
				} else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_NUM) {
					try {
						// NUM text is passed raw, leading zeros included. If it does not parse,
						// the exception is swallowed and control falls through to the conversion
						// error at the end.
						return new global::java.math.BigDecimal(this.decodeNUM(index));
					} catch (global::java.lang.NumberFormatException) {
					}
				} else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_BCD) {
					try {
						return new global::java.math.BigDecimal(this.decodeBCD(index));
					} catch (global::java.lang.NumberFormatException) {
					}
				} else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_CHAR) {
					try {
						return new global::java.math.BigDecimal(this.decodeCHAR(index));
					} catch (global::java.lang.NumberFormatException) {
					}
				} else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRING) {
					try {
						return new global::java.math.BigDecimal(this.decodeSTRING(index));
					} catch (global::java.lang.NumberFormatException) {
					}
				}
				// Reached both for field types that have no numeric reading and for values whose
				// text failed to parse.
				throw this.createConversionException(index, "java.math.BigDecimal");
			}

			// setValue
			public virtual void setValue(object value, int index) {
				checkRowCapacity();
				// Null resets the field to its default and returns early, so the flag clearing and
				// setModified at the end are skipped.
				if (value == null) {
					this.setDefault(index);
					return;
				}
				int fieldType = (sbyte)this.type[index];
				// Value types that every field type may accept go first, and their overloads apply
				// the field-type checks. Short is widened to int and Float to double.
				if (value is string) {
					this.setValue((string)value, index);
				} else if (value is char[]) {
					this.setValue((char[])value, index);
				} else if (value is global::java.lang.Integer) {
					this.setValue(((global::java.lang.Integer)value).intValue(), index);
				} else if (value is global::java.lang.Long) {
					this.setValue(((global::java.lang.Long)value).longValue(), index);
				} else if (value is global::java.lang.Short) {
					this.setValue(((global::java.lang.Short)value).intValue(), index);
				} else if (value is global::java.lang.Double) {
					this.setValue(((global::java.lang.Double)value).doubleValue(), index);
				} else if (value is global::java.lang.Float) {
					this.setValue(((global::java.lang.Float)value).doubleValue(), index);
				} else if (value is global::java.math.BigInteger && fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_NUM) {
					try {
						this.encodeNUM(value.ToString(), index);
					} catch (global::com.sap.mw.jco.RemoteFunctions.Exception ex) {
						throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(ex.getMessage());
					}
				} else if (value is global::java.math.BigDecimal && fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_BCD) {
					try {
						global::java.math.BigDecimal bigDecimal = (global::java.math.BigDecimal)value;
						// The value is rounded to the field's decimals before encoding. With 2
						// decimals, 3.14159 becomes "3.14" and 1 becomes "1.00".
						bigDecimal = bigDecimal.setScale((int)(sbyte)this.decimals[index], global::java.math.BigDecimal.ROUND_HALF_EVEN);
						this.encodeBCD(bigDecimal.toString(), index);
					} catch (global::com.sap.mw.jco.RemoteFunctions.Exception ex) {
						throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(ex.getMessage());
					}
				} else if (value is global::java.math.BigDecimal && fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_FLOAT) {
					try {
						global::java.math.BigDecimal bigDecimal2 = (global::java.math.BigDecimal)value;
						bigDecimal2 = bigDecimal2.setScale((int)(sbyte)this.decimals[index], global::java.math.BigDecimal.ROUND_HALF_EVEN);
						// A FLOAT field is rounded the same way and then stored through the double
						// overload.
						this.setValue(bigDecimal2.doubleValue(), index);
					} catch (global::com.sap.mw.jco.RemoteFunctions.Exception ex) {
						throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(ex.getMessage());
					}
				} else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_DATE && value is global::java.util.Date) {
					// Dates and times are formatted as ISO text with dateiso or timeiso and then
					// go through the string overload, which parses them again for the field.
					this.setValue(((global::java.text.DateFormat)dateiso).format((global::java.util.Date)value), index);
				} else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_TIME && value is global::java.util.Date) {
					this.setValue(((global::java.text.DateFormat)timeiso).format((global::java.util.Date)value), index);
				} else if (value is byte[] && fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_BYTE) {
					this.setValue((byte[])value, index);
				} else if (value is byte[] && fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_XSTRING) {
					this.setValue((byte[])value, index);
				} else if (value is global::com.sap.mw.jco.RemoteFunctions.Structure && fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE) {
					this.setValue((global::com.sap.mw.jco.RemoteFunctions.Structure)value, index);
				} else if (value is global::com.sap.mw.jco.RemoteFunctions.Table && fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_TABLE) {
					this.setValue((global::com.sap.mw.jco.RemoteFunctions.Table)value, index);
				} else {
					// Any other pairing ends here, such as a BigDecimal for a CHAR field or a
					// byte[] for a STRING field.
					throw this.createConversionException(index, "java.lang.Object", null);
				}
				// Clearing this bit marks the field as explicitly set; setModified flags the row
				// the cursor is on.
				this.flags[index] = (byte)(this.flags[index] & ~UNINITIALIZED_PARAMETER);
				this.setModified(this.row);
			}

			// decodeNUM
			private string decodeNUM(int idx) {
				// Field position is the column offset plus the row start. For example, boffset 4,
				// row 2 and row_length 10 give 24.
				int offset = this.boffset[idx] + this.row * this.row_length;
				int length = this.blength[idx];
				return new string(this.data, offset, length);
			}

			// setValue
			public virtual void setValue(string value, int index) {
				checkRowCapacity();
				// An empty string is treated like null: the field is reset to its default and not
				// parsed.
				if (value == null || value.Length == 0) {
					this.setDefault(index);
					return;
				}
				// Set by any branch whose parse fails, so that a single conversion exception
				// carrying the offending text is thrown after the switch.
				bool flag = false;
				int fieldType = (sbyte)this.type[index];
				if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_CHAR) {
					this.encodeCHAR(value, index);
				} else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_INT1 || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_INT2 || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_INT) {
					try {
						// The text must parse as a Java int; range checks for INT1 and INT2 are
						// left to encodeINT.
						this.encodeINT(global::java.lang.Integer.parseInt(value), index);
					} catch (global::java.lang.NumberFormatException) {
						flag = true;
					}
				} else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_FLOAT) {
					try {
						global::java.lang.Double d = new global::java.lang.Double((global::java.lang.String.instancehelper_length(value) <= 0) ? "0" : value);
						this.encodeFLOAT(d.doubleValue(), index);
					} catch (global::java.lang.NumberFormatException) {
						flag = true;
					}
				} else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_NUM) {
					try {
						this.encodeNUM(value, index);
					} catch (global::java.lang.NumberFormatException) {
						flag = true;
					}
				} else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_BCD) {
					// Exceptions from encodeBCD are not caught here, so they propagate unchanged.
					this.encodeBCD(((global::java.lang.String.instancehelper_length(value) <= 0) ? "0" : value), index);
				} else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_DATE) {
					try {
						this.encodeDATE(value, index);
					} catch (global::java.lang.Exception) {
						flag = true;
					}
				} else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_TIME) {
					try {
						this.encodeTIME(value, index);
					} catch (global::java.lang.Exception) {
						flag = true;
					}
				} else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_BYTE) {
					try {
						// BYTE and XSTRING fields take hexadecimal text, which is decoded to bytes
						// before storing.
						this.encodeBYTE(global::com.sap.mw.jco.util.Codecs.Hex.decode(value), index);
					} catch (global::java.lang.NumberFormatException) {
						flag = true;
					}
				} else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRING) {
					this.encodeSTRING(value, index);
				} else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_XSTRING) {
					this.encodeXSTRING(global::com.sap.mw.jco.util.Codecs.Hex.decode(value), index);
				} else {
					// Types with no string form, such as STRUCTURE and TABLE, are rejected here.
					flag = true;
				}
				if (flag) {
					throw this.createConversionException(index, "java.lang.String", value);
				}
				this.flags[index] = (byte)(this.flags[index] & ~UNINITIALIZED_PARAMETER);
				this.setModified(this.row);
			}

			// setValue
			public virtual void setValue(global::com.sap.mw.jco.RemoteFunctions.Structure value, int index) {
				checkRowCapacity();
				int fieldType = (sbyte)this.type[index];
				if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE) {
					this.encodeSTRUCTURE(value, index);
				} else {
					throw this.createConversionException(index, "JCO.Structure", value.getName());
				}
				this.flags[index] = (byte)(this.flags[index] & ~UNINITIALIZED_PARAMETER);
				this.setModified(this.row);
			}

			// setValue
			public virtual void setValue(global::com.sap.mw.jco.RemoteFunctions.Table value, int index) {
				checkRowCapacity();
				int fieldType = (sbyte)this.type[index];
				if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_TABLE) {
					this.encodeTABLE(value, index);
				} else {
					throw this.createConversionException(index, "JCO.Table", value.getName());
				}
				this.flags[index] = (byte)(this.flags[index] & ~UNINITIALIZED_PARAMETER);
				this.setModified(this.row);
			}

			// checkRowCapacity
			protected internal void checkRowCapacity() {
				// Only table records are checked; any other record passes even when num_rows is
				// zero.
				if (((sbyte)this.rec_type & TABLE) != 0 && this.num_rows == 0) {
					throw new global::com.sap.mw.jco.RemoteFunctions.Exception(106, "JCO_ERROR_RESOURCE", "Trying to access row values in a table which does not have any rows yet");
				}
			}

			// decodeCHAR
			private string decodeCHAR(int idx) {
				int i = this.boffset[idx] + this.row * this.row_length;
				int j = this.blength[idx];
				// Only trailing spaces are trimmed. For example, "AB  " becomes "AB", while
				// leading blanks are kept.
				while (j > 0 && this.data[i + j - 1] == ' ') {
					j--;
				}
				return new string(this.data, i, j);
			}

			// decodeINT
			private int decodeINT(int idx) {
				int i = this.boffset[idx] + this.row * this.row_length;
				int j = i + this.blength[idx];
				int fieldType = (sbyte)this.type[idx];
				int value = 0;
				if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_INT1) {
					// INT1 keeps its byte in the high 8 bits of one char, so the char 0x2A00
					// decodes to 42.
					value = this.data[i] >> 8;
				} else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_INT2) {
					// INT2 fills one char, and the cast to short sign-extends it, so 0xFFFF
					// decodes to -1.
					value = (int)((short)this.data[i]);
				} else {
					while (i < j) {
						// INT chars are joined big-endian, 16 bits at a time. For example, 0x0001
						// followed by 0x0000 gives 65536.
						value = (value << 16 | (int)this.data[i]);
						i++;
					}
				}
				return value;
			}

			// decodeFLOAT
			private double decodeFLOAT(int idx) {
				int i = this.boffset[idx] + this.row * this.row_length;
				int end = i + this.blength[idx];
				long bits = 0L;
				while (i < end) {
					// FLOAT chars are joined big-endian into the 64 raw IEEE 754 bits, which
					// longBitsToDouble then reinterprets.
					bits = (bits << 16 | (long)((ulong)this.data[i]));
					i++;
				}
				return global::java.lang.Double.longBitsToDouble(bits);
			}

			// decodeBCD
			private string decodeBCD(int idx) {
				int offset = this.boffset[idx] + this.row * this.row_length;
				int firstDigit = -1;
				int decimals = (sbyte)this.decimals[idx];
				// Each byte of length holds two BCD digits, and the last nibble is the sign, so a
				// 3-byte field has 5 digits. Nibble i sits in char i>>2 at shift (3-(i&3))*4; for
				// example, nibble 5 is in char 1 at shift 8.
				int digits = this.length[idx] * 2 - 1;
				global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer(digits);
				// A sign nibble of 13 yields a leading '-'; any other sign value is read as
				// non-negative.
				if ((this.data[offset + (digits >> 2)] >> (3 - (digits & 3) << 2) & 15) == 13) {
					stringBuffer.append('-');
				}
				// Leading zero nibbles are skipped. An all-zero value returns "0" with no sign and
				// no decimals.
				for (int i = 0; i < digits && firstDigit < 0; i++) {
					if ((this.data[offset + (i >> 2)] >> (3 - (i & 3) << 2) & 15) != 0) {
						firstDigit = i;
					}
				}
				if (firstDigit < 0) {
					return "0";
				}
				// Integer digits run up to the decimal point. With 5 digits, 2 decimals and
				// nibbles 0,0,0,0,5, firstDigit is 4, so this loop emits nothing and the result is
				// ".05".
				for (int i = firstDigit; i < digits - decimals; i++) {
					stringBuffer.append((char)((this.data[offset + (i >> 2)] >> (3 - (i & 3) << 2) & 15) + 48));
				}
				if (decimals > 0) {
					// All fraction digits are printed from the decimal point on, trailing zeros
					// included, for example "1.50".
					firstDigit = digits - decimals;
					stringBuffer.append('.');
					for (int i = firstDigit; i < digits; i++) {
						stringBuffer.append((char)((this.data[offset + (i >> 2)] >> (3 - (i & 3) << 2) & 15) + 48));
					}
				}
				return stringBuffer.toString();
			}

			// decodeDATE
			private global::java.util.Date decodeDATE(int idx) {
				string text = new string(this.data, this.boffset[idx] + this.row * this.row_length, this.blength[idx]);
				text = global::java.lang.String.instancehelper_trim(text);
				// Blank and all-zero dates mean no date and decode to null instead of failing.
				if (text.Length == 0 || text == "00000000" || text == "0000-00-00") {
					return null;
				}
				if (text == "99999999" || text == "9999-99-99") {
					// The all-nines date is mapped to the last day of year 9999 before parsing.
					text = "99991231";
				}
				try {
					// The compact daterfc format is tried first and the ISO format second. Only
					// the second failure's message is reported, together with the record and field
					// names.
					return ((global::java.text.DateFormat)daterfc).parse(text);
				} catch (global::java.lang.Exception) {
				}
				global::java.lang.Exception error;
				try {
					return ((global::java.text.DateFormat)dateiso).parse(text);
				} catch (global::java.lang.Exception ex) {
					error = ex;
				}
				string message = new global::java.lang.StringBuffer().append(error.getMessage()).append(" in record ").append(this.rec_name).append(" at field ").append(this.name[idx]).toString();
				throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(message);
			}

			// decodeTIME
			private global::java.util.Date decodeTIME(int idx) {
				string text = new string(this.data, this.boffset[idx] + this.row * this.row_length, this.blength[idx]);
				text = global::java.lang.String.instancehelper_trim(text);
				if (text.Length == 0) {
					return null;
				}
				if (text == "240000" || text == "24:00:00") {
					// A time of 24:00:00 in either spelling is stored as midnight.
					text = "000000";
				}
				try {
					return ((global::java.text.DateFormat)timerfc).parse(text);
				} catch (global::java.lang.Exception) {
				}
				global::java.lang.Exception error;
				try {
					return ((global::java.text.DateFormat)timeiso).parse(text);
				} catch (global::java.lang.Exception ex) {
					error = ex;
				}
				string message = new global::java.lang.StringBuffer().append(error.getMessage()).append(" in record ").append(this.rec_name).append(" at field ").append(this.name[idx]).toString();
				throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(message);
			}

			// decodeBYTE
			private byte[] decodeBYTE(int idx) {
				int i = this.boffset[idx] + this.row * this.row_length;
				int length = this.length[idx];
				byte[] array = new byte[length];
				for (int j = 0; j < length; j++) {
					// Each char holds two bytes, high byte first. For example, j=0 takes char 0
					// shifted by 8, and j=1 takes char 0 with no shift.
					array[j] = (byte)(this.data[i + (j >> 1)] >> (1 - (j & 1) << 3) & 255);
				}
				return array;
			}

			// decodeSTRING
			private string decodeSTRING(int idx) {
				// String, byte-string and table values live in odata. Each row owns num_odata
				// slots, and oindex picks the field's slot within that row.
				return (string)this.odata[this.row * this.num_odata + (sbyte)this.oindex[idx]];
			}

			// decodeXSTRING
			private byte[] decodeXSTRING(int idx) {
				return (byte[])this.odata[this.row * this.num_odata + (sbyte)this.oindex[idx]];
			}

			// decodeTABLE
			private global::com.sap.mw.jco.RemoteFunctions.Table decodeTABLE(int idx) {
				global::com.sap.mw.jco.RemoteFunctions.Table table = (global::com.sap.mw.jco.RemoteFunctions.Table)this.odata[this.row * this.num_odata + (sbyte)this.oindex[idx]];
				if (table != null) {
					// The nested table's cursor is moved to its first row before the table is
					// returned; an empty slot is returned as null.
					table.firstRow();
				}
				return table;
			}

			// createConversionException
			protected internal virtual global::com.sap.mw.jco.RemoteFunctions.ConversionException createConversionException(int index, string to_type) {
				// Produces messages such as "Cannot convert field F of type T to char", using the
				// field's name and the type's display string.
				return new global::com.sap.mw.jco.RemoteFunctions.ConversionException(new global::java.lang.StringBuffer().append("Cannot convert field ").append(this.name[index]).append(" of type ").append(global::com.sap.mw.jco.RemoteFunctions.getJCOTypeString((int)(sbyte)this.type[index])).append(" to ").append(to_type).toString());
			}

			// getChar
			public virtual char getChar(int index) {
				checkRowCapacity();
				int fieldType = (sbyte)this.type[index];
				if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_CHAR || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRING) {
					// CHAR text has its trailing spaces trimmed, and STRING text comes from odata.
					string text = (fieldType != global::com.sap.mw.jco.RemoteFunctions.TYPE_CHAR) ? this.decodeSTRING(index) : this.decodeCHAR(index);
					if (text == null || text.Length == 0) {
						// A blank or missing value reads as a single space; text longer than one
						// character falls through to the conversion error.
						return ' ';
					}
					if (text.Length == 1) {
						return text[0];
					}
				}
				throw this.createConversionException(index, "char");
			}
		}
	}
}
