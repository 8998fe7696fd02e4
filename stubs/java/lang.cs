// Stand-in for the Java runtime's java.lang package (IKVM), with the members this project calls.
using System;
using System.Collections.Generic;
using System.Threading;

namespace java.lang
{
	public class Object
	{
		public Object() { }
		public virtual bool equals(object o) { return ReferenceEquals(this, o); }
		public virtual int hashCode() { return global::System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public virtual string toString() { return getClass().getName() + "@" + Integer.toHexString(hashCode()); }
		public Class getClass() { return Class.of(GetType()); }
		public virtual object clone()
		{
			if (!(this is Cloneable.__Interface)) throw new CloneNotSupportedException(getClass().getName());
			return MemberwiseClone();
		}
		protected internal virtual void finalize() { }
		public override bool Equals(object o) { return equals(o); }
		public override int GetHashCode() { return hashCode(); }
		public override string ToString() { return toString(); }

		public static bool instancehelper_equals(object o, object other) { return o.Equals(other); }
		public static int instancehelper_hashCode(object o) { return o.GetHashCode(); }
		public static string instancehelper_toString(object o) { return o is Object jo ? jo.toString() : o.ToString(); }
		public static Class instancehelper_getClass(object o) { return Class.of(o.GetType()); }
		public static void instancehelper_wait(object o) { instancehelper_wait(o, 0); }
		public static void instancehelper_wait(object o, long ms)
		{
			try
			{
				// A timeout of zero or less waits without limit here, where Java's wait throws
				// IllegalArgumentException for a negative timeout. Without the monitor held,
				// Monitor.Wait throws SynchronizationLockException rather than Java's
				// IllegalMonitorStateException.
				if (ms <= 0) Monitor.Wait(o); else Monitor.Wait(o, TimeSpan.FromMilliseconds(ms));
			}
			catch (ThreadInterruptedException e)
			{
				throw new InterruptedException(e.Message);
			}
		}
		public static void instancehelper_notifyAll(object o) { Monitor.PulseAll(o); }
	}

	public struct Cloneable { public interface __Interface { } }
	public interface Runnable { void run(); }

	public sealed class Class : Object
	{
		private static readonly Dictionary<Type, Class> classes = new Dictionary<Type, Class>();
		private readonly Type type;
		private Class(Type type) { this.type = type; }

		internal static Class of(Type type)
		{
			lock (classes)
			{
				if (!classes.TryGetValue(type, out Class c)) classes[type] = c = new Class(type);
				return c;
			}
		}

		public static Class forName(string name)
		{
			string net = name.Replace('$', '+');
			foreach (global::System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(net, false);
				if (t != null) return of(t);
			}
			throw new ClassNotFoundException(name);
		}

		public object newInstance()
		{
			try
			{
				// Nonpublic constructors are used too, where Java's newInstance throws
				// IllegalAccessException for a constructor the caller can't reach.
				return Activator.CreateInstance(type, true);
			}
			catch (global::System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
			catch (MissingMethodException e)
			{
				throw new InstantiationException(e.Message);
			}
		}

		public string getName() { return type.FullName.Replace('+', '$'); }
		/// <summary>
		/// Each call builds a new ClassLoader object, where Java returns the loader that defined
		/// the class.
		/// </summary>
		public ClassLoader getClassLoader() { return new ClassLoader(type.Assembly); }
		public override string toString() { return (type.IsInterface ? "interface " : "class ") + getName(); }
	}

	public class ClassLoader : Object
	{
		private readonly global::System.Reflection.Assembly assembly;
		internal ClassLoader(global::System.Reflection.Assembly assembly) { this.assembly = assembly; }

		/// <summary>A class resource is found in the assembly that holds the class, as a class is in a jar.</summary>
		public virtual java.net.URL getResource(string name)
		{
			// Only names ending in .class that match a type in the assembly are found here, while
			// Java's getResource finds any resource on the loader's path.
			if (!name.EndsWith(".class")) return null;
			string cls = name.Substring(0, name.Length - 6).Replace('/', '.');
			if (assembly.GetType(cls.Replace('$', '+'), false) == null) return null;
			return new java.net.URL("jar:file:" + assembly.Location + "!/" + name);
		}
	}

