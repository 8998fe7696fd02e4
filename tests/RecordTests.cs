/*
 * Builds a local function Z_TEST with one import of each field type plus a structure and a table,
 * and checks how values are converted, written as XML and HTML, and read back, without contacting
 * any server. CreateFunction defines the layout and Fill puts a known value into every field. The
 * read-back tests compare against Fill's values, so the two methods and the assertions must change
 * together. This class is not in the sapsystem collection, so xUnit may run it alongside those
 * tests.
 */
using com.sap.mw.jco;
using Xunit;

namespace tests
{
	public class RecordTests
	{
		/// <summary>
		/// The row layout shared by the HEADER structure and the ROWS table. AMOUNT's fifth
		/// argument is its decimal count, which is why 0.5 reads back as "0.50".
		/// </summary>
		private static RemoteFunctions.MetaData RowType()
		{
			RemoteFunctions.MetaData row = new RemoteFunctions.MetaData("ZROW");
			row.addInfo("NAME", RemoteFunctions.TYPE_CHAR, 10);
			row.addInfo("COUNT", RemoteFunctions.TYPE_INT, 4);
			row.addInfo("AMOUNT", RemoteFunctions.TYPE_BCD, 7, -1, 2);
			return row;
		}

		internal static RemoteFunctions.Function CreateFunction()
		{
			RemoteFunctions.MetaData row = RowType();
			RemoteFunctions.ParameterList imports = RemoteFunctions.createParameterList();
			// In each addInfo call, the third argument is the field length and the fifth the
			// decimals, as PRICE's three decimals in "-12.345" show. Lengths bound what setValue
			// accepts, so NUMBER, with length 5, rejects six digits.
			imports.addInfo("TEXT", RemoteFunctions.TYPE_CHAR, 20, -1, 0, 1, null);
			imports.addInfo("NUMBER", RemoteFunctions.TYPE_NUM, 5, -1, 0, 1, null);
			imports.addInfo("DAY", RemoteFunctions.TYPE_DATE, 8, -1, 0, 1, null);
			imports.addInfo("TIME", RemoteFunctions.TYPE_TIME, 6, -1, 0, 1, null);
			imports.addInfo("PRICE", RemoteFunctions.TYPE_BCD, 5, -1, 3, 1, null);
			imports.addInfo("RATE", RemoteFunctions.TYPE_FLOAT, 8, -1, 0, 1, null);
			imports.addInfo("COUNT", RemoteFunctions.TYPE_INT, 4, -1, 0, 1, null);
			imports.addInfo("SMALL", RemoteFunctions.TYPE_INT2, 2, -1, 0, 1, null);
			imports.addInfo("TINY", RemoteFunctions.TYPE_INT1, 1, -1, 0, 1, null);
			imports.addInfo("RAW", RemoteFunctions.TYPE_BYTE, 3, -1, 0, 1, null);
			imports.addInfo("NOTE", RemoteFunctions.TYPE_STRING, 8, -1, 0, 1, null);
			imports.addInfo("BLOB", RemoteFunctions.TYPE_XSTRING, 8, -1, 0, 1, null);
			// The structure and table lengths come from the row metadata, so adding a field to
			// RowType resizes both.
			imports.addInfo("HEADER", RemoteFunctions.TYPE_STRUCTURE, row.getTabLength(), -1, 0, 1, row);
			RemoteFunctions.ParameterList tables = RemoteFunctions.createParameterList();
			tables.addInfo("ROWS", RemoteFunctions.TYPE_TABLE, row.getTabLength(), -1, 0, 0, row);
			return RemoteFunctions.createFunction("Z_TEST", imports, null, tables);
		}

