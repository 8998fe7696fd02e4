/*
 * Holds function interfaces and structure definitions in two name-keyed in-memory caches and
 * builds function templates from them. getFunctionTemplate gets the interface through
 * getFunctionInterface and counts its fields by kind. It then fills separate import, export and
 * table metadata lists plus an exception vector, resolving structure and table row layouts through
 * getStructureDefinition and getTableDefinition. In this class those lookups only read the caches,
 * which the synchronized add methods fill. save serializes the repository name and both caches to
 * a file, and a next repository can be stored and read back.
 */
using System;
namespace com
{
	namespace sap
	{
		namespace mw
		{
			namespace jco
			{
				using Hashtable = java.util.Hashtable;
				using Vector = java.util.Vector;
				using System.Runtime.CompilerServices;
				
				public partial class RemoteFunctions : java.lang.Object
				{
					public abstract partial class BasicRepository : java.lang.Object, IRepository
					{
						/// <summary>
						/// Returns null when the interface is unknown or when any structured
						/// parameter or table names a structure the repository cannot supply, so a
						/// partly built template is never returned.
						/// </summary>
						public virtual IFunctionTemplate getFunctionTemplate(string function_name)
						{
							if (function_name == null)
								throw new Exception(131, "JCO_ERROR_ILLEGAL_ARGUMENT", "Function name equals null is not allowed.");
							
							IMetaData fi = null, si = null;
							try
							{
								fi = this.getFunctionInterface(function_name);
							}
							catch (AbapException ex1)
							{
								// An unknown function arrives as an AbapException keyed
								// FU_NOT_FOUND, compared case-insensitively. That key becomes a
								// null result, and any other ABAP error is rethrown.
								if (!string.Equals(ex1.getKey(), "FU_NOT_FOUND", StringComparison.OrdinalIgnoreCase))
								{
									throw ex1;
								}
							}
							
							if (fi == null)
								return null;
							
							// The name reported by the interface replaces the caller's argument,
							// so the template carries the interface's own spelling rather than the
							// lookup key.
							function_name = fi.getName();
							
							// The first pass only counts fields, so each list is created at its
							// exact size. Import/export is tested before table and exception, and
							// the second pass uses the same order. A field that is both import and
							// export is counted in both lists: 2 import-only, 1 both and 3 tables
							// give INPUT 3, OUTPUT 1, TABLES 3.
							int import_c = 0, export_c = 0, table_c = 0, exception_c = 0, fieldc = fi.getFieldCount();
							for (int j = 0; j < fieldc; j++)
							{
								if (fi.isImport(j) || fi.isExport(j))
								{
									if (fi.isExport(j))
										export_c++;
									if (fi.isImport(j))
										import_c++;
								}
								else if (fi.isTable(j))
								{
									table_c++;
								}
								else if (fi.isException(j))
								{
									exception_c++;
								}
							}
							
							// A kind with no fields leaves its list null. The second pass only
							// adds to lists whose kind was counted, so it never reaches a null
							// one.
							MetaData import_meta = import_c > 0?new MetaData("INPUT", import_c):null;
							MetaData export_meta = export_c > 0?new MetaData("OUTPUT", export_c):null;
							MetaData table_meta = table_c > 0?new MetaData("TABLES", table_c):null;
							Vector exceptions = exception_c > 0?new Vector(exception_c):null;
							
							for (int j = 0; j < fieldc; j++)
							{
								// The optional and nested-structure flags apply to every kind, and
								// each branch below adds its direction flag.
								int flags = (fi.isOptional(j) ? OPTIONAL_PARAMETER : 0);
								if (fi.isNestedType1Structure(j))
									flags |= IMetaData.NESTED_TYPE1_STRUCTURE;
								
								System.String name = fi.getName(j);
								int type = fi.getType(j);
								int i_len, len;
								if (fi.isImport(j) && !fi.isExport(j))
								{
									flags |= IMPORT_PARAMETER;
									
									if (type == TYPE_STRUCTURE || type == TYPE_TABLE)
									{
										si = getStructureDefinition(fi.getTabName(j));
										if (si == null)
											return null;
										
										i_len = fi.getName(j).Length;
										len = i_len;
									}
									else
									{
										i_len = fi.getInternalLength(j);
										len = fi.getLength(j);
									}
									
									import_meta.addInfo(name, type, len, i_len, -1, fi.getDecimals(j), fi.getDefault(j), fi.getDescription(j), flags, si, fi.getExtendedFieldMetaData(j));
								}
								else if (fi.isExport(j) && !fi.isImport(j))
								{
									flags |= EXPORT_PARAMETER;
									if (type == TYPE_STRUCTURE || type == TYPE_TABLE)
									{
										si = getStructureDefinition(fi.getTabName(j));
										if (si == null)
											return null;
										
										i_len = fi.getName(j).Length;
										len = i_len;
									}
									else
									{
										i_len = fi.getInternalLength(j);
										len = fi.getLength(j);
									}
									export_meta.addInfo(name, type, len, i_len, -1, fi.getDecimals(j), fi.getDefault(j), fi.getDescription(j), flags, si, fi.getExtendedFieldMetaData(j));
								}
								else if (fi.isImport(j) && fi.isExport(j))
								{
									// A parameter that is both import and export goes into INPUT
									// and OUTPUT with identical metadata.
									flags |= IMPORT_PARAMETER | EXPORT_PARAMETER;
									if (type == TYPE_STRUCTURE || type == TYPE_TABLE)
									{
										si = getStructureDefinition(fi.getTabName(j));
										if (si == null)
											return null;
										
										i_len = fi.getName(j).Length;
										len = i_len;
									}
									else
									{
										i_len = fi.getInternalLength(j);
										len = fi.getLength(j);
									}
									import_meta.addInfo(name, type, len, i_len, -1, fi.getDecimals(j), fi.getDefault(j), fi.getDescription(j), flags, si, fi.getExtendedFieldMetaData(j));
									export_meta.addInfo(name, type, len, i_len, -1, fi.getDecimals(j), fi.getDefault(j), fi.getDescription(j), flags, si, fi.getExtendedFieldMetaData(j));
								}
								else if (fi.isTable(j))
								{
									// Table rows are resolved through getTableDefinition, which
									// here defers to the structure cache.
									si = getTableDefinition(fi.getTabName(j));
									if (si == null)
										return null;
									i_len = name.Length;
									
									table_meta.addInfo(name, type, i_len, i_len, -1, fi.getDecimals(j), fi.getDefault(j), fi.getDescription(j), flags, si, fi.getExtendedFieldMetaData(j));
								}
								else if (fi.isException(j))
								{
									// Exceptions carry no type data, so each becomes an
									// AbapException built from its name and description.
									exceptions.addElement(new AbapException(fi.getName(j), fi.getDescription(j)));
								}
							}
							
							return new FunctionTemplate(function_name, import_meta, export_meta, table_meta, exceptions);
						}
						
