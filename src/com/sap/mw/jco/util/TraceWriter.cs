/*
 * Writes timestamped trace lines to stdout, stderr or a file that rolls over by size, and renders
 * char or byte arrays as text dump rows. start builds one shared instance under a static lock and
 * points it at a path; the first time it also registers with RemoteFunctions as a trace listener,
 * and stop unregisters it, closes it and clears it. getDefaultTraceWriter keeps a separate stdout
 * instance that is never registered. trace takes the instance lock, so writes and rollovers from
 * different threads do not interleave.
 */
using com.sap.mw.jco;
using java.io;
using java.lang;
using java.text;
using java.util;
namespace com.sap.mw.jco.util
{
	public class TraceWriter : Object, RemoteFunctions.TraceListener
	{
		private static string baseTraceFileName;

		private File traceFile;

		private static object mutex;

		private Writer traceWriter;

		private DateFormat fTime;

		private static TraceWriter defaultTraceWriter;

		private static char[] HEX;

		private static string LF;

		private static TraceWriter self;

		private static int files_count;

		private static string CRLF;

		/// <summary>
		/// 20971520 is 20 × 1024 × 1024 bytes; once the file is larger, trace moves to a new file.
		/// </summary>
		private const int MAX_TRACE_FILE_LENGTH = 20971520;

		public static void ResetStatics()
		{
		}

		public static void start(string path)
		{
			lock (mutex)
			{
				if (TraceWriter.self == null)
				{
					TraceWriter.self = new TraceWriter();
				}
				TraceWriter.self.setPath(path);
			}
		}

		/// <summary>
		/// Each row holds 20 chars: an eight-digit decimal offset, then (if withHex) four hex
		/// digits per char, then the chars themselves. A negative or too-large length dumps the
		/// whole array, and null gives an empty string.
		/// </summary>
		public static string dumpContent(char[] chars, bool withHex, int lengthToDump)
		{
			if (chars == null)
			{
				chars = new char[0];
			}
			if (lengthToDump < 0 || lengthToDump > chars.Length)
			{
				lengthToDump = chars.Length;
			}
			StringBuffer stringBuffer = new StringBuffer();
			int[] offsetDigits = new int[8];
			char[] hexChars = new char[80];
			for (int i = 0; i < lengthToDump; i += 20)
			{
				stringBuffer.append("|");
				for (int j = 0; j < 8; j++)
				{
					// Digit j of the offset is i / 10^j % 10; for example, i = 40 prints 00000040,
					// and offsets above eight digits lose their high digits.
					offsetDigits[j] = i / (int)Math.pow(10.0, (double)j) % 10;
				}
				for (int j = 7; j >= 0; j--)
				{
					stringBuffer.append(offsetDigits[j]);
				}
				stringBuffer.append("|");
				if (withHex)
				{
					for (int k = 0; k < 20; k++)
					{
						if (i + k < lengthToDump)
						{
							// Each char is 16 bits, so it needs four hex digits, written from the
							// highest nibble down.
							hexChars[k * 4] = TraceWriter.HEX[chars[i + k] >> 12 & 15];
							hexChars[k * 4 + 1] = TraceWriter.HEX[chars[i + k] >> 8 & 15];
							hexChars[k * 4 + 2] = TraceWriter.HEX[chars[i + k] >> 4 & 15];
							hexChars[k * 4 + 3] = TraceWriter.HEX[chars[i + k] & 15];
						}
						else
						{
							hexChars[k * 4] = hexChars[k * 4 + 1] = hexChars[k * 4 + 2] = hexChars[k * 4 + 3] = ' ';
						}
					}
					for (int k = 0; k < hexChars.Length; k++)
					{
						// Adds a space every 20 hex digits, which is every five chars.
						if (k != 0 && k % 20 == 0)
						{
							stringBuffer.append(' ');
						}
						stringBuffer.append(hexChars[k]);
					}
					stringBuffer.append('|');
				}
				for (int k = 0; k < 20; k++)
				{
					char c = i + k < lengthToDump ? chars[i + k] : ' ';
					// Control chars and chars not defined in Unicode show as '.' so the dump stays
					// on one line per row.
					stringBuffer.append((Character.isISOControl(c) || !Character.isDefined(c)) ? '.' : c);
				}
				stringBuffer.append('|');
				stringBuffer.append(TraceWriter.LF);
			}
			return stringBuffer.toString();
		}

