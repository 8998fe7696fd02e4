/*
 * Fetches field layouts for named structures from a remote system and turns them into metadata
 * objects, choosing the remote function and record layouts by the partner's release number. The
 * public string-based overload takes either the repository's own client or a pooled one, and
 * delegates to the client-based overload. The client-based overload reads the release with
 * getVersion, builds import, export and table parameter lists, and runs the call through execute.
 * execute serialises use of the shared client with a lock. When a communication or application
 * error occurs, the call is retried once after reconnecting, and pooled clients are always
 * released afterwards.
 */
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
				// A null client fails at once with error 106, before getVersion's own connection
				// check.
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
				// Only releases above 463 check the codepage. For 462 and 463, unicode stays false
				// and lengthFactor is 1.
				if (version > 463)
				{
					string codepage = client.getAttributes().getPartnerCodepage().Trim();
					// The codepage is trimmed first, so only its first visible character decides
					// the unicode flag.
					if (codepage[0] == '4')
					{
						unicode = true;
					}
				}
				// The negative factor for unicode partners is passed straight into appendValue as
				// the length. Example: a 30-character TABNAME becomes -60.
				int lengthFactor = unicode ? -2 : 1;
				// Releases below 200 match no branch, so metaData stays null and null is returned.
				if (version >= 200 && version < 400)
				{
					bool release3 = version >= 300;
					if (RemoteFunctions.trace_level > 2)
					{
						RemoteFunctions.fireTrace(3, "[JAV-LAYER] Client.queryStructureDefinition()  ");
					}
					// release3 picks both the TABNAME width (10 or 30) and the row layout
					// (fields_v3 or fields_v2).
					importList.appendValue("TABNAME", RemoteFunctions.TYPE_CHAR, release3 ? 10 : 30, name);
					exportList.addInfo("TABLENGTH", RemoteFunctions.TYPE_INT, 4);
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
						// An empty type code is mapped as a blank character. The converted type is
						// narrowed to sbyte before it is stored.
						int type = (sbyte)RemoteFunctions.getJCOType(exid.Length <= 0 ? ' ' : exid[0]);
						metaData.addInfo(fields.getString(1), type, fields.getInt(4), fields.getInt(3), fields.getInt(5));
						fields.nextRow();
					}
					// The table is rewound so the epilog hook reads the rows from the first one
					// again.
					fields.firstRow();
					this.queryStructureInterfaceEpilog(client, metaData, fields);
				}
				else if (version >= 400 && version < 462)
				{
					importList.appendValue("TABNAME", RemoteFunctions.TYPE_CHAR, 30, name);
					importList.appendValue("ALL_TYPES", RemoteFunctions.TYPE_CHAR, 1, "X");
					Structure header = RemoteFunctions.createStructure(x030l_v4);
					exportList.appendValue("X030L_WA", header);
					Structure fieldInfo = RemoteFunctions.createStructure(dfies_v4);
					exportList.appendValue("DFIES_WA", fieldInfo);
					fieldInfo.setValue("", 0);
					Table fieldTable = RemoteFunctions.createTable(dfies_v4);
					tableList.appendValue("DFIES_TAB", fieldTable);
					Function function = new Function("DDIF_FIELDINFO_GET", importList, exportList, tableList);
					this.execute(client, function);
					// If no rows came back, the call is repeated with TABNAME replaced by column 6
					// of the returned DFIES_WA record. The same function object is reused for the
					// retry.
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
					importList.appendValue("TABNAME", RemoteFunctions.TYPE_CHAR, lengthFactor * 30, name);
					importList.appendValue("ALL_TYPES", RemoteFunctions.TYPE_CHAR, lengthFactor * 1, "X");
					// Unicode record layouts are used only from release 500 on. Between 462 and
					// 499, the non-unicode layouts are chosen even for a unicode partner.
					bool unicodeLayout = version >= 500 && unicode;
					MetaData headerMetaData = version < 500 ? x030l_v4 : (unicode ? x030l_v6u : x030l_v5);
					Structure header = RemoteFunctions.createStructure(headerMetaData);
					Structure fieldInfo = RemoteFunctions.createStructure(unicodeLayout ? dfies_v6u : dfies_v5);
					Table typeList = RemoteFunctions.createTable(unicodeLayout ? ddtypelist_v6u : ddtypelist_v5);
					Table fieldTable = RemoteFunctions.createTable(unicodeLayout ? dfies_v6u : dfies_v5);
					exportList.appendValue("X030L_WA", header);
					exportList.appendValue("DFIES_WA", fieldInfo);
					exportList.appendValue("DDOBJTYPE", RemoteFunctions.TYPE_CHAR, lengthFactor * 31, (string)null);
					exportList.appendValue("LINES_DESCR", typeList);
					tableList.appendValue("DFIES_TAB", fieldTable);
					Function function = new Function("DDIF_FIELDINFO_GET", importList, exportList, tableList);
					this.execute(client, function);
					metaData = new MetaData(name);
					// When header column 8 is "L", the fields may come from elsewhere. With
					// exactly one type-list row, they come from that row's nested table, and the
					// type name comes from its column 0. Otherwise, if DFIES_TAB is empty, the
					// single DFIES_WA record is copied into it.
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
					// Only the first byte of header column 13 is read. type1 requires bit 0 set
					// and bit 1 clear. For example, 1 gives true and 3 gives false.
					int flags = (sbyte)header.getByteArray(13)[0];
					bool type1 = (flags & 1) != 0 && (flags & 2) == 0;
					metaData.setTabLength(header.getInt(4));
					metaData.type1_data = type1 ? new MetaData.Type1Data(metaData) : null;
					// constructMetaData returns the object used from here on. Its type1_data, not
					// necessarily the one assigned above, decides the follow-up step.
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
					// A null pool name means the repository's own client is used, and that client
					// is never released in finally.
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
					// Only communication and application errors trigger one disconnect, reconnect
					// and retry on the same client. If the retry fails with any exception, the
					// first error is rethrown.
					if ((ex.getGroup() == Exception.JCO_ERROR_COMMUNICATION || ex.getGroup() == Exception.JCO_ERROR_APPLICATION_EXCEPTION) && client != null)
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
					// Errors in other groups, or errors with no client, propagate unchanged.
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
					// This follows the same client selection, retry and release rules as
					// queryFunctionInterface, but for structure definitions.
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
					if ((ex.getGroup() == Exception.JCO_ERROR_COMMUNICATION || ex.getGroup() == Exception.JCO_ERROR_APPLICATION_EXCEPTION) && client != null)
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
				// A missing or invalid client fails with error 102 before any remote call is made.
				if (client == null || !client.isValid())
				{
					string message = "JCO.Client not connected in repository call";
					throw new Exception(102, "JCO_ERROR_COMMUNICATION", message);
				}
				try
				{
					// The release is cached in repository_version. If reading it throws, the
					// earlier cached value is returned instead.
					this.repository_version = client.getAttributes().getPartnerReleaseNumber();
				}
				catch (System.Exception)
				{
				}
				return this.repository_version;
			}
			protected internal virtual void execute(Client client, Function function)
			{
				// Only the shared repository client is locked, so concurrent callers cannot
				// interleave calls on it. Pooled clients run without this lock.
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
			/// <summary>
			/// This is an empty hook that subclasses can override to post-process function
			/// metadata.
			/// </summary>
			protected internal virtual void queryFunctionInterfaceEpilog(Client client, MetaData meta_data, Table funint)
			{
			}
			/// <summary>
			/// This is an empty hook, called only on the pre-462 paths, after all fields are added
			/// and the table has been rewound.
			/// </summary>
			protected internal virtual void queryStructureInterfaceEpilog(Client client, MetaData meta_data, Table fields)
			{
			}
		}
	}
}
