namespace com.sap.mw.jco {
	using System;

	public partial class RemoteFunctions {
		public partial class Record : global::com.sap.mw.jco.RemoteFunctions.MetaData, global::java.lang.Cloneable.__Interface, global::java.io.Serializable.__Interface {
			// getBigDecimal
			public virtual global::java.math.BigDecimal getBigDecimal(int index) {
				checkRowCapacity();
				int i = (sbyte)this.type[index];
				if (i == 7) {
					try {
						return new global::java.math.BigDecimal(this.decodeFLOAT(index)).setScale((int)(sbyte)this.decimals[index], global::java.math.BigDecimal.ROUND_HALF_EVEN);
					} catch (global::java.lang.NumberFormatException) {
					}
				} else if (i == 8 || i == 10 || i == 9) {
					try {
						return new global::java.math.BigDecimal((double)this.decodeINT(index));
					} catch (global::java.lang.NumberFormatException) {
					}
				} else if (i == 6) {
					try {
						return new global::java.math.BigDecimal(this.decodeNUM(index));
					} catch (global::java.lang.NumberFormatException) {
					}
				} else if (i == 2) {
					try {
						return new global::java.math.BigDecimal(this.decodeBCD(index));
					} catch (global::java.lang.NumberFormatException) {
					}
				} else if (i == 0) {
					try {
						return new global::java.math.BigDecimal(this.decodeCHAR(index));
					} catch (global::java.lang.NumberFormatException) {
					}
				} else if (i == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRING) {
					try {
						return new global::java.math.BigDecimal(this.decodeSTRING(index));
					} catch (global::java.lang.NumberFormatException) {
					}
				}
				throw this.createConversionException(index, "java.math.BigDecimal");
			}

			// setValue
			public virtual void setValue(object value, int index) {
				checkRowCapacity();
				if (value == null) {
					this.setDefault(index);
					return;
				}
				int i = (sbyte)this.type[index];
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
				} else if (value is global::java.math.BigInteger && i == 6) {
					try {
						this.encodeNUM(value.ToString(), index);
					} catch (global::com.sap.mw.jco.RemoteFunctions.Exception ex) {
						throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(ex.getMessage());
					}
				} else if (value is global::java.math.BigDecimal && i == 2) {
					try {
						global::java.math.BigDecimal bigDecimal = (global::java.math.BigDecimal)value;
						bigDecimal = bigDecimal.setScale((int)(sbyte)this.decimals[index], global::java.math.BigDecimal.ROUND_HALF_EVEN);
						this.encodeBCD(bigDecimal.toString(), index);
					} catch (global::com.sap.mw.jco.RemoteFunctions.Exception ex) {
						throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(ex.getMessage());
					}
				} else if (value is global::java.math.BigDecimal && i == 7) {
					try {
						global::java.math.BigDecimal bigDecimal2 = (global::java.math.BigDecimal)value;
						bigDecimal2 = bigDecimal2.setScale((int)(sbyte)this.decimals[index], global::java.math.BigDecimal.ROUND_HALF_EVEN);
						this.setValue(bigDecimal2.doubleValue(), index);
					} catch (global::com.sap.mw.jco.RemoteFunctions.Exception ex) {
						throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(ex.getMessage());
					}
				} else if (i == 1 && value is global::java.util.Date) {
					this.setValue(((global::java.text.DateFormat)dateiso).format((global::java.util.Date)value), index);
				} else if (i == 3 && value is global::java.util.Date) {
					this.setValue(((global::java.text.DateFormat)timeiso).format((global::java.util.Date)value), index);
				} else if (value is byte[] && i == 4) {
					this.setValue((byte[])value, index);
				} else if (value is byte[] && i == global::com.sap.mw.jco.RemoteFunctions.TYPE_XSTRING) {
					this.setValue((byte[])value, index);
				} else if (value is global::com.sap.mw.jco.RemoteFunctions.Structure && i == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE) {
					this.setValue((global::com.sap.mw.jco.RemoteFunctions.Structure)value, index);
				} else if (value is global::com.sap.mw.jco.RemoteFunctions.Table && i == global::com.sap.mw.jco.RemoteFunctions.TYPE_TABLE) {
					this.setValue((global::com.sap.mw.jco.RemoteFunctions.Table)value, index);
				} else {
					throw this.createConversionException(index, "java.lang.Object", null);
				}
				this.flags[index] = (byte)(this.flags[index] & ~8);
				this.setModified(this.row);
			}

			// decodeNUM
			private string decodeNUM(int idx) {
				int num = this.boffset[idx] + this.row * this.row_length;
				int num2 = this.blength[idx];
				string text = new string(this.data, num, num2);
				return text;
			}

