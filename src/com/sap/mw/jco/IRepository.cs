/*
 * Declares a named store that returns function templates, function interfaces and structure or
 * table definitions by name. It keeps function interface and structure definition metadata in a
 * cache that can be added to, removed from and listed, saves and loads itself through a file, and
 * links to a next repository.
 */
namespace com.sap.mw.jco
{
	
	public interface IRepository
	{
		IFunctionTemplate getFunctionTemplate(System.String functionName);
		System.String getName();
		IMetaData getFunctionInterface(System.String functionName);
		IMetaData getStructureDefinition(System.String structureTypeName);
		IMetaData getTableDefinition(System.String structureTypeName);
		IRepository getNextRepository();
		void  setNextRepository(IRepository next);
		[IKVM.Attributes.Throws(new string[] {
			"java.io.IOException"
		})]
		void  save(System.String fileName);
		[IKVM.Attributes.Throws(new string[] {
			"java.io.IOException"
		})]
		void  load(System.String fileName);
		void  addFunctionInterfaceToCache(IMetaData meta);
		void  addStructureDefinitionToCache(IMetaData meta);
		void  removeFunctionInterfaceFromCache(System.String name);
		void  removeStructureDefinitionFromCache(System.String name);
		System.String[] getCachedFunctionInterfaces();
		System.String[] getCachedStructureDefinitions();
	}
}
