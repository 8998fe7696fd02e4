using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		// <summary>The container class for structures.</summary>
		[global::IKVM.Attributes.SourceFile("JCO.java")]
		[global::IKVM.Attributes.Implements(new string[] {
				"java.lang.Cloneable",
				"java.io.Serializable"})]
		[global::IKVM.Attributes.InnerClass(null, (global::IKVM.Attributes.Modifiers)9)]
		public class Structure : global::com.sap.mw.jco.RemoteFunctions.Record
		, global::java.lang.Cloneable.__Interface, global::java.io.Serializable.__Interface {

			// <summary>Creates a structure with the given name.</summary>
			// <param name="name">The name of the structure</param>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Structure(string name)
				: base(STRUCTURE, name) {
				global::System.GC.KeepAlive(this);
			}

			// <summary>Creates a structure from a given structure definition represented by the IMetaData</summary>
			// <param name="meta_data">The metadata representing the structure</param>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Structure(global::com.sap.mw.jco.IMetaData meta_data)
				: base(STRUCTURE, meta_data) {
				global::System.GC.KeepAlive(this);
			}

			// <summary>Creates a structure by copying the contents of the specified row of the given table.</summary>
			// <param name="value">the structure's source</param>
			// <param name="row">the row to be copied into the structure</param>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Structure(global::com.sap.mw.jco.RemoteFunctions.Table value, int row)
				: base(STRUCTURE, value.getMetaData()) {
				// The row length must be set before the buffer is sized, or the buffer would not
				// fit the copied row.
				this.row_length = value.row_length;
				this.ensureBufferCapacity();
				// A row starts at row * row_length; for example, row 3 with 40 chars per row
				// copies chars 120 to 159.
				global::java.lang.System.arraycopy(value.data, row * value.row_length, this.data, 0, this.row_length);
				for (int i = 0; i < value.num_odata; i++) {
					// Object slots are laid out num_odata per row, so the slots of row r start at
					// r * num_odata.
					object odata = value.odata[row * value.num_odata + i];
					if (odata != null) {
						if (odata is global::com.sap.mw.jco.RemoteFunctions.Record) {
							odata = ((global::com.sap.mw.jco.RemoteFunctions.Record)odata).clone();
						}
						else if (odata is byte[]) {
							odata = ((byte[])odata).Clone();
						}
					}
					this.odata[i] = odata;
				}

				global::System.GC.KeepAlive(this);
			}

			// <summary>Creates a deep copy of the given structure</summary>
			// <param name="value">the structure to be cloned.</param>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Structure(global::com.sap.mw.jco.RemoteFunctions.Structure value)
				: base((global::com.sap.mw.jco.RemoteFunctions.Record)value) {
				global::System.GC.KeepAlive(this);
			}

			// <summary>Creates a new Structure as current row of the given table.</summary>
			// <param name="value">the source of the structure</param>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Structure(global::com.sap.mw.jco.RemoteFunctions.Table value)
				: this(value, value.getRow()) {
				global::System.GC.KeepAlive(this);
			}

			// Keep this value unchanged so data serialized earlier still deserializes.
			private const long serialVersionUID = 110011052001L;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public static void NoOp() {
			}

			[global::IKVM.Attributes.HideFromJava]
			static Structure() {
			}
		}
	}
}
