/*
 * Runs one incoming remote function call on the server side and brackets each call with optional
 * monitoring. dispatchRequest first copies changing parameters from the import list into the
 * export list, then either hands the whole function to handleRequest or, when m_call_model is
 * nonzero, recasts the parameter lists as Request and Response records, appends the table
 * parameters to both and passes the records to handleRequest. The record names and type bits it
 * changes are restored in a finally block, so the function's lists come out as they went in.
 * beginCall and endCall open and close the monitoring records.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.sap.mw.jco
{
    
	using StringBuffer = java.lang.StringBuffer;
	public partial class RemoteFunctions
	{
		
		public partial class Server:Connection, java.lang.Runnable
		{
			[LineNumberTable(new byte[] { 
			        187, 136, 107, 255, 32, 75, 103, 103, 102, 103, 
			        127, 56, 140, 111, 127, 48, 255, 125, 59, 255, 
			        160, 71, 76, 107, 134, 136, 109, 110, 184, 103, 
			        105, 114, 173, 109, 110, 184, 99, 103, 105, 114, 
			        109, 169, 118, 104, 121, 127, 3, 121, 255, 3, 
			        60, 239, 72, 107, 138, 138, 107, 170, 104, 107, 
			        115, 109, 103, 185, 245, 56, 255, 91, 77, 159, 
			        83, 127, 160, 68, 114, 169, 103, 114, 255, 160, 
			        77, 70, 107, 135, 135, 107, 159, 46, 191, 19, 
			        109, 103, 105, 105, 103, 223, 44, 121, 127, 34, 
			        159, 10, 125, 191, 50
			    })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[ThrowsAttribute(new string[] { "java.lang.Exception" })]
			protected internal virtual void  dispatchRequest(Function function)
			{
				if (RemoteFunctions.trace_level > 2)
				{
					RemoteFunctions.fireTrace(3, new StringBuffer().append("[JAV-LAYER] dispatchRequest( ").append(function != null?function.getName():"null").append(")    enter").ToString());
				}
				try
				{
					ParameterList importList = function.getImportParameterList();
					ParameterList exportList = function.getExportParameterList();
					if (importList != null)
					{
						int importFieldCount = importList.getFieldCount();
						for (int importIndex = 0; importIndex < importFieldCount; importIndex++)
						{
							// A field that is both import and export is copied into the export
							// field of the same name, but only if that export field is also
							// flagged as import.
							if (importList.isExport(importIndex))
							{
								try
								{
									int exportIndex = exportList.indexOf(importList.getName(importIndex));
									if (exportList.isImport(exportIndex))
									{
										exportList.setValue(importList.getValue(importIndex), exportIndex);
									}
								}
								catch (System.Exception ignored) when (!(ignored is java.lang.Error))
								{
									// a changing parameter without a matching export parameter is left as it is
								}
							}
						}
					}
					
					// Record call model: the handler receives an import and an export record
					// instead of the function object.
					if (m_call_model != 0)
					{
						string import_rec_name = null;
						string export_rec_name = null;
						ParameterList tableList = function.getTableParameterList();
						Request importRecord = (Request) function.getImportParameterList();
						// With tables but no import list, an empty Request named after the
						// function is created so the tables still have a record to be appended to.
						if (importRecord == null && tableList != null)
						{
							Request.InitializeRequestType();
							importRecord = new Request(function.getName(), function.getExceptionList());
						}
						if (importRecord != null)
						{
							// The record's own name is saved here and set back in the finally
							// block below, together with the type bit set on the next line.
							import_rec_name = importRecord.rec_name;
							importRecord.rec_type = (byte) ((sbyte) importRecord.rec_type | 16);
							importRecord.rec_name = function.getName();
						}
						
						Response exportRecord = (Response) function.getExportParameterList();
						if (exportRecord == null && tableList != null)
						{
							Response.EnsureStaticInit();
							exportRecord = new Response(function.getName(), function.getExceptionList());
						}
						// save_num_fields holds the export field count before any tables are
						// appended, so table i is found at save_num_fields + i; with 3 export
						// fields and 2 tables, the tables sit at indices 3 and 4.
						int save_num_fields = 0;
						if (exportRecord != null)
						{
							export_rec_name = exportRecord.rec_name;
							exportRecord.rec_type = (byte) ((sbyte) exportRecord.rec_type | Record.RESPONSE);
							exportRecord.rec_name = function.getName();
							save_num_fields = exportRecord.num_fields;
						}
						
						int tableListFieldCount = tableList == null?0:tableList.getFieldCount();
						int fieldIndex;
						// Each table is appended to both records and flagged HIDDEN_PARAMETER, and
						// both records refer to the same Table object that the table list holds.
						for (fieldIndex = 0; fieldIndex < tableListFieldCount; fieldIndex++)
						{
							importRecord.appendValue(tableList.getName(fieldIndex), tableList.getTable(fieldIndex));
							int lastImportField = importRecord.num_fields - 1;
							importRecord.flags[lastImportField] = (byte) ((sbyte) importRecord.flags[lastImportField] | HIDDEN_PARAMETER);
							exportRecord.appendValue(tableList.getName(fieldIndex), tableList.getTable(fieldIndex));
							int lastExportField = exportRecord.num_fields - 1;
							exportRecord.flags[lastExportField] = (byte) ((sbyte) exportRecord.flags[lastExportField] | HIDDEN_PARAMETER);
						}
						
						try
						{
							if (RemoteFunctions.trace_level > 0)
							{
								traceBeforeDispatchRequest(importRecord, exportRecord);
							}
							handleRequest(importRecord, exportRecord);
							if (RemoteFunctions.trace_level > 0)
							{
								traceAfterDispatchRequest(importRecord, exportRecord);
							}
							
							// The handler may have put a different Table object in the export
							// record; only when the reference differs is the result carried back
							// to the table list.
							for (fieldIndex = 0; fieldIndex < tableListFieldCount; fieldIndex++)
							{
								Table tableField = tableList.getTable(fieldIndex);
								if (!ReferenceEquals(exportRecord.getTable(save_num_fields + fieldIndex), tableField))
								{
									// With bit 0 of m_dispatch_mode set, the original Table object
									// keeps its identity and gets the new rows; otherwise the
									// table list entry is replaced by the handler's table.
									if ((m_dispatch_mode & 1) != 0)
									{
										tableField.clear();
										tableField.copyFrom(exportRecord.getTable(save_num_fields + fieldIndex));
									}
									else
									{
										tableList.setValue(exportRecord.getTable(save_num_fields + fieldIndex), fieldIndex);
									}
								}
							}
						}
						finally
						{
							// Clears bit 16 on the import record and bit 32 on the export record
							// and restores the saved names, also when handleRequest throws.
							if (importRecord != null)
							{
								importRecord.rec_type = (byte) ((sbyte) importRecord.rec_type & (unchecked((sbyte) ~ 16)));
								importRecord.rec_name = import_rec_name;
							}
							if (exportRecord != null)
							{
								exportRecord.rec_type = (byte) ((sbyte) exportRecord.rec_type & (unchecked((sbyte) ~ 32)));
								exportRecord.rec_name = export_rec_name;
							}
						}
					}
					else
					{
						// Function call model: the handler works directly on the function's own
						// parameter lists.
						if (RemoteFunctions.trace_level > 0)
						{
							traceBeforeDispatchRequest(function);
						}
						handleRequest(function);
						if (RemoteFunctions.trace_level > 0)
						{
							traceAfterDispatchRequest(function);
						}
					}
				}
				catch (System.Exception ex)
				{
					if (RemoteFunctions.trace_level > 2)
					{
						java.io.StringWriter str = new java.io.StringWriter();
						java.io.PrintWriter w = new java.io.PrintWriter(str);
						java.lang.Throwable.instancehelper_printStackTrace(ex, w);
						w.close();
						RemoteFunctions.fireTrace(3, new StringBuffer().append("[JAV-LAYER] Exception in dispatchRequest( ").append(function != null?function.getName():"null").append("):").append(str.getBuffer()).ToString());
					}
					// After optional tracing, every exception is rethrown except a
					// java.lang.Throwable that is neither an Error nor an Exception, which is
					// dropped here.
					if (!(ex is java.lang.Throwable) || ex is java.lang.Error || ex is java.lang.Exception)
					{
						throw;
					}
				}
				finally
				{
					if (RemoteFunctions.trace_level > 2)
					{
						RemoteFunctions.fireTrace(3, new StringBuffer().append("[JAV-LAYER] dispatchRequest( ").append(function != null?function.getName():"null").append(")    leave").ToString());
					}
				}
			}
			
			/// <summary>
			/// Default TID check accepts every TID; the TID hooks below do nothing unless a
			/// subclass overrides them.
			/// </summary>
			protected internal virtual bool onCheckTID(string tid)
			{
				return true;
			}
			
			protected internal virtual void  onConfirmTID(string tid)
			{
			}
			
			protected internal virtual void  onCommit(string tid)
			{
			}
			
			protected internal virtual void  onRollback(string tid)
			{
			}
			
			[LineNumberTable(new byte[] { 
			        188, 146, 108, 113, 107, 240, 71, 118, 235, 70, 
			        118, 254, 91
			    })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal protected override void  beginCall()
			{
				// Monitoring runs only when the MONITOR_ON bit is set in the mode.
				if ((RemoteFunctions.GetMode() & MONITOR_ON) != 0)
				{
					jarm_monitor = com.sap.mw.jco.util.Jarm.getRequestMonitor(null, "com.sap.mw.jco.JCO.Server");
					if (jarm_monitor != null)
					{
						jarm_monitor.startComponent("com.sap.mw.jco.JCO.Server");
					}
					// The Dsr monitor is created on first use and only once passport bytes exist;
					// it is kept in dsr_monitor for later calls.
					if (dsr_monitor == null && passport_bytes != null)
					{
						dsr_monitor = com.sap.mw.jco.util.Dsr.createMonitor();
					}
					if (dsr_monitor != null && passport_bytes != null)
					{
						dsr_monitor.openDsrRecord(getConnectionHandle(), 1, passport_bytes, start_time);
					}
				}
			}
			
			[LineNumberTable(new byte[] { 
			        188, 194, 108, 107, 103, 127, 3, 107, 235, 70, 
			        118, 255, 23, 93
			    })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal protected override void  endCall()
			{
				if ((RemoteFunctions.GetMode() & MONITOR_ON) != 0)
				{
					if (jarm_monitor != null)
					{
						// The user is taken from the connection attributes, or null when there are
						// none, before the component and request are ended.
						RemoteFunctions.Attributes attributes = getAttributes();
						jarm_monitor.setUser(attributes == null?(string) null:attributes.getUser());
						jarm_monitor.endComponent();
						jarm_monitor.endRequest();
					}
					if (dsr_monitor != null && passport_bytes != null)
					{
						// Closes the Dsr record opened in beginCall with the call's function name,
						// timings and sent and received byte counts.
						dsr_monitor.closeDsrRecord(getConnectionHandle(), 1, rfm_name, time_total, time_middleware, time_handle_request, num_sent_bytes, num_received_bytes);
					}
				}
			}
		}
	}
}
