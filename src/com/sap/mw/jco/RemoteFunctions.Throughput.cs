/*
 * Collects call statistics for a connection: call count, elapsed times for each phase and bytes
 * sent and received. Other code adds to these values, reset zeroes them, and toString renders them
 * as an aligned report.
 */
using System;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 9)]
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		[global::IKVM.Attributes.ImplementsAttribute(new System.String[]{"java.lang.Cloneable"})]
		public class Throughput:java.lang.Object, java.lang.Cloneable.__Interface
		{
			// The long counters are totals across calls; reset returns each of them to zero.
			protected internal long num_calls;
			protected internal long time_marshall;
			protected internal long time_unmarshall;
			protected internal long time_middleware;
			protected internal long time_handle_request;
			protected internal long time_total;
			protected internal long num_sent_bytes;
			protected internal long num_received_bytes;
			// Byte counts for import and export data and metadata; nothing in this type reads or
			// resets them.
			protected internal int num_import_bytes;
			protected internal int num_export_bytes;
			protected internal int num_import_meta_bytes;
			protected internal int num_export_meta_bytes;

			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 1772)]
			public Throughput() : base()
			{
			}

			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
																			   global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {166, 166, 222})]
			public override System.Object clone()
			{
				// The copy is taken while holding the instance lock (Synchronized), so the fields
				// are copied together rather than partway through an update.
				try
				{
					return base.clone();
				}
				catch (java.lang.CloneNotSupportedException)
				{
					// Unreachable in practice, because the class implements Cloneable; null is
					// returned instead of a checked exception.
					return null;
				}
			}

			// num_import_bytes and the three other int counters are left as they are.
			public  void  reset()
			{
				this.num_calls = 0L;
				this.time_marshall = 0L;
				this.time_unmarshall = 0L;
				this.time_middleware = 0L;
				this.time_handle_request = 0L;
				this.time_total = 0L;
				this.num_sent_bytes = 0L;
				this.num_received_bytes = 0L;
			}

			public  long getNumCalls()
			{
				return this.num_calls;
			}

			public  long getMarshallTime()
			{
				return this.time_marshall;
			}

			public  long getUnmarshallTime()
			{
				return this.time_unmarshall;
			}

			public  long getMiddlewareTime()
			{
				return this.time_middleware;
			}

			public  long getHandleRequestTime()
			{
				return this.time_handle_request;
			}

			public  long getTotalTime()
			{
				return this.time_total;
			}

			public  long getNumSentBytes()
			{
				return this.num_sent_bytes;
			}

			public  long getNumReceivedBytes()
			{
				return this.num_received_bytes;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {167, 8, 107, 
																		  127, 6, 127, 6, 127, 6, 
																		  127, 6, 127, 6, 127, 6, 
																		  127, 6, 127, 6})]
			public override System.String toString()
			{
				java.lang.StringBuffer s;
				(s = new java.lang.StringBuffer()).append("No. of calls:                   ");
				s.append(this.num_calls);
				s.append(RemoteFunctions.CRLF);
				s.append("No. of bytes sent:              ");
				s.append(this.num_sent_bytes);
				s.append(RemoteFunctions.CRLF);
				s.append("No. of bytes received:          ");
				s.append(this.num_received_bytes);
				s.append(RemoteFunctions.CRLF);
				// The times are shown as stored, and the labels give milliseconds as the unit.
				s.append("Time for marshalling (ms):      ");
				s.append(this.time_marshall);
				s.append(RemoteFunctions.CRLF);
				s.append("Time for unmarshalling (ms):    ");
				s.append(this.time_unmarshall);
				s.append(RemoteFunctions.CRLF);
				s.append("Time for middleware calls (ms): ");
				s.append(this.time_middleware);
				s.append(RemoteFunctions.CRLF);
				s.append("Time for handling request (ms): ");
				s.append(this.time_handle_request);
				s.append(RemoteFunctions.CRLF);
				s.append("Total elapsed time (ms):        ");
				s.append(this.time_total);
				s.append(RemoteFunctions.CRLF);
				return s.toString();
			}
		}
	}
}