	public class Throwable : global::System.Exception
	{
		private readonly string message;
		public Throwable() : this(null) { }
		public Throwable(string message) : base(message) { this.message = message; }

		public virtual string getMessage() { return message; }
		public virtual string getLocalizedMessage() { return getMessage(); }
		public virtual string toString()
		{
			string m = getLocalizedMessage();
			string n = Class.of(GetType()).getName();
			return m != null ? n + ": " + m : n;
		}
		public override string ToString() { return toString(); }
		/// <summary>
		/// No stack is recorded here, where Java's fillInStackTrace captures the current stack.
		/// </summary>
		public virtual Throwable fillInStackTrace() { return this; }
		public virtual void printStackTrace() { instancehelper_printStackTrace(this); }
		public virtual void printStackTrace(java.io.PrintWriter w) { instancehelper_printStackTrace(this, w); }

		public static string instancehelper_getMessage(global::System.Exception e) { return e is Throwable t ? t.getMessage() : e.Message; }
		public static string instancehelper_toString(global::System.Exception e) { return e is Throwable t ? t.toString() : e.GetType().FullName + ": " + e.Message; }
		public static void instancehelper_printStackTrace(global::System.Exception e)
		{
			System.err.println(trace(e));
		}
		public static void instancehelper_printStackTrace(global::System.Exception e, java.io.PrintWriter w)
		{
			w.println(trace(e));
		}
		private static string trace(global::System.Exception e)
		{
			string s = instancehelper_toString(e);
			string st = e.StackTrace ?? new global::System.Diagnostics.StackTrace(2, false).ToString().TrimEnd();
			return s + java.lang.System.getProperty("line.separator") + st.Replace("   at ", "\tat ");
		}
	}

	public class Exception : Throwable
	{
		public Exception() { }
		public Exception(string message) : base(message) { }
	}
	public class RuntimeException : Exception
	{
		public RuntimeException() { }
		public RuntimeException(string message) : base(message) { }
	}
	public class Error : Throwable
	{
		public Error() { }
		public Error(string message) : base(message) { }
	}
	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException() { }
		public IllegalArgumentException(string message) : base(message) { }
	}
	public class NumberFormatException : IllegalArgumentException
	{
		public NumberFormatException(string message) : base(message) { }
	}
	public class IndexOutOfBoundsException : RuntimeException
	{
		public IndexOutOfBoundsException(string message) : base(message) { }
	}
	public class SecurityException : RuntimeException { }
	public class ClassCastException : RuntimeException
	{
		public ClassCastException(string message) : base(message) { }
	}
	public class ClassNotFoundException : Exception
	{
		public ClassNotFoundException(string message) : base(message) { }
	}
	public class InstantiationException : Exception
	{
		public InstantiationException(string message) : base(message) { }
	}
	public class CloneNotSupportedException : Exception
	{
		public CloneNotSupportedException(string message) : base(message) { }
	}
	public class InterruptedException : Exception
	{
		public InterruptedException(string message) : base(message) { }
	}
	public class InternalError : Error { }
	public class NoClassDefFoundError : Error
	{
		public NoClassDefFoundError(string message) : base(message) { }
	}
	public class ExceptionInInitializerError : Error
	{
		public ExceptionInInitializerError(string message) : base(message) { }
	}

	public abstract class Number : Object
	{
		public abstract double doubleValue();
		public virtual int intValue() { return (int)longValue(); }
		public virtual long longValue() { return (long)doubleValue(); }
	}

