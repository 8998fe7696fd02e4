/*
 * Checks the Base64 and hex codecs and two list types against fixed inputs, with each expected
 * value traced by hand. The test methods share no state.
 */
using System.Text;
using com.sap.mw.jco;
using com.sap.mw.jco.util;
using Xunit;

namespace tests
{
	public class UtilTests
	{
		[Fact]
		public void Base64AndHexCodecsRoundTrip()
		{
			byte[] bytes = Encoding.ASCII.GetBytes("JCo!?");
			char[] base64 = RemoteFunctions.BASE64.encode(bytes);
			// Five bytes give two full groups of three and one padding '=', so the result is eight
			// characters.
			Assert.Equal("SkNvIT8=", new string(base64));
			Assert.Equal(bytes, Codecs.Base64.decode(base64));
			// Only the first seven characters are compared, so whether this overload pads does not
			// matter.
			Assert.Equal("SkNvIT8", new string(Codecs.Base64.encode(bytes, 0, 5)).Substring(0, 7));
			Assert.Equal("4A436F213F", RemoteFunctions.HEX.encode(bytes));
			// Decoding accepts lowercase digits even though encoding produces uppercase.
			Assert.Equal(bytes, Codecs.Hex.decode("4a436f213f"));
			Assert.Equal("00FF", Codecs.Hex.encode('\u00ff'));
			// A char is written as four hex digits and an int as eight, with -2 shown in two's
			// complement.
			Assert.Equal("FFFFFFFE", Codecs.Hex.encode(-2));
		}

		[Fact]
		public void Base64SkipsCharactersOutsideItsAlphabet()
		{
			// CR, LF and '!' are dropped, which leaves "QUJD", the encoding of "ABC".
			Assert.Equal(Encoding.ASCII.GetBytes("ABC"), Codecs.Base64.decode("QU\r\nJD!"));
		}

		[Fact]
		public void LimitedListEvictsTheOldestAndKeepsItsLimit()
		{
			LimitedList list = new LimitedList(3);
			for (int i = 1; i <= 3; i++)
				Assert.Null(list.push(new java.lang.Integer(i)));
			// The fourth push goes past the limit of 3, so it evicts 1 and returns it. The list is
			// then [2,3,4].
			Assert.Equal(new java.lang.Integer(1), list.push(new java.lang.Integer(4)));
			Assert.Equal(3, list.size());
			Assert.Equal(new java.lang.Integer(4), list.pop());
			Assert.Equal(1, list.indexOf(new java.lang.Integer(3)));
			// Two elements remain after the pop, and a limit of 1 below that count is rejected.
			Assert.Throws<java.lang.IllegalArgumentException>(() => list.setLimit(1));
			list.setLimit(5);
			Assert.Equal(5, list.getLimit());
			Assert.Equal(new java.lang.Integer(2), list.get(0));
			Assert.Throws<java.lang.IndexOutOfBoundsException>(() => list.get(5));
			list.push(new java.lang.Integer(5));
			list.push(new java.lang.Integer(6));
			// The list is [2,3,5,6] here, so index 2 removes 5 and leaves [2,3,6].
			Assert.Equal(new java.lang.Integer(5), list.remove(2));
			Assert.Equal(new java.lang.Integer(2), list.get(0));
			Assert.Equal(new java.lang.Integer(3), list.get(1));
		}

		[Fact]
		public void ObjectListKeepsOrderThroughInsertAndRemove()
		{
			ObjectList list = new ObjectList();
			list.Add("a");
			list.Add("c");
			list.Insert(1, "b");
			Assert.Equal(3, list.Size());
			Assert.Equal("b", list.Get(1));
			Assert.True(list.remove("a"));
			Assert.Equal(0, list.indexOf("b"));
			Assert.Equal(-1, list.indexOf("a"));
			// After "a" is removed only "b" and "c" remain, so index 2 is out of range.
			Assert.Throws<java.lang.IndexOutOfBoundsException>(() => list.Get(2));
			Assert.Equal(-1, new ObjectList(0).addBefore("a", "b"));
		}
	}
}
