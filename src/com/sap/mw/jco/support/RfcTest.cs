/*
 * Supports console test programs for remote function calls. It loads and stores connection
 * properties, with password entries Base64-decoded on load and kept out of the file on store. It
 * reads answers from standard input, where an empty reply keeps the default, and prints
 * properties, exceptions and state flags. It also tracks transaction IDs in a text file of
 * fixed-width lines that TidManager scans and rewrites in place.
 */
namespace com.sap.mw.jco.support
{
	using System;
	using System.Text;

	using java.io;
	using java.util;

	using Base64 = com.sap.mw.jco.util.Codecs.Base64;

	public class RfcTest : java.lang.Object
	{
		public RfcTest()
		{
		}

		protected internal static PrintStream @out = java.lang.System.@out;

		protected internal static BufferedReader StandardInput = new BufferedReader(new InputStreamReader(java.lang.System.@in));

		/// <summary>
		/// Any failure while opening or loading is swallowed, so a missing file yields an empty
		/// set; decoding then runs only on the password keys that were actually loaded.
		/// </summary>
		protected internal static Properties loadProperties(string file_name)
		{
			Properties props = new Properties();
			try
			{
				FileInputStream file = null;
				try
				{
					props.load(file = new FileInputStream(file_name));
				}
				finally
				{
					if ( !ReferenceEquals(file, null) )
						file.close();
				}
			}
			catch (Exception)
			{
			}

			// decode the password
			if ( props.containsKey("jco.client.passwd") )
			{
				string pwdcoded = props.getProperty("jco.client.passwd");
				props.setProperty("jco.client.passwd", Codec.decode(pwdcoded));
			}

			if ( props.containsKey("jco.client.ipasswd") )
			{
				string pwdcoded = props.getProperty("jco.client.ipasswd");
				props.setProperty("jco.client.ipasswd", Codec.decode(pwdcoded));
			}

			return props;
		}

		/// <summary>
		/// Both password keys are removed before writing and restored afterwards, even if writing
		/// failed, so the file never holds them but the caller's props still carries the cleartext
		/// values.
		/// </summary>
		protected internal static void storeProperties(Properties props, string file_name, string description)
		{
			// keep the password out of the file
			string clear_passwd = null;
			string clear_ipasswd = null;

			if ( props.containsKey("jco.client.passwd") )
			{
				clear_passwd = props.getProperty("jco.client.passwd");
				props.remove("jco.client.passwd");
			}

			if ( props.containsKey("jco.client.ipasswd") )
			{
				clear_ipasswd = props.getProperty("jco.client.ipasswd");
				props.remove("jco.client.ipasswd");
			}

			try
			{
				FileOutputStream file = null;
				try
				{
					props.store(file = new FileOutputStream(file_name), description);
				}
				finally
				{
					if ( !ReferenceEquals(file, null) )
						file.close();
				}
			}
			catch (Exception ex)
			{
				// The error is only printed; the method does not rethrow, so the passwords are
				// still restored below.
				@out.println("Cannot store " + description + " in " + file_name + ": " + ex.Message);
			}

			// recover clear password for current instance
			if ( !ReferenceEquals(clear_passwd, null) )
			{
				props.setProperty("jco.client.passwd", clear_passwd);
			}

			if ( !ReferenceEquals(clear_ipasswd, null) )
			{
				props.setProperty("jco.client.ipasswd", clear_ipasswd);
			}
		}

		public class Codec : java.lang.Object
		{
			protected internal Codec()
			{
			}

			/// <summary>
			/// The literal text "null" is the sentinel that encode writes for a null input, so
			/// decode(encode(null)) returns null; any other text is Base64-decoded and read as
			/// UTF-8.
			/// </summary>
			protected internal static string decode(string text)
			{
				if ( text.Equals("null") )
					return null;

				return Encoding.UTF8.GetString(Base64.decode(text));
			}

			protected internal static string encode(string text)
			{
				if ( ReferenceEquals(text, null) )
					return "null";

				return new string(Base64.encode(Encoding.UTF8.GetBytes(text)));
			}
		}