	public sealed class Integer : Number
	{
		private readonly int value;
		public Integer(int value) { this.value = value; }
		/// <summary>
		/// This makes a new Integer on every call, where Java caches the values from -128 to 127
		/// and returns the same object for them.
		/// </summary>
		public static Integer valueOf(int value) { return new Integer(value); }
		public override int intValue() { return value; }
		public override long longValue() { return value; }
		public override double doubleValue() { return value; }
		public override bool equals(object o) { return o is Integer i && i.value == value; }
		public override int hashCode() { return value; }
		public override string toString() { return toString(value); }
		public static string toString(int i) { return i.ToString(global::System.Globalization.CultureInfo.InvariantCulture); }
		public static string toHexString(int i) { return ((uint)i).ToString("x"); }
		public static int parseInt(string s)
		{
			// A leading plus sign is rejected here, where Java's parseInt accepts it, so
			// parseInt("+5") throws NumberFormatException instead of giving 5.
			if (s != null && s.Length > 0 && s[0] != '+' && int.TryParse(s, global::System.Globalization.NumberStyles.AllowLeadingSign, global::System.Globalization.CultureInfo.InvariantCulture, out int r)) return r;
			throw new NumberFormatException("For input string: \"" + s + "\"");
		}
	}

	public sealed class Long : Number
	{
		private readonly long value;
		public Long(long value) { this.value = value; }
		public override long longValue() { return value; }
		public override double doubleValue() { return value; }
		public override bool equals(object o) { return o is Long l && l.value == value; }
		public override int hashCode() { return (int)(value ^ (value >> 32)); }
		public override string toString() { return toString(value); }
		public static string toString(long l) { return l.ToString(global::System.Globalization.CultureInfo.InvariantCulture); }
		public static long parseLong(string s)
		{
			// As in parseInt, a leading plus sign is rejected, unlike Java.
			if (s != null && s.Length > 0 && s[0] != '+' && long.TryParse(s, global::System.Globalization.NumberStyles.AllowLeadingSign, global::System.Globalization.CultureInfo.InvariantCulture, out long r)) return r;
			throw new NumberFormatException("For input string: \"" + s + "\"");
		}
	}

	public sealed class Short : Number
	{
		private readonly short value;
		public Short(short value) { this.value = value; }
		public override int intValue() { return value; }
		public override double doubleValue() { return value; }
		public short shortValue() { return value; }
		public override bool equals(object o) { return o is Short s && s.value == value; }
		public override int hashCode() { return value; }
		public override string toString() { return toString(value); }
		public static string toString(short s) { return s.ToString(global::System.Globalization.CultureInfo.InvariantCulture); }
		public static short parseShort(string s)
		{
			int i = Integer.parseInt(s);
			if (i < short.MinValue || i > short.MaxValue) throw new NumberFormatException("Value out of range. Value:\"" + s + "\"");
			return (short)i;
		}
	}

	public sealed class Byte : Number
	{
		private readonly sbyte value;
		public Byte(sbyte value) { this.value = value; }
		public override int intValue() { return value; }
		public override double doubleValue() { return value; }
		public static string toString(byte b) { return ((sbyte)b).ToString(global::System.Globalization.CultureInfo.InvariantCulture); }
		public override string toString() { return value.ToString(global::System.Globalization.CultureInfo.InvariantCulture); }
	}

	public sealed class Double : Number
	{
		private readonly double value;
		public Double(double value) { this.value = value; }
		public Double(string s) { value = valueOf(s).value; }
		public override double doubleValue() { return value; }
		/// <summary>
		/// Double.Equals treats 0.0 and -0.0 as equal, where Java's equals compares bit patterns
		/// and calls them different.
		/// </summary>
		public override bool equals(object o) { return o is Double d && d.value.Equals(value); }
		public override int hashCode() { long b = BitConverter.DoubleToInt64Bits(value); return (int)(b ^ (b >> 32)); }
		public override string toString() { return toString(value); }
		public static double longBitsToDouble(long bits) { return BitConverter.Int64BitsToDouble(bits); }
		public static long doubleToLongBits(double d) { return BitConverter.DoubleToInt64Bits(d); }
		public static Double valueOf(string s)
		{
			// Java's suffixes such as 1.5d or 1.5f and hexadecimal floating literals are rejected
			// here, though Java's valueOf accepts them.
			if (s != null && double.TryParse(s.Trim(), global::System.Globalization.NumberStyles.Float, global::System.Globalization.CultureInfo.InvariantCulture, out double d)) return new Double(d);
			throw new NumberFormatException(s == null ? "null" : "For input string: \"" + s + "\"");
		}
		/// <summary>Java's form: plain between 10^-3 and 10^7, else computerized scientific notation, always with a fraction.</summary>
		public static string toString(double d)
		{
			if (double.IsNaN(d)) return "NaN";
			if (double.IsInfinity(d)) return d > 0 ? "Infinity" : "-Infinity";
			if (d == 0) return 1 / d < 0 ? "-0.0" : "0.0";
			double a = Math.abs(d);
			string r = d.ToString("R", global::System.Globalization.CultureInfo.InvariantCulture);
			if (a >= 1e-3 && a < 1e7)
			{
				if (r.Contains("E")) r = d.ToString("0.###################", global::System.Globalization.CultureInfo.InvariantCulture);
				return r.Contains(".") ? r : r + ".0";
			}
			string e = d.ToString("E16", global::System.Globalization.CultureInfo.InvariantCulture);
			int exp = int.Parse(e.Substring(e.IndexOf('E') + 1), global::System.Globalization.CultureInfo.InvariantCulture);
			string mant = (d / global::System.Math.Pow(10, exp)).ToString("R", global::System.Globalization.CultureInfo.InvariantCulture);
			if (!mant.Contains(".")) mant += ".0";
			return mant + "E" + exp;
		}
	}

