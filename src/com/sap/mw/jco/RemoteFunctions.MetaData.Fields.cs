using System;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		public partial class MetaData : java.lang.Object, IMetaData, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
		{
			protected internal string[] name;

			protected internal object[] tab_meta;

			protected internal int[] offset;

			protected internal int[] length;

			protected internal int[] boffset;

			protected internal int[] blength;

			protected internal byte[] type;

			protected internal byte[] decimals;

			protected internal byte[] oindex;

			protected internal byte[] flags;

			protected internal string[] defaults;

			protected internal string[] description;

			protected internal IExtendedFieldMetaData[] extended_field_meta_data;

			protected internal int num_fields;

			protected internal int num_odata;

			protected internal int tab_length;

			protected internal long type_handle;

			protected internal string rec_name;

			protected internal string type_name;

			protected internal RemoteFunctions.MetaData.Type1Data type1_data;

			protected internal java.util.Hashtable hash_of_indices;

			protected internal long last_active_timestamp;

			protected internal byte unicode_type;

			/// <summary> 
			/// Only for internal use.
			/// </summary>
			protected internal static int PRINT_HEADER_ALL;
			/// <summary> 
			/// Only for internal use.
			/// </summary>
			protected internal static int PRINT_HEADER_NAME;
			/// <summary> 
			/// Only for internal use.
			/// </summary>
			protected internal static int PRINT_HEADER_TYPE;
			/// <summary> 
			/// Only for internal use.
			/// </summary>
			protected internal static int PRINT_HEADER_LENGTH;
			/// <summary> 
			/// Only for internal use.
			/// </summary>
			protected internal static int PRINT_HEADER_OFFSET;
			/// <summary> 
			/// Only for internal use.
			/// </summary>
			protected internal static int PRINT_HEADER_DECIMALS;
			/// <summary> 
			/// Only for internal use.
			/// </summary>
			protected internal static int PRINT_HEADER_DEFAULT;
			/// <summary> 
			/// Only for internal use.
			/// </summary>
			protected internal static int PRINT_HEADER_INTERNAL_LENGTH;
			/// <summary> 
			/// Only for internal use.
			/// </summary>
			protected internal static int PRINT_HEADER_INTERNAL_OFFSET;

			/// <summary>
			/// Java serialization compares this value with the one recorded in a serialized stream,
			/// so changing it makes previously serialized instances fail to deserialize with an
			/// InvalidClassException.
			/// </summary>
			private const long serialVersionUID = (long) 110011052001L;

			[Obsolete]
			public virtual string getLineTypeName()
			{
				// This returns type_name, while getName returns the separate rec_name field, so
				// callers switching to getName may get a different string.
				return type_name;
			}


			/// <summary>Returns the name of this meta data object.</summary>

			public virtual string getName()
			{
				// This returns rec_name, not type_name; type_name is reachable here only through
				// the obsolete getLineTypeName.
				return rec_name;
			}
		}
	}
}
