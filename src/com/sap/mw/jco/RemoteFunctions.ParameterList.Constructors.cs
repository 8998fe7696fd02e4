/*
 * Builds parameter lists as Records of kind PARAMETER, either with no name or from the given meta
 * data, and declares the exception list and dependent meta data fields they carry.
 */
using System;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		public partial class ParameterList : RemoteFunctions.Record, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
		{
			protected internal RemoteFunctions.AbapException[] exception_list;

			protected internal IMetaData dependant_meta_data;

			public ParameterList() : base(PARAMETER, (string)null)
			{
			}

			public ParameterList(IMetaData meta_data) : base(PARAMETER, meta_data)
			{
			}
		}
	}
}
