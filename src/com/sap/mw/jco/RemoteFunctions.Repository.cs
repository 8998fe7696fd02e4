/*
 * Reads a remote function's parameter list over a client connection and turns it into a MetaData
 * object, one entry per import, export, changing, table or exception row. The backend version from
 * getVersion and the partner codepage pick which static row layout is used and whether character
 * lengths are negated. From version 462 on, parameters whose type is unresolved, structure or
 * table are refined through extra DDIF_FIELDINFO_GET calls. For versions 201 to 459 a second call,
 * FUNCTION_IMPORT_INTERFACE, marks parameters optional. The result then passes through
 * queryFunctionInterfaceEpilog before it is returned. A Repository is built either from pool names
 * or from one fixed client.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;

namespace com.sap.mw.jco
{
public partial class RemoteFunctions : java.lang.Object
	{
	[SourceFile("JCO.java")]
	[Implements(new string[] { "com.sap.mw.jco.IRepository" })]
	[InnerClass((string) null, Modifiers.Public | Modifiers.Static)]
	public partial class Repository : RemoteFunctions.BasicRepository, IRepository
	{
		// Starts as an empty array, so the count in the trace message never sees null.
		protected internal string[] pool_names;

		protected internal int repository_version;

		protected internal RemoteFunctions.Client client;

		// Row layouts for the interface table, one per version band; queryFunctionInterface picks
		// one of funint_v2 to funint_v6u by version and codepage.
		protected internal static RemoteFunctions.MetaData funint_v2;

		protected internal static RemoteFunctions.MetaData funint_v3;

		protected internal static RemoteFunctions.MetaData funint_v4;

		protected internal static RemoteFunctions.MetaData funint_v5;

		protected internal static RemoteFunctions.MetaData funint_v6u;

		// Parallel to ABAP_EXIDS: the type name at an index maps to the type character at the same
		// index.
		protected internal static string[] ABAP_TYPES;

		protected internal static char[] ABAP_EXIDS;

		protected internal static RemoteFunctions.MetaData dfies_v6u;

		protected internal static RemoteFunctions.MetaData dfies_v5;

		protected internal static RemoteFunctions.MetaData x030l_v4;

		protected internal static RemoteFunctions.MetaData x030l_v6u;

		protected internal static RemoteFunctions.MetaData x030l_v5;

		protected internal static RemoteFunctions.MetaData rsexc_v3;

		protected internal static RemoteFunctions.MetaData rsimp_v3;

		protected internal static RemoteFunctions.MetaData rstbl_v3;

		protected internal static RemoteFunctions.MetaData fields_v2;

		protected internal static RemoteFunctions.MetaData fields_v3;

		protected internal static RemoteFunctions.MetaData dfies_v4;

		protected internal static RemoteFunctions.MetaData ddtypelist_v5;

		protected internal static RemoteFunctions.MetaData ddtypelist_v6u;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void InitializeStatics()
		{
		}

		// Wraps one pool name into a one-element array, so the trace shows that name instead of a
		// count.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Repository(string name, string pool_name)
			: this(name, new string[1]
			{
				pool_name
			})
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Repository(string name, string[] pool_names)
			: base(name)
		{
			this.pool_names = new string[0];
			this.repository_version = 0;
			this.client = null;
			// A null array keeps the empty default; with two names the trace reads "2 pool(s)".
			if (pool_names != null)
			{
				this.pool_names = pool_names;
			}
			if (trace_level > 0)
			{
				fireTrace(1, new StringBuffer("[JAV-LAYER] JCO.Repository create Repository with ").append((this.pool_names.Length == 1) ? this.pool_names[0] : java.lang.String.valueOf(this.pool_names.Length)).append(" pool(s)").toString());
			}
		}

		// Keeps the given client and an empty pool list, skipping the trace.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Repository(string name, RemoteFunctions.Client client)
			: base(name)
		{
			this.pool_names = new string[0];
			this.repository_version = 0;
			this.client = client;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IMetaData queryFunctionInterface(RemoteFunctions.Client client, string name)
		{
			if (client == null)
			{
				throw new RemoteFunctions.Exception(106, "JCO_ERROR_RESOURCE", "Invalid connection encountered");
			}
			RemoteFunctions.ParameterList importList = RemoteFunctions.createParameterList();
			RemoteFunctions.ParameterList tableList = RemoteFunctions.createParameterList();
			// Only versions above 463 read the codepage, so older partners are never treated as
			// unicode.
			int version = this.getVersion(client);
			bool unicode = false;
			if (version > 463)
			{
				string codepage = java.lang.String.instancehelper_trim(client.getAttributes().getPartnerCodepage());
				// The codepage is trimmed and its first character decides: a leading '4' counts as
				// unicode.
				unicode = codepage[0] == '4';
			}
			// Character lengths are multiplied by this, so a 30-character FUNCNAME is sent as -60
			// on unicode and 30 otherwise.
			int lengthFactor = !unicode ? 1 : (-2);
			importList.appendValue("FUNCNAME", RemoteFunctions.TYPE_CHAR, lengthFactor * 30, name);
			RemoteFunctions.Table funint;
			// Bands: 200–299 use v2, 300–399 v3, 400–499 v4, 500+ non-unicode v5, 500+ unicode
			// v6u; anything below 200 reaches the throw.
			if (version >= 200 && version < 300)
			{
				funint = RemoteFunctions.createTable(RemoteFunctions.Repository.funint_v2);
			}
			else if (version >= 300 && version < 400)
			{
				funint = RemoteFunctions.createTable(RemoteFunctions.Repository.funint_v3);
			}
			else if (version >= 400 && version < 500)
			{
				funint = RemoteFunctions.createTable(RemoteFunctions.Repository.funint_v4);
			}
			else if (version >= 500 && !unicode)
			{
				funint = RemoteFunctions.createTable(RemoteFunctions.Repository.funint_v5);
			}
			else
			{
				if (version < 500 || !unicode)
				{
					throw new RemoteFunctions.Exception(108, "JCO_ERROR_INTERNAL", "Wrong repository version = " + Integer.toString(version) + " encountered");
				}
				funint = RemoteFunctions.createTable(RemoteFunctions.Repository.funint_v6u);
			}
			tableList.appendValue("PARAMS", funint);
			RemoteFunctions.Function function = new RemoteFunctions.Function("RFC_GET_FUNCTION_INTERFACE", importList, null, tableList);
			this.execute(client, function);
			MetaData metaData = new MetaData(name);
			int i = 0;
			while (i < funint.getNumRows())
			{
				int flags = 0;
				funint.setRow(i);
				// Column 0's first character is the parameter class: I, E, C, T or X; other
				// classes are skipped below.
				char paramClass = funint.getString(0)[0];
				// The optional marker is column 11 for versions up to 200 or from 460, otherwise
				// trimmed column 9.
				string optional = (version <= 200 || version >= 460) ? funint.getString(11) : java.lang.String.instancehelper_trim(funint.getString(9));
				string tabName = funint.getString(2);
				string fieldName = funint.getString(3);
				string exid = funint.getString(4);
				// -1 marks an unresolved type; an empty type column is looked up as a space.
				int jcoType = (sbyte)RemoteFunctions.getJCOType((0 < exid.Length) ? exid[0] : ' ');
				string defaultValue = null;
				string description = java.lang.String.instancehelper_trim(funint.getString(10));
				description = ((0 < description.Length) ? description : null);
				// For unresolved import, export or changing rows, the type name in column 2 is
				// matched against ABAP_TYPES, and the loop stops at the first match because
				// jcoType is no longer -1.
				if (jcoType == -1 && (paramClass == 'I' || paramClass == 'E' || paramClass == 'C'))
				{
					int typeIndex = 0;
					while (typeIndex < RemoteFunctions.Repository.ABAP_TYPES.Length && jcoType == -1)
					{
						if (tabName.Equals((object)RemoteFunctions.Repository.ABAP_TYPES[typeIndex]))
						{
							jcoType = (sbyte)RemoteFunctions.getJCOType(RemoteFunctions.Repository.ABAP_EXIDS[typeIndex]);
						}
						typeIndex++;
					}
				}
				// From 462 on, non-exception, non-table rows with unresolved, structure or table
				// type get a dictionary lookup; a table type with an empty field name falls
				// through both branches unchanged.
				if (version >= 462 && paramClass != 'X' && paramClass != 'T' && (jcoType == -1 || jcoType == RemoteFunctions.TYPE_STRUCTURE || jcoType == RemoteFunctions.TYPE_TABLE))
				{
					RemoteFunctions.ParameterList fieldInfoImport = RemoteFunctions.createParameterList();
					RemoteFunctions.ParameterList fieldInfoExport = RemoteFunctions.createParameterList();
					fieldInfoImport.appendValue("TABNAME", RemoteFunctions.TYPE_CHAR, lengthFactor * 30, tabName);
					fieldInfoImport.appendValue("ALL_TYPES", RemoteFunctions.TYPE_CHAR, lengthFactor * 1, "X");
					// With a field name, the field's own type character comes from DFIES_WA column
					// 13, and for structures or tables its column 6 replaces tabName.
					if (0 < fieldName.Length)
					{
						fieldInfoImport.appendValue("LFIELDNAME", RemoteFunctions.TYPE_CHAR, lengthFactor * 132, fieldName);
						RemoteFunctions.Structure fieldInfo = RemoteFunctions.createStructure(unicode ? RemoteFunctions.Repository.dfies_v6u : RemoteFunctions.Repository.dfies_v5);
						fieldInfoExport.appendValue("DFIES_WA", fieldInfo);
						RemoteFunctions.Function fieldInfoGet = new RemoteFunctions.Function("DDIF_FIELDINFO_GET", fieldInfoImport, fieldInfoExport, null);
						this.execute(client, fieldInfoGet);
						exid = fieldInfo.getString(13);
						jcoType = (sbyte)RemoteFunctions.getJCOType((0 < exid.Length) ? exid[0] : ' ');
						if (jcoType == RemoteFunctions.TYPE_STRUCTURE || jcoType == RemoteFunctions.TYPE_TABLE)
						{
							tabName = fieldInfo.getString(6);
						}
					}
					else if (jcoType == -1 || jcoType == RemoteFunctions.TYPE_STRUCTURE)
					{
						// DDOBJTYPE is appended first, so getString(0) below reads it back after
						// the call.
						fieldInfoExport.appendValue("DDOBJTYPE", RemoteFunctions.TYPE_CHAR, lengthFactor * 31, (string)null);
						RemoteFunctions.Structure header = RemoteFunctions.createStructure((version >= 500) ? (unicode ? RemoteFunctions.Repository.x030l_v6u : RemoteFunctions.Repository.x030l_v5) : RemoteFunctions.Repository.x030l_v4);
						fieldInfoExport.appendValue("X030L_WA", header);
						RemoteFunctions.Function fieldInfoGet = new RemoteFunctions.Function("DDIF_FIELDINFO_GET", fieldInfoImport, fieldInfoExport, null);
						this.execute(client, fieldInfoGet);
						// Byte 13 of the header: bit 1 set with bit 2 clear adds
						// NESTED_TYPE1_STRUCTURE, e.g. 0x01 qualifies but 0x03 does not.
						int headerFlags = (sbyte)header.getByteArray(13)[0];
						if ((headerFlags & 1) != 0 && (headerFlags & 2) == 0)
						{
							flags |= IMetaData.NESTED_TYPE1_STRUCTURE;
						}
						string objectType = fieldInfoExport.getString(0);
						// INTTAB, TRANSP, POOL and CLUSTER map to structure, TTYP to table, any
						// other object type back to -1.
						if (java.lang.String.instancehelper_equalsIgnoreCase(objectType, "INTTAB") || java.lang.String.instancehelper_equalsIgnoreCase(objectType, "TRANSP") || java.lang.String.instancehelper_equalsIgnoreCase(objectType, "POOL") || java.lang.String.instancehelper_equalsIgnoreCase(objectType, "CLUSTER"))
						{
							jcoType = RemoteFunctions.TYPE_STRUCTURE;
						}
						else if (java.lang.String.instancehelper_equalsIgnoreCase(objectType, "TTYP"))
						{
							jcoType = RemoteFunctions.TYPE_TABLE;
						}
						else
						{
							jcoType = -1;
						}
					}
				}
				if (paramClass == 'I')
				{
					flags |= IMetaData.IMPORT_PARAMETER;
					// Any non-space first character counts as optional; an empty string does not.
					if (0 < optional.Length && optional[0] != ' ')
					{
						flags |= IMetaData.OPTIONAL_PARAMETER;
					}
					// Import, export and changing rows still unresolved here default to a
					// structure.
					if (jcoType == -1)
					{
						jcoType = RemoteFunctions.TYPE_STRUCTURE;
					}
					defaultValue = java.lang.String.instancehelper_trim(funint.getString(9));
					defaultValue = ((0 < defaultValue.Length) ? defaultValue : null);
				}
				else if (paramClass == 'E')
				{
					flags |= IMetaData.EXPORT_PARAMETER;
					if (jcoType == -1)
					{
						jcoType = RemoteFunctions.TYPE_STRUCTURE;
					}
				}
				else if (paramClass == 'C')
				{
					flags |= IMetaData.IMPORT_PARAMETER | IMetaData.EXPORT_PARAMETER;
					if (jcoType == -1)
					{
						jcoType = RemoteFunctions.TYPE_STRUCTURE;
					}
					defaultValue = java.lang.String.instancehelper_trim(funint.getString(9));
					defaultValue = ((0 < defaultValue.Length) ? defaultValue : null);
				}
				else if (paramClass == 'T')
				{
					// Table rows discard any nested-structure flag set above and are always typed
					// as tables.
					flags = 0;
					if (0 < optional.Length && optional[0] != ' ')
					{
						flags |= IMetaData.OPTIONAL_PARAMETER;
					}
					jcoType = RemoteFunctions.TYPE_TABLE;
				}
				else if (paramClass == 'X')
				{
					flags = 0;
					jcoType = RemoteFunctions.TYPE_EXCEPTION;
					// Exceptions without a text use their own name from column 1 as the
					// description.
					if (description == null)
					{
						description = funint.getString(1);
					}
				}
				else
				{
					// The counter must advance before continue, or the loop would revisit the same
					// row forever.
					i++;
					continue;
				}
				// Column 7's length is negated on unicode, mirroring lengthFactor; an empty
				// tabName is stored as null.
				metaData.addInfo(funint.getString(1), jcoType, funint.getInt(7) * (unicode ? -1 : 1), -1, funint.getInt(8), defaultValue, description, flags, (object)((0 < tabName.Length) ? tabName : null), (IExtendedFieldMetaData)null);
				i++;
			}
			// Versions 201–459 get optional flags from FUNCTION_IMPORT_INTERFACE; no unicode case
			// is possible here, which is why FUNCNAME uses a plain 30.
			if (version > 200 && version < 460)
			{
				RemoteFunctions.Table exceptionTable = RemoteFunctions.createTable(RemoteFunctions.Repository.rsexc_v3);
				RemoteFunctions.Table importTable = RemoteFunctions.createTable(RemoteFunctions.Repository.rsimp_v3);
				RemoteFunctions.Table exportTable = RemoteFunctions.createTable(RemoteFunctions.Repository.rstbl_v3);
				RemoteFunctions.Table tablesTable = RemoteFunctions.createTable(RemoteFunctions.Repository.rstbl_v3);
				importList = RemoteFunctions.createParameterList();
				RemoteFunctions.ParameterList exportList = RemoteFunctions.createParameterList();
				tableList = RemoteFunctions.createParameterList();
				importList.appendValue("FUNCNAME", RemoteFunctions.TYPE_CHAR, 30, name);
				exportList.addInfo("GLOBAL_FLAG", RemoteFunctions.TYPE_CHAR, 30);
				exportList.addInfo("REMOTE_CALL", RemoteFunctions.TYPE_CHAR, 30);
				exportList.addInfo("UPDATE_TASK", RemoteFunctions.TYPE_CHAR, 30);
				tableList.appendValue("EXCEPTION_LIST", RemoteFunctions.TYPE_TABLE, 24, exceptionTable);
				tableList.appendValue("EXPORT_PARAMETER", RemoteFunctions.TYPE_TABLE, 24, exportTable);
				tableList.appendValue("IMPORT_PARAMETER", RemoteFunctions.TYPE_TABLE, 24, importTable);
				tableList.appendValue("TABLES_PARAMETER", RemoteFunctions.TYPE_TABLE, 24, tablesTable);
				RemoteFunctions.Function importInterface = new RemoteFunctions.Function("FUNCTION_IMPORT_INTERFACE", importList, exportList, tableList);
				this.execute(client, importInterface);
				int j = 0;
				// j bounds the loop by row count while nextRow moves the table cursor.
				while (j < importTable.getNumRows())
				{
					string optional = java.lang.String.instancehelper_trim(importTable.getString(4));
					// A non-empty trimmed column 4 marks the matching import parameter optional;
					// only the first name match with the import flag is changed.
					if (1 <= optional.Length)
					{
						string parameter = importTable.getString(0);
						int index = 0;
						while (index < metaData.name.Length)
						{
							if (((sbyte)metaData.flags[index] & IMetaData.IMPORT_PARAMETER) != 0 && metaData.name[index].Equals((object)parameter))
							{
								metaData.flags[index] = (byte)(metaData.flags[index] | IMetaData.OPTIONAL_PARAMETER);
								break;
							}
							index++;
						}
					}
					j++;
					importTable.nextRow();
				}
				int k = 0;
				while (k < tablesTable.getNumRows())
				{
					// Same rule for table parameters, matched by name among entries typed as
					// tables, using column 3.
					string optional = java.lang.String.instancehelper_trim(tablesTable.getString(3));
					if (1 <= optional.Length)
					{
						string parameter = tablesTable.getString(0);
						int index = 0;
						while (index < metaData.name.Length)
						{

							if ((sbyte)metaData.type[index] == RemoteFunctions.TYPE_TABLE && metaData.name[index].Equals((object)parameter))
							{
								metaData.flags[index] = (byte)(metaData.flags[index] | IMetaData.OPTIONAL_PARAMETER);
								break;
							}
							index++;
						}
					}
					k++;
					tablesTable.nextRow();
				}
			}
			// The interface table is rewound to its first row before it is passed on with the
			// finished metadata.
			funint.firstRow();
			this.queryFunctionInterfaceEpilog(client, metaData, funint);
			return metaData;
		}
	}
	}
}
