/*
 * Builds and caches metadata for remote structures and function interfaces. constructMetaData
 * walks a table of field-description rows and adds one entry per row to a MetaData. It recurses
 * into embedded structures, and it resolves referenced tables and structures from a table of
 * nested definitions or by a remote call. getStructureDefinition and getFunctionInterface look in
 * their caches first, then query each pool name in turn and cache what they find. If nothing is
 * found they fall back to the next repository, and they rethrow the first error worth reporting.
 * Recursive constructMetaData calls share one cursor on the fields table, so each call must leave
 * that cursor where its caller can go on.
 */
using System;

namespace com.sap.mw.jco
{
    public partial class RemoteFunctions : java.lang.Object
    {
        public partial class Repository : BasicRepository, IRepository
        {
            /// <summary>
            /// Reads rows from the fields table's current cursor position, adds one field entry to
            /// metaData for each row and returns that same metaData. If prefix is non-null, only
            /// rows whose column 43 starts with prefix belong to this level, and the first row that
            /// does not match ends it. Stored offsets are column 4 minus offset, so inner fields
            /// are relative to the start of their enclosing structure. depth grows by one per
            /// recursive call and decides whether the cursor is stepped back when the level ends.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private com.sap.mw.jco.RemoteFunctions.MetaData constructMetaData(com.sap.mw.jco.RemoteFunctions.Client connection, int release, bool unicode, com.sap.mw.jco.RemoteFunctions.Table fields, com.sap.mw.jco.RemoteFunctions.Table nestedTables, com.sap.mw.jco.RemoteFunctions.MetaData metaData, string prefix, int offset, int depth)
            {
                int rowCount = fields.getNumRows();
                // With no rows, or a cursor already past the last row, metaData is returned
                // unchanged, with no caching and no epilog call.
                if (rowCount == 0 || fields.getRow() >= rowCount)
                {
                    return metaData;
                }

                // Scales the character lengths of the remote call's import parameters: under
                // unicode the 30 for the table name becomes -60 and the 1 becomes -2; otherwise
                // they stay 30 and 1.
                int lengthFactor = !unicode ? 1 : -2;
                do
                {
                    // This row belongs to an outer level. Above depth 1 the cursor is moved back
                    // one row because the caller's loop calls nextRow next; without the step back
                    // the caller would skip this row.
                    if (prefix != null && !java.lang.String.instancehelper_startsWith(fields.getString(43), prefix))
                    {
                        if (depth > 1)
                        {
                            fields.previousRow();
                        }

                        break;
                    }

                    string compType = fields.getString(42);
                    string internalType = fields.getString(13);
                    // The type comes from the first character of column 13, and an empty column is
                    // passed as a space. -1 means the character gave no type, and column 12 is
                    // then checked for "STRU" or "TTYP" to pick structure or table.
                    int jcoType = (sbyte)com.sap.mw.jco.RemoteFunctions.getJCOType(java.lang.String.instancehelper_length(internalType) <= 0 ? ' ' : java.lang.String.instancehelper_charAt(internalType, 0));
                    if (jcoType == -1)
                    {
                        string dataType = fields.getString(12);
                        if (java.lang.String.instancehelper_equals(dataType, "STRU"))
                        {
                            jcoType = com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE;
                        }
                        else if (java.lang.String.instancehelper_equals(dataType, "TTYP"))
                        {
                            jcoType = com.sap.mw.jco.RemoteFunctions.TYPE_TABLE;
                        }
                    }

                    // For structure and table rows, column 6 is the referenced type name and is
                    // written to metaData.type_name, so the last such row wins. Column 42 picks
                    // the handling: "S" means embedded inline, "L" or "T" means referenced, and
                    // any other value adds a plain entry.
                    if (jcoType == com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE || jcoType == com.sap.mw.jco.RemoteFunctions.TYPE_TABLE)
                    {
                        string typeName = fields.getString(6);
                        metaData.type_name = typeName;
                        if (java.lang.String.instancehelper_equals(compType, "S"))
                        {
                            // The embedded structure's own rows follow in the same fields table.
                            // They are recognised by column 43 plus "-": if column 43 is "ADDR",
                            // inner rows start with "ADDR-". nestedOffset is this row's column 4,
                            // so inner offsets come out relative to the embedded structure.
                            com.sap.mw.jco.RemoteFunctions.MetaData nested = new com.sap.mw.jco.RemoteFunctions.MetaData(typeName);
                            nested.setTabLength(fields.getInt(9));
                            // Type1 data is prepared here only when the parent is itself a nested
                            // type1 structure; otherwise it is decided after the inner rows are
                            // read.
                            nested.type1_data = !metaData.isNestedType1Structure() ? null : new com.sap.mw.jco.RemoteFunctions.MetaData.Type1Data(nested);
                            string nestedPrefix = new java.lang.StringBuffer().append(fields.getString(43)).append("-").toString();
                            int nestedOffset = fields.getInt(4);
                            // The entry is added before recursing so that num_fields - 1 points at
                            // it when the 128 flag is set below.
                            metaData.addInfo(fields.getString(1), jcoType, fields.getInt(8), fields.getInt(9), fields.getInt(4) - offset, fields.getInt(11), (string)null, fields.getString(27), 0, nested, null);
                            // The recursive call must start on the first inner row; it returns
                            // with the cursor on the last row it consumed.
                            fields.nextRow();
                            constructMetaData(connection, release, unicode, fields, nestedTables, nested, nestedPrefix, nestedOffset, depth + 1);
                            // If the nested structure has num_odata above zero, a type1 parent
                            // always gets the flag and type1 construction. Otherwise checkType1
                            // must approve the nested structure first. With num_odata zero,
                            // type1_data is cleared.
                            if (metaData.isNestedType1Structure() && nested.num_odata > 0)
                            {
                                byte[] flags = metaData.flags;
                                flags[metaData.num_fields - 1] |= 128;
                                nested.type1_data.constructMetaData();
                            }
                            else
                            {
                                if (nested.num_odata > 0)
                                {
                                    if (checkType1(nested))
                                    {
                                        nested.type1_data = new com.sap.mw.jco.RemoteFunctions.MetaData.Type1Data(nested);
                                        nested.type1_data.constructMetaData();
                                        byte[] flags = metaData.flags;
                                        flags[metaData.num_fields - 1] |= 128;
                                    }
                                }
                                else
                                {
                                    nested.type1_data = null;
                                }
                            }
                        }
                        else if (java.lang.String.instancehelper_equals(compType, "L") || java.lang.String.instancehelper_equals(compType, "T"))
                        {
                            com.sap.mw.jco.RemoteFunctions.MetaData nested = null;
                            // On a cache hit, "L", or a fields table with exactly one row whose
                            // column 12 is "TTYP", adds the cached definition as a field.
                            // Otherwise "T" copies the cached definition into metaData itself,
                            // keeping metaData's rec_name, and adds no field entry.
                            if (java.lang.String.instancehelper_length(typeName) > 0 && structure_cache.containsKey(typeName))
                            {
                                nested = (com.sap.mw.jco.RemoteFunctions.MetaData)getStructureDefinition(typeName);
                                if (java.lang.String.instancehelper_equals(compType, "L") || fields.getNumRows() == 1 && java.lang.String.instancehelper_equals("TTYP", fields.getString(12)))
                                {
                                    metaData.addInfo(fields.getString(1), jcoType, fields.getInt(8), fields.getInt(9), fields.getInt(4) - offset, fields.getInt(11), (string)null, fields.getString(27), 0, nested, null);
                                }
                                else
                                {
                                    string recName = metaData.rec_name;
                                    metaData.copy(nested);
                                    metaData.rec_name = recName;
                                    metaData.type_name = nested.rec_name;
                                }
                            }
                            else
                            {
                                if (java.lang.String.instancehelper_length(typeName) > 0)
                                {
                                    // Searches nestedTables by column 0 for lookupName and takes
                                    // the field table in column 2. If that table has a single "T"
                                    // row whose column 6 differs from column 5 and whose column 12
                                    // is "STRU" or "TTYP", the name in column 6 replaces
                                    // lookupName and the search restarts at row 0. For example, A
                                    // whose single row refers to B is resolved to B's field table.
                                    com.sap.mw.jco.RemoteFunctions.Table fieldTable = null;
                                    string lookupName = typeName;
                                    int row = 0;
                                    while (row < nestedTables.getNumRows() && fieldTable == null)
                                    {
                                        nestedTables.setRow(row++);
                                        if (java.lang.String.instancehelper_length(lookupName) > 0 && java.lang.String.instancehelper_equals(nestedTables.getString(0), lookupName))
                                        {
                                            fieldTable = nestedTables.getTable(2);
                                            fieldTable.firstRow();
                                            string fieldDataType = fieldTable.getString(12);
                                            string fieldTypeName = fieldTable.getString(6);
                                            if (fieldTable.getNumRows() == 1 && java.lang.String.instancehelper_equals(fieldTable.getString(42), "T") && !java.lang.String.instancehelper_equals(fieldTypeName, fieldTable.getString(5)))
                                            {
                                                if (java.lang.String.instancehelper_equals("STRU", fieldDataType) || java.lang.String.instancehelper_equals("TTYP", fieldDataType))
                                                {
                                                    lookupName = fieldTypeName;
                                                    fieldTable = null;
                                                    row = 0;
                                                }
                                            }
                                        }
                                    }

                                    // "L", or a one-row "TTYP" fields table, builds a separate
                                    // nested MetaData named typeName whose type_name is the
                                    // resolved lookupName. A remote call fetches a header
                                    // structure, and the nested fields are then read from the
                                    // found table with no prefix and offset 0.
                                    if (fieldTable != null && (java.lang.String.instancehelper_equals(compType, "L") || fields.getNumRows() == 1 && java.lang.String.instancehelper_equals("TTYP", fields.getString(12))))
                                    {
                                        nested = new com.sap.mw.jco.RemoteFunctions.MetaData(typeName);
                                        nested.type_name = lookupName;
                                        nested.setTabLength(fields.getInt(9));
                                        com.sap.mw.jco.RemoteFunctions.ParameterList importList = new com.sap.mw.jco.RemoteFunctions.ParameterList();
                                        com.sap.mw.jco.RemoteFunctions.ParameterList exportList = new com.sap.mw.jco.RemoteFunctions.ParameterList();
                                        importList.appendValue("TABNAME", com.sap.mw.jco.RemoteFunctions.TYPE_CHAR, lengthFactor * 30, typeName);
                                        importList.appendValue("ALL_TYPES", com.sap.mw.jco.RemoteFunctions.TYPE_CHAR, lengthFactor * 1, "X");

                                        com.sap.mw.jco.RemoteFunctions.Structure header;
                                        // The header layout depends on the release and unicode:
                                        // below 500 it uses x030l_v4; from 500 it uses x030l_v5
                                        // without unicode and x030l_v6u with unicode.
                                        if (release < 500)
                                        {
                                            header = com.sap.mw.jco.RemoteFunctions.createStructure(x030l_v4);
                                        }
                                        else if (!unicode)
                                        {
                                            header = com.sap.mw.jco.RemoteFunctions.createStructure(x030l_v5);
                                        }
                                        else
                                        {
                                            header = com.sap.mw.jco.RemoteFunctions.createStructure(x030l_v6u);
                                        }

                                        exportList.appendValue("X030L_WA", header);
                                        com.sap.mw.jco.RemoteFunctions.Function function = new com.sap.mw.jco.RemoteFunctions.Function("DDIF_FIELDINFO_GET", importList, exportList, null);
                                        execute(connection, function);
                                        // The header's column 4 replaces the tab length set from
                                        // the row above, so the remote call must run first.
                                        nested.setTabLength(header.getInt(4));
                                        constructMetaData(connection, release, unicode, fieldTable, nestedTables, nested, null, 0, depth + 1);
                                        // Caching under lookupName stores the definition under the
                                        // name the alias search ended on, not under typeName.
                                        if (lookupName != null && java.lang.String.instancehelper_length(lookupName) > 0)
                                        {
                                            addStructureDefinitionToCache(lookupName, nested);
                                        }
                                    }
                                    else if (fieldTable != null && java.lang.String.instancehelper_equals(compType, "T"))
                                    {
                                        com.sap.mw.jco.RemoteFunctions.ParameterList importList = new com.sap.mw.jco.RemoteFunctions.ParameterList();
                                        com.sap.mw.jco.RemoteFunctions.ParameterList exportList = new com.sap.mw.jco.RemoteFunctions.ParameterList();
                                        importList.appendValue("TABNAME", com.sap.mw.jco.RemoteFunctions.TYPE_CHAR, lengthFactor * 30, typeName);
                                        importList.appendValue("ALL_TYPES", com.sap.mw.jco.RemoteFunctions.TYPE_CHAR, lengthFactor * 1, "X");
                                        com.sap.mw.jco.RemoteFunctions.Structure header;
                                        if (release < 500)
                                        {
                                            header = com.sap.mw.jco.RemoteFunctions.createStructure(x030l_v4);
                                        }
                                        else if (!unicode)
                                        {
                                            header = com.sap.mw.jco.RemoteFunctions.createStructure(x030l_v5);
                                        }
                                        else
                                        {
                                            header = com.sap.mw.jco.RemoteFunctions.createStructure(x030l_v6u);
                                        }

                                        exportList.appendValue("X030L_WA", header);
                                        com.sap.mw.jco.RemoteFunctions.Function function = new com.sap.mw.jco.RemoteFunctions.Function("DDIF_FIELDINFO_GET", importList, exportList, null);
                                        execute(connection, function);
                                        metaData.setTabLength(header.getInt(4));
                                        constructMetaData(connection, release, unicode, fieldTable, nestedTables, metaData, (string)null, 0, depth + 1);
                                        if (lookupName == null || java.lang.String.instancehelper_length(lookupName) <= 0)
                                        {
                                            continue;
                                        }
                                        addStructureDefinitionToCache(lookupName, metaData);
                                        continue;
                                    }
                                    else
                                    {
                                        // Reached when the nestedTables search found no field
                                        // table for an "L" or "T" row. The message is traced and
                                        // then raised as an exception with code 108.
                                        string message = new java.lang.StringBuffer().append("Could not find referenced or embedded table/structure ").append(typeName).append(" which was requested by ").append(metaData.getName()).append(", comptype=").append(compType).toString();
                                        com.sap.mw.jco.RemoteFunctions.fireTrace(1, new java.lang.StringBuffer().append("[JAV-LAYER] ").append(message).toString());
                                        throw new com.sap.mw.jco.RemoteFunctions.Exception(108, "JCO_ERROR_INTERNAL", message);
                                    }
                                }

                                // Reached on a cache miss either with an empty type name, so
                                // nested stays null, or after the "L" branch, which passes the
                                // newly built nested metadata.
                                metaData.addInfo(fields.getString(1), jcoType, fields.getInt(8), fields.getInt(9), fields.getInt(4) - offset, fields.getInt(11), (string)null, fields.getString(27), 0, nested, null);
                            }
                        }
                        else
                        {
                            // Structure or table rows with any column 42 value other than "S", "L"
                            // or "T" get an entry without nested metadata.
                            metaData.addInfo(fields.getString(1), jcoType, fields.getInt(8), fields.getInt(9), fields.getInt(4) - offset, fields.getInt(11), (string)null, fields.getString(27), 0, null, null);
                        }
                    }
                    else
                    {
                        metaData.addInfo(fields.getString(1), jcoType, fields.getInt(8), fields.getInt(9), fields.getInt(4) - offset, fields.getInt(11), (string)null, fields.getString(27), 0, null, null);
                    }
                } while (fields.nextRow());

                // After the loop, metaData is cached and the epilog runs with the cursor on the
                // first row. The saved row is then restored so the caller, which shares this
                // cursor, goes on from where this level stopped, including after the step back
                // above.
                addStructureDefinitionToCache(metaData);
                int currentRow = fields.getRow();
                fields.firstRow();
                queryStructureInterfaceEpilog(connection, metaData, fields);
                fields.setRow(currentRow);
                return metaData;
            }

