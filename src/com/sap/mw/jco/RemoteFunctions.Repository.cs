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
		protected internal string[] pool_names;

		protected internal int repository_version;

		protected internal RemoteFunctions.Client client;

		internal static RemoteFunctions.MetaData CachedMetaDataOne;

		internal static RemoteFunctions.MetaData CachedMetaDataTwo;

		internal static RemoteFunctions.MetaData CachedMetaDataThree;

		internal static RemoteFunctions.MetaData CachedMetaDataFour;

		internal static RemoteFunctions.MetaData CachedMetaDataFive;

		internal static string[] AbapTypeNames;

		internal static char[] AbapExidChars;

		internal static RemoteFunctions.MetaData CachedFuncintV2;

		internal static RemoteFunctions.MetaData CachedFuncintV3;

		internal static RemoteFunctions.MetaData CachedFuncintV4;

		internal static RemoteFunctions.MetaData CachedFuncintV5;

		internal static RemoteFunctions.MetaData CachedFuncintV6u;

		internal static RemoteFunctions.MetaData CachedDfiesV6u;

		internal static RemoteFunctions.MetaData CachedDfiesV5;

		internal static RemoteFunctions.MetaData CachedX030lV4;

		internal static RemoteFunctions.MetaData CachedX030lV6u;

		internal static RemoteFunctions.MetaData CachedX030lV5;

		internal static RemoteFunctions.MetaData CachedRsexcV3;

		internal static RemoteFunctions.MetaData CachedRsimpV3;

		internal static RemoteFunctions.MetaData CachedRstblV3;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void InitializeStatics()
		{
		}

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
			if (pool_names != null)
			{
				this.pool_names = pool_names;
			}
			if (trace_level > 0)
			{
				int num = 1;
				fireTrace(num, new StringBuffer("[JAV-LAYER] JCO.Repository create Repository with ").append((this.pool_names.Length == 1) ? this.pool_names[0] : java.lang.String.valueOf(this.pool_names.Length)).append(" pool(s)").toString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Repository(string name, RemoteFunctions.Client client)
			: base(name)
		{
			this.pool_names = new string[0];
			this.repository_version = 0;
			this.client = null;
			this.client = client;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IMetaData queryFunctionInterface(RemoteFunctions.Client client, string name)
		{
			if (client == null)
			{
				RemoteFunctions.Exception ex = new RemoteFunctions.Exception(106, "JCO_ERROR_RESOURCE", "Invalid connection encountered");

				throw ex;
			}
			RemoteFunctions.ParameterList parameterList = RemoteFunctions.createParameterList();
			RemoteFunctions.ParameterList parameterList2 = RemoteFunctions.createParameterList();
			int version = this.getVersion(client);
			int num = 0;
			if (version > 463)
			{
				string text = java.lang.String.instancehelper_trim(client.getAttributes().getPartnerCodepage());
				num = text[0] == '4' ? 1 : 0;
			}
			int num2 = (num == 0) ? 1 : (-2);
			new MetaData(name);
			parameterList.appendValue("FUNCNAME", 0, num2 * RemoteFunctions.TYPE_XSTRING, name);
			RemoteFunctions.Table table;
			if (version >= 200 && version < 300)
			{
				table = RemoteFunctions.createTable((IMetaData)RemoteFunctions.Repository.funint_v2);
			}
			else if (version >= 300 && version < 400)
			{
				table = RemoteFunctions.createTable((IMetaData)RemoteFunctions.Repository.funint_v3);
			}
			else if (version >= 400 && version < 500)
			{
				table = RemoteFunctions.createTable((IMetaData)RemoteFunctions.Repository.funint_v4);
			}
			else if (version >= 500 && num == 0)
			{
				table = RemoteFunctions.createTable((IMetaData)RemoteFunctions.Repository.funint_v5);
			}
			else
			{
				if (version < 500 || num == 0)
				{
					throw new RemoteFunctions.Exception(108, "JCO_ERROR_INTERNAL", "Wrong repository version = " + Integer.toString(version) + " encountered");
				}
				table = RemoteFunctions.createTable((IMetaData)RemoteFunctions.Repository.funint_v6u);
			}
			parameterList2.appendValue("PARAMS", table);
			RemoteFunctions.Function function = new RemoteFunctions.Function("RFC_GET_FUNCTION_INTERFACE"

, parameterList, (RemoteFunctions.ParameterList)null, parameterList2);
			this.execute(client, function);
			MetaData metaData = new MetaData(name);
			int i = 0;
			while (i < table.getNumRows())
			{
				int num3 = 0;
				table.setRow(i);
				int num4 = (int)table.getString(0)[0];
				string text = (version <= 200 || version >= 460) ? table.getString(11) : java.lang.String.instancehelper_trim(table.getString(9));
				string text2 = table.getString(2);
				string text3 = table.getString(3);
				string text4 = table.getString(4);
				int jCOType = (sbyte)RemoteFunctions.getJCOType((0 < text4.Length) ? text4[0] : ' ');
				string text5 = null;
				string text6 = java.lang.String.instancehelper_trim(table.getString(RemoteFunctions.TYPE_INT1));
				text6 = ((0 < text6.Length) ? text6 : null);
				if (jCOType == -1 && (num4 == 73 || num4 == 69 || num4 == 67))
				{
					int num5 = 0;
					while (num5 < RemoteFunctions.Repository.ABAP_TYPES.Length && jCOType == -1)
					{
						if (text2.Equals((object)RemoteFunctions.Repository.ABAP_TYPES[num5]))
						{
							jCOType = (sbyte)RemoteFunctions.getJCOType(RemoteFunctions.Repository.ABAP_EXIDS[num5]);
						}
						num5++;
					}
				}
				if (version >= 462 && num4 != 88 && num4 != 84 && (jCOType == -1 || jCOType == RemoteFunctions.TYPE_STRUCTURE || jCOType == RemoteFunctions.TYPE_TABLE))
				{
					RemoteFunctions.ParameterList parameterList3 = RemoteFunctions.createParameterList();
					RemoteFunctions.ParameterList parameterList4 = RemoteFunctions.createParameterList();
					parameterList3.appendValue("TABNAME", 0, num2 * RemoteFunctions.TYPE_XSTRING, text2);
					parameterList3.appendValue("ALL_TYPES", 0, num2 * 1, "X");
					if (0 < text3.Length)
					{
						parameterList3.appendValue("LFIELDNAME", 0, num2 * 132, text3);
						RemoteFunctions.Structure structure = RemoteFunctions.createStructure((IMetaData)((num != 0) ? RemoteFunctions.Repository.dfies_v6u : RemoteFunctions.Repository.dfies_v5));
						parameterList4.appendValue("DFIES_WA", structure);
						RemoteFunctions.Function function2 = new RemoteFunctions.Function("DDIF_FIELDINFO_GET", parameterList3, parameterList4, (RemoteFunctions.ParameterList)null);
						this.execute(client, function2);
						text4 = structure.getString(13);
						jCOType = (sbyte)RemoteFunctions.getJCOType((0 < text4.Length) ? text4[0] : ' ');
						if (jCOType == RemoteFunctions.TYPE_STRUCTURE || jCOType == RemoteFunctions.TYPE_TABLE)
						{
							text2 = structure.getString(6);
						}
					}
					else if (jCOType == -1 || jCOType == RemoteFunctions.TYPE_STRUCTURE)
					{
						parameterList4.appendValue("DDOBJTYPE", 0, num2 * 31, (string)null);
						RemoteFunctions.Structure structure2 = RemoteFunctions.createStructure((IMetaData)((version >= 500) ? ((num != 0) ? RemoteFunctions.Repository.FieldInfoLayoutV6Unicode : RemoteFunctions.Repository.FieldInfoLayoutV5) : RemoteFunctions.Repository.FieldInfoLayoutV4));
						parameterList4.appendValue("X030L_WA", structure2);
						RemoteFunctions.Function function3 = new RemoteFunctions.Function("DDIF_FIELDINFO_GET", parameterList3, parameterList4, (RemoteFunctions.ParameterList)null);
						this.execute(client, function3);
						int num6 = (sbyte)structure2.getByteArray(13)[0];
						int num7 = ((num6 & 1) != 0 && (num6 & 2) == 0) ? 1 : 0;
						if (num7 != 0)
						{
							num3 |= 128;
						}
						string text7 = parameterList4.getString(0);
						if (java.lang.String.instancehelper_equalsIgnoreCase(text7, "INTTAB") || java.lang.String.instancehelper_equalsIgnoreCase(text7, "TRANSP") || java.lang.String.instancehelper_equalsIgnoreCase(text7, "POOL") || java.lang.String.instancehelper_equalsIgnoreCase(text7, "CLUSTER"))
						{
							jCOType = RemoteFunctions.TYPE_STRUCTURE;
						}
						else if (java.lang.String.instancehelper_equalsIgnoreCase(text7, "TTYP"))
						{
							jCOType = RemoteFunctions.TYPE_TABLE;
						}
						else
						{
							jCOType = -1;
						}
					}
				}
				if (num4 == 73)
				{
					num3 |= 1;
					if (0 < text.Length && text[0] != ' ')
					{
						num3 |= 4;
					}
					if (jCOType == -1)
					{
						jCOType = RemoteFunctions.TYPE_STRUCTURE;
					}
					text5 = java.lang.String.instancehelper_trim(table.getString(9));
					text5 = ((0 < text5.Length) ? text5 : null);
				}
				else if (num4 == 69)
				{
					num3 |= 2;
					if (jCOType == -1)
					{
						jCOType = RemoteFunctions.TYPE_STRUCTURE;
					}
				}
				else if (num4 == 67)
				{
					num3 |= 3;
					if (jCOType == -1)
					{
						jCOType = RemoteFunctions.TYPE_STRUCTURE;
					}
					text5 = java.lang.String.instancehelper_trim(table.getString(9));
					text5 = ((0 < text5.Length) ? text5 : null);
				}
				else if (num4 == 84)
				{
					num3 = 0;
					if (0 < text.Length && text[0] != ' ')
					{
						num3 |= 4;
					}
					jCOType = RemoteFunctions.TYPE_TABLE;
				}
				else if (num4 == 88)
				{
					num3 = 0;
					jCOType = RemoteFunctions.TYPE_EXCEPTION;
					if (text6 == null)
					{
						text6 = table.getString(1);
					}
				}
				else
				{
					i++;
					continue;
				}
				metaData.addInfo(table.getString(1), jCOType, table.getInt(7) * ((num == 0) ? 1 : (-1)), -1, table.getInt(8), text5, text6, num3, (object)((0 < text2.Length) ? text2 : null), (IExtendedFieldMetaData)null);
				i++;
			}
			if (version > 200 && version < 460)
			{
				RemoteFunctions.Table table2 = RemoteFunctions.createTable((IMetaData)RemoteFunctions.Repository.rsexc_v3);
				RemoteFunctions.Table table3 = RemoteFunctions.createTable((IMetaData)RemoteFunctions.Repository.rsimp_v3);
				RemoteFunctions.Table table4 = RemoteFunctions.createTable((IMetaData)RemoteFunctions.Repository.TableListV3);
				RemoteFunctions.Table table5 = RemoteFunctions.createTable((IMetaData)RemoteFunctions.Repository.TableListV3);
				parameterList = RemoteFunctions.createParameterList();
				RemoteFunctions.ParameterList parameterList5 = RemoteFunctions.createParameterList();
				parameterList2 = RemoteFunctions.createParameterList();
				parameterList.appendValue("FUNCNAME", 0, RemoteFunctions.TYPE_XSTRING, name);
				parameterList5.addInfo("GLOBAL_FLAG", 0, RemoteFunctions.TYPE_XSTRING);
				parameterList5.addInfo("REMOTE_CALL", 0, RemoteFunctions.TYPE_XSTRING);
				parameterList5.addInfo("UPDATE_TASK", 0, RemoteFunctions.TYPE_XSTRING);
				parameterList2.appendValue("EXCEPTION_LIST", RemoteFunctions.TYPE_TABLE, 24, (object)table2);
				parameterList2.appendValue("EXPORT_PARAMETER", RemoteFunctions.TYPE_TABLE, 24, (object)table4);
				parameterList2.appendValue("IMPORT_PARAMETER", RemoteFunctions.TYPE_TABLE, 24, (object)table3);
				parameterList2.appendValue("TABLES_PARAMETER", RemoteFunctions.TYPE_TABLE, 24, (object)table5);
				RemoteFunctions.Function function4 = new RemoteFunctions.Function("FUNCTION_IMPORT_INTERFACE", parameterList, parameterList5, parameterList2);
				this.execute(client, function4);
				int j = 0;
				while (j < table3.getNumRows())
				{
					string text = java.lang.String.instancehelper_trim(table3.getString(4));
					if (1 <= text.Length)
					{
						string text8 = table3.getString(0);
						int num8 = 0;
						while (num8 < metaData.name.Length)
						{
							if (((sbyte)metaData.flags[num8] & 1) != 0 && metaData.name[num8].Equals((object)text8))
							{
								metaData.flags[num8] = (byte)(metaData.flags[num8] | 4);
								break;
							}
							num8++;
						}
					}
					j++;
					table3.nextRow();
				}
				int k = 0;
				while (k < table5.getNumRows())
				{
					string text = java.lang.String.instancehelper_trim(table5.getString(3));
					if (1 <= text.Length)
					{
						string text9 = table5.getString(0);
						int num11 = 0;
						while (num11 < metaData.name.Length)
						{

							if ((sbyte)metaData.type[num11] == RemoteFunctions.TYPE_TABLE && metaData.name[num11].Equals((object)text9))
							{
								metaData.flags[num11] = (byte)(metaData.flags[num11] | 4);
								break;
							}
							num11++;
						}
					}
					k++;
					table5.nextRow();
				}
			}
			table.firstRow();
			this.queryFunctionInterfaceEpilog(client, metaData, table);
			return (IMetaData)metaData;
		}
	}
	}
}