		/// <summary>
		/// Same row layout, but 40 bytes per row, two hex digits per byte, a space every ten bytes,
		/// and no text column.
		/// </summary>
		public static string dumpContent(byte[] bytes, int lengthToDump)
		{
			if (bytes == null)
			{
				bytes = new byte[0];
			}
			if (lengthToDump < 0 || lengthToDump > bytes.Length)
			{
				lengthToDump = bytes.Length;
			}
			StringBuffer stringBuffer = new StringBuffer();
			int[] offsetDigits = new int[8];
			char[] hexChars = new char[80];
			for (int i = 0; i < lengthToDump; i += 40)
			{
				stringBuffer.append("|");
				for (int j = 0; j < 8; j++)
				{
					offsetDigits[j] = i / (int)Math.pow(10.0, (double)j) % 10;
				}
				for (int j = 7; j >= 0; j--)
				{
					stringBuffer.append(offsetDigits[j]);
				}
				stringBuffer.append("|");
				for (int k = 0; k < 40; k++)
				{
					if (i + k < lengthToDump)
					{
						hexChars[k * 2] = TraceWriter.HEX[bytes[i + k] >> 4 & 15];
						hexChars[k * 2 + 1] = TraceWriter.HEX[bytes[i + k] & 15];
					}
					else
					{
						hexChars[k * 2] = hexChars[k * 2 + 1] = ' ';
					}
				}
				for (int k = 0; k < hexChars.Length; k++)
				{
					if (k != 0 && k % 20 == 0)
					{
						stringBuffer.append(' ');
					}
					stringBuffer.append(hexChars[k]);
				}
				stringBuffer.append('|');
				stringBuffer.append(TraceWriter.LF);
			}
			return stringBuffer.toString();
		}

		private Writer createTraceWriter(string name)
		{
			// Console streams leave traceFile null, which turns off the size check in trace and
			// the close in setPath.
			this.traceFile = null;
			if (name == null)
			{
				name = "stdout";
			}
			Writer writer;
			if (name.Equals("stdout"))
			{
				writer = new OutputStreamWriter(java.lang.System.@out);
			}
			else if (name.Equals("stderr"))
			{
				writer = new OutputStreamWriter(java.lang.System.err);
			}
			else
			{
				// A name that is not an existing directory falls back to the current directory.
				if (!new File(name).isDirectory())
				{
					name = ".";
				}
				SimpleDateFormat simpleDateFormat = new SimpleDateFormat("'JCO'yyMMdd'_'HHmmssSSS");
				StringBuffer stringBuffer = new StringBuffer(name);
				stringBuffer.append(File.separator);
				stringBuffer.append(simpleDateFormat.format(new Date()));
				// Stored without the .trc suffix so trace can build numbered rollover names from
				// it.
				TraceWriter.baseTraceFileName = stringBuffer.toString();
				stringBuffer.append(".trc");
				this.traceFile = new File(stringBuffer.toString());
				writer = this.createNewFile(this.traceFile);
			}
			return writer;
		}

		private void writeInfo()
		{
			if (this.traceWriter == null)
			{
				return;
			}
			// Prints the About output and then a dated banner line, using the same trace path as
			// every other line.
			new About().printTo(new PrintWriter(this.traceWriter));
			this.trace(0, new StringBuffer().append("********************  ").append(new Date()).append("   ***************************").toString());
		}

		private Writer createNewFile(File file)
		{
			try
			{
				FileOutputStream fileOutputStream = new FileOutputStream(file);
				OutputStreamWriter outputStreamWriter = new OutputStreamWriter(fileOutputStream, "UTF8");
				// Writes a three-byte prefix straight to the file stream and flushes it before the
				// writer produces any text, so the prefix comes first in the file.
				new DataOutputStream(fileOutputStream).write(new byte[]
				{
					0xEF,
					0xBB,
					0xBF
				}, 0, 3);
				fileOutputStream.flush();
				return outputStreamWriter;
			}
			catch (UnsupportedEncodingException)
			{
				try
				{
					// If UTF8 is unsupported, opens with the default encoding and no prefix.
					return new OutputStreamWriter(new FileOutputStream(file));
				}
				catch (IOException)
				{
				}
			}
			catch (IOException)
			{
			}
			// Any failure to open the file is thrown as an unchecked RuntimeException that names
			// the absolute path.
			string text = new StringBuffer().append("JCO-TraceWriter: cannot open trace file [").append(file.getAbsolutePath()).append("]").toString();
			throw new RuntimeException(text);
		}