	public sealed class Float : Number
	{
		private readonly float value;
		public Float(float value) { this.value = value; }
		public override double doubleValue() { return value; }
		/// <summary>
		/// The float is widened to double first, so 1.1f prints as 1.100000023841858 rather than
		/// Java's 1.1.
		/// </summary>
		public override string toString() { return Double.toString(value); }
	}

	public static class Character
	{
		public static int digit(char c, int radix)
		{
			int d = c >= '0' && c <= '9' ? c - '0' : c >= 'a' && c <= 'z' ? c - 'a' + 10 : c >= 'A' && c <= 'Z' ? c - 'A' + 10 : -1;
			// Only ASCII digits and letters count, and radix is not checked against 2 to 36.
			// Java's digit also takes other Unicode digits and gives -1 for a bad radix.
			return d < radix ? d : -1;
		}
		public static bool isDigit(char c) { return char.IsDigit(c); }
		public static bool isISOControl(char c) { return c <= '\u001f' || (c >= '\u007f' && c <= '\u009f'); }
		public static bool isDefined(char c) { return global::System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != global::System.Globalization.UnicodeCategory.OtherNotAssigned; }
	}

	public static class Math
	{
		public static int max(int a, int b) { return global::System.Math.Max(a, b); }
		public static int min(int a, int b) { return global::System.Math.Min(a, b); }
		public static long max(long a, long b) { return global::System.Math.Max(a, b); }
		public static long min(long a, long b) { return global::System.Math.Min(a, b); }
		public static double abs(double a) { return global::System.Math.Abs(a); }
		public static double pow(double a, double b) { return global::System.Math.Pow(a, b); }
	}

