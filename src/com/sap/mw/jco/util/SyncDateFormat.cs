/*
 * Wraps SimpleDateFormat so that formatting and parsing lock the instance, letting one shared
 * formatter serve many threads.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.text;
using java.util;
namespace com.sap.mw.jco.util
{
	public class SyncDateFormat : SimpleDateFormat
	{
		public static void ResetStatics()
		{
		}

		/// <summary>
		/// US locale and strict parsing, so out-of-range dates are rejected.
		/// </summary>
		public SyncDateFormat(string pattern) : base(pattern, Locale.US)
		{
			base.setLenient(false);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public sealed override StringBuffer format(Date date, StringBuffer toAppendTo, FieldPosition pos)
		{
			return base.format(date, toAppendTo, pos);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public sealed override Date parse(string text, ParsePosition pos)
		{
			return base.parse(text, pos);
		}
	}
}