		static TraceWriter()
		{
			TraceWriter.CRLF = java.lang.System.getProperty("line.separator");
			TraceWriter.self = null;
			TraceWriter.defaultTraceWriter = null;
			TraceWriter.baseTraceFileName = null;
			TraceWriter.files_count = 0;
			TraceWriter.HEX = new char[]
			{
				'0',
				'1',
				'2',
				'3',
				'4',
				'5',
				'6',
				'7',
				'8',
				'9',
				'A',
				'B',
				'C',
				'D',
				'E',
				'F'
			};
			TraceWriter.LF = java.lang.System.getProperty("line.separator");
			TraceWriter.mutex = new Object();
		}

		private TraceWriter()
		{
			this.traceFile = null;
			this.traceWriter = null;
			this.fTime = new SimpleDateFormat("HH':'mm':'ss':'SSS");
		}

		private void setPath(string name)
		{
			// Re-pointing a running writer closes only a file writer, never stdout or stderr; a
			// null name leaves a running writer as it is.
			if (this.traceWriter != null && name != null)
			{
				lock (this)
				{
					if (this.traceFile != null)
						this.traceWriter.close();
					this.traceWriter = this.createTraceWriter(name);
				}
				this.writeInfo();
			}
			else if (this.traceWriter == null)
			{
				this.traceWriter = this.createTraceWriter(name);
				this.writeInfo();
				// Registration happens only when the first writer is created, so later path
				// changes do not add duplicate listeners.
				RemoteFunctions.addTraceListener(this);
			}
		}

		/// <summary>
		/// message_level is not used. Each line reads "thread [HH:mm:ss:SSS]: message" and is
		/// flushed at once.
		/// </summary>
		public virtual void trace(int message_level, string message)
		{
			try
			{
				lock (this)
				{
					if (this.traceFile != null && this.traceFile.length() > 20971520L)
					{
						this.traceWriter.close();
						// files_count is static and is incremented before use, so the first
						// rollover of base.trc writes base.1.trc, then base.2.trc.
						string text = new StringBuffer(TraceWriter.baseTraceFileName).append('.').append(TraceWriter.files_count = TraceWriter.files_count + 1).append(".trc").toString();
						this.traceFile = new File(text);
						this.traceWriter = this.createNewFile(this.traceFile);
					}
					this.traceWriter.write(Thread.currentThread().getName());
					this.traceWriter.write(" [");
					this.traceWriter.write(this.fTime.format(new Date()));
					this.traceWriter.write("]");
					this.traceWriter.write(": ");
					this.traceWriter.write(message);
					this.traceWriter.write(TraceWriter.CRLF);
					this.traceWriter.flush();
				}
			}
			catch (IOException ex)
			{
				// IO errors come out as an unchecked RuntimeException, so callers of the listener
				// do not need to catch IOException.
				throw new RuntimeException(new StringBuffer().append("TraceWriter.trace(): ").append(ex.toString()).toString());
			}
		}

		/// <summary>
		/// Separate from the instance used by start and stop: it is never registered as a listener,
		/// and stop does not close it.
		/// </summary>
		public static TraceWriter getDefaultTraceWriter()
		{
			lock (TraceWriter.mutex)
			{
				if (TraceWriter.defaultTraceWriter == null)
				{
					TraceWriter.defaultTraceWriter = new TraceWriter();
					TraceWriter.defaultTraceWriter.traceWriter = TraceWriter.defaultTraceWriter.createTraceWriter("stdout");
					TraceWriter.defaultTraceWriter.writeInfo();
				}
			}
			return TraceWriter.defaultTraceWriter;
		}

		public static string dumpContent(char[] chars)
		{
			return TraceWriter.dumpContent(chars, true, chars == null ? 0 : chars.Length);
		}

		public static string dumpContent(byte[] bytes)
		{
			return TraceWriter.dumpContent(bytes, bytes == null ? 0 : bytes.Length);
		}

		public static void stop()
		{
			lock (TraceWriter.mutex)
			{
				if (TraceWriter.self == null)
				{
					return;
				}
				// Unregisters before closing, so no trace call through RemoteFunctions should
				// reach the writer after it is closed.
				RemoteFunctions.removeTraceListener(TraceWriter.self);
				if (TraceWriter.self.traceWriter != null)
				{
					try
					{
						TraceWriter.self.traceWriter.close();
					}
					catch (Exception)
					{
					}
				}
				// Clearing self makes the next start build a fresh instance, which registers
				// again.
				TraceWriter.self = null;
			}
		}

		protected internal override void finalize()
		{
			// Cleanup on collection repeats what stop does, for instances never passed to stop.
			RemoteFunctions.removeTraceListener(this);
			if (this.traceWriter != null)
			{
				try
				{
					this.traceWriter.close();
				}
				catch (Exception)
				{
				}
			}
		}

		public static void main(string[] arg)
		{
		}
	}
}
