/*
 * Declares the contract for field or parameter metadata: a named, ordered list of entries, each
 * with a type code, lengths, decimals, default, description, flags and optional nested metadata.
 * Entries are added with addInfo, and most getters come in two forms, one taking a position and
 * one taking a field name. Type codes and flag bits are shared constants, so callers compare
 * results of getType and the flag tests against the values declared here.
 */
using System;
namespace com.sap.mw.jco
{
	public interface IMetaData : java.io.Serializable.__Interface
	{
		/// <summary>
		/// UNINITIALIZED and TYPE_INVALID share the value -1, so a type code of -1 cannot tell the
		/// two apart.
		/// </summary>
		public const int UNINITIALIZED = -1;
		public const int TYPE_INVALID = -1;
		public const int TYPE_CHAR = 0;
		public const int TYPE_DATE = 1;
		public const int TYPE_BCD = 2;
		public const int TYPE_TIME = 3;
		public const int TYPE_BYTE = 4;
		public const int TYPE_ITAB = 5;
		public const int TYPE_NUM = 6;
		public const int TYPE_FLOAT = 7;
		public const int TYPE_INT = 8;
		public const int TYPE_INT2 = 9;
		public const int TYPE_INT1 = 10;
		public const int TYPE_STRUCTURE = 17;
		public const int TYPE_STRING = 29;
		public const int TYPE_XSTRING = 30;
		public const int TYPE_TABLE = 99;
		public const int TYPE_EXCEPTION = 98;
		/// <summary>
		/// These flag values are distinct powers of two, each with its own bit, unlike the type
		/// codes above.
		/// </summary>
		public const int IMPORT_PARAMETER = 1;
		public const int EXPORT_PARAMETER = 2;
		public const int OPTIONAL_PARAMETER = 4;
		public const int UNINITIALIZED_PARAMETER = 8;
		public const int INACTIVE_PARAMETER = 16;
		public const int NESTED_TYPE1_STRUCTURE = 128;

		object clone();

		int indexOf(string field_name);

		bool hasField(string field_name);

		string getName();

		int getFieldCount();

		/// <summary>
		/// The shorter overload takes no default, description or extended metadata.
		/// </summary>
		void addInfo(string name, int type, int length, int offset, int decimals, int flags, object tab_meta);

		/// <summary>
		/// tab_meta is typed as object, so any nested metadata is not checked by the compiler here.
		/// </summary>
		void addInfo(string name, int type, int length, int offset, int decimals, string sdefault, string description, int flags, object tab_meta, IExtendedFieldMetaData extended);

		string getName(int index);

		string getTabName(int index);

		string getTabName(string field_name);

		IMetaData getMetaData(int index);

		IMetaData getMetaData(string field_name);

		IExtendedFieldMetaData getExtendedFieldMetaData(int index);

		IExtendedFieldMetaData getExtendedFieldMetaData(string field_name);

		int getLength(int index);

		int getLength(string field_name);

		int getInternalLength(int index);

		int getInternalLength(string field_name);

		/// <summary>
		/// Marked obsolete, so callers of either getOffset overload get a compiler warning.
		/// </summary>
		[Obsolete]
		int getOffset(int index);

		[Obsolete]
		int getOffset(string field_name);

		int getType(int index);

		int getType(string field_name);

		string getTypeAsString(int index);

		string getTypeAsString(string field_name);

		int getDecimals(int index);

		int getDecimals(string field_name);

		string getDefault(int index);

		string getDefault(string field_name);

		string getDescription(int index);

		string getDescription(string field_name);

		bool isOptional(int index);

		bool isOptional(string field_name);

		bool isImport(int index);

		bool isImport(string field_name);

		bool isExport(int index);

		bool isExport(string field_name);

		bool isStructure(int index);

		bool isStructure(string field_name);

		bool isNestedType1Structure(int index);

		bool isNestedType1Structure(string field_name);

		bool isTable(int index);

		bool isTable(string field_name);

		bool isException(int index);

		bool isException(string field_name);

		int getTabLength();

		/// <summary>
		/// This parameterless overload asks about the metadata object itself, while the overloads
		/// above ask about one entry.
		/// </summary>
		bool isNestedType1Structure();

		string toString();
	}
}