	/// <summary>Java string methods on System.String, as IKVM names them.</summary>
	public static class String
	{
		public static int instancehelper_length(string s) { return s.Length; }
		public static char instancehelper_charAt(string s, int i)
		{
			if (i < 0 || i >= s.Length) throw new IndexOutOfBoundsException("String index out of range: " + i);
			return s[i];
		}
		public static bool instancehelper_equals(string s, object o) { return o is string t && string.Equals(s, t); }
		public static bool instancehelper_equalsIgnoreCase(string s, string t) { return t != null && string.Equals(s, t, StringComparison.OrdinalIgnoreCase); }
		public static int instancehelper_hashCode(string s)
		{
			int h = 0;
			foreach (char c in s) h = 31 * h + c;
			return h;
		}
		/// <summary>
		/// The code point is cut to one char, so a supplementary character is not searched for as
		/// Java's indexOf does.
		/// </summary>
		public static int instancehelper_indexOf(string s, int c) { return s.IndexOf((char)c); }
		public static int instancehelper_indexOf(string s, string t) { return s.IndexOf(t, StringComparison.Ordinal); }
		public static int instancehelper_lastIndexOf(string s, string t) { return s.LastIndexOf(t, StringComparison.Ordinal); }
		public static bool instancehelper_startsWith(string s, string t) { return s.StartsWith(t, StringComparison.Ordinal); }
		public static string instancehelper_substring(string s, int b)
		{
			if (b < 0 || b > s.Length) throw new IndexOutOfBoundsException("String index out of range: " + b);
			return s.Substring(b);
		}
		public static string instancehelper_substring(string s, int b, int e)
		{
			if (b < 0 || e > s.Length || b > e) throw new IndexOutOfBoundsException("String index out of range: " + (b < 0 ? b : e));
			return s.Substring(b, e - b);
		}
		/// <summary>
		/// Only these characters are removed, where Java's trim removes every character up to
		/// U+0020, such as U+0001.
		/// </summary>
		public static string instancehelper_trim(string s) { return s.Trim(' ', '\t', '\n', '\r', '\f', '\0', '\u000b'); }
		public static string instancehelper_toLowerCase(string s) { return s.ToLowerInvariant(); }
		public static string instancehelper_toLowerCase(string s, java.util.Locale l) { return s.ToLowerInvariant(); }
		public static string instancehelper_toUpperCase(string s) { return s.ToUpperInvariant(); }
		public static string instancehelper_replace(string s, char a, char b) { return s.Replace(a, b); }
		public static char[] instancehelper_toCharArray(string s) { return s.ToCharArray(); }
		public static void instancehelper_getChars(string s, int b, int e, char[] dst, int pos) { s.CopyTo(b, dst, pos, e - b); }
		public static byte[] instancehelper_getBytes(string s) { return java.io.Charsets.forName(null).GetBytes(s); }
		public static byte[] instancehelper_getBytes(string s, string charset) { return java.io.Charsets.forName(charset).GetBytes(s); }
		public static string newhelper(char[] chars) { return new string(chars); }
		public static string newhelper(char[] chars, int offset, int count) { return new string(chars, offset, count); }
		public static string valueOf(int i) { return Integer.toString(i); }
		public static string valueOf(object o) { return o == null ? "null" : Object.instancehelper_toString(o); }
	}

	public abstract class AbstractStringBuffer : Object
	{
		internal readonly global::System.Text.StringBuilder sb;
		protected AbstractStringBuffer(string s) { sb = new global::System.Text.StringBuilder(s); }
		public int length() { return sb.Length; }
		public char charAt(int i) { return sb[i]; }
		public void setLength(int n) { if (n <= sb.Length) sb.Length = n; else sb.Append('\0', n - sb.Length); }
		public override string toString() { return sb.ToString(); }
		internal static string str(object o) { return String.valueOf(o); }
		internal static string str(bool b) { return b ? "true" : "false"; }
	}

	public sealed class StringBuffer : AbstractStringBuffer
	{
		public StringBuffer() : base("") { }
		public StringBuffer(int capacity) : base("") { }
		public StringBuffer(string s) : base(s) { }
		public StringBuffer append(string s) { sb.Append(s ?? "null"); return this; }
		public StringBuffer append(char c) { sb.Append(c); return this; }
		public StringBuffer append(char[] c) { sb.Append(c); return this; }
		public StringBuffer append(char[] c, int offset, int len) { sb.Append(c, offset, len); return this; }
		public StringBuffer append(int i) { sb.Append(Integer.toString(i)); return this; }
		public StringBuffer append(long l) { sb.Append(Long.toString(l)); return this; }
		public StringBuffer append(double d) { sb.Append(Double.toString(d)); return this; }
		public StringBuffer append(bool b) { sb.Append(str(b)); return this; }
		public StringBuffer append(StringBuffer b) { sb.Append(b == null ? "null" : b.toString()); return this; }
		public StringBuffer append(object o) { sb.Append(str(o)); return this; }
		public StringBuffer insert(int offset, string s) { sb.Insert(offset, s); return this; }
	}

	public sealed class StringBuilder : AbstractStringBuffer
	{
		public StringBuilder() : base("") { }
		public StringBuilder append(string s) { sb.Append(s ?? "null"); return this; }
		public StringBuilder append(int i) { sb.Append(Integer.toString(i)); return this; }
		public StringBuilder append(object o) { sb.Append(str(o)); return this; }
	}