			// setValue
			public virtual void setValue(string value, int index) {
				checkRowCapacity();
				if (value == null || value.Length == 0) {
					this.setDefault(index);
					return;
				}
				bool flag = false;
				int i = (sbyte)this.type[index];
				if (i == 0) {
					this.encodeCHAR(value, index);
				} else if (i == global::com.sap.mw.jco.RemoteFunctions.TYPE_INT1 || i == 9 || i == 8) {
					try {
						this.encodeINT(global::java.lang.Integer.parseInt(value), index);
					} catch (global::java.lang.NumberFormatException) {
						flag = true;
					}
				} else if (i == 7) {
					try {
						global::java.lang.Double d = new global::java.lang.Double((global::java.lang.String.instancehelper_length(value) <= 0) ? "0" : value);
						this.encodeFLOAT(d.doubleValue(), index);
					} catch (global::java.lang.NumberFormatException) {
						flag = true;
					}
				} else if (i == 6) {
					try {
						this.encodeNUM(value, index);
					} catch (global::java.lang.NumberFormatException) {
						flag = true;
					}
				} else if (i == 2) {
					this.encodeBCD(((global::java.lang.String.instancehelper_length(value) <= 0) ? "0" : value), index);
				} else if (i == 1) {
					try {
						this.encodeDATE(value, index);
					} catch (global::java.lang.Exception) {
						flag = true;
					}
				} else if (i == 3) {
					try {
						this.encodeTIME(value, index);
					} catch (global::java.lang.Exception) {
						flag = true;
					}
				} else if (i == 4) {
					try {
						this.encodeBYTE(global::com.sap.mw.jco.util.Codecs.Hex.decode(value), index);
					} catch (global::java.lang.NumberFormatException) {
						flag = true;
					}
				} else if (i == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRING) {
					this.encodeSTRING(value, index);
				} else if (i == global::com.sap.mw.jco.RemoteFunctions.TYPE_XSTRING) {
					this.encodeXSTRING(global::com.sap.mw.jco.util.Codecs.Hex.decode(value), index);
				} else {
					flag = true;
				}
				if (flag) {
					throw this.createConversionException(index, "java.lang.String", value);
				}
				this.flags[index] = (byte)(this.flags[index] & ~8);
				this.setModified(this.row);
			}

			// setValue
			public virtual void setValue(global::com.sap.mw.jco.RemoteFunctions.Structure value, int index) {
				checkRowCapacity();
				int i = (sbyte)this.type[index];
				if (i == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE) {
					this.encodeSTRUCTURE(value, index);
				} else {
					throw this.createConversionException(index, "JCO.Structure", value.getName());
				}
				this.flags[index] = (byte)(this.flags[index] & ~8);
				this.setModified(this.row);
			}

			// setValue
			public virtual void setValue(global::com.sap.mw.jco.RemoteFunctions.Table value, int index) {
				checkRowCapacity();
				int i = (sbyte)this.type[index];
				if (i == global::com.sap.mw.jco.RemoteFunctions.TYPE_TABLE) {
					this.encodeTABLE(value, index);
				} else {
					throw this.createConversionException(index, "JCO.Table", value.getName());
				}
				this.flags[index] = (byte)(this.flags[index] & ~8);
				this.setModified(this.row);
			}

			// checkRowCapacity
			protected internal void checkRowCapacity() {
				if (((sbyte)this.rec_type & 4) != 0 && this.num_rows == 0) {
					int num = 106;
					string text = "JCO_ERROR_RESOURCE";
					string text2 = "Trying to access row values in a table which does not have any rows yet";
					throw new global::com.sap.mw.jco.RemoteFunctions.Exception(num, text, text2);
				}
			}

			// decodeCHAR
			private string decodeCHAR(int idx) {
				int i = this.boffset[idx] + this.row * this.row_length;
				int j = this.blength[idx];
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
				int num = 0;
				if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_INT1) {
					num = this.data[i] >> 8;
				} else if (fieldType == 9) {
					num = (int)((short)this.data[i]);
				} else {
					while (i < j) {
						num = (num << 16 | (int)this.data[i]);
						i++;
					}
				}
				return num;
			}

			// decodeFLOAT
			private double decodeFLOAT(int idx) {
				int i = this.boffset[idx] + this.row * this.row_length;
				int num = i + this.blength[idx];
				long num2 = 0L;
				while (i < num) {
					num2 = (num2 << 16 | (long)((ulong)this.data[i]));
					i++;
				}
				return global::java.lang.Double.longBitsToDouble(num2);
			}

