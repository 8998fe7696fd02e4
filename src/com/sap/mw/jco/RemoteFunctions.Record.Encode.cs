/*
 * Reads and writes single fields of a Record at its current row, converting between the field's
 * stored type code and the requested value type. Fixed-width fields live in the shared char buffer
 * data, starting at boffset[index] plus row times row_length. STRING and XSTRING values sit in the
 * object array odata, at row times num_odata plus oindex[index]. getShort, getInt, getDouble and
 * getString call checkRowCapacity first, then switch on the type code and either decode directly,
 * narrow with a round-trip check, or parse the decoded text, turning any failure into a
 * ConversionException. setDefault relies on the private encoders to write a zero or blank value,
 * then clears the uninitialized flag and marks the record modified.
 */
using System;
using IKVM.Attributes;
using com.sap.mw.jco.util;
namespace com.sap.mw.jco
{
	using System.Runtime.CompilerServices;
	
	public partial class RemoteFunctions
	{
		
		public partial class Record : RemoteFunctions.MetaData, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
		{
			
			/// <summary>
			/// Returns the field as a short. Integer types are narrowed only when the value
			/// survives the round trip. Byte fields of at most two bytes are combined big-endian.
			/// NUM, CHAR and STRING text is parsed. Every other type, and any text that fails to
			/// parse, ends in a conversion exception.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]{208, 46, 137, 134, 98, 233, 69, 119, 104, 99, 103, 146, 130, 125, 123, 98, 127, 5, 130, 135, 223, 7, 100, 133, 134, 223, 7, 100, 133, 136, 223, 7, 100, 229, 70, 163, 103, 178})]
			public virtual short getShort(int index)
			{
				this.checkRowCapacity();
				int type = (sbyte) this.type[index];
				switch (type)
				{
					
					case RemoteFunctions.TYPE_INT: 
					case RemoteFunctions.TYPE_INT1: 
					case RemoteFunctions.TYPE_INT2: 
						
						int i = this.decodeINT(index);
						// The narrowing check: for 40000, (short) gives -25536, which differs from
						// 40000, so the conversion is rejected.
						int i2 = (short) i;
						if (i2 != i)
							throw this.createConversionException(index, "short");
						return (short) i2;
					}
				if (type == RemoteFunctions.TYPE_BYTE || type == RemoteFunctions.TYPE_XSTRING)
				{
					// Only fields of one or two bytes fit; longer byte fields fall through to the
					// final exception.
					if (this.length[index] <= 2)
					{
						byte[] bytes = type == RemoteFunctions.TYPE_BYTE ? this.decodeBYTE(index) : this.decodeXSTRING(index);
						int i2 = 0;
						for (int i3 = 0; i3 < bytes.Length; i3++)
						{
							// Big-endian accumulation: bytes 0x01, 0x02 give (0x01 << 8) | 0x02 =
							// 258; the & 0xFF stops negative bytes from sign-extending.
							i2 = (short) (i2 << 8 | bytes[i3] & 0xFF);
						}
						return (short) i2;
					}
				}
				if (type == RemoteFunctions.TYPE_NUM)
				{
					try
					{
						// A NumberFormatException is swallowed here so control reaches the shared
						// conversion exception at the end.
						return java.lang.Short.parseShort(this.decodeNUM(index));
					}
					catch (java.lang.NumberFormatException)
					{
					}
				}
				else if (type == RemoteFunctions.TYPE_CHAR)
				{
					try
					{
						return java.lang.Short.parseShort(this.decodeCHAR(index));
					}
					catch (java.lang.NumberFormatException)
					{
					}
				}
				else if (type == RemoteFunctions.TYPE_STRING)
				{
					try
					{
						return java.lang.Short.parseShort(this.decodeSTRING(index));
					}
					catch (java.lang.NumberFormatException)
					{
					}
				}
				throw this.createConversionException(index, "short");
			}
			