	public static class System
	{
		public static readonly java.io.PrintStream @out = new java.io.PrintStream(() => Console.Out);
		public static readonly java.io.PrintStream err = new java.io.PrintStream(() => Console.Error);
		public static readonly java.io.InputStream @in = new java.io.ConsoleInputStream();
		private static readonly java.util.Properties props = new java.util.Properties();

		static System()
		{
			string arch = global::System.Runtime.InteropServices.RuntimeInformation.OSArchitecture.ToString().ToLowerInvariant();
			props.setProperty("java.vendor", ".NET (" + global::System.Runtime.InteropServices.RuntimeInformation.FrameworkDescription + ")");
			// This gives the .NET runtime version, not a Java version.
			props.setProperty("java.version", Environment.Version.ToString());
			props.setProperty("os.name", OperatingSystem.IsWindows() ? "Windows" : OperatingSystem.IsMacOS() ? "Mac OS X" : OperatingSystem.IsLinux() ? "Linux" : Environment.OSVersion.Platform.ToString());
			props.setProperty("os.version", Environment.OSVersion.Version.ToString());
			props.setProperty("os.arch", arch == "x64" ? "amd64" : arch);
			props.setProperty("line.separator", Environment.NewLine);
			props.setProperty("file.encoding", "UTF8");
			props.setProperty("user.dir", Environment.CurrentDirectory);
			props.setProperty("sun.cpu.endian", BitConverter.IsLittleEndian ? "little" : "big");
			// -Dkey=value settings come from the environment variable JAVA_OPTS, as a JVM's command line would give them.
			foreach (string opt in (Environment.GetEnvironmentVariable("JAVA_OPTS") ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = opt.IndexOf('=');
				if (opt.StartsWith("-D") && eq > 2) props.setProperty(opt.Substring(2, eq - 2), opt.Substring(eq + 1));
			}
		}

		public static string getProperty(string key) { return props.getProperty(key); }
		public static string getProperty(string key, string def) { return props.getProperty(key, def); }
		public static long currentTimeMillis() { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
		public static void exit(int status)
		{
			@out.flush();
			err.flush();
			Environment.Exit(status);
		}
		public static void arraycopy(object src, int srcPos, object dest, int destPos, int length)
		{
			if (src == null || dest == null) throw new NullReferenceException();
			Array s = (Array)src, d = (Array)dest;
			if (length < 0 || srcPos < 0 || destPos < 0 || srcPos + length > s.Length || destPos + length > d.Length)
				throw new IndexOutOfBoundsException("arraycopy: last source index " + (srcPos + length) + " out of bounds for length " + s.Length);
			Array.Copy(s, srcPos, d, destPos, length);
		}
	}

	public class Thread : Object, Runnable
	{
		[ThreadStatic] private static Thread current;
		private static int count;
		private readonly Runnable target;
		private global::System.Threading.Thread thread;
		private string name;
		private bool daemon;

		public Thread() : this(null) { }
		public Thread(Runnable target)
		{
			this.target = target;
			// The counter is incremented before use, so the first thread is Thread-1, where Java's
			// first is Thread-0.
			name = "Thread-" + Interlocked.Increment(ref count);
		}

		public static Thread currentThread()
		{
			if (current == null)
			{
				current = new Thread();
				current.thread = global::System.Threading.Thread.CurrentThread;
				current.name = current.thread.Name ?? (current.thread.ManagedThreadId == 1 ? "main" : current.name);
			}
			return current;
		}

		public virtual void run() { if (target != null) target.run(); }

		public void start()
		{
			lock (this)
			{
				// Java throws IllegalThreadStateException on a second start, but this throws its
				// base class, so a catch of that subclass won't see it.
				if (thread != null) throw new IllegalArgumentException("thread already started");
				thread = new global::System.Threading.Thread(() => { current = this; run(); });
				thread.IsBackground = daemon;
				thread.Name = name;
				thread.Start();
			}
		}

		public bool isAlive() { return thread != null && thread.IsAlive; }
		public string getName() { return name; }
		public void setName(string name) { this.name = name; }
		/// <summary>
		/// This takes effect only before start and is ignored after it here, where Java throws
		/// IllegalThreadStateException.
		/// </summary>
		public void setDaemon(bool on) { daemon = on; }
		/// <summary>
		/// The loader is dropped, where Java stores it for getContextClassLoader.
		/// </summary>
		public void setContextClassLoader(ClassLoader loader) { }
		public override string toString() { return "Thread[" + name + "]"; }
	}
}

namespace ikvm.runtime
{
	public static class Util
	{
		public static java.lang.Class getClassFromObject(object o) { return java.lang.Object.instancehelper_getClass(o); }
		public static java.lang.Class getClassFromTypeHandle(RuntimeTypeHandle h) { return java.lang.Class.of(Type.GetTypeFromHandle(h)); }
		/// <summary>
		/// Exceptions pass through unchanged here, where IKVM maps .NET exceptions such as
		/// NullReferenceException to Java ones like NullPointerException.
		/// </summary>
		public static global::System.Exception mapException(global::System.Exception e) { return e; }
	}
}

namespace ikvm.@internal
{
	internal static class Namespace { }
}

namespace IKVM.Runtime
{
	public static class ByteCodeHelper
	{
		public static void arraycopy(object s, int sp, object d, int dp, int n) { java.lang.System.arraycopy(s, sp, d, dp, n); }
		public static void arraycopy_fast(Array s, int sp, Array d, int dp, int n) { java.lang.System.arraycopy(s, sp, d, dp, n); }
		public static void arraycopy_primitive_1(Array s, int sp, Array d, int dp, int n) { java.lang.System.arraycopy(s, sp, d, dp, n); }
		public static void arraycopy_primitive_2(Array s, int sp, Array d, int dp, int n) { java.lang.System.arraycopy(s, sp, d, dp, n); }
		public static void arraycopy_primitive_4(Array s, int sp, Array d, int dp, int n) { java.lang.System.arraycopy(s, sp, d, dp, n); }
		public static void arraycopy_primitive_8(Array s, int sp, Array d, int dp, int n) { java.lang.System.arraycopy(s, sp, d, dp, n); }

