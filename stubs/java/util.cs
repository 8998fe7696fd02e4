// Stand-in for the Java runtime's java.util and java.util.zip packages, with the members this project calls.
using System;
using System.Collections.Generic;
using java.lang;

namespace java.util
{
	public interface Enumeration
	{
		bool hasMoreElements();
		object nextElement();
	}

	internal sealed class ListEnumeration : java.lang.Object, Enumeration
	{
		private readonly object[] items;
		private int pos;
		internal ListEnumeration(object[] items) { this.items = items; }
		public bool hasMoreElements() { return pos < items.Length; }
		public object nextElement()
		{
			if (pos >= items.Length) throw new NoSuchElementException("Enumeration");
			return items[pos++];
		}
	}

	public class NoSuchElementException : RuntimeException
	{
		public NoSuchElementException(string message) : base(message) { }
	}

	/// <summary>A synchronized map keyed by Java equality, keeping insertion order for its enumerations.</summary>
	public class Hashtable : java.lang.Object, Cloneable.__Interface, java.io.Serializable.__Interface
	{
		private Dictionary<object, object> map = new Dictionary<object, object>();
		private List<object> order = new List<object>();

		public Hashtable() { }
		public Hashtable(int capacity) { }

		public virtual object get(object key)
		{
			lock (this) return map.TryGetValue(key, out object v) ? v : null;
		}
		public virtual object put(object key, object value)
		{
			if (key == null || value == null) throw new NullReferenceException();
			lock (this)
			{
				if (!map.TryGetValue(key, out object old)) order.Add(key);
				map[key] = value;
				return old;
			}
		}
		public virtual object remove(object key)
		{
			lock (this)
			{
				if (!map.TryGetValue(key, out object old)) return null;
				map.Remove(key);
				order.Remove(key);
				return old;
			}
		}
		public virtual bool containsKey(object key) { lock (this) return map.ContainsKey(key); }
		public virtual int size() { lock (this) return map.Count; }
		public virtual bool isEmpty() { return size() == 0; }
		public virtual void clear() { lock (this) { map.Clear(); order.Clear(); } }
		/// <summary>
		/// Keys, and below the values and toString, come in insertion order from a snapshot taken
		/// under the lock; Java's Hashtable gives no defined order.
		/// </summary>
		public virtual Enumeration keys() { lock (this) return new ListEnumeration(order.ToArray()); }
		public virtual Enumeration elements()
		{
			lock (this) return new ListEnumeration(order.ConvertAll(k => map[k]).ToArray());
		}
		public override object clone()
		{
			lock (this)
			{
				Hashtable h = (Hashtable)base.clone();
				h.map = new Dictionary<object, object>(map);
				h.order = new List<object>(order);
				return h;
			}
		}
		public override string toString()
		{
			lock (this)
			{
				StringBuffer sb = new StringBuffer("{");
				for (int i = 0; i < order.Count; i++)
					sb.append(i > 0 ? ", " : "").append(order[i]).append("=").append(map[order[i]]);
				return sb.append("}").toString();
			}
		}
	}

	/// <summary>String settings, read and written in the Java properties format.</summary>
	public class Properties : Hashtable
	{
		protected internal Properties defaults;
		public Properties() { }
		public Properties(Properties defaults) { this.defaults = defaults; }

		public virtual string getProperty(string key)
		{
			string v = get(key) as string;
			return v == null && defaults != null ? defaults.getProperty(key) : v;
		}
		public virtual string getProperty(string key, string def) { return getProperty(key) ?? def; }
		public virtual object setProperty(string key, string value) { return put(key, value); }
		public virtual Enumeration propertyNames()
		{
			List<object> names = new List<object>();
			if (defaults != null) for (Enumeration e = defaults.propertyNames(); e.hasMoreElements();) names.Add(e.nextElement());
			for (Enumeration e = keys(); e.hasMoreElements();)
			{
				object k = e.nextElement();
				if (!names.Contains(k)) names.Add(k);
			}
			return new ListEnumeration(names.ToArray());
		}

