// Stand-in for the Java runtime's java.text, java.math, java.net and java.security packages, with the members this project calls.
using System;
using java.lang;
using java.util;

namespace java.text
{
	public class ParseException : java.lang.Exception
	{
		private readonly int errorOffset;
		public ParseException(string message, int errorOffset) : base(message) { this.errorOffset = errorOffset; }
		public virtual int getErrorOffset() { return errorOffset; }
	}

	public class FieldPosition : java.lang.Object
	{
		public FieldPosition(int field) { }
	}

	public class ParsePosition : java.lang.Object
	{
		private int index;
		private int errorIndex = -1;
		public ParsePosition(int index) { this.index = index; }
		public virtual int getIndex() { return index; }
		public virtual void setIndex(int index) { this.index = index; }
		public virtual int getErrorIndex() { return errorIndex; }
		public virtual void setErrorIndex(int index) { errorIndex = index; }
	}

	public abstract class DateFormat : java.lang.Object
	{
		protected bool lenient = true;
		public virtual void setLenient(bool lenient) { this.lenient = lenient; }
		public string format(Date date) { return format(date, new StringBuffer(), new FieldPosition(0)).toString(); }
		public abstract StringBuffer format(Date date, StringBuffer toAppendTo, FieldPosition pos);
		public virtual Date parse(string text)
		{
			ParsePosition pos = new ParsePosition(0);
			Date d = parse(text, pos);
			if (d == null) throw new ParseException("Unparseable date: \"" + text + "\"", pos.getErrorIndex());
			return d;
		}
		public abstract Date parse(string text, ParsePosition pos);
	}

	/// <summary>Date patterns of the letters y, M, d, H, m, s and S, with quoted text, in local time.</summary>
	public class SimpleDateFormat : DateFormat
	{
		private readonly string pattern;
		public SimpleDateFormat(string pattern) : this(pattern, Locale.US) { }
		/// <summary>
		/// The locale is dropped and every field is written and read as digits only, so MMM gives a
		/// padded number here. Java's SimpleDateFormat uses the locale for names of months and
		/// days, and it also supports letters such as E, a and z, which make format throw here.
		/// </summary>
		public SimpleDateFormat(string pattern, Locale locale) { this.pattern = pattern; }

		private void each(Action<char, int> field, Action<string> literal)
		{
			for (int i = 0; i < pattern.Length;)
			{
				char c = pattern[i];
				if (c == '\'')
				{
					int end = pattern.IndexOf('\'', i + 1);
					if (end < 0) end = pattern.Length;
					literal(end == i + 1 ? "'" : pattern.Substring(i + 1, end - i - 1));
					i = end + 1;
				}
				else if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))
				{
					int n = 1;
					while (i + n < pattern.Length && pattern[i + n] == c) n++;
					field(c, n);
					i += n;
				}
				else
				{
					literal(c.ToString());
					i++;
				}
			}
		}

		public override StringBuffer format(Date date, StringBuffer toAppendTo, FieldPosition pos)
		{
			DateTime t = DateTimeOffset.FromUnixTimeMilliseconds(date.getTime()).LocalDateTime;
			each((c, n) =>
			{
				int v;
				switch (c)
				{
					case 'y': v = n == 2 ? t.Year % 100 : t.Year; break;
					case 'M': v = t.Month; break;
					case 'd': v = t.Day; break;
					case 'H': v = t.Hour; break;
					case 'm': v = t.Minute; break;
					case 's': v = t.Second; break;
					case 'S': v = t.Millisecond; break;
					default: throw new IllegalArgumentException("Illegal pattern character '" + c + "'");
				}
				toAppendTo.append(v.ToString(new string('0', n)));
			}, s => toAppendTo.append(s));
			return toAppendTo;
		}

		public override Date parse(string text, ParsePosition pos)
		{
			int i = pos.getIndex();
			int y = 1970, mo = 1, d = 1, h = 0, mi = 0, s = 0, ms = 0;
			bool ok = true;
			each((c, n) =>
			{
				if (!ok) return;
				int len = 0;
				while (i + len < text.Length && char.IsDigit(text[i + len]) && len < System.Math.Max(n, 2)) len++;
				if (len == 0) { ok = false; return; }
				int v = int.Parse(text.Substring(i, len), System.Globalization.CultureInfo.InvariantCulture);
				i += len;
				switch (c)
				{
					// A two-digit year always lands in 2000 to 2099 here. Java instead places it
					// within 80 years before and 20 years after the current date.
					case 'y': y = n == 2 ? 2000 + v : v; break;
					case 'M': mo = v; break;
					case 'd': d = v; break;
					case 'H': h = v; break;
					case 'm': mi = v; break;
					case 's': s = v; break;
					case 'S': ms = v; break;
				}
			}, lit =>
			{
				if (!ok) return;
				if (string.CompareOrdinal(text, i, lit, 0, lit.Length) != 0) ok = false;
				else i += lit.Length;
			});
			if (ok)
			{
				try
				{
					DateTime t = lenient
						? new DateTime(y, 1, 1, 0, 0, 0, DateTimeKind.Local).AddMonths(mo - 1).AddDays(d - 1).AddHours(h).AddMinutes(mi).AddSeconds(s).AddMilliseconds(ms)
						: new DateTime(y, mo, d, h, mi, s, ms, DateTimeKind.Local);
					pos.setIndex(i);
					return new Date(new DateTimeOffset(t).ToUnixTimeMilliseconds());
				}
				catch (ArgumentOutOfRangeException)
				{
				}
			}
			pos.setErrorIndex(i);
			return null;
		}
	}
}