						/// <summary>
						/// Both caches are keyed by name, and they are written and listed only
						/// through the synchronized methods below.
						/// </summary>
						protected internal Hashtable function_cache;
						protected internal Hashtable structure_cache;
						protected internal string name;
						protected internal IRepository next_repository;
						
						public virtual IMetaData getFunctionInterface(string function_name)
						{
							if (function_name == null)
								throw new Exception(131, "JCO_ERROR_ILLEGAL_ARGUMENT", "Function name equals null is not allowed.");
							
							// This is an exact, case-sensitive key lookup. It returns null for an
							// uncached name, which getFunctionTemplate treats as an unknown
							// function.
							return (IMetaData) function_cache.get(function_name);
						}
						
						public virtual IMetaData getStructureDefinition(string structure_name)
						{
							if (structure_name == null)
								throw new Exception(131, "JCO_ERROR_ILLEGAL_ARGUMENT", "Structure name equals null is not allowed.");
							
							return (IMetaData) structure_cache.get(structure_name);
						}
						
						public virtual IMetaData getTableDefinition(string table_name)
						{
							return getStructureDefinition(table_name);
						}
						
						[MethodImpl(MethodImplOptions.Synchronized)]
						public virtual void  addFunctionInterfaceToCache(string key, IMetaData meta)
						{
							// Null keys or metadata are ignored instead of stored, since a
							// Hashtable rejects null. An existing entry under the same key is
							// replaced.
							if (key == null || meta == null)
								return ;
							
							if (RemoteFunctions.trace_level > 4)
								RemoteFunctions.fireTrace(5, "[JAV-LAYER] addFunctionInterfaceToCache(\"" + key + "\") inserting into cache");
							
							function_cache.put(key, meta);
						}
						
