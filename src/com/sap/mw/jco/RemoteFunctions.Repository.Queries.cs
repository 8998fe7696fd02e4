using System;
using System.Threading;
using java.io;
using java.lang;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		public partial class Repository : BasicRepository, IRepository
		{
			public IMetaData queryStructureDefinition(Client client, string name)
			{
				if (client == null)
				{
					throw new Exception(106, "JCO_ERROR_RESOURCE", "Invalid connection encountered");
				}
				MetaData metaData = null;
				ParameterList importList = RemoteFunctions.createParameterList();
				ParameterList exportList = RemoteFunctions.createParameterList();
				ParameterList tableList = RemoteFunctions.createParameterList();
				int version = this.getVersion(client);
				bool unicode = false;
				if (RemoteFunctions.trace_level > 2)
				{
					RemoteFunctions.fireTrace(3, new StringBuffer().append("[JAV-LAYER] Client.queryStructureDefinition(\"").append(name).append("\") enter [SUCCESS]").toString());
					RemoteFunctions.fireTrace(3, new StringBuffer().append("[JAV-LAYER] Client.getRepositoryVersion() = ").append(version).append(" [SUCCESS]").toString());
				}
				if (version > 463)
				{
					string codepage = client.getAttributes().getPartnerCodepage().Trim();
					if (codepage[0] == '4')
					{
						unicode = true;
					}
				}
				int lengthFactor = unicode ? -2 : 1;
				if (version >= 200 && version < 400)
				{
					bool release3 = version >= 300;
					if (RemoteFunctions.trace_level > 2)
					{
						RemoteFunctions.fireTrace(3, "[JAV-LAYER] Client.queryStructureDefinition()  ");
					}
					importList.appendValue("TABNAME", 0, release3 ? RemoteFunctions.TYPE_INT1 : RemoteFunctions.TYPE_XSTRING, name);
					exportList.addInfo("TABLENGTH", 8, 4);
					Table fields = RemoteFunctions.createTable(release3 ? fields_v3 : fields_v2);
					tableList.appendValue("FIELDS", fields);
					Function function = new Function("RFC_GET_STRUCTURE_DEFINITION", importList, exportList, tableList);
					this.execute(client, function);
					int rows = fields.getNumRows();
					metaData = new MetaData(name, rows);
					metaData.setTabLength(exportList.getInt(0));
					for (int row = 0; row < rows; row++)
					{
						string exid = fields.getString(6);
						int type = (sbyte)RemoteFunctions.getJCOType(exid.Length <= 0 ? ' ' : exid[0]);
						metaData.addInfo(fields.getString(1), type, fields.getInt(4), fields.getInt(3), fields.getInt(5));
						fields.nextRow();
					}
					fields.firstRow();
					this.queryStructureInterfaceEpilog(client, metaData, fields);
				}
				else if (version >= 400 && version < 462)
				{
					importList.appendValue("TABNAME", 0, RemoteFunctions.TYPE_XSTRING, name);
					importList.appendValue("ALL_TYPES", 0, 1, "X");
					Structure header = RemoteFunctions.createStructure(FieldInfoLayoutV4);
					exportList.appendValue("X030L_WA", header);
					Structure fieldInfo = RemoteFunctions.createStructure(dfies_v4);
					exportList.appendValue("DFIES_WA", fieldInfo);
					fieldInfo.setValue("", 0);
					Table fieldTable = RemoteFunctions.createTable(dfies_v4);
					tableList.appendValue("DFIES_TAB", fieldTable);
					Function function = new Function("DDIF_FIELDINFO_GET", importList, exportList, tableList);
					this.execute(client, function);
					if (fieldTable.getNumRows() == 0)
					{
						importList.setValue(fieldInfo.getString(6), 0);
						this.execute(client, function);
					}
					int rows = fieldTable.getNumRows();
					metaData = new MetaData(name, rows);
					metaData.setTabLength(header.getInt(4));
					for (int row = 0; row < rows; row++)
					{
						string exid = fieldTable.getString(13);
						int type = (sbyte)RemoteFunctions.getJCOType(exid.Length <= 0 ? ' ' : exid[0]);
						metaData.addInfo(fieldTable.getString(1), type, fieldTable.getInt(9), fieldTable.getInt(4), fieldTable.getInt(11), (string)null, fieldTable.getString(27), 0, (object)null, (IExtendedFieldMetaData)null);
						fieldTable.nextRow();
					}
					fieldTable.firstRow();
					this.queryStructureInterfaceEpilog(client, metaData, fieldTable);
				}
				else if (version >= 462)
				{
					importList.appendValue("TABNAME", 0, lengthFactor * RemoteFunctions.TYPE_XSTRING, name);
					importList.appendValue("ALL_TYPES", 0, lengthFactor * 1, "X");
					bool unicodeLayout = version >= 500 && unicode;
					MetaData headerMetaData = version < 500 ? FieldInfoLayoutV4 : (unicode ? FieldInfoLayoutV6Unicode : FieldInfoLayoutV5);
					Structure header = RemoteFunctions.createStructure(headerMetaData);
					Structure fieldInfo = RemoteFunctions.createStructure(unicodeLayout ? dfies_v6u : dfies_v5);
					Table typeList = RemoteFunctions.createTable(unicodeLayout ? ddtypelist_v6u : ddtypelist_v5);
					Table fieldTable = RemoteFunctions.createTable(unicodeLayout ? dfies_v6u : dfies_v5);
					exportList.appendValue("X030L_WA", header);
					exportList.appendValue("DFIES_WA", fieldInfo);
					exportList.appendValue("DDOBJTYPE", 0, lengthFactor * 31, (string)null);
					exportList.appendValue("LINES_DESCR", typeList);
					tableList.appendValue("DFIES_TAB", fieldTable);
					Function function = new Function("DDIF_FIELDINFO_GET", importList, exportList, tableList);
					this.execute(client, function);
					metaData = new MetaData(name);
					if (header.getString(8) == "L")
					{
						if (typeList.getNumRows() == 1)
						{
							fieldTable = typeList.getTable(2);
							metaData.type_name = typeList.getString(0);
						}
						else if (fieldTable.getNumRows() == 0)
						{
							fieldTable.copyFrom(fieldInfo);
						}
					}
					int flags = (sbyte)header.getByteArray(13)[0];
					bool type1 = (flags & 1) != 0 && (flags & 2) == 0;
					metaData.setTabLength(header.getInt(4));
					metaData.type1_data = type1 ? new MetaData.Type1Data(metaData) : null;
					metaData = this.constructMetaData(client, version, unicode, fieldTable, typeList, metaData, null, 0, 1);
					if (metaData.type1_data != null)
					{
						metaData.type1_data.constructMetaData();
					}
				}
				return metaData;
			}
			protected internal virtual IMetaData queryFunctionInterface(string function_name, string pool_name)
			{
				Client client = null;
				try
				{
					client = pool_name == null ? this.client : RemoteFunctions.getClient(pool_name);
					if (null == client && pool_name != null && RemoteFunctions.trace_level > 0)
					{
						Throwable trace = new Throwable().fillInStackTrace();
						StringWriter stringWriter = new StringWriter();
						trace.printStackTrace(new PrintWriter(stringWriter));
						RemoteFunctions.fireTrace(1, new StringBuffer().append("[JAV-LAYER] Error: client equals null, pool ").append(pool_name).append(" stack des calls:")
							.append(stringWriter.getBuffer())
							.append("\n")
							.toString());
					}
					return this.queryFunctionInterface(client, function_name);
				}
				catch (Exception ex)
				{
					if ((ex.getGroup() == 102 || ex.getGroup() == 105) && client != null)
					{
						try
						{
							client.disconnect(false);
							client.connect();
							return this.queryFunctionInterface(client, function_name);
						}
						catch (java.lang.Exception)
						{
							throw ex;
						}
					}
					throw;
				}
				finally
				{
					if (pool_name != null && client != null)
					{
						RemoteFunctions.releaseClient(client);
					}
				}
			}
			protected internal virtual IMetaData queryStructureDefinition(string structure_name, string pool_name)
			{
				Client client = null;
				try
				{
					client = pool_name == null ? this.client : RemoteFunctions.getClient(pool_name);
					if (null == client && pool_name != null && RemoteFunctions.trace_level > 0)
					{
						Throwable trace = new Throwable().fillInStackTrace();
						StringWriter stringWriter = new StringWriter();
						trace.printStackTrace(new PrintWriter(stringWriter));
						RemoteFunctions.fireTrace(1, new StringBuffer().append("[JAV-LAYER] Error: client equals null, pool ").append(pool_name).append(" stack des calls:")
							.append(stringWriter.getBuffer())
							.append("\n")
							.toString());
					}
					return this.queryStructureDefinition(client, structure_name);
				}
				catch (Exception ex)
				{
					if ((ex.getGroup() == 102 || ex.getGroup() == 105) && client != null)
					{
						try
						{
							client.disconnect(false);
							client.connect();
							return this.queryStructureDefinition(client, structure_name);
						}
						catch (java.lang.Exception)
						{
							throw ex;
						}
					}
					throw;
				}
				finally
				{
					if (pool_name != null && client != null)
					{
						RemoteFunctions.releaseClient(client);
					}
				}
			}
			protected internal int getVersion(Client client)
			{
				if (client == null || !client.isValid())
				{
					string message = "JCO.Client not connected in repository call";
					throw new Exception(102, "JCO_ERROR_COMMUNICATION", message);
				}
				try
				{
					this.repository_version = client.getAttributes().getPartnerReleaseNumber();
				}
				catch (System.Exception)
				{
				}
				return this.repository_version;
			}
			protected internal static MetaData funint_v2 { get { return CachedMetaDataOne; } }
			protected internal static MetaData funint_v3 { get { return CachedMetaDataTwo; } }
			protected internal static MetaData funint_v4 { get { return CachedMetaDataThree; } }
			protected internal static MetaData funint_v5 { get { return CachedMetaDataFour; } }
			protected internal static MetaData funint_v6u { get { return CachedMetaDataFive; } }
			protected internal virtual void execute(Client client, Function function)
			{
				if (client == this.client)
				{
					object @lock;
					Monitor.Enter(@lock = this.client);
					try
					{
						client.execute(function);
					}
					finally
					{
						Monitor.Exit(@lock);
					}
				}
				else
				{
					client.execute(function);
				}
			}
			protected internal static string[] ABAP_TYPES { get { return AbapTypeNames; } }
			protected internal static char[] ABAP_EXIDS { get { return AbapExidChars; } }
			protected internal static MetaData dfies_v6u { get { return CachedFuncintV2; } }
			protected internal static MetaData dfies_v5 { get { return CachedFuncintV3; } }
			protected internal static MetaData FieldInfoLayoutV4 { get { return CachedFuncintV4; } }
			protected internal static MetaData FieldInfoLayoutV6Unicode { get { return CachedFuncintV5; } }
			protected internal static MetaData FieldInfoLayoutV5 { get { return CachedFuncintV6u; } }
			protected internal static MetaData rsexc_v3 { get { return CachedDfiesV6u; } }
			protected internal static MetaData rsimp_v3 { get { return CachedDfiesV5; } }
			protected internal static MetaData TableListV3 { get { return CachedX030lV4; } }
			protected internal virtual void queryFunctionInterfaceEpilog(Client client, MetaData meta_data, Table funint)
			{
			}
			protected internal static MetaData fields_v2 { get { return CachedX030lV6u; } }
			protected internal virtual void queryStructureInterfaceEpilog(Client client, MetaData meta_data, Table fields)
			{
			}
			protected internal static MetaData fields_v3 { get { return CachedX030lV5; } }
			protected internal static MetaData dfies_v4 { get { return CachedRsexcV3; } }
			protected internal static MetaData ddtypelist_v5 { get { return CachedRsimpV3; } }
			protected internal static MetaData ddtypelist_v6u { get { return CachedRstblV3; } }
		}
	}
}
