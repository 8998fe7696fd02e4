/*
 * Keeps up to a fixed number of non-null objects in a circular array, with the oldest at m_first
 * and the next write slot at m_end. Null marks a free slot, so push and set reject null. When the
 * two indices meet, size and isEmpty use the slot at m_first to tell a full ring from an empty
 * one. push appends and, when the ring is full, overwrites and returns the oldest element, while
 * pop takes the newest; indexed methods map a logical index i to slot (m_first + i) modulo the
 * capacity.
 */
namespace com.sap.mw.jco.util
{
	using System;
	using IKVM.Attributes;
	using IKVM.Runtime;
	
	[Implements(new string[] {
		"java.lang.Cloneable"
		, "java.io.Serializable"
	})]
	public class LimitedList : java.lang.Object, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
	{
		
		// Ring storage; its length is the limit.
		protected internal System.Object[] m_list = null;
		
		protected internal int m_first = 0;
		
		// Slot the next push writes, one past the newest element.
		protected internal int m_end = 0;
		
		public LimitedList(int limit)
		{
			if (limit < 0)
			{
				string msg = new java.lang.StringBuffer().append("limit < 0 [").append(limit).append("<0]").toString();
				throw new java.lang.IllegalArgumentException(msg);
			}
			m_list = new object[limit];
		}
		
		public virtual int getLimit()
		{
			return m_list.Length;
		}
		
		public virtual int size()
		{
			int size;
			// A difference of 0 means empty or full; an occupied slot at m_first makes it full.
			if (m_end >= m_first)
			{
				size = m_end - m_first;
				if (size == 0 && m_list.Length > 0 && m_list[m_first] != null)
				{
					size = m_list.Length;
				}
			}
			else
			{
				// Wrapped case, e.g. capacity 4, m_first 3, m_end 1: 4 - 3 + 1 = 2.
				size = m_list.Length - m_first + m_end;
			}
			return size;
		}
		
		public virtual object remove(int index)
		{
			if (index < 0)
			{
				string msg = new java.lang.StringBuffer().append("index < 0 [").append(index).append("<0]").toString();
				throw new java.lang.IndexOutOfBoundsException(msg);
			}
			if (index >= size())
			{
				string msg = new java.lang.StringBuffer().append("index >= size() [").append(index).append(">=").append(size()).append("]").toString();
				throw new java.lang.IndexOutOfBoundsException(msg);
			}
			index = (m_first + index) % m_list.Length;
			object removedObject = m_list[index];
			// Shifts each older element one slot toward the gap, then frees m_first. E.g. capacity
			// 4 with elements in slots 1-3: remove(1) copies slot 1 into slot 2, clears slot 1 and
			// moves m_first to 2.
			for (; index != m_first; index = (index + m_list.Length - 1) % m_list.Length)
				m_list[index] = m_list[(index + m_list.Length - 1) % m_list.Length];
			m_list[m_first] = null;
			m_first++;
			if (m_first == m_list.Length)
			{
				m_first = 0;
			}
			return removedObject;
		}
		
		public virtual void  setLimit(int limit)
		{
			int oldSize = size();
			if (limit < oldSize)
			{
				string msg = "limit is less than current size";
				throw new java.lang.IllegalArgumentException(msg);
			}
			object[] oldList = (System.Object[])m_list;
			m_list = new object[limit];
			// Returning here also avoids the modulo by zero below when the new limit is 0.
			if (oldSize == 0)
			{
				m_first = 0;
				m_end = 0;
				return ;
			}
			if (m_end > m_first)
			{
				ByteCodeHelper.arraycopy((object[])oldList, m_first, (object[])m_list, 0, m_end - m_first);
			}
			else if (m_end <= m_first)
			{
				// Wrapped or full ring: copy from m_first to the array end, then the head up to
				// m_end.
				ByteCodeHelper.arraycopy((object[])oldList, m_first, (object[])m_list, 0, oldList.Length - m_first);
				ByteCodeHelper.arraycopy((object[])oldList, 0, (object[])m_list, oldList.Length - m_first, m_end);
			}
			m_first = 0;
			// Elements now sit from slot 0, oldest first; if the new limit equals the size, m_end
			// wraps to 0 and the list reads full.
			m_end = oldSize % m_list.Length;
		}
		
		public virtual object pop()
		{
			if (isEmpty())
			{
				return null;
			}
			// Takes the element just before m_end, wrapping to the last slot, and clears it so it
			// counts as free.
			m_end--;
			if (m_end < 0)
			{
				m_end = m_list.Length - 1;
			}
			System.Object rtnObject = m_list[m_end];
			m_list[m_end] = null;
			return rtnObject;
		}
		
		public virtual bool isEmpty()
		{
			return (m_first == m_end && (m_list.Length == 0 || m_list[m_first] == null))?true:false;
		}
		
		public virtual object push(object @object)
		{
			if (@object == null)
			{
				string msg = "object == null";
				throw new java.lang.IllegalArgumentException(msg);
			}
			// An occupied slot at m_end means the ring is full, so the write evicts the oldest
			// element and m_first must advance too.
			System.Object oldObject = m_list[m_end];
			m_list[m_end] = @object;
			m_end++;
			if (m_end == m_list.Length)
			{
				m_end = 0;
			}
			if (oldObject != null)
			{
				m_first++;
				if (m_first == m_list.Length)
				{
					m_first = 0;
				}
				return oldObject;
			}
			return null;
		}
		