		internal static void Fill(RemoteFunctions.Function function)
		{
			RemoteFunctions.ParameterList imports = function.getImportParameterList();
			// TEXT carries characters that are special in XML and HTML, so the round trip checks
			// their escaping.
			imports.setValue("a <b> & c", "TEXT");
			imports.setValue("42", "NUMBER");
			// A leap day and the last second of a day sit at the edge of what the date and time
			// fields accept. They read back as "2024-02-29" and "23:59:59".
			imports.setValue("20240229", "DAY");
			imports.setValue("235959", "TIME");
			imports.setValue("-12.345", "PRICE");
			imports.setValue(new java.lang.Double(1.5e10), "RATE");
			imports.setValue(-100000, "COUNT");
			imports.setValue((short)-300, "SMALL");
			// 200 fits TINY, while the conversion test expects 300 to be rejected.
			imports.setValue(200, "TINY");
			imports.setValue(new byte[] { 1, 0xAB, 0xFF }, "RAW");
			imports.setValue("any length of text", "NOTE");
			imports.setValue(new byte[] { 9, 8, 7, 6 }, "BLOB");
			RemoteFunctions.Structure header = imports.getStructure("HEADER");
			header.setValue("head", "NAME");
			header.setValue(7, "COUNT");
			header.setValue("0.5", "AMOUNT");
			RemoteFunctions.Table rows = function.getTableParameterList().getTable("ROWS");
			for (int i = 1; i <= 3; i++)
			{
				// The setValue calls after appendRow fill the newly appended row. The rows hold
				// "row 1" to "row 3", with counts 10, 20 and 30 and amounts 1.25, 2.25 and 3.25.
				rows.appendRow();
				rows.setValue("row " + i, "NAME");
				rows.setValue(i * 10, "COUNT");
				rows.setValue(i + ".25", "AMOUNT");
			}
		}

		[Fact]
		public void FunctionWrittenAsXmlReadsBackIntoAFreshFunction()
		{
			RemoteFunctions.Function written = CreateFunction();
			Fill(written);
			// The reading side is a second function with the same layout, so values can only
			// arrive through the XML.
			RemoteFunctions.Function read = CreateFunction();
			// Imports travel through an XML string, while tables go through a Java writer and
			// reader, so both XML interfaces are covered.
			read.getImportParameterList().fromXML(written.getImportParameterList().toXML());
			java.io.StringWriter xml = new java.io.StringWriter();
			written.getTableParameterList().writeXML(xml);
			read.getTableParameterList().readXML(new java.io.StringReader(xml.toString()));

			RemoteFunctions.ParameterList imports = read.getImportParameterList();
			Assert.Equal("a <b> & c", imports.getString("TEXT"));
			Assert.Equal(42, imports.getInt("NUMBER"));
			Assert.Equal("2024-02-29", imports.getString("DAY"));
			Assert.Equal("23:59:59", imports.getString("TIME"));
			Assert.Equal("-12.345", imports.getBigDecimal("PRICE").toString());
			Assert.Equal(1.5e10, imports.getDouble("RATE"));
			Assert.Equal(-100000, imports.getInt("COUNT"));
			Assert.Equal(-300, imports.getShort("SMALL"));
			Assert.Equal(200, imports.getInt("TINY"));
			Assert.Equal(new byte[] { 1, 0xAB, 0xFF }, imports.getByteArray("RAW"));
			Assert.Equal("any length of text", imports.getString("NOTE"));
			Assert.Equal(new byte[] { 9, 8, 7, 6 }, imports.getByteArray("BLOB"));
			RemoteFunctions.Structure header = imports.getStructure("HEADER");
			Assert.Equal("head", header.getString("NAME"));
			Assert.Equal(7, header.getInt("COUNT"));
			// AMOUNT has two decimals, so "0.5" comes back as "0.50".
			Assert.Equal("0.50", header.getBigDecimal("AMOUNT").toString());
			RemoteFunctions.Table rows = read.getTableParameterList().getTable("ROWS");
			Assert.Equal(3, rows.getNumRows());
			for (int i = 0; i < 3; i++)
			{
				// setRow selects the row that the getters below read.
				rows.setRow(i);
				Assert.Equal("row " + (i + 1), rows.getString("NAME"));
				Assert.Equal((i + 1) * 10, rows.getInt("COUNT"));
				Assert.Equal((i + 1) + ".25", rows.getBigDecimal("AMOUNT").toString());
			}
		}