			/// <summary>
			/// Returns the field as a byte. Fields whose buffer width is over one are rejected
			/// outright. CHAR and STRING go through getChar, and all other types go through
			/// getShort. In both cases the result must survive narrowing to sbyte: 200 becomes -56
			/// and is refused. Any ConversionException raised by those getters is swallowed and
			/// replaced by one that names "byte".
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]{208, 46, 44, 174, 105, 142, 104, 131, 211, 104, 131, 103, 191, 11, 101, 161})]
			public virtual byte getByte(int index)
			{
				if (this.blength[index] <= 1)
				{
					try
					{
						int type = (sbyte) this.type[index];
						if (type == RemoteFunctions.TYPE_CHAR || type == RemoteFunctions.TYPE_STRING)
						{
							int i = this.getChar(index);
							int i2 = (sbyte) i;
							if (i2 == i)
								return (byte) i2;
						}
						else
						{
							int i = this.getShort(index);
							int i2 = (sbyte) i;
							if (i2 == i)
								return (byte) i2;
						}
					}
					catch (RemoteFunctions.ConversionException)
					{
					}
				}
				throw this.createConversionException(index, "byte");
			}
			
			/// <summary>
			/// Returns the field as a double. FLOAT is returned as stored and integer types are
			/// widened. NUM, BCD, CHAR and STRING text is parsed with Double.valueOf. DATE, TIME,
			/// byte and other types, or text that does not parse, raise a conversion exception.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]{208, 47, 173, 134, 98, 233, 69, 103, 232, 69, 119, 233, 69, 135, 223, 10, 99, 229, 69, 135, 223, 10, 99, 229, 69, 134, 223, 10, 99, 229, 69, 136, 223, 10, 99, 229, 70, 226, 70, 102, 178})]
			public virtual double getDouble(int index)
			{
				this.checkRowCapacity();
				int type = (sbyte) this.type[index];
				if (type == RemoteFunctions.TYPE_FLOAT)
				{
					return this.decodeFLOAT(index);
				}
				switch (type)
				{
					
					case RemoteFunctions.TYPE_INT: 
					case RemoteFunctions.TYPE_INT1: 
					case RemoteFunctions.TYPE_INT2: 
						
						return this.decodeINT(index);
					}
				if (type == RemoteFunctions.TYPE_NUM)
				{
					try
					{
						return java.lang.Double.valueOf(this.decodeNUM(index)).doubleValue();
					}
					catch (java.lang.NumberFormatException)
					{
					}
				}
				else if (type == RemoteFunctions.TYPE_BCD)
				{
					try
					{
						return java.lang.Double.valueOf(this.decodeBCD(index)).doubleValue();
					}
					catch (java.lang.NumberFormatException)
					{
					}
				}
				else if (type == RemoteFunctions.TYPE_CHAR)
				{
					try
					{
						return java.lang.Double.valueOf(this.decodeCHAR(index)).doubleValue();
					}
					catch (java.lang.NumberFormatException)
					{
					}
				}
				else if (type == RemoteFunctions.TYPE_STRING)
				{
					try
					{
						return java.lang.Double.valueOf(this.decodeSTRING(index)).doubleValue();
					}
					catch (java.lang.NumberFormatException)
					{
					}
				}
				throw this.createConversionException(index, "double");
			}
			
			/// <summary>
			/// Copies the field's raw characters for the current row out of data. For example,
			/// boffset 4, row 2 and row_length 30 start the copy at offset 64 and take blength
			/// chars, including any space padding.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			[LineNumberTable(new byte[]{208, 57, 58, 119, 137, 103, 111})]
			private char[] decodeCHARARRAY(int i)
			{
				int offset = this.boffset[i] + this.row * this.row_length;
				int length = this.blength[i];
				char[] chars = new char[length];
				Array.Copy((Array) this.data, offset, (Array) chars, 0, length);
				return chars;
			}
			
			/// <summary>
			/// Renders the field as text. CHAR, TABLE and STRUCTURE return the decoded characters.
			/// Numbers go through the Java toString methods, NUM and BCD return their decoded text,
			/// and byte types are passed through Codecs.Hex.encode. DATE and TIME are reformatted
			/// with separators.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]{208, 45, 162, 134, 233, 69, 118, 234, 69, 119, 239, 69, 103, 239, 69, 103, 234, 69, 103, 234, 69, 103, 104, 146, 104, 106, 101, 106, 101, 106, 137, 226, 69, 103, 104, 146, 103, 106, 101, 106, 101, 106, 137, 226, 69, 103, 239, 69, 104, 234, 69, 104, 239, 70})]
			public virtual string getString(int index)
			{
				this.checkRowCapacity();
				int type = (sbyte) this.type[index];
				if (type == RemoteFunctions.TYPE_CHAR || type == RemoteFunctions.TYPE_TABLE || type == RemoteFunctions.TYPE_STRUCTURE)
				{
					return this.decodeCHAR(index);
				}
				switch (type)
				{
					
					case RemoteFunctions.TYPE_INT: 
					case RemoteFunctions.TYPE_INT1: 
					case RemoteFunctions.TYPE_INT2: 
						
						return java.lang.Integer.toString(this.decodeINT(index));
					}
				if (type == RemoteFunctions.TYPE_FLOAT)
				{
					return java.lang.Double.toString(this.decodeFLOAT(index));
				}
				if (type == RemoteFunctions.TYPE_NUM)
				{
					return this.decodeNUM(index);
				}
				if (type == RemoteFunctions.TYPE_BCD)
				{
					return this.decodeBCD(index);
				}
				if (type == RemoteFunctions.TYPE_DATE)
				{
					string d_ = this.decodeCHAR(index);
					// Only an eight-character YYYYMMDD value is split into YYYY-MM-DD; any other
					// length or null is returned unchanged.
					if (d_ != null && d_.Length == 8)
					{
						char[] buffer_ = new char[10];
						((string) d_).CopyTo(0, buffer_, 0, 4);
						buffer_[4] = '-';
						((string) d_).CopyTo(4, buffer_, 5, 2);
						buffer_[7] = '-';
						((string) d_).CopyTo(6, buffer_, 8, 2);
						return new System.String(buffer_);
					}
					return d_;
				}
				if (type == RemoteFunctions.TYPE_TIME)
				{
					string d_ = this.decodeCHAR(index);
					// A six-character HHMMSS value becomes HH:MM:SS; other lengths are returned as
					// stored.
					if (d_ != null && d_.Length == 6)
					{
						char[] buffer_ = new char[8];
						((string) d_).CopyTo(0, buffer_, 0, 2);
						buffer_[2] = ':';
						((string) d_).CopyTo(2, buffer_, 3, 2);
						buffer_[5] = ':';
						((string) d_).CopyTo(4, buffer_, 6, 2);
						return new System.String(buffer_);
					}
					return d_;
				}
				if (type == RemoteFunctions.TYPE_BYTE)
				{
					return global::com.sap.mw.jco.util.Codecs.Hex.encode(this.decodeBYTE(index));
				}
				if (type == RemoteFunctions.TYPE_STRING)
				{
					return this.decodeSTRING(index);
				}
				if (type == RemoteFunctions.TYPE_XSTRING)
				{
					return global::com.sap.mw.jco.util.Codecs.Hex.encode(this.decodeXSTRING(index));
				}
				throw this.createConversionException(index, "java.lang.String");
			}
			
			/// <summary>
			/// Builds XML for one field. STRUCTURE and TABLE fields are decoded into their nested
			/// record and written as a whole document named after the field. Any other field is
			/// written as a single element by a fresh XMLWriter.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]{208, 49, 141, 111, 154, 111, 186, 255, 83, 69, 200})]
			public virtual string toXML(int index)
			{
				try
				{
					if (((sbyte) this.type[index]) == RemoteFunctions.TYPE_STRUCTURE)
						return RemoteFunctions.Record.XMLWriter.createXMLDocument((RemoteFunctions.Record) this.decodeSTRUCTURE(index), this.name[index]);
					if (((sbyte) this.type[index]) == RemoteFunctions.TYPE_TABLE)
						return RemoteFunctions.Record.XMLWriter.createXMLDocument((RemoteFunctions.Record) this.decodeTABLE(index), this.name[index]);
					return ((XMLWriterBase) new RemoteFunctions.Record.XMLWriter().element(index)).toString();
				}
				catch (RemoteFunctions.Exception)
				{
					throw;
				}
				catch (java.lang.Exception)
				{
					throw this.createConversionException(index, "XML");
				}
			}
			
			/// <summary>
			/// Writes the type's zero or blank value into the field of the current row. Types with
			/// no branch here, such as STRUCTURE and TABLE, return early, so their flag and the
			/// modified state stay untouched.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]{208, 51, 114, 137, 102, 145, 119, 141, 103, 145, 103, 145, 135, 127, 9, 101, 129, 133, 103, 145, 103, 145, 103, 146, 104, 145, 104, 178, 161, 147, 108})]
			protected internal virtual void setDefault(int index)
			{
				int type = (sbyte) this.type[index];
				if (type == RemoteFunctions.TYPE_CHAR)
				{
					this.encodeCHAR("", index);
				}
				else if (type == RemoteFunctions.TYPE_INT || type == RemoteFunctions.TYPE_INT2 || type == RemoteFunctions.TYPE_INT1)
				{
					this.encodeINT(0, index);
				}
				else if (type == RemoteFunctions.TYPE_DATE)
				{
					// DATE and TIME defaults are written as all-zero digit strings straight
					// through encodeCHAR, bypassing the date and time parsing.
					this.encodeCHAR("00000000", index);
				}
				else if (type == RemoteFunctions.TYPE_TIME)
				{
					this.encodeCHAR("000000", index);
				}
				else if (type == RemoteFunctions.TYPE_NUM)
				{
					try
					{
						this.encodeNUM(0L, index);
					}
					catch (RemoteFunctions.Exception)
					{
					}
				}
				else if (type == RemoteFunctions.TYPE_FLOAT)
				{
					this.encodeFLOAT(0d, index);
				}
				else if (type == RemoteFunctions.TYPE_BCD)
				{
					this.encodeBCD("0", index);
				}
				else if (type == RemoteFunctions.TYPE_BYTE)
				{
					this.encodeBYTE(new byte[1], index);
				}
				else if (type == RemoteFunctions.TYPE_STRING)
				{
					this.encodeSTRING("", index);
				}
				else if (type == RemoteFunctions.TYPE_XSTRING)
				{
					this.encodeXSTRING(new byte[1], index);
				}
				else
					return ;
				// Runs for every type with a branch above: clears the UNINITIALIZED_PARAMETER bit
				// and leaves the other flag bits as they are.
				this.flags[index] = (byte) (this.flags[index] & ~UNINITIALIZED_PARAMETER);
				this.setModified(this.row);
			}
			
			/// <summary>
			/// Writes a string into a fixed-width char field of the current row. Null is treated as
			/// EMPTY_STRING. Text longer than blength is cut to fit and shorter text is padded with
			/// spaces: "AB" in a width of 4 stores "AB  ".
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]{208, 55, 31, 141, 119, 105, 132, 109, 230, 69, 239, 69, 100, 119})]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private void  encodeCHAR(string encode_string, int index)
			{
				if (encode_string == null)
				{
					encode_string = EMPTY_STRING;
				}
				int offset = this.boffset[index] + this.row * this.row_length;
				int len = this.blength[index];
				int end_offset = offset + len;
				len = System.Math.Min(encode_string.Length, len);
				this.ensureBufferCapacity();
				((string) encode_string).CopyTo(0, this.data, offset, len);
				offset += len;
				while (offset < end_offset)
				{
					this.data[offset++] = ' ';
				}
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			[LineNumberTable(new byte[]{208, 55, 86, 105})]
			private void  encodeINT(int i, int index)
			{
				this.encodeINT(i, index, true);
			}
			
			/// <summary>
			/// Stores a decimal digit string right-aligned and zero-padded to the field width.
			/// Leading zeros are skipped first, so "0042" in a width of 6 becomes "000042", and an
			/// empty or all-zero string fills the field with zeros. Any non-digit character,
			/// including a sign, throws. So does a value with more significant digits than blength.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			[LineNumberTable(new byte[]{208, 55, 199, 119, 105, 164, 230, 69, 104, 106, 120, 155, 255, 62, 59, 243, 72, 103, 255, 34, 70, 127, 4, 127, 10})]
			private void  encodeNUM(string i, int index)
			{
				int offset = this.boffset[index] + this.row * this.row_length;
				int len = this.blength[index];
				int l = 0;
				int start = 0;
				this.ensureBufferCapacity();
				int j;
				for (j = 0; j < ((string) i).Length; j++)
				{
					char c = ((string) i)[j];
					// Only zeros before the first nonzero digit are skipped; start counts them so
					// the copy below begins at the first significant digit.
					if (l == 0 && c == '0')
					{
						start++;
						continue;
					}
					if (c >= '0' && c <= '9')
					{
						l++;
						continue;
					}
					throw new RemoteFunctions.ConversionException(new java.lang.StringBuffer().append("Value '").append(i).append("' cannot be converted to ").append(RemoteFunctions.getJCOTypeString((sbyte) this.type[index])).append(" type at field ").append(this.name[index]).toString());
				}
				if (l > len)
				{
					throw new RemoteFunctions.ConversionException(new java.lang.StringBuffer().append("Integer '").append(i).append("' has to many digits at field ").append(this.name[index]).toString());
				}
				// The zero padding fills the left part of the field, so the digits end exactly at
				// the field's last char.
				for (j = 0; j < len - l; j++)
				{
					this.data[offset++] = '0';
				}
				for (j = 0; j < l; j++)
				{
					this.data[offset++] = ((string) i)[start + j];
				}
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			[LineNumberTable(new byte[]{208, 55, 235, 105})]
			private void  encodeBCD(string encode_string, int index)
			{
				this.encodeBCD(encode_string, index, true);
			}
			
			/// <summary>
			/// Normalizes a date string before storing it through encodeCHAR. Empty, zero and blank
			/// forms become "00000000", and all-nines forms are kept as "99999999". Any other input
			/// is parsed with dateiso and reformatted with daterfc. If that parse fails, it is
			/// parsed with daterfc itself, and a failure there propagates as ParseException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			[LineNumberTable(new byte[]{208, 56, 137, 130, 127, 28, 139, 127, 1, 235, 71, 127, 22, 229, 70, 215, 104})]
			[Throws(new string[]{"java.text.ParseException"})]
			private void  encodeDATE(string i, int index)
			{
				string j;
				if (((string) i).Length == 0 || ((string) i).Equals("0000-00-00") || ((string) i).Equals("00000000") || ((string) i).Equals("    -  -  "))
				{
					j = "00000000";
				}
				else if (((string) i).Equals("9999-99-99") || ((string) i).Equals("99999999"))
				{
					j = "99999999";
				}
				else
				{
					try
					{
						j = daterfc.format(dateiso.parse(i));
					}
					catch (java.text.ParseException)
					{
						j = daterfc.format(daterfc.parse(i));
					}
				}
				this.encodeCHAR(j, index);
			}
			
			/// <summary>
			/// Same scheme for times: the three listed forms are stored literally as "240000".
			/// Other input is parsed with timeiso, or with timerfc if that fails, and formatted
			/// with timerfc before encodeCHAR stores it.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]{208, 56, 106, 98, 127, 17, 235, 71, 127, 22, 229, 70, 215, 104})]
			[Throws(new string[]{"java.text.ParseException"})]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private void  encodeTIME(string i, int index)
			{
				string j;
				if (((string) i).Equals("240000") || ((string) i).Equals("24:00:00") || ((string) i).Equals("  :  :  "))
				{
					j = "240000";
				}
				else
				{
					try
					{
						j = timerfc.format(timeiso.parse(i));
					}
					catch (java.text.ParseException)
					{
						j = timerfc.format(timerfc.parse(i));
					}
				}
				this.encodeCHAR(j, index);
			}
			
			/// <summary>
			/// Packs bytes two to a char into the field, the first of each pair in the high 8 bits.
			/// The field is zeroed first, so short input leaves trailing zero bytes, and at most
			/// blength * 2 input bytes are used. For 0x12, 0x34, the shift for j = 0 is 8 and for j
			/// = 1 is 0, giving char 0x1234.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			[LineNumberTable(new byte[]{208, 56, 78, 119, 105, 132, 230, 69, 248, 69, 107, 104, 63, 20, 171})]
			private void  encodeBYTE(byte[] i, int index)
			{
				int offset = this.boffset[index] + this.row * this.row_length;
				int len = this.blength[index];
				int end_offset = offset + len;
				this.ensureBufferCapacity();
				for (int j = offset; j < end_offset; j++)
				{
					this.data[j] = (char) 0;
				}
				len = System.Math.Min(len * 2, i.Length);
				for (int j = 0; j < len; j++)
				{
					this.data[offset + (j >> 1)] |= (char) ((i[j] & 0xFF) << (1 - (j & 1) << 3));
				}
			}
			
			/// <summary>
			/// Variable-length values are kept in odata rather than data. Row 3 with num_odata 2
			/// and oindex 1 uses slot 7.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			[LineNumberTable(new byte[]{208, 56, 170, 102, 126})]
			private void  encodeSTRING(string i, int index)
			{
				this.ensureBufferCapacity();
				this.odata[this.row * this.num_odata + (sbyte) this.oindex[index]] = i;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			[LineNumberTable(new byte[]{208, 56, 180, 102, 126})]
			private void  encodeXSTRING(byte[] i, int index)
			{
				this.ensureBufferCapacity();
				this.odata[this.row * this.num_odata + (sbyte) this.oindex[index]] = i;
			}
			
			/// <summary>
			/// Builds the message from the source type, the field's own type string and its name,
			/// adding the value when it is not null. The built exception is thrown here rather than
			/// returned.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]{208, 42, 172, 102, 223, 78})]
			protected internal virtual RemoteFunctions.ConversionException createConversionException(int index, string from_type, string value)
			{
				if (value != null)
				{
					throw new RemoteFunctions.ConversionException(new java.lang.StringBuffer().append("Cannot convert a value of '").append(value).append("' from type ").append(from_type).append(" to ").append(RemoteFunctions.getJCOTypeString((sbyte) this.type[index])).append(" at field ").append(this.name[index]).toString());
				}
				throw new RemoteFunctions.ConversionException(new java.lang.StringBuffer().append("Cannot convert a value from type ").append(from_type).append(" to ").append(RemoteFunctions.getJCOTypeString((sbyte) this.type[index])).append(" at field ").append(this.name[index]).toString());
			}
			
			/// <summary>
			/// The row argument is not used; any change marks the whole record as modified.
			/// </summary>
			protected internal virtual void  setModified(int row)
			{
				this.modified = true;
			}
			
			/// <summary>
			/// Maps the field's type code to the name of the class its value is reported as. DATE
			/// and TIME report java.util.Date, while getString returns them as text. Unlisted types
			/// report java.lang.Object.
			/// </summary>
			[LineNumberTable(new byte[]{208, 45, 8, 105, 255, 122, 69, 230, 69, 166, 198, 198, 166, 166, 166})]
			public string getClassNameOfValue(int index)
			{
				int type = (sbyte) this.type[index];
				if (type == RemoteFunctions.TYPE_CHAR || type == RemoteFunctions.TYPE_BCD || type == RemoteFunctions.TYPE_NUM)
				{
					return "java.lang.String";
				}
				if (type == RemoteFunctions.TYPE_DATE || type == RemoteFunctions.TYPE_TIME)
				{
					return "java.util.Date";
				}
				if (type == RemoteFunctions.TYPE_BYTE)
				{
					return "byte[]";
				}
				if (type == RemoteFunctions.TYPE_FLOAT)
				{
					return "java.lang.Double";
				}
				if (type == RemoteFunctions.TYPE_INT || type == RemoteFunctions.TYPE_INT2 || type == RemoteFunctions.TYPE_INT1)
				{
					return "java.lang.Integer";
				}
				if (type == RemoteFunctions.TYPE_STRUCTURE)
				{
					return "com.sap.mw.jco.JCO.Structure";
				}
				if (type == RemoteFunctions.TYPE_STRING)
				{
					return "java.lang.String";
				}
				if (type == RemoteFunctions.TYPE_XSTRING)
				{
					return "byte[]";
				}
				if (type == RemoteFunctions.TYPE_TABLE)
				{
					return "com.sap.mw.jco.JCO.Table";
				}
				return "java.lang.Object";
			}
			
			/// <summary>
			/// Returns the field as an int, in the same way as getShort with a four-byte limit and
			/// no narrowing check for integer types. Byte fields are combined big-endian, so four
			/// 0xFF bytes give -1 through the shifts.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]{208, 46, 208, 134, 98, 233, 69, 119, 136, 125, 123, 98, 126, 130, 135, 223, 7, 100, 133, 134, 223, 7, 100, 133, 136, 223, 7, 100, 229, 70, 163, 103, 178})]
			public virtual int getInt(int index)
			{
				this.checkRowCapacity();
				int type = (sbyte) this.type[index];
				switch (type)
				{
					
					case RemoteFunctions.TYPE_INT: 
					case RemoteFunctions.TYPE_INT1: 
					case RemoteFunctions.TYPE_INT2: 
						
						return this.decodeINT(index);
					}
				if (type == RemoteFunctions.TYPE_BYTE || type == RemoteFunctions.TYPE_XSTRING)
				{
					if (this.length[index] <= 4)
					{
						byte[] bytes = type == RemoteFunctions.TYPE_BYTE ? this.decodeBYTE(index) : this.decodeXSTRING(index);
						int i = 0;
						for (int j = 0; j < bytes.Length; j++)
						{
							i = i << 8 | bytes[j] & 0xFF;
						}
						return i;
					}
				}
				if (type == RemoteFunctions.TYPE_NUM)
				{
					try
					{
						// A NumberFormatException is swallowed here so the method ends in the
						// shared conversion exception.
						return java.lang.Integer.parseInt(this.decodeNUM(index));
					}
					catch (java.lang.NumberFormatException)
					{
					}
				}
				else if (type == RemoteFunctions.TYPE_CHAR)
				{
					try
					{
						return java.lang.Integer.parseInt(this.decodeCHAR(index));
					}
					catch (java.lang.NumberFormatException)
					{
					}
				}
				else if (type == RemoteFunctions.TYPE_STRING)
				{
					try
					{
						return java.lang.Integer.parseInt(this.decodeSTRING(index));
					}
					catch (java.lang.NumberFormatException)
					{
					}
				}
				throw this.createConversionException(index, "int");
			}
		}
	}
}