			// decodeBCD
			private string decodeBCD(int idx) {
				int num = this.boffset[idx] + this.row * this.row_length;
				int num2 = -1;
				int num3 = (sbyte)this.decimals[idx];
				int num4 = this.length[idx] * 2 - 1;
				global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer(num4);
				if ((this.data[num + (num4 >> 2)] >> (3 - (num4 & 3) << 2) & 15) == 13) {
					stringBuffer.append('-');
				}
				for (int i = 0; i < num4 && num2 < 0; i++) {
					if ((this.data[num + (i >> 2)] >> (3 - (i & 3) << 2) & 15) != 0) {
						num2 = i;
					}
				}
				if (num2 < 0) {
					return "0";
				}
				for (int i = num2; i < num4 - num3; i++) {
					stringBuffer.append((char)((this.data[num + (i >> 2)] >> (3 - (i & 3) << 2) & 15) + 48));
				}
				if (num3 > 0) {
					num2 = num4 - num3;
					stringBuffer.append('.');
					for (int i = num2; i < num4; i++) {
						stringBuffer.append((char)((this.data[num + (i >> 2)] >> (3 - (i & 3) << 2) & 15) + 48));
					}
				}
				return stringBuffer.toString();
			}

			// decodeDATE
			private global::java.util.Date decodeDATE(int idx) {
				string text = new string(this.data, this.boffset[idx] + this.row * this.row_length, this.blength[idx]);
				text = global::java.lang.String.instancehelper_trim(text);
				if (text.Length == 0 || text == "00000000" || text == "0000-00-00") {
					return null;
				}
				if (text == "99999999" || text == "9999-99-99") {
					text = "99991231";
				}
				try {
					return ((global::java.text.DateFormat)daterfc).parse(text);
				} catch (global::java.lang.Exception) {
				}
				global::java.lang.Exception ex7;
				try {
					return ((global::java.text.DateFormat)dateiso).parse(text);
				} catch (global::java.lang.Exception ex) {
					ex7 = ex;
				}
				string text2 = new global::java.lang.StringBuffer().append(ex7.getMessage()).append(" in record ").append(this.rec_name).append(" at field ").append(this.name[idx]).toString();
				throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(text2);
			}

			// decodeTIME
			private global::java.util.Date decodeTIME(int idx) {
				string text = new string(this.data, this.boffset[idx] + this.row * this.row_length, this.blength[idx]);
				text = global::java.lang.String.instancehelper_trim(text);
				if (text.Length == 0) {
					return null;
				}
				if (text == "240000" || text == "24:00:00") {
					text = "000000";
				}
				try {
					return ((global::java.text.DateFormat)timerfc).parse(text);
				} catch (global::java.lang.Exception) {
				}
				global::java.lang.Exception ex7;
				try {
					return ((global::java.text.DateFormat)timeiso).parse(text);
				} catch (global::java.lang.Exception ex) {
					ex7 = ex;
				}
				string text2 = new global::java.lang.StringBuffer().append(ex7.getMessage()).append(" in record ").append(this.rec_name).append(" at field ").append(this.name[idx]).toString();
				throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(text2);
			}

			// decodeBYTE
			private byte[] decodeBYTE(int idx) {
				int i = this.boffset[idx] + this.row * this.row_length;
				int num = this.length[idx];
				byte[] array = new byte[num];
				for (int j = 0; j < num; j++) {
					array[j] = (byte)(this.data[i + (j >> 1)] >> (1 - (j & 1) << 3) & 255);
				}
				return array;
			}

			// decodeSTRING
			private string decodeSTRING(int idx) {
				string text = (string)this.odata[this.row * this.num_odata + (sbyte)this.oindex[idx]];
				return text;
			}

			// decodeXSTRING
			private byte[] decodeXSTRING(int idx) {
				byte[] result = (byte[])this.odata[this.row * this.num_odata + (sbyte)this.oindex[idx]];
				return result;
			}

			// decodeTABLE
			private global::com.sap.mw.jco.RemoteFunctions.Table decodeTABLE(int idx) {
				global::com.sap.mw.jco.RemoteFunctions.Table table = (global::com.sap.mw.jco.RemoteFunctions.Table)this.odata[this.row * this.num_odata + (sbyte)this.oindex[idx]];
				if (table != null) {
					table.firstRow();
				}
				return table;
			}

			// createConversionException
			protected internal virtual global::com.sap.mw.jco.RemoteFunctions.ConversionException createConversionException(int index, string to_type) {
				global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
				global::com.sap.mw.jco.RemoteFunctions.ConversionException result = new global::com.sap.mw.jco.RemoteFunctions.ConversionException(stringBuffer.append("Cannot convert field ").append(this.name[index]).append(" of type ").append(global::com.sap.mw.jco.RemoteFunctions.getJCOTypeString((int)(sbyte)this.type[index])).append(" to ").append(to_type).toString());
				return result;
			}

			// getChar
			public virtual char getChar(int index) {
				checkRowCapacity();
				int i = (sbyte)this.type[index];
				if (i == 0 || i == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRING) {
					string text = (i != 0) ? this.decodeSTRING(index) : this.decodeCHAR(index);
					if (text == null || text.Length == 0) {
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
