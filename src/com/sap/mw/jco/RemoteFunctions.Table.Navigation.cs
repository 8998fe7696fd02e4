/*
 * Builds tables by copying another table or a single structure, and offers static raw copies of
 * rows. It refuses metadata changes once rows exist and moves a current-row cursor. Navigation
 * clamps the cursor into 0..num_rows-1, using 0 for an empty table. The return value tells whether
 * the requested move landed on a real row.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using System;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		public partial class Table : global::com.sap.mw.jco.RemoteFunctions.Record, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
		{
			[LineNumberTable(new byte[] {208, 64, 248, 239, 35, 167, 231, 91, 104})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Table(com.sap.mw.jco.RemoteFunctions.Table value) : base(TABLE, value.getMetaData())
			{
				row_capacity = 0;
				row_capacity_increment = 0;
				// The capacity fields are reset before copyContent fills this table from the
				// source.
				copyContent((com.sap.mw.jco.RemoteFunctions.Record)value, (com.sap.mw.jco.RemoteFunctions.Record)this);
			}

			[LineNumberTable(new byte[] {208, 65, 6, 239, 21, 167, 231, 109, 108, 230, 69, 121, 103, 105, 102, 156, 114, 151, 233, 56, 243, 74, 103})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Table(com.sap.mw.jco.RemoteFunctions.Structure value) : base(TABLE, value.getMetaData())
			{
				row_capacity = 0;
				row_capacity_increment = 0;
				row_length = value.row_length;
				// row_length comes from the structure before the one row is appended, and that row
				// then receives the structure's bytes.
				appendRow();
				// The flat field bytes are copied first; the loop below handles the object fields.
				// Records and byte arrays are cloned, so the table does not share them with the
				// structure, while strings are reused.
				global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_2(value.data, 0, data, 0, row_length);
				for (int i = 0; i < value.num_odata; i++)
				{
					object obj = value.odata[i];
					if (obj != null)
					{
						if (obj is global::com.sap.mw.jco.RemoteFunctions.Record)
						{
							obj = ((global::com.sap.mw.jco.RemoteFunctions.Record)obj).clone();
						}
						else if (obj is string)
						{
							obj = (string)obj;
						}
						else if (obj is byte[])
						{
							obj = (byte[])((byte[])obj).Clone();
						}
					}
					odata[i] = obj;
				}
				// The new table is flagged as modified.
				modified = true;
			}

			[LineNumberTable(new byte[] {208, 65, 56, 103})]
			[Obsolete]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal static void copyRaw(global::com.sap.mw.jco.RemoteFunctions.Structure src, global::com.sap.mw.jco.RemoteFunctions.Table dest)
			{
				dest.copyRaw(src);
			}

			[LineNumberTable(new byte[] {208, 65, 69, 191, 7, 250, 69, 103, 103, 104, 103})]
			[Obsolete]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal static void copyRaw(global::com.sap.mw.jco.RemoteFunctions.Table src, int srcrow, global::com.sap.mw.jco.RemoteFunctions.Table dest, int destrow)
			{
				// srcrow must be an existing row, but destrow may be one past the end; with 3
				// destination rows, 3 is accepted and 4 rejected.
				if (srcrow < 0 || srcrow >= src.num_rows || destrow < 0 || destrow > dest.num_rows)
				{
					throw new global::com.sap.mw.jco.RemoteFunctions.Exception(131, "JCO_ERROR_ILLEGAL_ARGUMENT", "Illegal row number in source or destination table.");
				}
				// The destination cursor is saved and restored so the copy does not move the
				// caller's current row.
				int savedRow = dest.row;
				dest.row = destrow;
				dest.copyRaw((global::com.sap.mw.jco.RemoteFunctions.Record)src, srcrow);
				dest.row = savedRow;
			}

			[LineNumberTable(new byte[]
			{
				208, 65, 156, 139, 218, 119,
				103
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void addInfo(string name, int type, int length, int offset, int decimals, string sdefault, string description, int flags, object tab_meta, com.sap.mw.jco.IExtendedFieldMetaData extended)
			{
				// The layout may change only while the table is empty; row_capacity is reset
				// afterwards.
				if (!isEmpty())
				{
					throw new global::com.sap.mw.jco.RemoteFunctions.Exception(128, "JCO_ERROR_NOT_SUPPORTED", "Changing of metadata is not allowed if the table already contains data. Please consult JCo documentation.");
				}
				base.addInfo(name, type, length, offset, decimals, sdefault, description, flags, tab_meta, extended);
				row_capacity = 0;
			}

			public bool isFirstRow()
			{
				// An empty table returns false even though its cursor is 0.
				return (num_rows > 0) && row == 0;
			}

			public bool isLastRow()
			{
				return (num_rows > 0) && row == (num_rows - 1);
			}

			public int getNumRows()
			{
				return num_rows;
			}

			public int getNumColumns()
			{
				return num_fields;
			}

			[LineNumberTable(new byte[] {208, 66, 110, 102})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void deleteAllRows()
			{
				clear();
			}

			public void lastRow()
			{
				// An empty table leaves the cursor at 0.
				row = ((num_rows > 0) ? (num_rows - 1) : 0);
			}

			[LineNumberTable(new byte[] {208, 66, 145, 127, 7, 127, 0})]
			public bool nextRow()
			{
				// With 3 rows and the cursor on 2, the cursor moves to 3 and the method returns
				// false. The cursor is then pulled back to 2.
				row = row + 1;
				bool result = row < num_rows;
				if (row >= num_rows)
				{
					row = num_rows - 1;
				}
				return result;
			}

			[LineNumberTable(new byte[] {208, 66, 166, 127, 2, 115})]
			public bool previousRow()
			{
				// From row 0 the cursor becomes -1 and the method returns false; the cursor is
				// then clamped back to 0.
				row = row - 1;
				bool result = row >= 0;
				if (row < 0)
				{
					row = 0;
				}
				return result;
			}

			public int getRow()
			{
				return row;
			}

			public virtual void setRow(int pos)
			{
				// Out-of-range positions are clamped: with 5 rows, 9 becomes 4 and -2 becomes 0.
				// An empty table gives 0.
				row = pos;
				if (row < 0)
				{
					row = 0;
				}
				else if (row >= num_rows)
				{
					row = ((num_rows > 0) ? (num_rows - 1) : 0);
				}
			}

			[LineNumberTable(new byte[] {208, 67, 25, 108})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void deleteRow()
			{
				// Deletes the row under the cursor.
				deleteRow(row);
			}

			[HideFromJava]
			static Table()
			{
			}
		}
	}
}
