/*
 * Holds the description of a remote function (its name, its import, export and table parameter
 * metadata, and its declared exceptions) and builds the objects used to call it. getRequest makes
 * two records, one from the import parameters and one from the export parameters, and appends
 * every table parameter to both before passing them with the exception list to a new Request.
 * getException finds a declared exception by key, ignoring case, and returns a fresh copy.
 * getFunction wraps the template in a new Function, and toString prints each part. The fields are
 * assigned only in the constructors, and no method here changes them later.
 */
using ikvm.@internal;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace com
{
    namespace sap
    {
        namespace mw
        {
            namespace jco
            {
                public partial class RemoteFunctions : java.lang.Object
                {
                    /// <summary>
                    /// Implements IFunctionTemplate and is serializable, so one instance can serve
                    /// as the shared template from which many functions and requests are built.
                    /// </summary>
                    [SourceFile("JCO.java"), InnerClass(null, Modifiers.Public | Modifiers.Static), Implements(new string[] {
                    "com.sap.mw.jco.IFunctionTemplate"
                    })]
                    public class FunctionTemplate : java.lang.Object, IFunctionTemplate, java.io.Serializable.__Interface
                    {
                        // Used as the record name of both the request and the response metadata
                        // built by getRequest.
                        private string name;

                        // May be null, in which case getRequest starts the request from an empty
                        // record named after the function.
                        private IMetaData import_parameters;

                        private IMetaData export_parameters;

                        private IMetaData table_parameters;

                        // Stays null when no exceptions were given, and getException and toString
                        // both check for that.
                        private RemoteFunctions.AbapException[] exception_list;

                        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
                        208, 67, 222, 104, 103, 103, 103, 136, 116,
                        114, 141
                    })]
                        public FunctionTemplate(string name, IMetaData input, IMetaData output, IMetaData tables, java.util.Vector exceptions)
                        {
                            this.name = name;
                            this.import_parameters = input;
                            this.export_parameters = output;
                            this.table_parameters = tables;
                            // A null or empty vector leaves exception_list null rather than a
                            // zero-length array, so getExceptionList reports "no exceptions" as
                            // null for this constructor.
                            if (exceptions != null && exceptions.size() > 0)
                            {
                                this.exception_list = new RemoteFunctions.AbapException[exceptions.size()];
                                // The array is sized to the vector, and every element must be an
                                // AbapException for copyInto to store it.
                                exceptions.copyInto(this.exception_list);
                            }
                        }

                        // Returns the stored array itself, so a caller that writes into it changes
                        // the template.
                        public virtual RemoteFunctions.AbapException[] getExceptionList()
                        {
                            return this.exception_list;
                        }

                        // Keeps the caller's array by reference: later changes to that array show
                        // through the template, and an empty array stays empty instead of becoming
                        // null as in the Vector overload.
                        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
                        208, 67, 243, 104, 103, 103, 103, 104, 104
                    })]
                        public FunctionTemplate(string name, IMetaData input, IMetaData output, IMetaData tables, RemoteFunctions.AbapException[] exceptions)
                        {
                            this.name = name;
                            this.import_parameters = input;
                            this.export_parameters = output;
                            this.table_parameters = tables;
                            this.exception_list = exceptions;
                        }

                        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
                        208, 68, 2, 223, 4
                    })]
                        public override object clone()
                        {
                            // Object.clone makes a shallow copy, so the clone shares the metadata
                            // objects and the exception array with this template.
                            try
                            {
                                return (IFunctionTemplate)base.clone();
                            }
                            catch (java.lang.CloneNotSupportedException)
                            {
                                // If cloning is refused, the caller gets null instead of the
                                // exception.
                                return null;
                            }
                        }

                        public virtual string getName()
                        {
                            return this.name;
                        }

                        public virtual IMetaData getImportParameterList()
                        {
                            return this.import_parameters;
                        }

                        public virtual IMetaData getExportParameterList()
                        {
                            return this.export_parameters;
                        }

                        public virtual IMetaData getTableParameterList()
                        {
                            return this.table_parameters;
                        }

                        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
                        208, 68, 61, 109, 103, 120, 105, 255, 11, 61,
                        238, 71
                    })]
                        public virtual RemoteFunctions.AbapException getException(string key)
                        {
                            // Null exception list means no exception is declared, so no key can
                            // match.
                            if (this.exception_list == null)
                            {
                                return null;
                            }
                            for (int i = 0; i < this.exception_list.Length; i++)
                            {
                                // The comparison ignores case, so "no_data" matches a stored key
                                // "NO_DATA", and the first matching entry wins.
                                if (java.lang.String.instancehelper_equalsIgnoreCase(this.exception_list[i].getKey(), key))
                                {
                                    RemoteFunctions.AbapException abapException = this.exception_list[i];
                                    // Builds a new exception instead of handing out the stored
                                    // one. The message falls back to the key, so a stored key
                                    // "NO_DATA" with a null message yields message "NO_DATA".
                                    return new RemoteFunctions.AbapException(abapException.getKey(), (java.lang.Throwable.instancehelper_getMessage(abapException) != null) ? java.lang.Throwable.instancehelper_getMessage(abapException) : abapException.getKey());
                                }
                            }
                            return null;
                        }

                        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(17600)]
                        public virtual RemoteFunctions.Function getFunction()
                        {
                            // Each call creates a separate Function from this template, so
                            // functions do not share state through this method.
                            return new RemoteFunctions.Function(this);
                        }

                        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
                        208, 68, 88, 132, 139, 108, 177, 172, 139, 125,
                        103, 63, 104, 235, 75, 107, 140, 177, 140, 107,
                        125, 103, 63, 104, 235, 74
                    })]
                        public virtual RemoteFunctions.Request getRequest()
                        {
                            RemoteFunctions.MetaData request_meta_data;
                            if (this.import_parameters != null)
                            {
                                request_meta_data = new RemoteFunctions.MetaData(this.import_parameters);
                                request_meta_data.rec_name = this.name;
                            }
                            else
                            {
                                request_meta_data = new RemoteFunctions.MetaData(this.name);
                            }
                            // A missing table list counts as zero tables, so the loop below adds
                            // nothing.
                            int num_tables = (this.table_parameters != null) ? this.table_parameters.getFieldCount() : 0;
                            for (int i = 0; i < num_tables; i++)
                            {
                                // Each table parameter is copied with HIDDEN_PARAMETER ORed into
                                // its flags. The flags are read through a cast, so the table
                                // metadata must be a RemoteFunctions.MetaData or the cast throws.
                                request_meta_data.addInfo(this.table_parameters.getName(i), this.table_parameters.getType(i), this.table_parameters.getLength(i), this.table_parameters.getInternalLength(i), (short)-1, this.table_parameters.getDecimals(i), this.table_parameters.getDefault(i), this.table_parameters.getDescription(i), ((RemoteFunctions.MetaData)this.table_parameters).getFlags(i) | RemoteFunctions.HIDDEN_PARAMETER, this.table_parameters.getMetaData(i), this.table_parameters.getExtendedFieldMetaData(i));
                            }
                            RemoteFunctions.MetaData response_meta_data;
                            if (this.export_parameters != null)
                            {
                                response_meta_data = new RemoteFunctions.MetaData(this.export_parameters);
                                response_meta_data.rec_name = this.name;
                            }
                            else
                            {
                                response_meta_data = new RemoteFunctions.MetaData(this.name);
                            }
                            // The same table entries are added to the response as well, so both
                            // records carry every table. With two tables, each record gets two
                            // extra hidden entries after its own parameters.
                            if (this.table_parameters != null)
                            {
                                for (int i = 0; i < ((this.table_parameters != null) ? this.table_parameters.getFieldCount() : 0); i++)
                                {
                                    response_meta_data.addInfo(this.table_parameters.getName(i), this.table_parameters.getType(i), this.table_parameters.getLength(i), this.table_parameters.getInternalLength(i), (short)-1, this.table_parameters.getDecimals(i), this.table_parameters.getDefault(i), this.table_parameters.getDescription(i), ((RemoteFunctions.MetaData)this.table_parameters).getFlags(i) | RemoteFunctions.HIDDEN_PARAMETER, this.table_parameters.getMetaData(i), this.table_parameters.getExtendedFieldMetaData(i));
                                }
                            }
                            // Request type setup runs on every call, before the Request
                            // constructor.
                            RemoteFunctions.Request.InitializeRequestType();
                            // Goes through the virtual getExceptionList instead of the field, so a
                            // subclass override decides which exceptions the request receives.
                            return new RemoteFunctions.Request(request_meta_data, response_meta_data, this.getExceptionList());
                        }

                        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
                        208, 68, 140, 107, 127, 32, 127, 22, 127, 22,
                        127, 22, 108, 107, 103, 63, 57, 206
                    })]
                        public override string toString()
                        {
                            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
                            // Each label is followed by CRLF and then its value, but no CRLF is
                            // added after the input, output and table metadata, which print in
                            // their own string form.
                            stringBuffer.append("Function:  ").append(RemoteFunctions.CRLF).append(this.name).append(RemoteFunctions.CRLF);
                            stringBuffer.append("Input:     ").append(RemoteFunctions.CRLF).append((object)this.import_parameters);
                            stringBuffer.append("Output:    ").append(RemoteFunctions.CRLF).append((object)this.export_parameters);
                            stringBuffer.append("Tables:    ").append(RemoteFunctions.CRLF).append((object)this.table_parameters);
                            // The label gets no line break of its own, and a null list prints
                            // nothing after it.
                            stringBuffer.append("Exceptions:");
                            if (this.exception_list != null)
                            {
                                for (int i = 0; i < this.exception_list.Length; i++)
                                {
                                    // Each exception is written as key, two spaces and the message
                                    // in parentheses, then CRLF. A null message is appended by
                                    // StringBuffer as the text "null".
                                    stringBuffer.append(this.exception_list[i].getKey()).append("  (").append(java.lang.Throwable.instancehelper_getMessage(this.exception_list[i])).append(")").append(RemoteFunctions.CRLF);
                                }
                            }
                            return stringBuffer.toString();
                        }
                    }
                }
            }
        }
    }
}
