/*
 * Keeps a table as consecutive rows in the shared row buffers of Record: raw characters in data,
 * object columns in odata, and one opcode byte per row. Every structural change (append, insert,
 * delete, clear) also adds an int to delta. The top three bits of that int hold the operation and
 * the low 29 bits hold a row count or position, so the record of changes stays compact. Buffer
 * capacity grows ahead of num_rows through ensureBufferCapacity, and row is the cursor that insert
 * and delete leave on the affected row.
 */
using System;
using com.sap.mw.jco.util;
using IKVM.Attributes;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		[Implements(new string[] { "java.lang.Cloneable", "java.io.Serializable" })]
		public partial class Table : RemoteFunctions.Record, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
		{
			// Number of rows the buffers are sized for; zero means none are allocated yet, and it
			// can run ahead of num_rows.
			private int row_capacity;
			// When positive, each growth adds this many rows plus one; otherwise capacity grows by
			// a factor of 1.2 plus 10.
			private int row_capacity_increment;
			private const long serialVersionUID = 110011052001L;
			// Opcodes kept per row and in delta entries; a row still at OP_NOOP has not been
			// touched since the buffers were set up.
			protected internal const byte OP_NOOP = (byte)0;
			protected internal const byte OP_APPEND = (byte)1;
			protected internal const byte OP_INSERT = (byte)2;
			protected internal const byte OP_DELETE = (byte)3;
			protected internal const byte OP_UPDATE = (byte)4;
			protected internal const byte OP_CLEAR = (byte)5;
			// A delta entry is (op << OP_SHIFT) | value; OP_OPCODE_MASK selects the top three bits
			// and OP_VALUE_MASK the low 29.
			protected internal const int OP_SHIFT = 29;
			protected internal const int OP_OPCODE_MASK = -536870912;
			protected internal const int OP_VALUE_MASK = 536870911;

			public virtual void appendRow()
			{
				// Inserting at num_rows counts as an append, so the row gets OP_APPEND and the
				// delta an APPEND of 1.
				insertRow(num_rows);
			}

			public Table(string name) : base(TABLE, name)
			{
				row_capacity = 0;
				row_capacity_increment = 0;
			}

			public Table(IMetaData meta_data) : base(TABLE, meta_data)
			{
				row_capacity = 0;
				row_capacity_increment = 0;
			}

			public override void clear()
			{
				// An empty table returns at once, so clearing it twice adds no CLEAR entry.
				if (num_rows == 0)
					return;
				data = new char[0];
				odata = new object[0];
				opcode = new byte[0];
				// The CLEAR entry carries how many rows were dropped, so it must be written before
				// num_rows is zeroed.
				appendDelta(5, num_rows);
				row_capacity = 0;
				num_rows = 0;
				row = 0;
			}

			public virtual void ensureBufferCapacity(int required_rows)
			{
				int saved_num_rows;
				// Example: capacity 0 and 1 row required gives max(2, 2) = 2; capacity 10 with no
				// increment gives (int)(12 + 10) = 22, raised to 31 if 30 rows are required.
				if (required_rows <= row_capacity)
					return;
				if (row_capacity <= 0)
					row_capacity = java.lang.Math.max(required_rows + 1, 2);
				else
				{
					row_capacity = row_capacity_increment > 0 ? row_capacity_increment + row_capacity + 1 : (int)(row_capacity * 1.2 + (double)10);
					row_capacity = java.lang.Math.max(required_rows + 1, row_capacity);
				}
				saved_num_rows = num_rows;
				// num_rows is raised to the new capacity only for the base call, which sizes the
				// buffers from num_rows; the finally restores the real count even when that call
				// throws.
				num_rows = row_capacity;
				try
				{
					base.ensureBufferCapacity();
					// Initializes every row from index row_capacity down to the old row count, so
					// no new slot keeps stale content.
					for (int row = num_rows; row >= saved_num_rows; row += -1)
						initializeRow(row);
				}
				finally
				{
					num_rows = saved_num_rows;
				}
			}

			public void firstRow()
			{
				row = 0;
			}

			public override int copyFrom(RemoteFunctions.Record source)
			{
				int saved_num_rows = num_rows;
				int result = base.copyFrom(source);
				// One APPEND entry for the source's row count, and each row the base copy added is
				// marked OP_APPEND.
				appendDelta(1, source.num_rows);
				for (int i = saved_num_rows; i < num_rows; i++)
					opcode[i] = (byte)1;
				return result;
			}

			public virtual void appendRows(int num_rows)
			{
				// A count below one changes nothing and records no delta.
				if (num_rows < 1)
					return;
				int first_new_row = this.num_rows;
				// The cursor moves to the first new row.
				row = this.num_rows;
				ensureBufferCapacity(this.num_rows + num_rows);
				this.num_rows += num_rows;
				// The loop starts one past the last row, so only indices below this.num_rows are
				// marked; with 3 rows plus 2, rows 3 and 4 get OP_APPEND.
				for (int i = this.num_rows; i >= first_new_row; i += -1)
				{
					if (i < this.num_rows)
						opcode[i] = (byte)1;
				}
				appendDelta(1, num_rows);
			}

			public virtual void trimToRows()
			{
				// Nothing to do when empty or when capacity already equals the row count.
				if (num_rows == 0 || num_rows == row_capacity)
					return;
				// The char buffer keeps one row beyond num_rows, while odata and opcode shrink to
				// exactly num_rows.
				int data_length = (num_rows + 1) * row_length;
				char[] tmp_data = data;
				data = new char[data_length];
				java.lang.System.arraycopy((object)tmp_data, 0, (object)data, 0, java.lang.Math.min(tmp_data.Length, data.Length));
				int odata_length = num_rows * num_odata;
				object[] tmp_odata = odata;
				odata = new object[odata_length];
				java.lang.System.arraycopy((object)tmp_odata, 0, (object)odata, 0, java.lang.Math.min(tmp_odata.Length, odata.Length));
				byte[] tmp_opcode = opcode;
				opcode = new byte[num_rows];
				java.lang.System.arraycopy((object)tmp_opcode, 0, (object)opcode, 0, java.lang.Math.min(tmp_opcode.Length, opcode.Length));
				row_capacity = num_rows;
			}

			[Obsolete]
			protected internal override void copyContent(RemoteFunctions.Record rsrc, RemoteFunctions.Record rdest)
			{
				RemoteFunctions.Table source = (RemoteFunctions.Table)(object)rsrc;
				RemoteFunctions.Table destination = (RemoteFunctions.Table)(object)rdest;
				// Capacity settings are copied before the base copy, so the destination keeps the
				// source's growth behaviour.
				destination.row_capacity = source.row_capacity;
				destination.row_capacity_increment = source.row_capacity_increment;
				base.copyContent(source, destination);
			}

			[Obsolete]
			protected internal virtual void copyRaw(RemoteFunctions.Structure src)
			{
				copyRaw(src, 0);
			}

			[Obsolete]
			private void copyRaw(RemoteFunctions.Record src, int src_row)
			{
				// Copies one row of raw characters from src_row of the source into the current row
				// of this table.
				int dest_offset = boffset[0] + row * row_length;
				int src_offset = src.boffset[0] + src_row * src.row_length;
				java.lang.System.arraycopy((object)src.data, src_offset, (object)data, dest_offset, row_length);
				if (src.odata != null)
				{
					// The object columns are read from the source's current row.
					int src_odata_offset = src.row * src.num_odata;
					for (int col = 0; col < src.num_odata; col++)
					{
						object obj = src.odata[col + src_odata_offset];
						if (obj != null)
						{
							// Records and byte arrays are cloned so the two tables share no
							// mutable objects; strings are kept as they are.
							if (obj is RemoteFunctions.Record)
								obj = ((RemoteFunctions.Record)obj).clone();
							else if (obj is string)
								obj = (string)obj;
							else if (obj is byte[])
								obj = ((byte[])obj).Clone();
						}
						odata[row * num_odata + col] = obj;
					}
				}
				setModified(row);
			}

			protected internal override void setModified(int row)
			{
				base.setModified(row);
				// Only an untouched row becomes UPDATE, so an appended or inserted row keeps its
				// own opcode when it is later changed.
				if ((int)opcode[row] == 0)
					opcode[row] = (byte)4;
			}

			public bool isEmpty()
			{
				return num_rows == 0;
			}

			protected internal virtual void appendDelta(byte opcode, int opvalue)
			{
				int op;
				op = (sbyte)opcode;
				// The base marker is called for row 0 on every structural change, as well as on
				// row edits.
				base.setModified(0);
				// Consecutive appends are merged: an APPEND of 2 followed by an APPEND of 3
				// becomes a single APPEND of 5.
				if (op == 1 && delta != null && delta.Length > 0)
				{
					int lastdelta;
					int lastop;
					lastdelta = delta[delta.Length - 1];
					// Unsigned shift, so the sign bit of the stored int does not spread into the
					// extracted opcode.
					lastop = (sbyte)((uint)(lastdelta & -536870912) >> 29);
					if (lastop == op)
					{
						opvalue += lastdelta & 536870911;
						delta[delta.Length - 1] = op << 29 | opvalue & 536870911;
						return;
					}
				}
				int[] olddelta = delta;
				// Grows the delta array by exactly one entry and copies the old entries across.
				delta = new int[(olddelta != null ? olddelta.Length : 0) + 1];
				if (olddelta != null)
					java.lang.System.arraycopy((object)olddelta, 0, (object)delta, 0, olddelta.Length);
				delta[delta.Length - 1] = op << 29 | opvalue & 536870911;
			}

			public virtual void insertRow(int pos)
			{
				int op;
				// The kind is chosen before clamping: insertRow(-5) is an INSERT at 0, and
				// insertRow(99) on 3 rows is an APPEND at 3.
				op = pos >= num_rows ? 1 : 2;
				pos = java.lang.Math.min(java.lang.Math.max(pos, 0), num_rows);
				ensureBufferCapacity(num_rows + 1);
				row = pos;
				// Rows are shifted upward starting from the end so nothing is overwritten; with 3
				// rows and pos 1, rows 2 and 1 move to 3 and 2.
				for (int i = num_rows; i > pos; i += -1)
				{
					java.lang.System.arraycopy((object)data, (i - 1) * row_length, (object)data, i * row_length, row_length);
					java.lang.System.arraycopy((object)odata, (i - 1) * num_odata, (object)odata, i * num_odata, num_odata);
					opcode[i] = opcode[i - 1];
				}
				num_rows++;
				initializeRow(pos);
				if (op == 1)
				{
					opcode[pos] = (byte)1;
					appendDelta(1, 1);
				}
				else
				{
					opcode[pos] = (byte)2;
					appendDelta(2, pos);
				}
			}

			public virtual void deleteRow(int pos)
			{
				if (pos < 0 || pos >= num_rows)
					return;
				// Each later row moves down one place; the last iteration copies from index
				// num_rows, the slot just past the rows.
				for (int i = pos; i < num_rows; i++)
				{
					java.lang.System.arraycopy((object)data, (i + 1) * row_length, (object)data, i * row_length, row_length);
					java.lang.System.arraycopy((object)odata, (i + 1) * num_odata, (object)odata, i * num_odata, num_odata);
					// Opcodes move one place down, except for the last row, which has no
					// successor.
					if (i < num_rows - 1)
						opcode[i] = opcode[i + 1];
				}
				appendDelta(3, pos);
				num_rows--;
				if (odata != null)
				{
					// Object slots past the new end are set to null so they no longer keep their
					// values reachable.
					for (int i = (num_rows + 1) * num_odata; i < odata.Length; i++)
						odata[i] = null;
				}
				// The cursor is clamped into range; when the last row is deleted, it becomes -1.
				int temp1 = java.lang.Math.min(java.lang.Math.max(row, 0), num_rows - 1);
				row = temp1;
			}
		}
	}
}