		protected internal static string ask(string question, string def_answer)
		{
			// A null or blank default is not shown in brackets, but it is still what an empty
			// reply returns.
			if ( !ReferenceEquals(def_answer, null) && def_answer.Trim().Length > 0 )
				@out.print(question + " [" + def_answer + "] :");
			else
				@out.print(question + " :");

			string answer;
			try
			{
				// A read error is treated like an empty reply, which falls back to def_answer.
				answer = StandardInput.readLine().Trim();
			}
			catch (IOException)
			{
				answer = "";
			}

			if ( answer.Length == 0 )
				return def_answer;
			else
				return answer;
		}

		protected internal static string askSecure(string question, string def_answer)
		{
			if ( !ReferenceEquals(def_answer, null) && def_answer.Trim().Length > 0 )
			{
				// The default is shown as one '*' per trimmed character, e.g. " abc " prints
				// [***], but the untrimmed default is what gets returned.
				char[] defansch = new char[def_answer.Trim().Length];
				Arrays.fill(defansch, '*');
				string defans = new string(defansch);
				@out.print(question + " [" + defans + "] :");
			}
			else
				@out.print(question + " :");

			string answer;
			try
			{
				answer = StandardInput.readLine().Trim();
			}
			catch (IOException)
			{
				answer = "";
			}

			if ( answer.Length == 0 )
				return def_answer;
			else
				return answer;
		}

		protected internal static void displayProperties(Properties props)
		{
			Enumeration e = props.keys();
			while ( e.hasMoreElements() )
			{
				string name = (string) e.nextElement();
				// Both password keys print as a fixed mask, so the real value and its length are
				// not revealed.
				if ( !name.Equals("jco.client.passwd") && !name.Equals("jco.client.ipasswd") )
					@out.println("   " + name + " : " + props.getProperty(name));
				else
					@out.println("   " + name + " : " + "XXXXXX");
			}
		}

		protected internal static void displayException(Exception ex)
		{
			// Exceptions of the RemoteFunctions type also print their group and key; all others
			// print their class name and message.
			if ( ex is com.sap.mw.jco.RemoteFunctions.Exception )
			{
				@out.println("JCO.Exception occured:");
				@out.println("   Group:" + ((com.sap.mw.jco.RemoteFunctions.Exception)ex).getGroup());
				@out.println("   Key:" + ((com.sap.mw.jco.RemoteFunctions.Exception)ex).getKey());
				@out.println("   Message:" + java.lang.Throwable.instancehelper_getMessage(ex));
			}
			else
			{
				@out.println(ikvm.runtime.Util.getClassFromObject(ex).getName() + " occured:");
				@out.println("   Message:" + java.lang.Throwable.instancehelper_getMessage(ex));
			}
		}

		protected internal static string stateToString(int state)
		{
			// Each set bit adds its own space-padded word, e.g. STARTED plus LISTENING gives "
			// STARTED  LISTENING ", and a state with none of these bits gives an empty string.
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			if ( (state & RemoteFunctions.STATE_STOPPED) != 0 )
				result.append(" STOPPED ");
			if ( (state & RemoteFunctions.STATE_STARTED) != 0 )
				result.append(" STARTED ");
			if ( (state & RemoteFunctions.STATE_LISTENING) != 0 )
				result.append(" LISTENING ");
			if ( (state & RemoteFunctions.STATE_TRANSACTION) != 0 )
				result.append(" TRANSACTION ");
			if ( (state & RemoteFunctions.STATE_BUSY) != 0 )
				result.append(" BUSY ");
			return result.toString();
		}

		// the entry has the format :
		//  TID (32 Zeichen) | +| state (25 Zeichen) | +| NEWLINE
		//
		internal sealed class TidEntry : java.lang.Object
		{
			internal string TID;
			internal string state;

			private const int tid_offset = 0;

			internal const int tid_length = 32;

			/// <summary>
			/// The state field starts two bytes after the 32-byte TID, and 34 + 25 = 59 is the
			/// index where getBytes puts the newline.
			/// </summary>
			private const int state_offset = 34;

			internal const int state_length = 25;

			internal TidEntry(string TID, string state)
			{
				this.TID = TID;
				this.state = state;
			}

			internal byte[] getBytes()
			{
				// first fill all with blank
				byte[] res = new byte[tid_length + 1 + state_length + 1 + 1];
				Arrays.fill(res, unchecked((byte)' '));
				java.lang.System.arraycopy(Encoding.UTF8.GetBytes(TID), 0, res, tid_offset, TID.Length);
				java.lang.System.arraycopy(Encoding.UTF8.GetBytes(state), 0, res, state_offset, state.Length);
				res[59] = unchecked((byte)'\n');
				return res;
			}