namespace java.math
{
	/// <summary>An exact decimal: an unscaled integer and a scale.</summary>
	public class BigDecimal : java.lang.Number
	{
		public const int ROUND_HALF_EVEN = 6;
		private readonly System.Numerics.BigInteger unscaled;
		private readonly int _scale;

		private BigDecimal(System.Numerics.BigInteger unscaled, int scale) { this.unscaled = unscaled; _scale = scale; }

		public BigDecimal(string s)
		{
			string t = s.Trim();
			int exp = 0;
			int e = t.IndexOfAny(new[] { 'e', 'E' });
			if (e >= 0)
			{
				if (!int.TryParse(t.Substring(e + 1), System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out exp)) throw new NumberFormatException(s);
				t = t.Substring(0, e);
			}
			int dot = t.IndexOf('.');
			string digits = dot < 0 ? t : t.Remove(dot, 1);
			int sc = dot < 0 ? 0 : t.Length - dot - 1;
			if (digits.Length == 0 || digits == "-" || digits == "+" || !System.Numerics.BigInteger.TryParse(digits, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out unscaled))
				throw new NumberFormatException(s);
			for (int i = digits[0] == '-' || digits[0] == '+' ? 1 : 0; i < digits.Length; i++)
				if (!char.IsDigit(digits[i])) throw new NumberFormatException(s);
			_scale = sc - exp;
		}

		/// <summary>The exact binary value of the double.</summary>
		public BigDecimal(double d)
		{
			if (double.IsNaN(d) || double.IsInfinity(d)) throw new NumberFormatException("Infinite or NaN");
			long bits = BitConverter.DoubleToInt64Bits(d);
			int exponent = (int)((bits >> 52) & 0x7ff);
			long mantissa = bits & 0xfffffffffffffL;
			if (exponent == 0) exponent++; else mantissa |= 1L << 52;
			exponent -= 1075;
			System.Numerics.BigInteger m = mantissa;
			if (bits < 0) m = -m;
			if (exponent >= 0)
			{
				unscaled = m * System.Numerics.BigInteger.Pow(2, exponent);
				_scale = 0;
			}
			else
			{
				// The trailing zero bits of the mantissa are not stripped first, so the scale can
				// be larger than Java's. For example, 1.0 becomes 10^52 at scale 52 and prints as
				// 1 with 52 zeros after the point, where Java gives 1.
				unscaled = m * System.Numerics.BigInteger.Pow(5, -exponent);
				_scale = -exponent;
			}
		}

		public virtual int scale() { return _scale; }
		public virtual int signum() { return unscaled.Sign; }

