namespace com.sap.mw.jco
{
	using System;
	using com.sap.mw.jco.util;
	using IKVM.Attributes;

	public partial class RemoteFunctions
	{
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		public class Exception : java.lang.RuntimeException
		{
			private string key = null;
			private int group;
			public const int JCO_ERROR_PROGRAM = 101;
			public const int JCO_ERROR_COMMUNICATION = 102;
			public const int JCO_ERROR_LOGON_FAILURE = 103;
			public const int JCO_ERROR_SYSTEM_FAILURE = 104;
			public const int JCO_ERROR_APPLICATION_EXCEPTION = 105;
			public const int JCO_ERROR_RESOURCE = 106;
			public const int JCO_ERROR_PROTOCOL = 107;
			public const int JCO_ERROR_INTERNAL = 108;
			public const int JCO_ERROR_CANCELLED = 109;
			public const int JCO_ERROR_STATE_BUSY = 110;
			public const int JCO_ERROR_EXTENSION = 120;
			public const int JCO_ERROR_NULL_HANDLE = 121;
			public const int JCO_ERROR_CONVERSION = 122;
			public const int JCO_ERROR_FUNCTION_NOT_FOUND = 123;
			public const int JCO_ERROR_ILLEGAL_TID = 124;
			public const int JCO_ERROR_UNSUPPORTED_CODEPAGE = 125;
			public const int JCO_ERROR_ABAP_EXCEPTION = 126;
			public const int JCO_ERROR_FIELD_NOT_FOUND = 127;
			public const int JCO_ERROR_NOT_SUPPORTED = 128;
			public const int JCO_ERROR_SERVER_STARTUP = 129;
			public const int JCO_ERROR_XML_PARSER = 130;
			public const int JCO_ERROR_ILLEGAL_ARGUMENT = 131;
			public const int JCO_ERROR_CONCURRENT_CALL = 132;
			public const int JCO_ERROR_INVALID_HANDLE = 133;
			public const int JCO_ERROR_INITIALIZATION = 134;
			public const int JCO_ERROR_DSR_LOAD_ERROR = 150;
			public const int JCO_ERROR_DSR_PASSPORT_NOT_RECEIVED = 151;
			public const int JCO_ERROR_DSR_PASSPORT_NOT_VALID = 152;
			public const int JCO_ERROR_JARM_LOAD_ERROR = 155;

			public Exception(int group, string key, string message) : base(message)
			{
				this.key = key;
				this.group = group;
			}

			public override string toString()
			{
				return (new java.lang.StringBuilder()).append(java.lang.Object.instancehelper_getClass(this).getName()).append(": ").append("(").append(group).append(") ").append(key).append(": ").append(java.lang.Throwable.instancehelper_getMessage(this)).toString();
			}

			public int getGroup()
			{
				return this.group;
			}

			public string getKey()
			{
				return key;
			}
		}
	}
}
