/*
 * Keeps a growable, array-backed list of non-null objects and offers list, stack and neighbour
 * operations on it. Every lookup goes through the four-argument indexOf, which compares using the
 * argument's equals and can wrap around the end. The relative operations (addAfter, addBefore,
 * getNext, getPrevious, remove by object and removeAll) start that search at m_idxLastAccess. That
 * cursor is moved by nearly every read and write, so their results depend on the order of earlier
 * calls. When the array fills it either doubles or grows by fixed steps of m_capacityIncrement,
 * depending on whether that increment is zero.
 */
namespace com.sap.mw.jco.util
{
    /// <summary>
    /// Declaring Java Cloneable lets clone() call the base Object.clone without it throwing, and
    /// Serializable lets the list be written with Java serialization.
    /// </summary>
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
                "java.lang.Cloneable",
                "java.io.Serializable"})]
    public class ObjectList : global::java.lang.Object
                , global::java.lang.Cloneable.__Interface, global::java.io.Serializable.__Interface
    {
        // Creates an empty list whose array has exactly initialCapacity slots. A capacityIncrement
        // of 0 selects doubling growth, and a positive one adds that many slots each time the
        // array fills. Both must be non-negative. A capacity of 0 is allowed, because the growth
        // code turns an empty array into one slot.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    25, 232, 13, 167, 231, 69, 231, 69, 231, 103, 
                    127, 28, 159, 28, 108, 103})]
        public ObjectList(int initialCapacity, int capacityIncrement) : base() {
            m_size = 0;
            m_capacityIncrement = 0;
            m_idxLastAccess = 0;
            {
                if (initialCapacity < 0)
                {
                    throw new global::java.lang.IllegalArgumentException(new global::java.lang.StringBuffer().append("initialCapacity < 0 [").append(initialCapacity
                        ).append("<0]").toString());
                }
                if (capacityIncrement < 0)
                {
                    throw new global::java.lang.IllegalArgumentException(new global::java.lang.StringBuffer().append("capacityIncrement < 0 [").append(
                        capacityIncrement).append("<0]").toString());
                }
                m_list = new object[initialCapacity];
                m_capacityIncrement = capacityIncrement;
            }
        }

        // Creates a list holding only the given non-null object, in an array of exactly one slot.
        // The first Add therefore grows it, to 2 slots with increment 0 or to 1 +
        // capacityIncrement otherwise.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    57, 232, 159, 173, 167, 231, 69, 231, 69, 231, 
                    160, 71, 118, 159, 28, 112, 103, 103})]
        public ObjectList(object @object, int capacityIncrement) : base() {
            m_size = 0;
            m_capacityIncrement = 0;
            m_idxLastAccess = 0;
            {
                if (@object == null)
                {
                    throw new global::java.lang.IllegalArgumentException("object == null");
                }
                if (capacityIncrement < 0)
                {
                    throw new global::java.lang.IllegalArgumentException(new global::java.lang.StringBuffer().append("capacityIncrement < 0 [").append(
                        capacityIncrement).append("<0]").toString());
                }
                m_list = new object[] {
            @object
        };
                m_size = 1;
                m_capacityIncrement = capacityIncrement;
            }
        }

        // Builds the list from objectArray, rejecting a null array or any null element, which
        // keeps the rule that no slot below m_size holds null. The capacity equals the array
        // length, so the list starts full and the next Add grows it. An empty array gives an empty
        // list with zero capacity.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    95, 232, 159, 135, 167, 231, 69, 231, 69, 231, 
                    160, 109, 150, 135, 31, 29, 233, 69, 159, 28, 
                    113, 104, 103})]
        public ObjectList(object[] objectArray, int capacityIncrement) : base() {
            m_size = 0;
            m_capacityIncrement = 0;
            m_idxLastAccess = 0;
            {
                if (objectArray == null)
                {
                    throw new global::java.lang.IllegalArgumentException("objectArray == null");
                }
                {
                    int i = 0;
                    for (; i < objectArray.Length; i++)
                    {
                        if (objectArray[i] == null)
                        {
                            throw new global::java.lang.IllegalArgumentException(new global::java.lang.StringBuffer().append("objectArray[").append(i).append(
                            "] == null").toString());
                        }
                    }
                }
                if (capacityIncrement < 0)
                {
                    throw new global::java.lang.IllegalArgumentException(new global::java.lang.StringBuffer().append("capacityIncrement < 0 [").append(
                        capacityIncrement).append("<0]").toString());
                }
                // The list owns its own copy of the array, so later writes to objectArray do not
                // reach it, but the element objects themselves are shared.
                m_list = (object[])objectArray.Clone();
                m_size = objectArray.Length;
                m_capacityIncrement = capacityIncrement;
            }
        }

        // Returns the index of the first element equal to object in the scan order, or -1. A
        // forward scan runs from startIndex to the end; a backward scan runs from startIndex down
        // to 0. With wrapAround the remainder is scanned in the same direction: forward continues
        // from 0 up to startIndex-1, backward from the last index down to startIndex+1. Example
        // with 5 elements and startIndex 2: forward visits 2,3,4,0,1 and backward visits
        // 2,1,0,4,3.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    158, 252, 70, 127, 28, 159, 61, 134, 135, 135, 
                    115, 226, 61, 242, 72, 135, 115, 226, 61, 232, 
                    71, 135, 135, 135, 115, 226, 61, 237, 72, 142, 
                    115, 226, 61, 232, 73})]
        public int indexOf(object @object, int startIndex, bool searchForward, bool wrapAround) {
            int searchForwardAsInt = searchForward ? 1 : 0;
            int wrapAroundAsInt = wrapAround ? 1 : 0;
            if (startIndex < 0)
            {
                throw new global::java.lang.IndexOutOfBoundsException(new global::java.lang.StringBuffer().append("startIndex < 0 [").append(startIndex
                    ).append("<0]").toString());
            }
            // A startIndex of 0 is accepted even on an empty list, so callers can pass the cursor,
            // which is 0 whenever the list is empty. All loops then run zero times and -1 is
            // returned.
            if (startIndex > 0 && startIndex >= m_size)
            {
                throw new global::java.lang.IndexOutOfBoundsException(new global::java.lang.StringBuffer().append("startIndex >= size() [").append(
                    startIndex).append(">=").append(m_size).append("]").toString());
            }
            // A null object matches nothing and yields -1 without scanning; no null is ever
            // stored, so a null search could never succeed.
            if (@object != null)
            {
                if (searchForwardAsInt == 1)
                {
                    {
                        int i = startIndex;
                        for (; i < m_size; i++)
                        {
                            // The call is made on the searched-for object, so its equals decides
                            // the match against each stored element.
                            if (global::java.lang.Object.instancehelper_equals(@object, m_list[i]))
                            {
                                return i;
                            }
                        }
                    }
                }
                else
                {
                    {
                        // Clamps the start to the last element. On an empty list with startIndex 0
                        // this gives -1, and the loop does not run.
                        int j = global::java.lang.Math.min(startIndex, m_size - 1);
                        for (; j >= 0; j--)
                        {
                            if (global::java.lang.Object.instancehelper_equals(@object, m_list[j]))
                            {
                                return j;
                            }
                        }
                    }
                }
                // The wrap loops stop just short of startIndex, so no position is compared twice.
                if (wrapAroundAsInt == 1)
                {
                    if (searchForwardAsInt == 1)
                    {
                        int k = 0;
                        for (; k < startIndex; k++)
                        {
                            if (global::java.lang.Object.instancehelper_equals(@object, m_list[k]))
                            {
                                return k;
                            }
                        }
                    }
                    else
                    {
                        int l = m_size - 1;
                        for (; l > startIndex; l--)
                        {
                            if (global::java.lang.Object.instancehelper_equals(@object, m_list[l]))
                            {
                                return l;
                            }
                        }
                    }
                }
            }
            return -1;
        }

        // Inserts object at index and shifts the elements from index onward one slot right; index
        // may equal the size, which appends. Null is rejected.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    160, 96, 127, 28, 127, 54, 150, 135, 146, 140, 
                    108, 152, 209, 184, 175, 152, 103, 105, 110})]
        public void Insert(int index, object @object) {
            {
                if (index < 0)
                {
                    throw new global::java.lang.IndexOutOfBoundsException(new global::java.lang.StringBuffer().append("index < 0 [").append(index).append(
                        "<0]").toString());
                }
                if (index > m_size)
                {
                    throw new global::java.lang.IndexOutOfBoundsException(new global::java.lang.StringBuffer().append("index > size() [").append(index
                        ).append(">").append(m_size).append("]").toString());
                }
                if (@object == null)
                {
                    throw new global::java.lang.IllegalArgumentException("object == null");
                }
                // Keeps the old array, so its contents can still be copied after m_list is
                // replaced by a larger one.
                object[] list = m_list;
                // Growth happens only when every slot is used. With increment 0 the array doubles
                // (4 slots become 8) and an empty array becomes 1 slot; otherwise it grows by the
                // increment (4 slots with increment 3 become 7).
                if (m_size == m_list.Length)
                {
                    if (m_capacityIncrement <= 0)
                    {
                        if (m_size > 0)
                        {
                            m_list = new object[m_size * 2];
                        }
                        else
                        {
                            m_list = new object[1];
                        }
                    }
                    else
                    {
                        m_list = new object[m_size + m_capacityIncrement];
                    }
                    // After growth, elements before index go to the same positions in the new
                    // array, and the next copy places the rest from index+1 onward, leaving the
                    // gap at index. Without growth both copies act on the same array and only the
                    // tail is moved right.
                    global::IKVM.Runtime.ByteCodeHelper.arraycopy((object)list, 0, (object)m_list, 0, index);
                }
                global::IKVM.Runtime.ByteCodeHelper.arraycopy((object)list, index, (object)m_list, index +
                     1, m_size - index);
                // Places the cursor on the inserted element, so a following relative search starts
                // there.
                m_idxLastAccess = index;
                m_list[index] = @object;
                m_size++;
            }
        }

        // Returns the last element and moves the cursor to it; on an empty list it returns null
        // and leaves the cursor alone.
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    162, 21, 107, 130, 142})]
        public object Last() {
            if (m_size == 0)
            {
                return null;
            }
            m_idxLastAccess = m_size - 1;
            return m_list[m_idxLastAccess];
        }

        // Appends a non-null object at the end, growing the array by the same rule as Insert, and
        // always returns true.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    120, 150, 146, 135, 140, 108, 152, 209, 184, 180, 
                    108, 155})]
        public bool Add(object @object) {
            {
                if (@object == null)
                {
                    throw new global::java.lang.IllegalArgumentException("object == null");
                }
                if (m_size == m_list.Length)
                {
                    object[] list = m_list;
                    if (m_capacityIncrement <= 0)
                    {
                        if (m_size > 0)
                        {
                            m_list = new object[m_size * 2];
                        }
                        else
                        {
                            m_list = new object[1];
                        }
                    }
                    else
                    {
                        m_list = new object[m_size + m_capacityIncrement];
                    }
                    global::IKVM.Runtime.ByteCodeHelper.arraycopy((object)list, 0, (object)m_list, 0, m_size)
                        ;
                }
                // The cursor moves to the new last element before m_size is incremented.
                m_idxLastAccess = m_size;
                m_list[m_size++] = @object;
                return true;
            }
        }

        // Removes and returns the element at index, shifting every later element one slot left.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    162, 100, 127, 28, 159, 54, 137, 107, 135, 182, 
                    155, 108, 108, 108, 147, 135})]
        public object remove(int index) {
            {
                if (index < 0)
                {
                    throw new global::java.lang.IndexOutOfBoundsException(new global::java.lang.StringBuffer().append("index < 0 [").append(index).append(
                        "<0]").toString());
                }
                if (index >= m_size)
                {
                    throw new global::java.lang.IndexOutOfBoundsException(new global::java.lang.StringBuffer().append("index >= size() [").append(
                        index).append(">=").append(m_size).append("]").toString());
                }
                object @object = m_list[index];
                int sizeToMove = m_size - index - 1;
                // Nothing is shifted when the removed element was the last one.
                if (sizeToMove > 0)
                {
                    global::IKVM.Runtime.ByteCodeHelper.arraycopy((object)m_list, index + 1, (object)m_list
                        , index, sizeToMove);
                }
                // Clearing the vacated last slot keeps every slot at or above m_size null, so the
                // array holds no stale reference.
                m_list[--m_size] = null;
                // The cursor stays at index when another element moved into it, otherwise falls
                // back to the new last element, or to 0 once the list is empty. Example: removing
                // index 2 from 3 elements leaves size 2 and cursor 1.
                if (index < m_size)
                {
                    m_idxLastAccess = index;
                }
                else if (m_size > 0)
                {
                    m_idxLastAccess = m_size - 1;
                }
                else
                {
                    m_idxLastAccess = 0;
                }
                return @object;
            }
        }

        // Default list with 10 slots and doubling growth.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    159, 189, 105})]
        public ObjectList() : this(10, 0) {
        }

        // Uses doubling growth.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    11, 104})]
        public ObjectList(int initialCapacity) : this(initialCapacity, 0) {
        }

        // Single-element list with doubling growth.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    44, 104})]
        public ObjectList(object @object) : this(@object, 0) {
        }

        // Copies objectArray, with doubling growth.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    78, 104})]
        public ObjectList(object[] objectArray) : this(objectArray, 0) {
        }

        // Searches for afterObject forward from the cursor with wrap-around and inserts newObject
        // right after it. Returns the index of the new element, or -1 without inserting when
        // afterObject is absent or null. With duplicates, the first occurrence at or after the
        // cursor wins. Example: in [a,b,a] with cursor 1, addAfter(a, x) gives [a,b,a,x] and
        // returns 3.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    160, 142, 150, 144, 135, 172})]
        public int addAfter(object afterObject, object newObject) {
            {
                // Checked here so a null newObject is rejected even when afterObject is not found
                // and Insert would not run.
                if (newObject == null)
                {
                    throw new global::java.lang.IllegalArgumentException("newObject == null");
                }
                int foundIndex = indexOf(afterObject, m_idxLastAccess, true, true);
                if (foundIndex >= 0)
                {
                    foundIndex++;
                    Insert(foundIndex, newObject);
                }
                return foundIndex;
            }
        }

        // Appends every element of a non-empty array that has no null entries. All checks run
        // before any change, so a rejected call leaves the list untouched. The array is grown once
        // to fit the whole batch rather than once per element.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    160, 164, 118, 151, 135, 31, 29, 233, 69, 149, 
                    103, 130, 140, 138, 109, 143, 130, 133, 4, 233, 
                    71, 114, 159, 18, 178, 108, 180, 149, 111, 142})]
        public bool addAll(object[] objectArray) {
            {
                if (objectArray == null)
                {
                    throw new global::java.lang.IllegalArgumentException("objectArray == null");
                }
                if (objectArray.Length == 0)
                {
                    throw new global::java.lang.IllegalArgumentException("objectArray.length == 0");
                }
                {
                    int i = 0;
                    for (; i < objectArray.Length; i++)
                    {
                        if (objectArray[i] == null)
                        {
                            throw new global::java.lang.IllegalArgumentException(new global::java.lang.StringBuffer().append("objectArray[").append(i).append(
                            "] == null").toString());
                        }
                    }
                }
                if (m_size + objectArray.Length > m_list.Length)
                {
                    object[] list = m_list;
                    int newSize;
                    if (m_capacityIncrement <= 0)
                    {
                        int requiredSize = m_size + objectArray.Length;
                        if (m_list.Length > 0)
                        {
                            newSize = m_list.Length * 2;
                        }
                        else
                        {
                            newSize = 1;
                        }
                        // Doubles until the batch fits. Example: capacity 4 holding 4 elements,
                        // adding 5 requires 9, so the capacity goes 8, then 16.
                        for (; newSize < requiredSize; newSize *= 2)
                        {
                        }
                    }
                    else
                    {
                        int missingSize = m_size + objectArray.Length - m_list.Length;
                        // Rounds the missing slots up to whole increments. Example: capacity 4
                        // holding 4, increment 3, adding 5: 5 slots are missing, 5/3 = 1 plus 1
                        // for the remainder gives 2 steps, so the new capacity is 10.
                        int requestedCapacityIncrements = missingSize / m_capacityIncrement
                            + (missingSize % m_capacityIncrement <= 0 ? 0 : 1);
                        newSize = m_list.Length + requestedCapacityIncrements * m_capacityIncrement;
                    }
                    m_list = new object[newSize];
                    global::IKVM.Runtime.ByteCodeHelper.arraycopy((object)list, 0, (object)m_list, 0, m_size)
                        ;
                }
                global::IKVM.Runtime.ByteCodeHelper.arraycopy((object)objectArray, 0, (object)m_list, 
                    m_size, objectArray.Length);
                m_size += objectArray.Length;
                // The cursor ends on the last appended element.
                m_idxLastAccess = m_size - 1;
                return true;
            }
        }

        // Searches backward from the cursor with wrap-around for beforeObject and inserts
        // newObject at its index, which pushes beforeObject one slot right. Returns the index now
        // holding newObject, or -1 without inserting when beforeObject is absent or null.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    160, 227, 150, 144, 135, 168})]
        public int addBefore(object beforeObject, object newObject) {
            {
                if (newObject == null)
                {
                    throw new global::java.lang.IllegalArgumentException("newObject == null");
                }
                int foundIndex = indexOf(beforeObject, m_idxLastAccess, false, true);
                if (foundIndex >= 0)
                {
                    Insert(foundIndex, newObject);
                }
                return foundIndex;
            }
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(360)]
        public int capacity() {
            return m_list.Length;
        }

        // Only slots below m_size can hold references, so only those are cleared. The capacity is
        // kept and the cursor returns to 0.
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    160, 255, 135, 9, 237, 69, 103, 103})]
        public void clear() {
            {
                int i = 0;
                for (; i < m_size; i++)
                {
                    m_list[i] = null;
                }
            }
            m_size = 0;
            m_idxLastAccess = 0;
        }

        // The base clone copies all fields, including size, increment and cursor. The array is
        // then duplicated, so adding or removing in one list does not affect the other, while the
        // elements are shared. The catch cannot be reached, because the class is Cloneable.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    161, 17, 108, 118, 249, 70})]
        public sealed override object clone() {
            try
            {
                ObjectList __objectList = (ObjectList)base.clone();
                __objectList.m_list = (object[])m_list.Clone();
                return __objectList;
            }
            catch (global::java.lang.CloneNotSupportedException )
            {
            }
            return null;
        }

        // Searches from the start without wrap-around; a null argument gives false.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(407)]
        public bool contains(object @object) {
            return indexOf(@object) > -1;
        }

        // Grows the array to exactly minCapacity, ignoring the increment rule. It does nothing
        // when the array is already large enough and never shrinks it.
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    161, 48, 109, 129, 103, 108, 116})]
        public void ensureCapacity(int minCapacity) {
            if (minCapacity <= m_list.Length)
            {
                return;
            }
            object[] list = m_list;
            m_list = new object[minCapacity];
            global::IKVM.Runtime.ByteCodeHelper.arraycopy((object)list, 0, (object)m_list, 0, m_size);
        }

        // Returns the first element and moves the cursor to 0, or returns null on an empty list
        // without touching the cursor.
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    161, 63, 107, 130, 135})]
        public object first() {
            if (m_size == 0)
            {
                return null;
            }
            m_idxLastAccess = 0;
            return m_list[0];
        }

        // Besides bounds checking, a successful read moves the cursor to index.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    161, 80, 127, 28, 159, 54, 135})]
        public object Get(int index) {
            {
                if (index < 0)
                {
                    throw new global::java.lang.IndexOutOfBoundsException(new global::java.lang.StringBuffer().append("index < 0 [").append(index).append(
                        "<0]").toString());
                }
                if (index >= m_size)
                {
                    throw new global::java.lang.IndexOutOfBoundsException(new global::java.lang.StringBuffer().append("index >= size() [").append(
                        index).append(">=").append(m_size).append("]").toString());
                }
                m_idxLastAccess = index;
                return m_list[index];
            }
        }

        // Finds object forward from the cursor with wrap-around and returns the element after it,
        // moving the cursor there. Returns null when object is absent or is the last element.
        // Example: in [a,b,a,c] with cursor 2, getNext(a) matches index 2 and returns c, not b.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    161, 99, 130, 112, 149, 107, 169})]
        public object getNext(object @object) {
            object nextObject = null;
            int foundIndex = indexOf(@object, m_idxLastAccess, true, true);
            if (foundIndex >= 0 && foundIndex + 1 < m_size)
            {
                nextObject = m_list[foundIndex + 1];
                m_idxLastAccess = foundIndex + 1;
            }
            return nextObject;
        }

        // Finds object backward from the cursor with wrap-around and returns the element before
        // it, moving the cursor there. Returns null when object is absent or found at index 0.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    161, 122, 130, 112, 135, 107, 169})]
        public object getPrevious(object @object) {
            object previousObject = null;
            int foundIndex = indexOf(@object, m_idxLastAccess, false, true);
            if (foundIndex > 0)
            {
                previousObject = m_list[foundIndex - 1];
                m_idxLastAccess = foundIndex - 1;
            }
            return previousObject;
        }

        // Plain search from the start, forward and without wrap-around, so the cursor is neither
        // used nor changed.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(513)]
        public int indexOf(object @object) {
            return indexOf(@object, 0, true, false);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(532)]
        public int indexOf(object @object, int startIndex) {
            return indexOf(@object, startIndex, true, false);
        }

        // The flag is turned into an int and back, which leaves its value unchanged; the search
        // never wraps.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(555)]
        public int indexOf(object @object, int startIndex, bool searchForward) {
            int searchForwardAsInt = searchForward ? 1 : 0;
            return indexOf(@object, startIndex, searchForwardAsInt == 1, false);
        }

        public bool isEmpty() {
            return m_size == 0;
        }

        // The empty check is needed because a start of m_size - 1 = -1 would make indexOf throw.
        // Otherwise it scans backward from the end without wrapping.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    162, 38, 107, 130})]
        public int lastIndexOf(object @object) {
            if (m_size == 0)
            {
                return -1;
            }
            return indexOf(@object, m_size - 1, false);
        }

        // Same as Last, so peeking also moves the cursor to the top element.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(678)]
        public object Peek() {
            return Last();
        }

        // Removes and returns the last element, or returns null when the list is empty. The freed
        // slot is cleared, and the cursor moves to the new last element or to 0.
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    162, 63, 107, 130, 123, 142, 108, 147, 135})]
        public object Pop() {
            if (m_size == 0)
            {
                return null;
            }
            object element = m_list[--m_size];
            m_list[m_size] = null;
            if (m_size > 0)
            {
                m_idxLastAccess = m_size - 1;
            }
            else
            {
                m_idxLastAccess = 0;
            }
            return element;
        }

        // Appends through Add, so null is rejected; the argument is returned for chaining.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    162, 86, 104})]
        public object Push(object @object) {
            Add(@object);
            return @object;
        }

        // Removes the first match found forward from the cursor with wrap-around. When the object
        // occurs more than once, that match is not necessarily the lowest index.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    162, 133, 144, 135, 168})]
        public bool remove(object @object) {
            int foundIndex = indexOf(@object, m_idxLastAccess, true, true);
            if (foundIndex >= 0)
            {
                remove(foundIndex);
            }
            return foundIndex >= 0;
        }

        // Each array entry removes at most one matching element, found from the current cursor
        // with wrap-around. Each removal moves the cursor for the next search. A null array or
        // null entries remove nothing. Returns true if at least one removal happened.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    162, 154, 130, 134, 137, 114, 135, 104, 226, 58, 
                    233, 75})]
        public bool removeAll(object[] objects) {
            bool res = false;
            if (objects != null)
            {
                {
                    int i = 0;
                    for (; i < objects.Length; i++)
                    {
                        int foundIndex = indexOf(objects[i], m_idxLastAccess, true, true);
                        if (foundIndex >= 0)
                        {
                            remove(foundIndex);
                            res = true;
                        }
                    }
                }
            }
            return res;
        }

        // Replaces the element at index with a non-null object, returns the old one and moves the
        // cursor to index.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    162, 186, 127, 28, 127, 54, 150, 105, 105, 135})]
        public object Set(int index, object @object) {
            {
                if (index < 0)
                {
                    throw new global::java.lang.IndexOutOfBoundsException(new global::java.lang.StringBuffer().append("index < 0 [").append(index).append(
                        "<0]").toString());
                }
                if (index >= m_size)
                {
                    throw new global::java.lang.IndexOutOfBoundsException(new global::java.lang.StringBuffer().append("index >= size() [").append(
                        index).append(">=").append(m_size).append("]").toString());
                }
                if (@object == null)
                {
                    throw new global::java.lang.IllegalArgumentException("object == null");
                }
                object element = m_list[index];
                m_list[index] = @object;
                m_idxLastAccess = index;
                return element;
            }
        }

        public int Size() {
            return m_size;
        }

        // Returns a new array of exactly m_size entries, so the caller cannot reach the internal
        // array, though the elements are shared.
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    162, 214, 108, 116})]
        public object[] toArray() {
            object[] objectArray = new object[m_size];
            global::IKVM.Runtime.ByteCodeHelper.arraycopy((object)m_list, 0, (object)objectArray, 
                0, m_size);
            return objectArray;
        }

        // Shrinks the array to exactly m_size slots. An empty list gets a zero-length array, which
        // the next Add grows to one slot.
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    162, 226, 114, 129, 103, 113, 116})]
        public void trimToSize() {
            if (m_size == m_list.Length)
            {
                return;
            }
            object[] list = m_list;
            m_list = new object[m_size];
            global::IKVM.Runtime.ByteCodeHelper.arraycopy((object)list, 0, (object)m_list, 0, m_size);
        }

        // Backing array: slots below m_size hold the non-null elements in order, and every slot
        // from m_size up is null.
        protected internal object[] m_list;

        // Number of elements in use, always at most m_list.Length.
        protected internal int m_size;

        // Zero means grow by doubling and a positive value means grow by that many slots. The
        // constructors keep it from being negative.
        protected internal int m_capacityIncrement;

        // Cursor used as the start of relative searches. Every size-changing method leaves it
        // either 0 or below m_size, so passing it as startIndex never fails indexOf's range check.
        // It is excluded from serialization.
        [global::System.NonSerialized]
        protected internal int m_idxLastAccess;
    }
}