		/// <summary>
		/// The rounding mode is ignored and every cut rounds half to even, while Java honours the
		/// mode given. For example, 2.5 to scale 0 gives q=2, r=5, cmp=0 and even q, so 2 here even
		/// with ROUND_HALF_UP.
		/// </summary>
		public virtual BigDecimal setScale(int newScale, int roundingMode)
		{
			if (newScale >= _scale) return new BigDecimal(unscaled * System.Numerics.BigInteger.Pow(10, newScale - _scale), newScale);
			System.Numerics.BigInteger div = System.Numerics.BigInteger.Pow(10, _scale - newScale);
			System.Numerics.BigInteger q = System.Numerics.BigInteger.DivRem(unscaled, div, out System.Numerics.BigInteger r);
			int cmp = (System.Numerics.BigInteger.Abs(r) * 2).CompareTo(div);
			if (r != 0 && (cmp > 0 || (cmp == 0 && !q.IsEven))) q += unscaled.Sign;
			return new BigDecimal(q, newScale);
		}

		public override double doubleValue() { return double.Parse(toString(), System.Globalization.CultureInfo.InvariantCulture); }
		public override long longValue() { return (long)(unscaled / System.Numerics.BigInteger.Pow(10, System.Math.Max(_scale, 0)) * System.Numerics.BigInteger.Pow(10, System.Math.Max(-_scale, 0))); }
		public override bool equals(object o) { return o is BigDecimal b && b.unscaled == unscaled && b._scale == _scale; }
		public override int hashCode() { return 31 * unscaled.GetHashCode() + _scale; }

		/// <summary>Java's canonical form: plain unless the scale is negative or the adjusted exponent is below -6.</summary>
		public override string toString()
		{
			string digits = System.Numerics.BigInteger.Abs(unscaled).ToString(System.Globalization.CultureInfo.InvariantCulture);
			string sign = unscaled.Sign < 0 ? "-" : "";
			long adjusted = -(long)_scale + (digits.Length - 1);
			if (_scale >= 0 && adjusted >= -6)
			{
				if (_scale == 0) return sign + digits;
				if (digits.Length > _scale) return sign + digits.Substring(0, digits.Length - _scale) + "." + digits.Substring(digits.Length - _scale);
				return sign + "0." + new string('0', _scale - digits.Length) + digits;
			}
			string m = digits.Length > 1 ? digits[0] + "." + digits.Substring(1) : digits;
			return sign + m + "E" + (adjusted >= 0 ? "+" : "") + adjusted;
		}
	}

	public class BigInteger : java.lang.Number
	{
		private readonly System.Numerics.BigInteger value;
		public BigInteger(string s)
		{
			// A leading plus sign is refused here, while current Java accepts it.
			if (s == null || s.Length == 0 || s[0] == '+' || !System.Numerics.BigInteger.TryParse(s, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out value))
				throw new NumberFormatException("For input string: \"" + s + "\"");
		}
		public override double doubleValue() { return (double)value; }
		public override long longValue() { return (long)(value & ulong.MaxValue); }
		public override int intValue() { return (int)(value & uint.MaxValue); }
		public override bool equals(object o) { return o is BigInteger b && b.value == value; }
		public override int hashCode() { return value.GetHashCode(); }
		public override string toString() { return value.ToString(System.Globalization.CultureInfo.InvariantCulture); }
	}
}

namespace java.net
{
	public class MalformedURLException : java.io.IOException
	{
		public MalformedURLException(string message) : base(message) { }
	}

	public sealed class URL : java.lang.Object
	{
		private readonly string spec;
		private readonly string protocol;
		private readonly string file;

		public URL(string spec)
		{
			int colon = spec == null ? -1 : spec.IndexOf(':');
			// Any scheme before the colon is taken, where Java throws MalformedURLException for a
			// protocol it has no handler for.
			if (colon <= 0) throw new MalformedURLException("no protocol: " + spec);
			this.spec = spec;
			protocol = spec.Substring(0, colon);
			string rest = spec.Substring(colon + 1);
			if (rest.StartsWith("//"))
			{
				int slash = rest.IndexOf('/', 2);
				rest = slash < 0 ? "" : rest.Substring(slash);
			}
			int hash = rest.IndexOf('#');
			file = hash < 0 ? rest : rest.Substring(0, hash);
		}

		public string getProtocol() { return protocol; }
		public string getFile() { return file; }
		public override string toString() { return spec; }
	}
}

namespace java.security
{
	public interface PrivilegedAction
	{
		object run();
	}

	public static class AccessController
	{
		public static object doPrivileged(PrivilegedAction action) { return action.run(); }
	}
}
