// Stand-in for the Java runtime's java.io package, with the members this project calls.
using System;
using System.Collections.Generic;
using java.lang;

namespace java.io
{
	public struct Serializable { public interface __Interface { } }

	public class IOException : java.lang.Exception
	{
		public IOException() { }
		public IOException(string message) : base(message) { }
	}
	public class EOFException : IOException
	{
		public EOFException(string message) : base(message) { }
	}
	public class FileNotFoundException : IOException
	{
		public FileNotFoundException(string message) : base(message) { }
	}
	public class NotSerializableException : IOException
	{
		public NotSerializableException(string message) : base(message) { }
	}
	public class UnsupportedEncodingException : IOException
	{
		public UnsupportedEncodingException(string message) : base(message) { }
	}
	public class CharConversionException : IOException
	{
		public CharConversionException(string message) : base(message) { }
	}

	/// <summary>Java charset names and aliases onto .NET encodings.</summary>
	internal static class Charsets
	{
		static Charsets() { System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance); }

		private static readonly Dictionary<string, System.Text.Encoding> encodings = new Dictionary<string, System.Text.Encoding>();

		private static readonly System.Text.Encoding platform = withReplacement(null);

		/// <summary>The encoding, replacing what it cannot encode with '?' as Java does; looked up once a name.</summary>
		internal static System.Text.Encoding forName(string name)
		{
			if (name == null) return platform;
			lock (encodings)
			{
				if (!encodings.TryGetValue(name, out System.Text.Encoding e)) encodings[name] = e = withReplacement(name);
				return e;
			}
		}

		private static System.Text.Encoding withReplacement(string name)
		{
			System.Text.Encoding e = (System.Text.Encoding)lookup(name).Clone();
			e.EncoderFallback = new System.Text.EncoderReplacementFallback("?");
			return e;
		}

		private static System.Text.Encoding lookup(string name)
		{
			if (name == null) return new System.Text.UTF8Encoding(false);
			string n = name.ToUpperInvariant().Replace("_", "-");
			try
			{
				switch (n)
				{
					case "UTF8": case "UTF-8": return new System.Text.UTF8Encoding(false);
					case "ISO8859-1": case "ISO-8859-1": case "LATIN1": return System.Text.Encoding.Latin1;
					case "ASCII": case "US-ASCII": return System.Text.Encoding.ASCII;
					case "UTF-16BE": case "UNICODEBIGUNMARKED": return new System.Text.UnicodeEncoding(true, false);
					case "UTF-16LE": case "UNICODELITTLEUNMARKED": return new System.Text.UnicodeEncoding(false, false);
				}
				if (n.StartsWith("CP") && int.TryParse(n.Substring(2), out int cp)) return System.Text.Encoding.GetEncoding(cp);
				if (n.StartsWith("ISO8859-")) return System.Text.Encoding.GetEncoding("ISO-8859-" + n.Substring(8));
				return System.Text.Encoding.GetEncoding(name);
			}
			catch (ArgumentException)
			{
				throw new UnsupportedEncodingException(name);
			}
			catch (NotSupportedException)
			{
				throw new UnsupportedEncodingException(name);
			}
		}

