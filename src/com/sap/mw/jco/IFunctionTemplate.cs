/*
 * Declares a serializable description of a named remote function: import, export and table
 * parameter metadata, its exception list, clone, and related function and request objects.
 */
namespace com.sap.mw.jco
{
	using IKVM.Attributes;
	
	[Implements(new string[] {
		"java.io.Serializable"
	})]
	public interface IFunctionTemplate : java.io.Serializable.__Interface
	{
		object clone();
		System.String getName();
		IMetaData getImportParameterList();
		IMetaData getExportParameterList();
		IMetaData getTableParameterList();
		RemoteFunctions.AbapException[] getExceptionList();
		System.String toString();
		RemoteFunctions.Function getFunction();
		RemoteFunctions.Request getRequest();
	}
}