			internal static TidEntry parse(byte[] ext)
			{
				// Lines starting with '*', such as the header written by TidManager, are not
				// entries.
				if ( ext[0] == (byte)'*' )
					return null;
				TidEntry te = new TidEntry(Encoding.Default.GetString(ext, tid_offset, tid_length).Trim(), Encoding.Default.GetString(ext, state_offset, state_length).Trim());
				// Both fields must be non-blank after trimming, so a blank or partly filled line
				// gives null.
				if ( te.TID.Length > 0 && te.state.Length > 0 )
					return te;
				return null;
			}
		}

		internal sealed class TidManager : java.lang.Object
		{
			public const string CHECKED = "CHECKED";

			public const string CONFIRMED = "CONFIRMED";

			public const string COMMITED = "COMMITED";

			public const string ROLLBACKED = "ROLLBACKED";

			public const string CREATED = "CREATED";

			private string fileName;

			private File file;

			/// <summary>
			/// A missing file is created with a header line starting with '*', which parse skips;
			/// an existing file is left untouched.
			/// </summary>
			internal TidManager(string fileName)
			{
				this.fileName = fileName;
				this.file = new File(fileName);
				RandomAccessFile rf = null;
				try
				{
					if ( !file.exists() )
					{
						try
						{
							rf = new RandomAccessFile(file, "rw");
							rf.write(Encoding.UTF8.GetBytes("***   TID-MANAGEMENT FOR TRANSACTIONAL RFC (Server Program)   ***\n"));
						}
						catch (IOException ex)
						{
							java.lang.System.@out.println("Error during file operation: " + ex.toString());
						}
					}
				}
				finally
				{
					try
					{
						if ( !ReferenceEquals(rf, null) )
							rf.close();
					}
					catch (IOException ex)
					{
						java.lang.System.@out.println("Error during file operation: " + ex.toString());
					}
				}
			}

			internal void update_TID(string TID, string state)
			{
				// Each line is read into this fixed 60-byte buffer; any bytes past 60 are dropped,
				// and a shorter line is padded with the blanks set before each read.
				byte[] b_entry = new byte[TidEntry.tid_length + 1 + TidEntry.state_length + 1 + 1];
				RandomAccessFile rf = null;
				try
				{
					// entry_found becomes 1 only at end of file, so the loop scans every line, and
					// every line whose TID matches is overwritten.
					int entry_found = 0;
					int entry_written = 0;
					rf = new RandomAccessFile(file, "rw");
					long offset = rf.getFilePointer();
					while ( entry_found == 0 )
					{
						Arrays.fill(b_entry, unchecked((byte)' '));
						int n = 0;
						try
						{
							// The start of the current line is remembered so that a matching entry
							// can be rewritten from its first byte.
							offset = rf.getFilePointer();
							int c;
							while ( (c = rf.readByte()) != '\n' )
							{
								if ( n < b_entry.Length )
									b_entry[n++] = unchecked((byte)c);
							}
						}
						catch (EOFException)
						{
							entry_found = 1;
						}
						TidEntry te = TidEntry.parse(b_entry);
						if ( te != null && te.TID.Equals(TID) )
						{
							entry_written = 1;
							//overwrite entry
							te.state = state;
							// Seeking back and writing 60 bytes replaces the line in place,
							// leaving the file pointer at the start of the next line so the scan
							// can go on.
							rf.seek(offset);
							rf.write(new TidEntry(TID, state).getBytes());
						}
					}
					// The EOFException leaves the pointer at the end of the file, so a TID that
					// was not found is appended as a new line.
					if ( entry_written == 0 )
						//append
						rf.write(new TidEntry(TID, state).getBytes());
				}
				catch (IOException ex)
				{
					java.lang.System.@out.println("Error during file operation: " + ex.toString());
				}
				finally
				{
					try
					{
						if ( !ReferenceEquals(rf, null) )
							rf.close();
					}
					catch (IOException ex)
					{
						java.lang.System.@out.println("Error during file closing: " + ex.toString());
					}
				}
			}

		}
	}
}