		/// <summary>The historical Java name of an encoding, as InputStreamReader.getEncoding gives it.</summary>
		internal static string javaName(System.Text.Encoding e)
		{
			switch (e.CodePage)
			{
				case 65001: return "UTF8";
				case 28591: return "ISO8859_1";
				case 20127: return "ASCII";
				case 1201: return "UnicodeBigUnmarked";
				case 1200: return "UnicodeLittleUnmarked";
				default: return "Cp" + e.CodePage;
			}
		}
	}

	public abstract class InputStream : java.lang.Object
	{
		public abstract int read();
		public virtual int read(byte[] b) { return read(b, 0, b.Length); }
		public virtual int read(byte[] b, int off, int len)
		{
			int n = 0;
			// Here an IOException from read() reaches the caller even after some bytes are stored.
			// java.io.InputStream then stops and returns the count read so far.
			for (; n < len; n++)
			{
				int c = read();
				if (c < 0) return n == 0 ? -1 : n;
				b[off + n] = (byte)c;
			}
			return n;
		}
		public virtual int available() { return 0; }
		public virtual void close() { }
	}

	public abstract class OutputStream : java.lang.Object
	{
		public abstract void write(int b);
		public virtual void write(byte[] b) { write(b, 0, b.Length); }
		public virtual void write(byte[] b, int off, int len) { for (int i = 0; i < len; i++) write(b[off + i]); }
		public virtual void flush() { }
		public virtual void close() { }
	}

	/// <summary>A stream over a .NET stream.</summary>
	public class StreamInputStream : InputStream
	{
		protected internal System.IO.Stream stream;
		protected StreamInputStream(System.IO.Stream stream) { this.stream = stream; }
		public override int read()
		{
			try { return stream.ReadByte(); } catch (System.IO.IOException e) { throw new IOException(e.Message); }
		}
		public override int read(byte[] b, int off, int len)
		{
			if (len == 0) return 0;
			try
			{
				int n = stream.Read(b, off, len);
				return n == 0 ? -1 : n;
			}
			catch (System.IO.IOException e) { throw new IOException(e.Message); }
		}
		public override int available() { return stream.CanSeek ? (int)(stream.Length - stream.Position) : 0; }
		public override void close() { stream.Dispose(); }
	}

	public class StreamOutputStream : OutputStream
	{
		protected internal System.IO.Stream stream;
		protected StreamOutputStream(System.IO.Stream stream) { this.stream = stream; }
		public override void write(int b)
		{
			try { stream.WriteByte((byte)b); } catch (System.IO.IOException e) { throw new IOException(e.Message); }
		}
		public override void write(byte[] b, int off, int len)
		{
			try { stream.Write(b, off, len); } catch (System.IO.IOException e) { throw new IOException(e.Message); }
		}
		public override void flush() { stream.Flush(); }
		public override void close() { stream.Dispose(); }
	}

	public class FileInputStream : StreamInputStream
	{
		public FileInputStream(string name) : base(open(name)) { }
		public FileInputStream(File file) : this(file.getPath()) { }
		private static System.IO.Stream open(string name)
		{
			try { return new System.IO.FileStream(name, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite); }
			catch (System.Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException || e is ArgumentException)
			{
				throw new FileNotFoundException(name + " (" + e.Message + ")");
			}
		}
	}

	public class FileOutputStream : StreamOutputStream
	{
		public FileOutputStream(string name) : this(name, false) { }
		public FileOutputStream(File file) : this(file.getPath(), false) { }
		public FileOutputStream(string name, bool append) : base(open(name, append)) { }
		private static System.IO.Stream open(string name, bool append)
		{
			try { return new System.IO.FileStream(name, append ? System.IO.FileMode.Append : System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite); }
			catch (System.Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException || e is ArgumentException)
			{
				throw new FileNotFoundException(name + " (" + e.Message + ")");
			}
		}
	}

	public class ByteArrayInputStream : StreamInputStream
	{
		public ByteArrayInputStream(byte[] buf) : base(new System.IO.MemoryStream(buf, false)) { }
	}

	public class DataOutputStream : OutputStream
	{
		protected internal OutputStream @out;
		public DataOutputStream(OutputStream output) { @out = output; }
		public override void write(int b) { @out.write(b); }
		public override void write(byte[] b, int off, int len) { @out.write(b, off, len); }
		public override void flush() { @out.flush(); }
		public override void close() { @out.close(); }
	}

	/// <summary>Standard input: the console's characters as UTF-8 bytes.</summary>
	internal sealed class ConsoleInputStream : InputStream
	{
		private byte[] pending = new byte[0];
		private int pos;
		public override int read()
		{
			if (pos >= pending.Length)
			{
				int c = Console.In.Read();
				if (c < 0) return -1;
				string s = ((char)c).ToString();
				if (char.IsHighSurrogate((char)c) && Console.In.Peek() >= 0) s += (char)Console.In.Read();
				pending = System.Text.Encoding.UTF8.GetBytes(s);
				pos = 0;
			}
			return pending[pos++];
		}
	}

	/// <summary>Console output: bytes written are decoded as UTF-8, text goes to the writer the console has now.</summary>
	public class PrintStream : OutputStream
	{
		private readonly Func<System.IO.TextWriter> target;
		private readonly System.Text.Decoder decoder = new System.Text.UTF8Encoding(false).GetDecoder();

		internal PrintStream(Func<System.IO.TextWriter> target) { this.target = target; }

		public override void write(int b) { write(new byte[] { (byte)b }, 0, 1); }
		public override void write(byte[] b, int off, int len)
		{
			lock (this)
			{
				char[] chars = new char[decoder.GetCharCount(b, off, len)];
				int n = decoder.GetChars(b, off, len, chars, 0);
				target().Write(chars, 0, n);
			}
		}
		public virtual void print(string s) { lock (this) target().Write(s ?? "null"); }
		public virtual void print(object o) { print(java.lang.String.valueOf(o)); }
		public virtual void println() { lock (this) target().Write(java.lang.System.getProperty("line.separator")); }
		public virtual void println(string s) { lock (this) target().Write((s ?? "null") + java.lang.System.getProperty("line.separator")); }
		public virtual void println(object o) { println(java.lang.String.valueOf(o)); }
		public override void flush() { target().Flush(); }
	}

	public abstract class Reader : java.lang.Object
	{
		public virtual int read()
		{
			char[] c = new char[1];
			return read(c, 0, 1) <= 0 ? -1 : c[0];
		}
		public abstract int read(char[] buf, int off, int len);
		public virtual void close() { }
	}

	public class InputStreamReader : Reader
	{
		private readonly InputStream input;
		private readonly System.Text.Encoding encoding;
		private readonly System.Text.Decoder decoder;
		private readonly Queue<char> ready = new Queue<char>();

		public InputStreamReader(InputStream input) : this(input, null) { }
		public InputStreamReader(InputStream input, string charset)
		{
			this.input = input;
			encoding = Charsets.forName(charset);
			decoder = encoding.GetDecoder();
		}

		public virtual string getEncoding() { return Charsets.javaName(encoding); }

		/// <summary>
		/// Reads the stream one byte at a time, no further than the next characters need.
		/// java.io.InputStreamReader may read ahead more bytes.
		/// </summary>
		public override int read(char[] buf, int off, int len)
		{
			if (len == 0) return 0;
			byte[] one = new byte[1];
			char[] chars = new char[2];
			while (ready.Count == 0)
			{
				int b = input.read();
				if (b < 0) return -1;
				one[0] = (byte)b;
				int n = decoder.GetChars(one, 0, 1, chars, 0);
				for (int i = 0; i < n; i++) ready.Enqueue(chars[i]);
			}
			int count = 0;
			while (count < len && ready.Count > 0) buf[off + count++] = ready.Dequeue();
			return count;
		}

		public override void close() { input.close(); }
	}

	public class StringReader : Reader
	{
		private readonly string s;
		private int pos;
		public StringReader(string s) { this.s = s; }
		public override int read(char[] buf, int off, int len)
		{
			// At the end this returns -1 even when len is 0. java.io.StringReader returns 0 for
			// len 0 first.
			if (pos >= s.Length) return -1;
			int n = System.Math.Min(len, s.Length - pos);
			s.CopyTo(pos, buf, off, n);
			pos += n;
			return n;
		}
	}

	public class BufferedReader : Reader
	{
		private readonly Reader input;
		private int peeked = -2;

		public BufferedReader(Reader input) { this.input = input; }

		/// <summary>
		/// Reads go straight to the wrapped reader, apart from one character held back after a \r.
		/// java.io.BufferedReader fills a buffer ahead of the caller.
		/// </summary>
		public override int read(char[] buf, int off, int len)
		{
			if (len == 0) return 0;
			if (peeked != -2)
			{
				if (peeked < 0) { peeked = -2; return -1; }
				buf[off] = (char)peeked;
				peeked = -2;
				return 1;
			}
			return input.read(buf, off, len);
		}

		/// <summary>A line without its terminator (\n, \r or \r\n), or null at the end; reads no further than that.</summary>
		public virtual string readLine()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			int c;
			while ((c = read()) >= 0)
			{
				if (c == '\n') return sb.ToString();
				if (c == '\r')
				{
					peeked = input.read();
					if (peeked == '\n') peeked = -2;
					return sb.ToString();
				}
				sb.Append((char)c);
			}
			return sb.Length > 0 ? sb.ToString() : null;
		}

		public override void close() { input.close(); }
	}

	public class LineNumberReader : BufferedReader
	{
		/// <summary>
		/// Counts no lines, unlike java.io.LineNumberReader.
		/// </summary>
		public LineNumberReader(Reader input) : base(input) { }
	}

	public abstract class Writer : java.lang.Object
	{
		public virtual void write(int c) { write(new char[] { (char)c }, 0, 1); }
		public abstract void write(char[] buf, int off, int len);
		public virtual void write(string s) { write(s.ToCharArray(), 0, s.Length); }
		public virtual void write(string s, int off, int len) { write(s.ToCharArray(off, len), 0, len); }
		public virtual void flush() { }
		public virtual void close() { }
	}

	public class OutputStreamWriter : Writer
	{
		private readonly OutputStream output;
		private readonly System.Text.Encoder encoder;
		private readonly System.Text.Encoding encoding;

		public OutputStreamWriter(OutputStream output) : this(output, null) { }
		public OutputStreamWriter(OutputStream output, string charset)
		{
			this.output = output;
			encoding = Charsets.forName(charset);
			encoder = encoding.GetEncoder();
		}

		public virtual string getEncoding() { return Charsets.javaName(encoding); }

		public override void write(char[] buf, int off, int len)
		{
			lock (this)
			{
				byte[] bytes = new byte[encoder.GetByteCount(buf, off, len, false)];
				int n = encoder.GetBytes(buf, off, len, bytes, 0, false);
				// The encoded bytes reach the stream at once. java.io.OutputStreamWriter collects
				// them in a buffer until it fills or is flushed.
				output.write(bytes, 0, n);
			}
		}
		public override void flush() { output.flush(); }
		public override void close() { flush(); output.close(); }
	}

	public class FileWriter : OutputStreamWriter
	{
		public FileWriter(string name) : base(new FileOutputStream(name)) { }
	}

	public class StringWriter : Writer
	{
		private readonly StringBuffer buffer = new StringBuffer();
		public override void write(char[] buf, int off, int len) { lock (this) buffer.append(buf, off, len); }
		public virtual StringBuffer getBuffer() { return buffer; }
		public override string toString() { return buffer.toString(); }
	}

	/// <summary>
	/// Exceptions of the underlying writer reach the caller here. java.io.PrintWriter catches
	/// IOException and only records it for checkError.
	/// </summary>
	public class PrintWriter : Writer
	{
		protected internal Writer @out;
		public PrintWriter(Writer output) { @out = output; }
		/// <summary>
		/// No BufferedWriter is placed in between, unlike java.io.PrintWriter, so text reaches the
		/// stream as it is written.
		/// </summary>
		public PrintWriter(OutputStream output) : this(new OutputStreamWriter(output)) { }

		public override void write(char[] buf, int off, int len) { @out.write(buf, off, len); }
		public virtual void print(string s) { write(s ?? "null"); }
		public virtual void print(int i) { write(Integer.toString(i)); }
		public virtual void print(char c) { write(c); }
		public virtual void print(object o) { write(java.lang.String.valueOf(o)); }
		public virtual void println() { write(java.lang.System.getProperty("line.separator")); }
		public virtual void println(string s) { lock (this) { print(s); println(); } }
		public virtual void println(object o) { println(java.lang.String.valueOf(o)); }
		public override void flush() { @out.flush(); }
		public override void close() { @out.close(); }
	}

	public class File : java.lang.Object
	{
		public static readonly string separator = System.IO.Path.DirectorySeparatorChar.ToString();
		private readonly string path;
		public File(string path) { this.path = path; }
		public virtual string getPath() { return path; }
		public virtual string getName() { return System.IO.Path.GetFileName(path); }
		public virtual bool exists() { return System.IO.File.Exists(path) || System.IO.Directory.Exists(path); }
		public virtual bool isDirectory() { return System.IO.Directory.Exists(path); }
		public virtual long length() { return System.IO.File.Exists(path) ? new System.IO.FileInfo(path).Length : 0; }
		public virtual string getAbsolutePath() { return System.IO.Path.GetFullPath(path); }
		public virtual string getCanonicalPath()
		{
			string full = System.IO.Path.GetFullPath(path);
			// Only a symbolic link at the file itself is followed, and links among the path's
			// directories stay as they are. Java's getCanonicalPath resolves them all.
			System.IO.FileSystemInfo link = System.IO.File.Exists(full) ? new System.IO.FileInfo(full).ResolveLinkTarget(true) : null;
			return link != null ? link.FullName : full;
		}
		public override string toString() { return path; }
	}

	public class RandomAccessFile : java.lang.Object
	{
		private readonly System.IO.FileStream stream;
		public RandomAccessFile(File file, string mode) : this(file.getPath(), mode) { }
		public RandomAccessFile(string name, string mode)
		{
			try
			{
				// Any mode containing w opens for reading and writing and creates the file, and
				// any other mode only reads. java.io.RandomAccessFile accepts only r, rw, rws and
				// rwd, and throws IllegalArgumentException for any other mode.
				stream = mode.Contains("w")
					? new System.IO.FileStream(name, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite)
					: new System.IO.FileStream(name, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
			}
			catch (System.IO.IOException e)
			{
				throw new FileNotFoundException(name + " (" + e.Message + ")");
			}
		}
		public virtual void write(byte[] b) { stream.Write(b, 0, b.Length); }
		public virtual void seek(long pos) { stream.Position = pos; }
		public virtual long getFilePointer() { return stream.Position; }
		public virtual long length() { return stream.Length; }
		public virtual byte readByte()
		{
			int b = stream.ReadByte();
			if (b < 0) throw new EOFException(null);
			return (byte)b;
		}
		public virtual void close() { stream.Dispose(); }
	}
}