            /// <summary>
            /// Returns false as soon as any field is a string, xstring or table, including fields
            /// of nested structures with num_odata above zero, which are checked recursively.
            /// Structure fields already marked nested type1, or whose num_odata is 0, are skipped
            /// without descending. An int field plus a string field gives false.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool checkType1(com.sap.mw.jco.RemoteFunctions.MetaData metaData)
            {
                for (int index = 0; index < metaData.type.Length; index++)
                {
                    sbyte fieldType = (sbyte)metaData.type[index];
                    if (fieldType == com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE)
                    {
                        if (metaData.isNestedType1Structure(index))
                        {
                            continue;
                        }

                        com.sap.mw.jco.RemoteFunctions.MetaData nested = (com.sap.mw.jco.RemoteFunctions.MetaData)metaData.getMetaData(index);
                        if (nested.num_odata == 0)
                        {
                            continue;
                        }

                        if (!checkType1(nested))
                        {
                            return false;
                        }
                    }
                    else if (fieldType == com.sap.mw.jco.RemoteFunctions.TYPE_STRING || fieldType == com.sap.mw.jco.RemoteFunctions.TYPE_XSTRING || fieldType == com.sap.mw.jco.RemoteFunctions.TYPE_TABLE)
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// Cache first, then each pool, then the next repository. The finally block ends
            /// monitoring on every path, including a cache hit and a thrown error, but only when
            /// the mode bit turned monitoring on.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override com.sap.mw.jco.IMetaData getStructureDefinition(string structure_name)
            {
                com.sap.mw.jco.util.Jarm.Monitor monitor = null;
                try
                {
                    if ((com.sap.mw.jco.RemoteFunctions.GetMode() & com.sap.mw.jco.RemoteFunctions.MONITOR_ON) != 0)
                    {
                        monitor = com.sap.mw.jco.util.Jarm.getRequestMonitor(null, "com.sap.mw.jco.JCO.Repository");
                        if (monitor != null)
                        {
                            monitor.startComponent();
                        }
                    }

                    com.sap.mw.jco.IMetaData definition = (com.sap.mw.jco.IMetaData)structure_cache.get(structure_name);
                    if (definition != null)
                    {
                        return definition;
                    }

                    com.sap.mw.jco.RemoteFunctions.Exception firstError = null;
                    int poolIndex = 0;
                    // Runs at least once: with an empty pool_names the query gets a null pool
                    // name. With {"P1","P2"} it tries P1, then P2, and stops at the first non-null
                    // result.
                    while (poolIndex < (pool_names.Length <= 0 ? 1 : pool_names.Length))
                    {
                        try
                        {
                            definition = queryStructureDefinition(structure_name, poolIndex >= pool_names.Length ? null : pool_names[poolIndex]);
                        }
                        catch (com.sap.mw.jco.RemoteFunctions.AbapException abapError)
                        {
                            // NOT_FOUND and TABLE_NOT_ACTIVE, compared without regard to case,
                            // count as plain absence and are not kept. Only the first other error
                            // is kept for rethrowing.
                            if (firstError == null && !java.lang.String.instancehelper_equalsIgnoreCase("NOT_FOUND", abapError.getKey()) && !java.lang.String.instancehelper_equalsIgnoreCase("TABLE_NOT_ACTIVE", abapError.getKey()))
                            {
                                firstError = abapError;
                            }
                        }
                        catch (com.sap.mw.jco.RemoteFunctions.Exception error)
                        {
                            if (firstError == null)
                            {
                                firstError = error;
                            }
                        }

                        if (definition != null)
                        {
                            break;
                        }

                        poolIndex++;
                    }

                    if (definition != null)
                    {
                        // Only definitions found through this repository's own pools are cached
                        // here; a result from the next repository is not.
                        structure_cache.put(structure_name, definition);
                    }
                    else
                    {
                        com.sap.mw.jco.IRepository nextRepository = getNextRepository();
                        if (nextRepository != null)
                        {
                            // Errors from the next repository are swallowed, so the error reported
                            // comes from this repository's own pools.
                            try
                            {
                                definition = nextRepository.getStructureDefinition(structure_name);
                            }
                            catch (com.sap.mw.jco.RemoteFunctions.Exception)
                            {
                            }
                        }

                        // With no definition and no kept error, null is returned instead of
                        // throwing, for example when every pool gave NOT_FOUND.
                        if (definition == null && firstError != null)
                        {
                            throw firstError;
                        }
                    }

                    return definition;
                }
                finally
                {
                    if (monitor != null)
                    {
                        monitor.compAction(structure_name);
                        monitor.endComponent();
                        monitor.endRequest();
                    }
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            public virtual void setName(string name)
            {
                this.name = name;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            public virtual string[] getPoolNames()
            {
                return pool_names;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            public virtual void setPoolNames(string[] pool_names)
            {
                // A null argument is stored as an empty array. The lookup loops read
                // pool_names.Length, and an empty array still gives them one pass with a null pool
                // name.
                if (pool_names != null)
                {
                    this.pool_names = pool_names;
                }
                else
                {
                    this.pool_names = new string[0];
                }
            }

            /// <summary>
            /// Same flow as getStructureDefinition but uses function_cache. Only FU_NOT_FOUND,
            /// compared without regard to case, counts as plain absence.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override com.sap.mw.jco.IMetaData getFunctionInterface(string function_name)
            {
                com.sap.mw.jco.util.Jarm.Monitor monitor = null;
                try
                {
                    if ((com.sap.mw.jco.RemoteFunctions.GetMode() & com.sap.mw.jco.RemoteFunctions.MONITOR_ON) != 0)
                    {
                        monitor = com.sap.mw.jco.util.Jarm.getRequestMonitor(null, "com.sap.mw.jco.JCO.Repository");
                        if (monitor != null)
                        {
                            monitor.startComponent();
                        }
                    }

                    com.sap.mw.jco.IMetaData definition = (com.sap.mw.jco.IMetaData)function_cache.get(function_name);
                    if (definition != null)
                    {
                        return definition;
                    }

                    com.sap.mw.jco.RemoteFunctions.Exception firstError = null;
                    int poolIndex = 0;
                    // Runs at least once, with a null pool name when no pools are set, and stops
                    // at the first pool that returns a definition.
                    while (poolIndex < (pool_names.Length <= 0 ? 1 : pool_names.Length))
                    {
                        try
                        {
                            definition = queryFunctionInterface(function_name, poolIndex >= pool_names.Length ? null : pool_names[poolIndex]);
                        }
                        catch (com.sap.mw.jco.RemoteFunctions.AbapException abapError)
                        {
                            if (firstError == null && !java.lang.String.instancehelper_equalsIgnoreCase("FU_NOT_FOUND", abapError.getKey()))
                            {
                                firstError = abapError;
                            }
                        }
                        catch (com.sap.mw.jco.RemoteFunctions.Exception error)
                        {
                            if (firstError == null)
                            {
                                firstError = error;
                            }
                        }

                        if (definition != null)
                        {
                            break;
                        }

                        poolIndex++;
                    }

                    if (definition != null)
                    {
                        // As with structures, a definition from the next repository is not cached
                        // in function_cache.
                        function_cache.put(function_name, definition);
                    }
                    else
                    {
                        com.sap.mw.jco.IRepository nextRepository = getNextRepository();
                        if (nextRepository != null)
                        {
                            try
                            {
                                definition = nextRepository.getFunctionInterface(function_name);
                            }
                            catch (com.sap.mw.jco.RemoteFunctions.Exception)
                            {
                            }
                        }

                        // A null result with no kept error is returned instead of throwing.
                        if (definition == null && firstError != null)
                        {
                            throw firstError;
                        }
                    }

                    return definition;
                }
                finally
                {
                    if (monitor != null)
                    {
                        monitor.compAction(function_name);
                        monitor.endComponent();
                        monitor.endRequest();
                    }
                }
            }

            /// <summary>
            /// Delegates to the queryStructureDefinition overload that takes a client and a name,
            /// so it bypasses the cache and pool loop of getStructureDefinition.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public com.sap.mw.jco.IMetaData queryTableDefinition(com.sap.mw.jco.RemoteFunctions.Client client, string name)
            {
                return queryStructureDefinition(client, name);
            }
        }
    }
}
