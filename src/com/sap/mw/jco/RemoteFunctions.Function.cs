/*
 * Holds one backend function's name, its import, export and table parameter lists, and its
 * AbapException list. The first constructor takes ready-made lists and gives unnamed ones a
 * default record name. The second builds the lists from an IFunctionTemplate and hands both the
 * import and the export meta data to the Request and to the Response it creates. The accessors
 * return the stored lists themselves, so edits made through them change this function's state.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		// <summary>This class represents a function from the backend to be queried.</summary>
		[global::IKVM.Attributes.SourceFile("JCO.java")]
		[global::IKVM.Attributes.Implements(new string[] {
				"java.io.Serializable"})]
		[global::IKVM.Attributes.InnerClass(null, (global::IKVM.Attributes.Modifiers)9)]
		public partial class Function : global::java.lang.Object, global::java.io.Serializable.__Interface {

			// <summary>Constructor.</summary>
			// <param name="name">name of the function</param>
			// <param name="input">import parameters, may be null</param>
			// <param name="output">export parameters, may be null</param>
			// <param name="tables">table parameters, may be null</param>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Function(string name, global::com.sap.mw.jco.RemoteFunctions.ParameterList input, global::com.sap.mw.jco.RemoteFunctions.ParameterList output, global::com.sap.mw.jco.RemoteFunctions.ParameterList tables) {
				// The names are written into the passed lists, so the caller's objects are renamed
				// too. A list that already has a rec_name keeps it, and a null list stays null.
				if (input != null && input.rec_name == null) {
					input.rec_name = "INPUT";
				}

				if (output != null && output.rec_name == null) {
					output.rec_name = "OUTPUT";
				}

				if (tables != null && tables.rec_name == null) {
					tables.rec_name = "TABLES";
				}

				this.name = name;
				this.import_parameters = input;
				this.export_parameters = output;
				this.table_parameters = tables;
			}

			// <summary>Creates the function from the given function template.</summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Function(global::com.sap.mw.jco.IFunctionTemplate template) {
				this.name = template.getName();

				global::com.sap.mw.jco.IMetaData importMetaData = template.getImportParameterList();
				global::com.sap.mw.jco.IMetaData exportMetaData = template.getExportParameterList();
				global::com.sap.mw.jco.IMetaData tableMetaData = template.getTableParameterList();
				// Read before the lists are built because both Request and Response receive it.
				exception_list = template.getExceptionList();
				// A null import list from the template leaves import_parameters null; the same
				// holds for export and table parameters below.
				if (importMetaData != null) {
					// Sets up Request's static state before the constructor call that relies on
					// it.
					global::com.sap.mw.jco.RemoteFunctions.Request.InitializeRequestType();
					this.import_parameters = new global::com.sap.mw.jco.RemoteFunctions.Request(importMetaData, exportMetaData, exception_list);
					global::com.sap.mw.jco.RemoteFunctions.ParameterList parameterList = import_parameters;
					// The mask -17 clears bit 0x10 and keeps the other bits, so a rec_type of 0x31
					// becomes 0x21.
					parameterList.rec_type = (byte)(parameterList.rec_type & -17);
				}

				if (exportMetaData != null) {
					global::com.sap.mw.jco.RemoteFunctions.Response.EnsureStaticInit();
					this.export_parameters = new global::com.sap.mw.jco.RemoteFunctions.Response(exportMetaData, importMetaData, exception_list);
					global::com.sap.mw.jco.RemoteFunctions.ParameterList parameterList = export_parameters;
					// The mask -33 clears bit 0x20 in the same way, so 0x31 becomes 0x11.
					parameterList.rec_type = (byte)(parameterList.rec_type & -33);
				}

				if (tableMetaData != null) {
					// Table parameters get a plain ParameterList rather than a Request or
					// Response, and their rec_type is left unchanged.
					this.table_parameters = new global::com.sap.mw.jco.RemoteFunctions.ParameterList(tableMetaData);
				}

				exception_list = template.getExceptionList();
			}

			private string name;
			private global::com.sap.mw.jco.RemoteFunctions.ParameterList import_parameters;
			private global::com.sap.mw.jco.RemoteFunctions.ParameterList export_parameters;
			private global::com.sap.mw.jco.RemoteFunctions.ParameterList table_parameters;
			private global::com.sap.mw.jco.RemoteFunctions.AbapException[] exception_list;

			public virtual string getName() {
				return name;
			}

			public virtual global::com.sap.mw.jco.RemoteFunctions.ParameterList getImportParameterList() {
				return this.import_parameters;
			}

			public virtual global::com.sap.mw.jco.RemoteFunctions.ParameterList getExportParameterList() {
				return this.export_parameters;
			}

			public virtual global::com.sap.mw.jco.RemoteFunctions.ParameterList getTableParameterList() {
				return this.table_parameters;
			}

			public virtual global::com.sap.mw.jco.RemoteFunctions.AbapException[] getExceptionList() {
				return this.exception_list;
			}

			private const long serialVersionUID = 110011052001L;
		}
	}
}