		public virtual object get(int index)
		{
			if (index < 0)
			{
				string msg = new java.lang.StringBuffer().append("index < 0 [").append(index).append("<0]").toString();
				throw new java.lang.IndexOutOfBoundsException(msg);
			}
			if (index >= size())
			{
				string msg = new java.lang.StringBuffer().append("index >= size() [").append(index).append(">=").append(size()).append("]").toString();
				throw new java.lang.IndexOutOfBoundsException(msg);
			}
			object returnObject = m_list[(index + m_first) % m_list.Length];
			return returnObject;
		}
		
		public virtual bool remove(object @object)
		{
			int index = indexOf(@object, 0, true);
			if (index >= 0)
			{
				remove(index);
			}
			return (index >= 0)?true:false;
		}
		
		public virtual int indexOf(object @object, int startIndex, bool searchForward)
		{
			int direction = searchForward?+1:- 1;
			if (startIndex < 0)
			{
				string msg = new java.lang.StringBuffer().append("startIndex < 0 [").append(startIndex).append("<0]").toString();
				throw new java.lang.IndexOutOfBoundsException(msg);
			}
			// startIndex 0 passes even on an empty list, where the search then returns -1.
			if (startIndex > 0 && startIndex >= size())
			{
				string msg = new java.lang.StringBuffer().append("startIndex >= size() [").append(startIndex).append(">=").append(size()).append("]").toString();
				throw new java.lang.IndexOutOfBoundsException(msg);
			}
			// Nulls are never stored, so a null object finds nothing; stored elements are compared
			// with Java equals.
			if (@object != null)
			{
				int count = size();
				if (direction == +1)
				{
					for (int i = startIndex; i < count; i++)
					{
						if (java.lang.Object.instancehelper_equals(m_list[(i + m_first) % m_list.Length], @object))
						{
							return i;
						}
					}
				}
				else
				{
					for (int i = System.Math.Min(startIndex, count - 1); i >= 0; i--)
					{
						if (java.lang.Object.instancehelper_equals(m_list[(i + m_first) % m_list.Length], @object))
						{
							return i;
						}
					}
				}
			}
			return - 1;
		}
		
		public LimitedList()
			: this(0)
		{
		}
		
		public LimitedList(System.Object[] objectArray)
		{
			if (objectArray == null)
			{
				string msg = "objectArray == null";
				throw new java.lang.IllegalArgumentException(msg);
			}
			for (int i = 0; i < objectArray.Length; i++)
			{
				if (objectArray[i] == null)
				{
					string msg = new java.lang.StringBuffer().append("objectArray[").append(i).append("] == null").toString();
					throw new java.lang.IllegalArgumentException(msg);
				}
			}
			// The caller's array is copied; a non-empty one leaves the list full, since both
			// indices are 0 and every slot is occupied.
			m_list = (System.Object[])objectArray.Clone();
		}
		
		public virtual void clear()
		{
			for (int i = 0; i < m_list.Length; i++)
			{
				m_list[i] = null;
			}
			// Nulling every slot is what makes the list read empty again; the limit is kept.
			m_end = (m_first = 0);
		}
		
		public override object clone()
		{
			try
			{
				LimitedList copy = (LimitedList) base.clone();
				// Gives the copy its own ring; the elements themselves are shared.
				copy.m_list = (System.Object[])m_list.Clone();
				return copy;
			}
			catch (java.lang.CloneNotSupportedException)
			{
			}
			return null;
		}
		
		public virtual bool contains(object @object)
		{
			return (indexOf(@object, 0, true) > - 1)?true:false;
		}
		
		public virtual int indexOf(object @object)
		{
			return indexOf(@object, 0, true);
		}
		
		public virtual int indexOf(object @object, int startIndex)
		{
			return indexOf(@object, startIndex, true);
		}
		
		public virtual int lastIndexOf(object @object)
		{
			// Keeps size() - 1 from being -1, which indexOf would reject by throwing.
			if (isEmpty())
			{
				return - 1;
			}
			return indexOf(@object, size() - 1, false);
		}
		
		public virtual object set(int index, object @object)
		{
			if (index < 0)
			{
				string msg = new java.lang.StringBuffer().append("index < 0 [").append(index).append("<0]").toString();
				throw new java.lang.IndexOutOfBoundsException(msg);
			}
			if (index >= size())
			{
				string msg = new java.lang.StringBuffer().append("index >= size() [").append(index).append(">=").append(size()).append("]").toString();
				throw new java.lang.IndexOutOfBoundsException(msg);
			}
			if (@object == null)
			{
				string msg = "object == null";
				throw new java.lang.IllegalArgumentException(msg);
			}
			index = (m_first + index) % m_list.Length;
			System.Object oldObject = m_list[index];
			m_list[index] = @object;
			return oldObject;
		}
		
		public virtual object[] toArray()
		{
			object[] objects = new object[size()];
			for (int i = 0; i < objects.Length; i++)
			{
				objects[i] = get(i);
			}
			return objects;
		}
		
		public static void  main(System.String[] a)
		{
			LimitedList list = new LimitedList(10);
			System.Object oldObject = null;
			// Stops at the first push that evicts, the eleventh on this capacity-10 list.
			while (oldObject == null)
			{
				oldObject = list.push((new java.lang.Integer(10)));
			}
			list.size();
			list.pop();
		}
	}
}