		[Fact]
		public void ValuesThatDoNotFitTheirFieldRaiseConversionErrors()
		{
			RemoteFunctions.ParameterList imports = CreateFunction().getImportParameterList();
			// Each of these values breaks a field rule: a letter in a numeric field, month 13, 300
			// in TINY, and six digits in a five-digit field.
			Assert.Throws<RemoteFunctions.ConversionException>(() => imports.setValue("12a", "NUMBER"));
			Assert.Throws<RemoteFunctions.ConversionException>(() => imports.setValue("20241301", "DAY"));
			Assert.Throws<RemoteFunctions.ConversionException>(() => imports.setValue(300, "TINY"));
			Assert.Throws<RemoteFunctions.ConversionException>(() => imports.setValue("123456", "NUMBER"));
			// Storing any text in a character field works; the failure is expected only when
			// reading it back as an int.
			imports.setValue("not a number", "TEXT");
			Assert.Throws<RemoteFunctions.ConversionException>(() => imports.getInt("TEXT"));
			// An unknown field name raises the base exception type with the field-not-found group,
			// not a ConversionException.
			RemoteFunctions.Exception e = Assert.Throws<RemoteFunctions.Exception>(() => imports.getString("MISSING"));
			Assert.Equal(RemoteFunctions.Exception.JCO_ERROR_FIELD_NOT_FOUND, e.getGroup());
		}

		[Fact]
		public void HtmlPageHoldsTheValues()
		{
			RemoteFunctions.Function function = CreateFunction();
			Fill(function);
			// The property is set process-wide before writeHTML, and the page is expected to carry
			// the colour. It stays set for later tests.
			RemoteFunctions.setProperty("jco.html.table_row_background1", "#123456");
			java.io.StringWriter html = new java.io.StringWriter();
			function.writeHTML(html);
			string page = html.toString();
			Assert.Contains("<html>", page.ToLowerInvariant());
			Assert.Contains("Z_TEST", page);
			// Spaces inside values are written as &nbsp;, so "row 3" appears as "row&nbsp;3".
			Assert.Contains("row&nbsp;3", page);
			Assert.Contains(">2024-02-29<", page);
			Assert.Contains("#123456", page);
		}

		[Fact]
		public void MetaDataLooksUpFieldsBelowItsCapacityAndItsClonesKeepTheirOwnFields()
		{
			// Each metadata gets only two fields, fewer than the 4 given here, so indexOf is
			// checked on a partly filled field table.
			RemoteFunctions.MetaData meta = new RemoteFunctions.MetaData("ZMETA", 4);
			meta.addInfo("FIRST", RemoteFunctions.TYPE_INT1, 1);
			Assert.Equal(0, meta.indexOf("FIRST"));
			// After the clone, each side gets a different second field. The asserts expect SECOND
			// only in the copy and OTHER at index 1 in the original, so the two must not share
			// field storage.
			RemoteFunctions.MetaData copy = (RemoteFunctions.MetaData)meta.clone();
			copy.addInfo("SECOND", RemoteFunctions.TYPE_INT1, 1);
			meta.addInfo("OTHER", RemoteFunctions.TYPE_INT1, 1);
			Assert.Equal("SECOND", copy.getName(1));
			Assert.Equal(1, meta.indexOf("OTHER"));

			// A record built from the copy must find SECOND, a field the original never had.
			RemoteFunctions.Structure record = RemoteFunctions.createStructure(copy);
			record.setValue(1, "FIRST");
			record.setValue(2, "SECOND");
			Assert.Equal(2, record.getField("SECOND").getByte(0));
		}

		[Fact]
		public void RowsShiftedByAnInsertKeepTheirAppendedState()
		{
			// Two rows are appended, then a new row is inserted before them, shifting them to
			// positions 2 and 3.
			RemoteFunctions.Table rows = RemoteFunctions.createTable(RowType());
			rows.appendRows(2);
			rows.insertRow(0);
			java.io.StringWriter html = new java.io.StringWriter();
			rows.writeHTML(html);
			Assert.Matches("<th align='left'>1I[\\s\\S]*<th align='left'>2A[\\s\\S]*<th align='left'>3A", html.toString());
		}
	}
}