						[MethodImpl(MethodImplOptions.Synchronized)]
						public virtual void  addStructureDefinitionToCache(string key, IMetaData meta)
						{
							if (key == null || meta == null)
								return ;
							
							if (RemoteFunctions.trace_level > 4)
								RemoteFunctions.fireTrace(5, "[JAV-LAYER] addStructureDefinitionToCache(\"" + key + "\") inserting into cache");
							
							structure_cache.put(key, meta);
						}
						
						[MethodImpl(MethodImplOptions.Synchronized)]
						public virtual void  addFunctionInterfaceToCache(IMetaData meta)
						{
							// The entry is keyed by the metadata's own name, so later lookups must
							// use that exact name.
							if (meta != null)
								addFunctionInterfaceToCache(meta.getName(), meta);
						}
						
						[MethodImpl(MethodImplOptions.Synchronized)]
						public virtual void  addStructureDefinitionToCache(IMetaData meta)
						{
							if (meta != null)
								addStructureDefinitionToCache(meta.getName(), meta);
						}
						
						[MethodImpl(MethodImplOptions.Synchronized)]
						public virtual void  removeFunctionInterfaceFromCache(string function_name)
						{
							function_cache.remove(function_name);
						}
						
						[MethodImpl(MethodImplOptions.Synchronized)]
						public virtual void  removeStructureDefinitionFromCache(string structure_name)
						{
							structure_cache.remove(structure_name);
						}
						
						[MethodImpl(MethodImplOptions.Synchronized)]
						public virtual System.String[] getCachedFunctionInterfaces()
						{
							// The array is sized from the cache before enumerating. The method
							// lock keeps the other synchronized add and remove methods from
							// changing the size meanwhile.
							System.String[] name = new System.String[function_cache.size()];
							int i = 0;
							for (java.util.Enumeration e = function_cache.keys(); e.hasMoreElements(); )
								name[i++] = (System.String) e.nextElement();
							return name;
						}
						
						[MethodImpl(MethodImplOptions.Synchronized)]
						public virtual System.String[] getCachedStructureDefinitions()
						{
							System.String[] name = new System.String[structure_cache.size()];
							int i = 0;
							for (java.util.Enumeration e = structure_cache.keys(); e.hasMoreElements(); )
								name[i++] = (System.String) e.nextElement();
							return name;
						}
						
						[MethodImpl(MethodImplOptions.Synchronized)]
						public virtual void  save(string filename)
						{
							// Three objects are written in a fixed order: name, function cache,
							// structure cache. A reader must read them back in that order. The
							// finally block closes the stream whether or not writing succeeds.
							java.io.ObjectOutputStream os = new java.io.ObjectOutputStream(new java.io.FileOutputStream(filename));
							try
							{
								os.writeObject(name);
								os.writeObject(function_cache);
								os.writeObject(structure_cache);
							}
							catch (java.io.NotSerializableException ex)
							{
								{
									// Serialization failures are rethrown as a plain IOException
									// carrying the message, so callers handle one exception type.
									throw new java.io.IOException("NotSerializableException: " + ex.getMessage());
								}
							}
							finally
							{
								os.close();
							}
						}
						
						public virtual System.String getName()
						{
							return name;
						}
						
						public BasicRepository(string name)
						{
							// Both caches start empty with an initial capacity of 13 and grow as
							// entries are added.
							function_cache = new Hashtable(13);
							structure_cache = new Hashtable(13);
							this.name = name;
						}
						
						public virtual IRepository getNextRepository()
						{
							return next_repository;
						}
						public virtual void  setNextRepository(IRepository next)
						{
							next_repository = next;
						}
					}
				}
			}
		}
	}
}