		public virtual void load(java.io.InputStream input)
		{
			List<byte> bytes = new List<byte>();
			for (int b; (b = input.read()) >= 0;) bytes.Add((byte)b);
			string text = System.Text.Encoding.Latin1.GetString(bytes.ToArray());
			string[] lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i].TrimStart(' ', '\t', '\f');
				if (line.Length == 0 || line[0] == '#' || line[0] == '!') continue;
				while (endsWithContinuation(line) && i + 1 < lines.Length)
					line = line.Substring(0, line.Length - 1) + lines[++i].TrimStart(' ', '\t', '\f');
				if (endsWithContinuation(line)) line = line.Substring(0, line.Length - 1);
				int k = 0;
				System.Text.StringBuilder key = new System.Text.StringBuilder();
				for (; k < line.Length && "=: \t\f".IndexOf(line[k]) < 0; k++)
				{
					if (line[k] == '\\' && k + 1 < line.Length) k = unescape(line, k, key);
					else key.Append(line[k]);
				}
				while (k < line.Length && (line[k] == ' ' || line[k] == '\t' || line[k] == '\f')) k++;
				if (k < line.Length && (line[k] == '=' || line[k] == ':')) k++;
				while (k < line.Length && (line[k] == ' ' || line[k] == '\t' || line[k] == '\f')) k++;
				System.Text.StringBuilder value = new System.Text.StringBuilder();
				for (; k < line.Length; k++)
				{
					if (line[k] == '\\' && k + 1 < line.Length) k = unescape(line, k, value);
					else value.Append(line[k]);
				}
				put(key.ToString(), value.ToString());
			}
		}

		private static bool endsWithContinuation(string line)
		{
			int n = 0;
			for (int i = line.Length - 1; i >= 0 && line[i] == '\\'; i--) n++;
			return n % 2 == 1;
		}

		private static int unescape(string s, int k, System.Text.StringBuilder to)
		{
			char c = s[++k];
			switch (c)
			{
				case 't': to.Append('\t'); break;
				case 'n': to.Append('\n'); break;
				case 'r': to.Append('\r'); break;
				case 'f': to.Append('\f'); break;
				case 'u':
					if (k + 4 < s.Length && int.TryParse(s.Substring(k + 1, 4), System.Globalization.NumberStyles.HexNumber, null, out int u))
					{
						to.Append((char)u);
						return k + 4;
					}
					to.Append(c);
					break;
				default: to.Append(c); break;
			}
			return k;
		}

		public virtual void store(java.io.OutputStream output, string header)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			string nl = java.lang.System.getProperty("line.separator");
			if (header != null) sb.Append('#').Append(escape(header, false, true)).Append(nl);
			sb.Append('#').Append(new Date().toString()).Append(nl);
			for (Enumeration e = keys(); e.hasMoreElements();)
			{
				object k = e.nextElement();
				sb.Append(escape((string)k, true, false)).Append('=').Append(escape((string)get(k), false, false)).Append(nl);
			}
			byte[] bytes = System.Text.Encoding.Latin1.GetBytes(sb.ToString());
			output.write(bytes, 0, bytes.Length);
			output.flush();
		}

		private static string escape(string s, bool key, bool comment)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c > 0xff) sb.Append("\\u").Append(((int)c).ToString("X4"));
				else if (comment) sb.Append(c);
				else if (c == ' ' && (key || i == 0)) sb.Append("\\ ");
				else if (c == '\t') sb.Append("\\t");
				else if (c == '\n') sb.Append("\\n");
				else if (c == '\r') sb.Append("\\r");
				else if (c == '\f') sb.Append("\\f");
				else if ("=:#!\\".IndexOf(c) >= 0) sb.Append('\\').Append(c);
				else sb.Append(c);
			}
			return sb.ToString();
		}
	}

	public class Vector : java.lang.Object, Cloneable.__Interface, java.io.Serializable.__Interface
	{
		private List<object> items = new List<object>();
		public Vector() { }
		public Vector(int capacity) { }

		public virtual void addElement(object o) { lock (this) items.Add(o); }
		public virtual bool removeElement(object o) { lock (this) return items.Remove(o); }
		public virtual object elementAt(int i)
		{
			lock (this)
			{
				if (i < 0 || i >= items.Count) throw new IndexOutOfBoundsException("Array index out of range: " + i);
				return items[i];
			}
		}
		public virtual int size() { lock (this) return items.Count; }
		public virtual Enumeration elements() { lock (this) return new ListEnumeration(items.ToArray()); }
		/// <summary>
		/// An array that is too small gives ArgumentException from List.CopyTo here, where Java
		/// throws IndexOutOfBoundsException.
		/// </summary>
		public virtual void copyInto(object[] array) { lock (this) items.CopyTo(array); }
		public override object clone()
		{
			lock (this)
			{
				Vector v = (Vector)base.clone();
				v.items = new List<object>(items);
				return v;
			}
		}
	}

	public class ArrayList : java.lang.Object
	{
		private readonly List<object> items = new List<object>();
		public virtual bool add(object o) { items.Add(o); return true; }
		public virtual bool contains(object o) { return items.Contains(o); }
		public virtual bool isEmpty() { return items.Count == 0; }
		public virtual int size() { return items.Count; }
		/// <summary>
		/// A bad index gives ArgumentOutOfRangeException here, where Java throws
		/// IndexOutOfBoundsException.
		/// </summary>
		public virtual object remove(int i) { object o = items[i]; items.RemoveAt(i); return o; }
	}

	public static class Arrays
	{
		public static bool equals(byte[] a, byte[] b)
		{
			if (a == b) return true;
			return a != null && b != null && ((ReadOnlySpan<byte>)a).SequenceEqual(b);
		}
		public static int hashCode(byte[] a)
		{
			if (a == null) return 0;
			int hash = 1;
			foreach (byte b in a) hash = 31 * hash + (sbyte)b;
			return hash;
		}
		public static void fill(byte[] a, byte v) { Array.Fill(a, v); }
		public static void fill(char[] a, char v) { Array.Fill(a, v); }
	}

	public sealed class Locale : java.lang.Object
	{
		public static readonly Locale ENGLISH = new Locale("en");
		public static readonly Locale US = new Locale("en_US");
		private readonly string name;
		private Locale(string name) { this.name = name; }
		public override string toString() { return name; }
	}

	/// <summary>A point in time, in milliseconds since 1970, shown in local time as Java shows it.</summary>
	public class Date : java.lang.Object, Cloneable.__Interface, java.io.Serializable.__Interface
	{
		private long time;
		public Date() : this(java.lang.System.currentTimeMillis()) { }
		public Date(long time) { this.time = time; }
		public virtual long getTime() { return time; }
		public virtual void setTime(long time) { this.time = time; }
		public override bool equals(object o) { return o is Date d && d.time == time; }
		public override int hashCode() { return (int)(time ^ (time >> 32)); }
		internal DateTime toLocal() { return DateTimeOffset.FromUnixTimeMilliseconds(time).LocalDateTime; }
		public override string toString()
		{
			DateTime t = toLocal();
			TimeZoneInfo tz = TimeZoneInfo.Local;
			string zone = tz.Id == "Etc/UTC" || tz.Id == "UTC" ? "UTC" : tz.IsDaylightSavingTime(t) ? tz.DaylightName : tz.StandardName;
			return t.ToString("ddd MMM dd HH:mm:ss ", System.Globalization.CultureInfo.InvariantCulture) + zone + t.ToString(" yyyy", System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}

namespace java.util.zip
{
	public class ZipEntry : java.lang.Object
	{
		private readonly string name;
		internal ZipEntry(string name) { this.name = name; }
		public virtual string getName() { return name; }
	}

	/// <summary>Reads the entries of a zip archive one after another.</summary>
	public class ZipInputStream : java.io.InputStream
	{
		private readonly System.IO.Compression.ZipArchive archive;
		private int next;
		private System.IO.Stream entry;

		/// <summary>
		/// The whole input is read into memory at once, and a bad archive fails here with
		/// ZipException; Java's ZipInputStream reads as it goes and reports such errors from
		/// getNextEntry or read.
		/// </summary>
		public ZipInputStream(java.io.InputStream input)
		{
			System.IO.MemoryStream all = new System.IO.MemoryStream();
			for (int b; (b = input.read()) >= 0;) all.WriteByte((byte)b);
			all.Position = 0;
			try
			{
				archive = new System.IO.Compression.ZipArchive(all, System.IO.Compression.ZipArchiveMode.Read);
			}
			catch (System.IO.InvalidDataException e)
			{
				throw new ZipException(e.Message);
			}
		}

		public virtual ZipEntry getNextEntry()
		{
			closeEntry();
			if (next >= archive.Entries.Count) return null;
			System.IO.Compression.ZipArchiveEntry e = archive.Entries[next++];
			entry = e.Open();
			return new ZipEntry(e.FullName);
		}

		public virtual void closeEntry()
		{
			entry?.Dispose();
			entry = null;
		}

		public override int read() { return entry == null ? -1 : entry.ReadByte(); }
		public override void close() { closeEntry(); archive.Dispose(); }
	}

	public class ZipException : java.io.IOException
	{
		public ZipException(string message) : base(message) { }
	}
}
