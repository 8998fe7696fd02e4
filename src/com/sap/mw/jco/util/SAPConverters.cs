/*
 * Creates and caches one SAPByteToCharConverter and one SAPCharToByteConverter per encoding name.
 * Each getter first looks the name up without a lock. On a miss it locks the matching table, looks
 * again, builds a converter from the lowercased name and stores it, so concurrent first calls for
 * one name store a single instance. Recognized names map to big-endian, little-endian, UTF-8 or
 * non-Unicode converters, and unrecognized names fall back to a non-Unicode converter given the
 * name unchanged. Both getters use the same mapping, so a change to one must be mirrored in the
 * other to keep encoders and decoders paired.
 */
using java.security;
using java.util;
using System;

namespace com.sap.mw.jco.util
{
    public partial class SAPConverters
        : Object
    {
        /// <summary>
        /// Both tables are created before RemoteFunctions.getProperties and nativeInitialize are
        /// called, so they already exist during those calls and before any getter runs.
        /// </summary>
        static SAPConverters()
        {
            // 11 is only the initial capacity; the Hashtable grows as names are added.
            SAPConverters.m_SAPByteToCharConverters = new Hashtable(11);
            SAPConverters.m_SAPCharToByteConverters = new Hashtable(11);
            RemoteFunctions.getProperties();
            SAPConverters.nativeInitialize();
        }

        /// <summary>
        /// Keyed by the encoding name exactly as passed in, not its lowercased form, so "UTF-8" and
        /// "utf-8" get separate entries, each with its own converter instance.
        /// </summary>
        private static Hashtable m_SAPByteToCharConverters;

        private static Hashtable m_SAPCharToByteConverters;

        /// <summary>
        /// Protected and empty; every member shown here is static.
        /// </summary>
        protected internal SAPConverters()
        {
        }

        /// <summary>
        /// Returns the cached decoder for charEncoding, building it on first request. Example:
        /// "SAP4103" lowercases to "sap4103", contains "41" and yields a SAPUCLEByteToCharConverter
        /// named "SAP4103".
        /// </summary>
        public static SAPByteToCharConverter getSAPByteToCharConverter(string charEncoding)
        {
            SAPByteToCharConverter converter = (SAPByteToCharConverter)m_SAPByteToCharConverters.get(charEncoding);
            if (converter == null)
            {
                // The second lookup inside the lock covers a thread that built and stored the
                // converter between the unlocked lookup and acquiring the lock.
                lock (m_SAPByteToCharConverters)
                {
                    converter = (SAPByteToCharConverter)m_SAPByteToCharConverters.get(charEncoding);
                    if (converter == null)
                    {
                        if (charEncoding != null)
                        {
                            // Matching is case-insensitive through ToLower, but the original
                            // string stays the cache key.
                            string text = charEncoding.ToLower();
                            // Names containing "41" are checked only against the three code page
                            // names below. Any other such name, for example "4100", leaves
                            // converter null and gets the default decoder.
                            if (text.IndexOf("41", StringComparison.Ordinal) >= 0)
                            {
                                if (text.Equals("4102") || text.Equals("sap4102"))
                                {
                                    converter = new SAPUCBEByteToCharConverter("SAP4102");
                                }
                                else if (text.Equals("4103") || text.Equals("sap4103"))
                                {
                                    converter = new SAPUCLEByteToCharConverter("SAP4103");
                                }
                                else if (text.Equals("4110") || text.Equals("sap4110"))
                                {
                                    converter = new SAPUTF8ByteToCharConverter("SAP4110");
                                }
                            }
                            else if (text.StartsWith("utf", StringComparison.Ordinal))
                            {
                                if (text.Equals("utf-8") || text.Equals("utf8"))
                                {
                                    converter = new SAPUTF8ByteToCharConverter("UTF-8");
                                }
                                else if (text.Equals("utf-16") || text.Equals("utf16"))
                                {
                                    // Plain "utf-16" carries no byte order, so the property value
                                    // from EndianPropertyProbe decides. A value containing
                                    // "little" selects little-endian; anything else selects
                                    // big-endian.
                                    string byteOrder = ((string)AccessController.doPrivileged(new EndianPropertyProbe())).ToLower();
                                    if (byteOrder.IndexOf("little", StringComparison.Ordinal) >= 0)
                                    {
                                        converter = new SAPUCLEByteToCharConverter("UTF-16LE");
                                    }
                                    else
                                    {
                                        converter = new SAPUCBEByteToCharConverter("UTF-16BE");
                                    }
                                }
                                else if (text.Equals("utf-16be") || text.Equals("utf16be") || text.Equals("utf-16 bigendian"))
                                {
                                    converter = new SAPUCBEByteToCharConverter("UTF-16BE");
                                }
                                else if (text.Equals("utf-16le") || text.Equals("utf16le") || text.Equals("utf-16 littleendian"))
                                {
                                    converter = new SAPUCLEByteToCharConverter("UTF-16LE");
                                }
                            }
                            else if (text.StartsWith("unicode", StringComparison.Ordinal))
                            {
                                if (text.Equals("unicode"))
                                {
                                    // Same byte-order test for plain "unicode", but the converters
                                    // get different names from those in the utf-16 branch.
                                    string byteOrder = ((string)AccessController.doPrivileged(new EndianPropertyReader())).ToLower();
                                    if (byteOrder.IndexOf("little", StringComparison.Ordinal) >= 0)
                                    {
                                        converter = new SAPUCLEByteToCharConverter("UnicodeLittle");
                                    }
                                    else
                                    {
                                        converter = new SAPUCBEByteToCharConverter("UnicodeBig");
                                    }
                                }
                                else if (text.Equals("unicodebig") || text.Equals("unicodebigunmarked"))
                                {
                                    converter = new SAPUCBEByteToCharConverter("UnicodeBig");
                                }
                                else if (text.Equals("unicodelittle") || text.Equals("unicodelittleunmarked"))
                                {
                                    converter = new SAPUCLEByteToCharConverter("UnicodeLittle");
                                }
                            }
                            else if (text.Equals("ascii") || text.Equals("6100") || text.Equals("sap6100"))
                            {
                                converter = new SAPNUCByteToCharConverter("SAP1100");
                            }
                            else if (text.Equals("ebcdic"))
                            {
                                converter = new SAPNUCByteToCharConverter("SAP0120");
                            }
                        }
                        // Default for every name that matched no branch; it receives the caller's
                        // original string rather than the lowercased one.
                        if (converter == null)
                        {
                            converter = new SAPNUCByteToCharConverter(charEncoding);
                        }
                        // The put happens inside the lock, after the converter has been fully
                        // constructed.
                        m_SAPByteToCharConverters.put(charEncoding, converter);
                    }
                }
            }
            return converter;
        }

        /// <summary>
        /// Mirrors getSAPByteToCharConverter but returns encoders. For example, "utf-8" yields a
        /// SAPCharToUTF8ByteConverter named "UTF-8", and an unknown name yields
        /// SAPCharToNUCByteConverter with that name.
        /// </summary>
        public static SAPCharToByteConverter getSAPCharToByteConverter(string charEncoding)
        {
            SAPCharToByteConverter converter = (SAPCharToByteConverter)m_SAPCharToByteConverters.get(charEncoding);
            if (converter == null)
            {
                lock (m_SAPCharToByteConverters)
                {
                    // Re-checks under the lock so only one encoder is stored per name.
                    converter = (SAPCharToByteConverter)m_SAPCharToByteConverters.get(charEncoding);
                    if (converter == null)
                    {
                        if (charEncoding != null)
                        {
                            string text = charEncoding.ToLower();
                            // As in the decoder lookup, "41" gates only the three code page names
                            // that follow.
                            if (text.IndexOf("41", StringComparison.Ordinal) >= 0)
                            {
                                if (text.Equals("4102") || text.Equals("sap4102"))
                                {
                                    converter = new SAPCharToUCBEByteConverter("SAP4102");
                                }
                                else if (text.Equals("4103") || text.Equals("sap4103"))
                                {
                                    converter = new SAPCharToUCLEByteConverter("SAP4103");
                                }
                                else if (text.Equals("4110") || text.Equals("sap4110"))
                                {
                                    // "4110"/"sap4110" and "utf-8"/"utf8" both use the UTF-8
                                    // encoder, differing only in the name they carry.
                                    converter = new SAPCharToUTF8ByteConverter("SAP4110");
                                }
                            }
                            else if (text.StartsWith("utf", StringComparison.Ordinal))
                            {
                                if (text.Equals("utf-8") || text.Equals("utf8"))
                                {
                                    converter = new SAPCharToUTF8ByteConverter("UTF-8");
                                }
                                else if (text.Equals("utf-16") || text.Equals("utf16"))
                                {
                                    // EndianPropertyAction2 supplies the byte order here, and its
                                    // result is tested exactly as in the decoder lookup.
                                    string byteOrder = ((string)AccessController.doPrivileged(new EndianPropertyAction2())).ToLower();
                                    if (byteOrder.IndexOf("little", StringComparison.Ordinal) >= 0)
                                    {
                                        converter = new SAPCharToUCLEByteConverter("UTF-16LE");
                                    }
                                    else
                                    {
                                        converter = new SAPCharToUCBEByteConverter("UTF-16BE");
                                    }
                                }
                                else if (text.Equals("utf-16be") || text.Equals("utf16be") || text.Equals("utf-16 bigendian"))
                                {
                                    converter = new SAPCharToUCBEByteConverter("UTF-16BE");
                                }
                                else if (text.Equals("utf-16le") || text.Equals("utf16le") || text.Equals("utf-16 littleendian"))
                                {
                                    converter = new SAPCharToUCLEByteConverter("UTF-16LE");
                                }
                            }
                            else if (text.StartsWith("unicode", StringComparison.Ordinal))
                            {
                                if (text.Equals("unicode"))
                                {
                                    // EndianPropertyAction supplies the byte order for plain
                                    // "unicode".
                                    string byteOrder = ((string)AccessController.doPrivileged(new EndianPropertyAction())).ToLower();
                                    if (byteOrder.IndexOf("little", StringComparison.Ordinal) >= 0)
                                    {
                                        converter = new SAPCharToUCLEByteConverter("UnicodeLittle");
                                    }
                                    else
                                    {
                                        converter = new SAPCharToUCBEByteConverter("UnicodeBig");
                                    }
                                }
                                else if (text.Equals("unicodebig") || text.Equals("unicodebigunmarked"))
                                {
                                    converter = new SAPCharToUCBEByteConverter("UnicodeBig");
                                }
                                else if (text.Equals("unicodelittle") || text.Equals("unicodelittleunmarked"))
                                {
                                    converter = new SAPCharToUCLEByteConverter("UnicodeLittle");
                                }
                            }
                            else if (text.Equals("ascii") || text.Equals("6100") || text.Equals("sap6100"))
                            {
                                converter = new SAPCharToNUCByteConverter("SAP1100");
                            }
                            else if (text.Equals("ebcdic"))
                            {
                                converter = new SAPCharToNUCByteConverter("SAP0120");
                            }
                        }
                        if (converter == null)
                        {
                            // Fallback encoder, constructed with the caller's original name.
                            converter = new SAPCharToNUCByteConverter(charEncoding);
                        }
                        // Cached under the caller's string, so lookups that differ only in case
                        // produce separate encoders.
                        m_SAPCharToByteConverters.put(charEncoding, converter);
                    }
                }
            }
            return converter;
        }
    }
}
