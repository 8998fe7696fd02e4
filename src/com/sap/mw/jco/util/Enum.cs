/*
 * Provides a base for enumeration-like constants, each with an integer id and a name. Equality,
 * the hash code and the string form are all built from those two values. A static counter shared
 * by every subclass hands out ids: the name-only constructor takes the next number after the
 * largest id seen so far, while the explicit-id constructor only raises that maximum. Instances
 * can be cloned and serialized, and a nested unchecked exception type is offered for callers.
 */
using System;
using com.sap.mw.jco;

namespace com.sap.mw.jco.util {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "java.lang.Cloneable", "java.io.Serializable" })]
    public abstract class Enum : global::java.lang.Object, global::java.lang.Cloneable.__Interface, global::java.io.Serializable.__Interface {
        // Largest id assigned or passed in so far, across all subclasses together. It starts at
        // -1, so the first auto-assigned id is 0.
        protected internal static int m_greatestId = -1;

        internal int m_id;
        public int id {
            get {
                return m_id;
            }
            
            internal set {
                m_id = value;
            }
        }
        
        internal string m_name;
        public string name {
            get {
                return m_name;
            }
            
            internal set {
                m_name = value;
            }
        }

        private const long serialVersionUID = 1000L;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)6, (byte)104, (byte)115, (byte)103 })]
        protected internal Enum(string name) {
            // Increments the shared maximum and takes the new value. For example, after explicit
            // ids 5 and 2, the next name-only instance gets 6. Nothing here checks whether an id
            // is already in use.
            m_id = m_greatestId = m_greatestId + 1;
            m_name = name;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)18, (byte)104, (byte)103, (byte)135, (byte)107, (byte)102 })]
        protected internal Enum(int id, string name) {
            m_id = id;
            m_name = name;
            // A lower id leaves the maximum unchanged, so auto-numbering never steps back to it.
            if (id > m_greatestId) {
                m_greatestId = id;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)36, (byte)254, (byte)70 })]
        public override object clone() {
            // The class implements Cloneable, so the base clone is expected to succeed. The
            // checked exception is turned into an unchecked InternalError, which lets the method
            // declare nothing.
            try {
                return base.clone();
            }
            catch (java.lang.CloneNotSupportedException) {
                throw new java.lang.InternalError();
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)53, (byte)104, (byte)105, (byte)141, (byte)135, (byte)147, (byte)139, (byte)118, (byte)130, (byte)141 })]
        public override bool equals(object object1) {
            // Returns true for any Enum, of any subclass, with the same id and the same name. Two
            // null names count as equal.
            if (object1 == null) {
                return false;
            }
            else if (object1 == (object)this) {
                return true;
            }
            else if (!(object1 is Enum)) {
                return false;
            } /* if */
            Enum other = (global::com.sap.mw.jco.util.Enum)object1;
            if (id != other.id) {
                return false;
            } /* if */
            if (name != null) {
                if (!java.lang.String.instancehelper_equals(name, (object)other.name)) {
                    return false;
                }
            }
            else if (other.name != null) {
                return false;
            }
            return true;
        }

        public virtual int getId() {
            return id;
        }
        
        public virtual string getName() {
            return name;
        }
        
        // Uses only the id, which equals also requires to match, so equal instances share a hash
        // code.
        public override int hashCode() {
            return id;
        }
        
        // Returns the name as it is, which may be null.
        public override string toString() {
            return name;
        }
        
        [IKVM.Attributes.SourceFileAttribute("Enum.java")]
        [IKVM.Attributes.InnerClassAttribute((string)null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
        public class Exception : global::java.lang.RuntimeException {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)186, (byte)103 })]
            public Exception(string detailMessage) : base(detailMessage) {
                global::System.GC.KeepAlive(this);
            }
        } /* class Exception */
    } // class Enum
} /* namespace */
