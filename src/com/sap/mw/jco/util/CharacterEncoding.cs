/*
 * Translates encoding names written like the keys here (lowercase, underscores, such as
 * "iso8859_1" or "cp1252") into the names stored as values (such as "ISO-8859-1" or
 * "windows-1252"), using one static lookup table. The table is built lazily: on the first call,
 * mapJavaToXMLEncoding runs initJavaToXMLEncoding, and every call then lowercases its argument and
 * reads the table. The public method is synchronized on the type, so the first-call check and the
 * fill run under one lock, and two first callers cannot both build the table through that path. A
 * name with no entry comes back as null.
 */
using System;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace com.sap.mw.jco.util
{
    /// <summary>
    /// Only static members do work here; the class holds no per-instance state.
    /// </summary>
    public class CharacterEncoding : global::java.lang.Object
    {
        /// <summary>
        /// Maps lowercase source names to target names; it stays null until the first lookup fills
        /// it.
        /// </summary>
        protected internal static global::java.util.Hashtable m_JavaToXMLEncoding;
        /// <summary>
        /// Replaces the field with a new table and then fills it. Every key is lowercase because
        /// lookups lowercase their input, so a key added here with any capital letter could never
        /// be matched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal static void initJavaToXMLEncoding()
        {
            // The initial capacity of 201 leaves spare room above the number of entries put below,
            // so filling the table does not force a rehash.
            m_JavaToXMLEncoding = new global::java.util.Hashtable(201);
            // Several keys below are aliases that lead to one value. Only the values are meant as
            // output names; the keys are only ever matched after lowercasing.
            m_JavaToXMLEncoding.put("ascii", "US-ASCII");
            m_JavaToXMLEncoding.put("utf-16", "UTF-16");
            m_JavaToXMLEncoding.put("utf-8", "UTF-8");
            m_JavaToXMLEncoding.put("utf16", "UTF-16");
            m_JavaToXMLEncoding.put("utf8", "UTF-8");
            // Every UTF-16 spelling that does not say "unmarked" maps to plain "UTF-16", whatever
            // byte order its key names.
            m_JavaToXMLEncoding.put("unicode", "UTF-16");
            m_JavaToXMLEncoding.put("unicodebig", "UTF-16");
            // The "unmarked" spellings instead keep their byte order in the value, for example
            // "unicodelittleunmarked" gives "UTF-16LE".
            m_JavaToXMLEncoding.put("unicodebigunmarked", "UTF-16BE");
            m_JavaToXMLEncoding.put("unicodelittle", "UTF-16");
            m_JavaToXMLEncoding.put("unicodelittleunmarked", "UTF-16LE");
            m_JavaToXMLEncoding.put("unicodeunknown", "UTF-16");
            m_JavaToXMLEncoding.put("iso8859_1", "ISO-8859-1");
            m_JavaToXMLEncoding.put("iso8859_2", "ISO-8859-2");
            m_JavaToXMLEncoding.put("iso8859_3", "ISO-8859-3");
            m_JavaToXMLEncoding.put("iso8859_4", "ISO-8859-4");
            m_JavaToXMLEncoding.put("iso8859_5", "ISO-8859-5");
            m_JavaToXMLEncoding.put("iso8859_6", "ISO-8859-6");
            m_JavaToXMLEncoding.put("iso8859_7", "ISO-8859-7");
            m_JavaToXMLEncoding.put("iso8859_8", "ISO-8859-8");
            m_JavaToXMLEncoding.put("iso8859_9", "ISO-8859-9");
            m_JavaToXMLEncoding.put("iso8859_10", "ISO-8859-10");
            m_JavaToXMLEncoding.put("iso8859_13", "ISO-8859-13");
            m_JavaToXMLEncoding.put("iso8859_14", "ISO-8859-14");
            m_JavaToXMLEncoding.put("iso8859_15", "ISO-8859-15");
            // This variant key gets the same value as "iso8859_15", so the two names are not told
            // apart in the output.
            m_JavaToXMLEncoding.put("iso8859_15_fdis", "ISO-8859-15");
            m_JavaToXMLEncoding.put("iso8859_16", "ISO-8859-16");
            m_JavaToXMLEncoding.put("big5", "Big5");
            m_JavaToXMLEncoding.put("big5_hkscs", "Big5-HKSCS");
            // Both Big5 spellings without the HKSCS suffix give "Big5"; only "big5_hkscs" keeps
            // its suffix in the value.
            m_JavaToXMLEncoding.put("big5_solaris", "Big5");
            m_JavaToXMLEncoding.put("euc_cn", "GB2312");
            m_JavaToXMLEncoding.put("euc_jp", "EUC-JP");
            m_JavaToXMLEncoding.put("euc_jp_solaris", "EUC-JP");
            m_JavaToXMLEncoding.put("euc_jp_linux", "EUC-JP");
            m_JavaToXMLEncoding.put("euc_kr", "EUC-KR");
            m_JavaToXMLEncoding.put("gb18030", "GB18030");
            m_JavaToXMLEncoding.put("gbk", "GBK");
            m_JavaToXMLEncoding.put("iso2022cn", "ISO-2022-CN");
            m_JavaToXMLEncoding.put("iso2022jp", "ISO-2022-JP");
            m_JavaToXMLEncoding.put("iso2022kr", "ISO-2022-KR");
            m_JavaToXMLEncoding.put("jis0201", "JIS_X0201");
            m_JavaToXMLEncoding.put("koi8_r", "KOI8-R");
            // Three different keys ("ms932", "pck", "sjis") all give "Shift_JIS".
            m_JavaToXMLEncoding.put("ms932", "Shift_JIS");
            m_JavaToXMLEncoding.put("pck", "Shift_JIS");
            m_JavaToXMLEncoding.put("sjis", "Shift_JIS");
            m_JavaToXMLEncoding.put("tis620", "TIS-620");
            m_JavaToXMLEncoding.put("cp1250", "windows-1250");
            m_JavaToXMLEncoding.put("cp1251", "windows-1251");
            m_JavaToXMLEncoding.put("cp1252", "windows-1252");
            m_JavaToXMLEncoding.put("cp1253", "windows-1253");
            m_JavaToXMLEncoding.put("cp1254", "windows-1254");
            m_JavaToXMLEncoding.put("cp1255", "windows-1255");
            m_JavaToXMLEncoding.put("cp1256", "windows-1256");
            m_JavaToXMLEncoding.put("cp1257", "windows-1257");
            m_JavaToXMLEncoding.put("cp1258", "windows-1258");
            m_JavaToXMLEncoding.put("cp037", "IBM037");
            m_JavaToXMLEncoding.put("cp038", "IBM038");
            m_JavaToXMLEncoding.put("cp273", "IBM273");
            m_JavaToXMLEncoding.put("cp274", "IBM274");
            m_JavaToXMLEncoding.put("cp275", "IBM275");
            m_JavaToXMLEncoding.put("cp277", "IBM277");
            m_JavaToXMLEncoding.put("cp278", "IBM278");
            m_JavaToXMLEncoding.put("cp280", "IBM280");
            m_JavaToXMLEncoding.put("cp281", "IBM281");
            m_JavaToXMLEncoding.put("cp284", "IBM284");
            m_JavaToXMLEncoding.put("cp285", "IBM285");
            m_JavaToXMLEncoding.put("cp290", "IBM290");
            m_JavaToXMLEncoding.put("cp297", "IBM297");
            m_JavaToXMLEncoding.put("cp420", "IBM420");
            m_JavaToXMLEncoding.put("cp423", "IBM423");
            m_JavaToXMLEncoding.put("cp424", "IBM424");
            m_JavaToXMLEncoding.put("cp437", "IBM437");
            m_JavaToXMLEncoding.put("cp500", "IBM500");
            m_JavaToXMLEncoding.put("cp775", "IBM775");
            m_JavaToXMLEncoding.put("cp850", "IBM850");
            m_JavaToXMLEncoding.put("cp851", "IBM851");
            m_JavaToXMLEncoding.put("cp852", "IBM852");
            m_JavaToXMLEncoding.put("cp855", "IBM855");
            m_JavaToXMLEncoding.put("cp857", "IBM857");
            m_JavaToXMLEncoding.put("cp860", "IBM860");
            m_JavaToXMLEncoding.put("cp861", "IBM861");
            m_JavaToXMLEncoding.put("cp862", "IBM862");
            m_JavaToXMLEncoding.put("cp863", "IBM863");
            m_JavaToXMLEncoding.put("cp864", "IBM864");
            m_JavaToXMLEncoding.put("cp865", "IBM865");
            m_JavaToXMLEncoding.put("cp866", "IBM866");
            m_JavaToXMLEncoding.put("cp868", "IBM868");
            m_JavaToXMLEncoding.put("cp869", "IBM869");
            m_JavaToXMLEncoding.put("cp870", "IBM870");
            m_JavaToXMLEncoding.put("cp871", "IBM871");
            m_JavaToXMLEncoding.put("cp880", "IBM880");
            m_JavaToXMLEncoding.put("cp891", "IBM891");
            m_JavaToXMLEncoding.put("cp903", "IBM903");
            m_JavaToXMLEncoding.put("cp904", "IBM904");
            m_JavaToXMLEncoding.put("cp905", "IBM905");
            m_JavaToXMLEncoding.put("cp918", "IBM918");
            m_JavaToXMLEncoding.put("cp1026", "IBM1026");
            // From here, most IBM code pages map to values with an "x-" prefix rather than the
            // bare "IBM" form used for the group above. Callers that compare the result against
            // names must allow for both styles.
            m_JavaToXMLEncoding.put("cp737", "x-IBM737");
            m_JavaToXMLEncoding.put("cp838", "x-IBM838");
            m_JavaToXMLEncoding.put("cp856", "x-IBM856");
            m_JavaToXMLEncoding.put("cp874", "x-IBM874");
            m_JavaToXMLEncoding.put("cp875", "x-IBM875");
            m_JavaToXMLEncoding.put("cp921", "x-IBM921");
            m_JavaToXMLEncoding.put("cp922", "x-IBM922");
            m_JavaToXMLEncoding.put("cp930", "x-IBM930");
            m_JavaToXMLEncoding.put("cp933", "x-IBM933");
            m_JavaToXMLEncoding.put("cp935", "x-IBM935");
            m_JavaToXMLEncoding.put("cp937", "x-IBM937");
            m_JavaToXMLEncoding.put("cp939", "x-IBM939");
            m_JavaToXMLEncoding.put("cp942", "x-IBM942");
            m_JavaToXMLEncoding.put("cp942c", "x-IBM942C");
            m_JavaToXMLEncoding.put("cp943", "x-IBM943");
            m_JavaToXMLEncoding.put("cp943c", "x-IBM943C");
            m_JavaToXMLEncoding.put("cp948", "x-IBM948");
            m_JavaToXMLEncoding.put("cp949", "x-IBM949");
            m_JavaToXMLEncoding.put("cp949c", "x-IBM949C");
            m_JavaToXMLEncoding.put("cp950", "x-IBM950");
            m_JavaToXMLEncoding.put("cp964", "x-IBM964");
            m_JavaToXMLEncoding.put("cp970", "x-IBM970");
            m_JavaToXMLEncoding.put("cp1006", "x-IBM1006");
            m_JavaToXMLEncoding.put("cp1025", "x-IBM1025");
            m_JavaToXMLEncoding.put("cp1097", "x-IBM1097");
            m_JavaToXMLEncoding.put("cp1098", "x-IBM1098");
            m_JavaToXMLEncoding.put("cp1112", "x-IBM1112");
            m_JavaToXMLEncoding.put("cp1122", "x-IBM1122");
            m_JavaToXMLEncoding.put("cp1123", "x-IBM1123");
            m_JavaToXMLEncoding.put("cp1124", "x-IBM1124");
            m_JavaToXMLEncoding.put("cp1381", "x-IBM1381");
            m_JavaToXMLEncoding.put("cp1383", "x-IBM1383");
            m_JavaToXMLEncoding.put("cp33722", "x-IBM33722");
            m_JavaToXMLEncoding.put("euc_tw", "x-EUC-TW");
            m_JavaToXMLEncoding.put("iscii91", "x-ISCII91");
            m_JavaToXMLEncoding.put("iso8859_11", "x-ISO-8859-11");
            m_JavaToXMLEncoding.put("iso8859_12", "x-ISO-8859-12");
            m_JavaToXMLEncoding.put("johab", "x-Johab");
            // "ms1361" is an alias of "johab" and yields the same "x-Johab".
            m_JavaToXMLEncoding.put("ms1361", "x-Johab");
            m_JavaToXMLEncoding.put("ms950", "x-windows-950");
            m_JavaToXMLEncoding.put("ms874", "x-windows-874");
            m_JavaToXMLEncoding.put("ms949", "x-windows-949");
        }

        /// <summary>
        /// The constructor does nothing; all lookups go through the static method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal CharacterEncoding()
        {
        }
        /// <summary>
        /// The Synchronized flag on a static method locks on the type, so the null check and the
        /// table fill below cannot interleave with another call to this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public static string mapJavaToXMLEncoding(string javaEncoding)
        {
            // The table is filled only once, on the first call; later calls skip straight to the
            // lookup.
            if (m_JavaToXMLEncoding == null)
            {
                initJavaToXMLEncoding();
            }
            // Lowercasing uses the English locale so that the result does not depend on the
            // default locale. For example, "UTF8" becomes "utf8" and returns "UTF-8", and "Cp1252"
            // returns "windows-1252". A name without an entry, such as "foo", gives null from get
            // and is returned unchanged.
            return (string)m_JavaToXMLEncoding.get(global::java.lang.String.instancehelper_toLowerCase(javaEncoding, global::java.util.Locale.ENGLISH));
        }
    }
}