		/// <summary>A cast to a Java type by name: the object must be of that type.</summary>
		public static object DynamicCast(object o, RuntimeTypeHandle type, string className)
		{
			if (o == null) return null;
			java.lang.Class c = java.lang.Class.forName(className);
			if (!Type.GetTypeFromHandle(type).IsInstanceOfType(o)) throw new java.lang.ClassCastException(className);
			return o;
		}
	}
}

namespace IKVM.Attributes
{
	[Flags]
	public enum Modifiers : ushort
	{
		Public = 1, Private = 2, Protected = 4, Static = 8, Final = 0x10, Synchronized = 0x20, Super = 0x20,
		Volatile = 0x40, Bridge = 0x40, Transient = 0x80, VarArgs = 0x80, Native = 0x100, Interface = 0x200,
		Abstract = 0x400, Strictfp = 0x800, Synthetic = 0x1000, Annotation = 0x2000, Enum = 0x4000
	}
	public sealed class ModifiersAttribute : Attribute { public ModifiersAttribute(Modifiers m) { } }
	public sealed class ConstantValueAttribute : Attribute { public ConstantValueAttribute(int v) { } }
	public sealed class HideFromJavaAttribute : Attribute { }
	public sealed class ImplementsAttribute : Attribute { public ImplementsAttribute(string[] names) { } }
	public sealed class InnerClassAttribute : Attribute { public InnerClassAttribute(string name, Modifiers m) { } }
	public sealed class LineNumberTableAttribute : Attribute
	{
		public LineNumberTableAttribute(ushort line) { }
		public LineNumberTableAttribute(byte[] table) { }
	}
	public sealed class NameSigAttribute : Attribute { public NameSigAttribute(string name, string sig) { } }
	public sealed class SourceFileAttribute : Attribute { public SourceFileAttribute(string file) { } }
	public sealed class ThrowsAttribute : Attribute { public ThrowsAttribute(string[] names) { } }
}
