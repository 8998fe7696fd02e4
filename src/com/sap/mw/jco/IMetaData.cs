using System;
namespace com.sap.mw.jco
{
	public interface IMetaData : java.io.Serializable.__Interface
	{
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
		public const int IMPORT_PARAMETER = 1;
		public const int EXPORT_PARAMETER = 2;
		public const int OPTIONAL_PARAMETER = 4;
		public const int UNINITIALIZED_PARAMETER = 8;
		public const int INACTIVE_PARAMETER = 16;
		public const int NESTED_TYPE1_STRUCTURE = 128;

		object clone();

		int indexOf(string str);

		bool hasField(string str);

		string getName();

		int getFieldCount();

		void addInfo(string str, int i1, int i2, int i3, int i4, int i5, object obj);

		void addInfo(string str1, int i1, int i2, int i3, int i4, string str2, string str3, int i5, object obj, IExtendedFieldMetaData iefmd);

		string getName(int i);

		string getTabName(int i);

		string getTabName(string str);

		IMetaData getMetaData(int i);

		IMetaData getMetaData(string str);

		IExtendedFieldMetaData getExtendedFieldMetaData(int i);

		IExtendedFieldMetaData getExtendedFieldMetaData(string str);

		int getLength(int i);

		int getLength(string str);

		int getInternalLength(int i);

		int getInternalLength(string str);

		[Obsolete]
		int getOffset(int i);

		[Obsolete]
		int getOffset(string str);

		int getType(int i);

		int getType(string str);

		string getTypeAsString(int i);

		string getTypeAsString(string str);

		int getDecimals(int i);

		int getDecimals(string str);

		string getDefault(int i);

		string getDefault(string str);

		string getDescription(int i);

		string getDescription(string str);

		bool isOptional(int i);

		bool isOptional(string str);

		bool isImport(int i);

		bool isImport(string str);

		bool isExport(int i);

		bool isExport(string str);

		bool isStructure(int i);

		bool isStructure(string str);

		bool isNestedType1Structure(int i);

		bool isNestedType1Structure(string str);

		bool isTable(int i);

		bool isTable(string str);

		bool isException(int i);

		bool isException(string str);

		int getTabLength();

		bool isNestedType1Structure();

		string toString();
	}
}
