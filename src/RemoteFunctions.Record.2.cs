using System;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		public partial class Record : RemoteFunctions.MetaData, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
		{
			public virtual float getFloat(int index)
			{
				return (float)getDouble(index);
			}

			private void encodeFLOAT(double value, int index)
			{
				this.encodeFLOAT(value, index, true);
			}

			// the IEEE-754 bits of the value, big-endian in the field's chars, as decodeFLOAT reads them
			private void encodeFLOAT(double value, int index, bool ensureCapacity)
			{
				if (ensureCapacity)
				{
					this.ensureBufferCapacity();
				}
				int start = this.boffset[index] + this.row * this.row_length;
				int end = start + this.blength[index];
				long bits = BitConverter.DoubleToInt64Bits(value);
				while (end > start)
				{
					end--;
					this.data[end] = (char)(bits & 65535);
					bits >>= 16;
				}
			}
		}
	}
}
