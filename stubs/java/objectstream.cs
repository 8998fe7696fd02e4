// Stand-in for Java object serialization (java.io.ObjectOutputStream/ObjectInputStream): strings, boxed values, arrays,
// Hashtables and the fields of Serializable objects, with shared references kept, in a binary form of its own.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace java.io
{
	internal static class ObjectStreamForm
	{
		internal const byte NULL = 0, STRING = 1, REF = 2, OBJECT = 3, ARRAY = 4, VALUE = 5, TABLE = 6;
		internal const BindingFlags FIELDS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		internal static IEnumerable<FieldInfo> fields(Type t)
		{
			List<FieldInfo> all = new List<FieldInfo>();
			for (; t != null && t != typeof(object) && t != typeof(java.lang.Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(FIELDS))
					if (!f.IsNotSerialized) all.Add(f);
			return all;
		}
	}

	public class ObjectOutputStream : OutputStream
	{
		private readonly System.IO.BinaryWriter writer;
		private readonly OutputStream output;
		private readonly Dictionary<object, int> handles = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
		private readonly System.IO.MemoryStream buffer = new System.IO.MemoryStream();

		/// <summary>
		/// Nothing is written here, where Java's ObjectOutputStream constructor writes a stream
		/// header and its ObjectInputStream constructor reads and checks one.
		/// </summary>
		public ObjectOutputStream(OutputStream output)
		{
			this.output = output;
			writer = new System.IO.BinaryWriter(buffer);
		}

		public virtual void writeObject(object o)
		{
			writeValue(o);
			flush();
		}

		private void writeValue(object o)
		{
			if (o == null) { writer.Write(ObjectStreamForm.NULL); return; }
			if (o is string s) { writer.Write(ObjectStreamForm.STRING); writer.Write(s); return; }
			Type t = o.GetType();
			if (t.IsPrimitive || t.IsEnum)
			{
				writer.Write(ObjectStreamForm.VALUE);
				writer.Write(t.AssemblyQualifiedName);
				writer.Write(Convert.ToString(t.IsEnum ? Convert.ChangeType(o, Enum.GetUnderlyingType(t)) : o, System.Globalization.CultureInfo.InvariantCulture));
				return;
			}
			if (handles.TryGetValue(o, out int h)) { writer.Write(ObjectStreamForm.REF); writer.Write(h); return; }
			handles[o] = handles.Count;
			if (o is Array a)
			{
				writer.Write(ObjectStreamForm.ARRAY);
				writer.Write(t.GetElementType().AssemblyQualifiedName);
				writer.Write(a.Length);
				foreach (object e in a) writeValue(e);
				return;
			}
			if (o is java.util.Hashtable table && t == typeof(java.util.Hashtable))
			{
				writer.Write(ObjectStreamForm.TABLE);
				writer.Write(table.size());
				for (java.util.Enumeration e = table.keys(); e.hasMoreElements();)
				{
					object k = e.nextElement();
					writeValue(k);
					writeValue(table.get(k));
				}
				return;
			}
			if (!(o is Serializable.__Interface) && !(o is java.lang.Number)) throw new NotSerializableException(java.lang.Object.instancehelper_getClass(o).getName());
			writer.Write(ObjectStreamForm.OBJECT);
			writer.Write(t.AssemblyQualifiedName);
			foreach (FieldInfo f in ObjectStreamForm.fields(t)) writeValue(f.GetValue(o));
		}

		public override void write(int b) { flush(); output.write(b); }
		public override void flush()
		{
			writer.Flush();
			byte[] b = buffer.ToArray();
			buffer.SetLength(0);
			output.write(b, 0, b.Length);
			output.flush();
		}
		public override void close() { flush(); output.close(); }
	}

	public class ObjectInputStream : InputStream
	{
		private readonly System.IO.BinaryReader reader;
		private readonly InputStream input;
		private readonly List<object> handles = new List<object>();

		public ObjectInputStream(InputStream input)
		{
			this.input = input;
			reader = new System.IO.BinaryReader(new Adapter(input));
		}

		public virtual object readObject()
		{
			try
			{
				return readValue();
			}
			catch (System.IO.EndOfStreamException)
			{
				throw new EOFException(null);
			}
		}

		private static Type type(string name)
		{
			Type t = Type.GetType(name, false);
			if (t == null) throw new java.lang.ClassNotFoundException(name);
			return t;
		}

		private object readValue()
		{
			byte tag = reader.ReadByte();
			switch (tag)
			{
				case ObjectStreamForm.NULL: return null;
				case ObjectStreamForm.STRING: return reader.ReadString();
				case ObjectStreamForm.REF: return handles[reader.ReadInt32()];
				case ObjectStreamForm.VALUE:
				{
					Type t = type(reader.ReadString());
					string v = reader.ReadString();
					return t.IsEnum ? Enum.Parse(t, v) : Convert.ChangeType(v, t, System.Globalization.CultureInfo.InvariantCulture);
				}
				case ObjectStreamForm.ARRAY:
				{
					Type e = type(reader.ReadString());
					Array a = Array.CreateInstance(e, reader.ReadInt32());
					handles.Add(a);
					for (int i = 0; i < a.Length; i++) a.SetValue(readValue(), i);
					return a;
				}
				case ObjectStreamForm.TABLE:
				{
					java.util.Hashtable h = new java.util.Hashtable();
					handles.Add(h);
					for (int n = reader.ReadInt32(); n > 0; n--) h.put(readValue(), readValue());
					return h;
				}
				case ObjectStreamForm.OBJECT:
				{
					Type t = type(reader.ReadString());
					// No constructor runs here, where Java runs the no-argument constructor of the
					// nearest superclass that isn't Serializable. Java also calls a class's own
					// readObject, writeObject or readResolve methods, which this form never does.
					object o = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
					handles.Add(o);
					foreach (FieldInfo f in ObjectStreamForm.fields(t)) f.SetValue(o, readValue());
					return o;
				}
				default: throw new IOException("invalid stream tag " + tag);
			}
		}

		public override int read() { return input.read(); }
		public override void close() { input.close(); }

		private sealed class Adapter : System.IO.Stream
		{
			private readonly InputStream input;
			internal Adapter(InputStream input) { this.input = input; }
			public override int Read(byte[] buffer, int offset, int count)
			{
				int n = input.read(buffer, offset, count);
				return n < 0 ? 0 : n;
			}
			public override bool CanRead => true;
			public override bool CanSeek => false;
			public override bool CanWrite => false;
			public override long Length => throw new NotSupportedException();
			public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
			public override void Flush() { }
			public override long Seek(long offset, System.IO.SeekOrigin origin) { throw new NotSupportedException(); }
			public override void SetLength(long value) { throw new NotSupportedException(); }
			public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
		}
	}
}
