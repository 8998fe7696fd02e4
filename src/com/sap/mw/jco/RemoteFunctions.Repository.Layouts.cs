/*
 * Builds the Repository's static row layouts once, when the type is first used. Each MetaData
 * receives named fields through addInfo(name, type code, length, offset) and then a total row
 * length through setTabLength. Each layout family comes in several variants. The _v2 and _v3
 * variants differ in field widths and in which fields exist. The _v5 variants widen some fields
 * and add new ones. The _v6u variants pass negated lengths and double most field sizes. The
 * constructor also fills two 15-entry arrays of type identifiers.
 */
using ikvm.@internal;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		public partial class Repository : RemoteFunctions.BasicRepository, IRepository
		{
			/// <summary>
			/// Runs once, before any static member of Repository is used. The order of the
			/// statements matters: every MetaData object is created first, aliases are assigned
			/// before their fields are added, dfies_v5 is cloned only after dfies_v4 is complete,
			/// and each nested table layout is built before the layout that refers to it.
			/// </summary>
			[LineNumberTable(new byte[] {
			208, 72, 26, 113, 144, 113, 112, 112, 112, 144,
			106, 112, 145, 138, 112, 144, 113, 113, 112, 144,
			191, 107, 255, 62, 75, 114, 115, 116, 116, 115,
			115, 115, 115, 115, 116, 119, 118, 143, 115, 116,
			115, 115, 115, 115, 115, 236, 70, 114, 115, 116,
			116, 115, 115, 115, 115, 115, 116, 116, 143, 115,
			116, 115, 115, 115, 115, 115, 236, 69, 115, 140,
			115, 116, 116, 115, 115, 140, 115, 116, 115, 115,
			236, 70, 115, 116, 116, 115, 115, 115, 115, 115,
			115, 115, 116, 118, 118, 118, 143, 115, 116, 115,
			115, 115, 116, 116, 119, 118, 118, 118, 118, 118,
			118, 119, 119, 119, 118, 119, 118, 119, 118, 118,
			118, 118, 118, 118, 119, 119, 119, 119, 119, 118,
			118, 118, 118, 118, 118, 118, 118, 118, 118, 239,
			70, 115, 116, 116, 115, 115, 115, 115, 115, 115,
			115, 116, 118, 118, 118, 143, 116, 118, 122, 143,
			115, 115, 123, 236, 70, 115, 115, 116, 116, 119,
			119, 119, 119, 119, 119, 122, 119, 143, 115, 116,
			116, 119, 119, 118, 119, 118, 119, 119, 119, 118,
			118, 118, 143, 115, 116, 116, 116, 119, 119, 119,
			119, 119, 119, 119, 119, 119, 119, 119, 119, 119,
			119, 119, 119, 119, 119, 119, 119, 119, 119, 119,
			119, 119, 119, 119, 119, 119, 119, 119, 119, 119,
			119, 119, 119, 119, 119, 122, 143, 115, 116, 124,
			236, 158, 230
		})]
			static Repository()
			{
				// The first argument is the layout's name. Both RFC_FUNINT variants and both
				// RFC_FIELDS variants share one name each and differ only in the fields added
				// below.
				RemoteFunctions.Repository.funint_v2 = new RemoteFunctions.MetaData("RFC_FUNINT", 12);
				RemoteFunctions.Repository.fields_v2 = new RemoteFunctions.MetaData("RFC_FIELDS", 7);
				RemoteFunctions.Repository.funint_v3 = new RemoteFunctions.MetaData("RFC_FUNINT", 11);
				RemoteFunctions.Repository.fields_v3 = new RemoteFunctions.MetaData("RFC_FIELDS", 7);
				RemoteFunctions.Repository.rsexc_v3 = new RemoteFunctions.MetaData("RSEXC", 1);
				RemoteFunctions.Repository.rsimp_v3 = new RemoteFunctions.MetaData("RSIMP", 5);
				RemoteFunctions.Repository.rstbl_v3 = new RemoteFunctions.MetaData("RSTBL", 4);
				// funint_v4 refers to the same object as funint_v2, so the addInfo calls made
				// later on funint_v2 define funint_v4 as well.
				RemoteFunctions.Repository.funint_v4 = RemoteFunctions.Repository.funint_v2;
				RemoteFunctions.Repository.x030l_v4 = new RemoteFunctions.MetaData("SBC_TABLEN", 5);
				RemoteFunctions.Repository.dfies_v4 = new RemoteFunctions.MetaData("DFIES", 42);
				// funint_v5 is also that same funint_v2 object. Any change to one of the three
				// changes all of them.
				RemoteFunctions.Repository.funint_v5 = RemoteFunctions.Repository.funint_v4;
				RemoteFunctions.Repository.x030l_v5 = new RemoteFunctions.MetaData("X030L", 5);
				RemoteFunctions.Repository.ddtypelist_v5 = new RemoteFunctions.MetaData("DDTYPELIST", 3);
				RemoteFunctions.Repository.funint_v6u = new RemoteFunctions.MetaData("RFC_FUNINT", 12);
				RemoteFunctions.Repository.dfies_v6u = new RemoteFunctions.MetaData("DFIES", 44);
				RemoteFunctions.Repository.x030l_v6u = new RemoteFunctions.MetaData("X030L", 5);
				RemoteFunctions.Repository.ddtypelist_v6u = new RemoteFunctions.MetaData("DDTYPELIST", 3);
				// 15 entries. Most are single letters, but positions 10 and 11 hold full words.
				RemoteFunctions.Repository.ABAP_TYPES = new string[] {
				"b",
				"I",
				"P",
				"D",
				"N",
				"T",
				"C",
				"F",
				"s",
				"X",
				"STRING",
				"XSTRING",
				"u",
				"v",
				"h"
			};
				// 15 chars. Position by position they match ABAP_TYPES, except at positions 10 and
				// 11, where the words are replaced by single letters.
				RemoteFunctions.Repository.ABAP_EXIDS = new char[] {
				'b',
				'I',
				'P',
				'D',
				'N',
				'T',
				'C',
				'F',
				's',
				'X',
				'g',
				'y',
				'u',
				'v',
				'h'
			};
				// Offsets here are contiguous, each equal to the previous offset plus the previous
				// length. For example, PARAMCLASS is 1 wide at 0, so PARAMETER starts at 1, and
				// its width of 30 puts TABNAME at 31.
				RemoteFunctions.Repository.funint_v2.addInfo("PARAMCLASS", 0, 1, 0);
				RemoteFunctions.Repository.funint_v2.addInfo("PARAMETER", 0, 30, 1);
				RemoteFunctions.Repository.funint_v2.addInfo("TABNAME", 0, 30, 31);
				RemoteFunctions.Repository.funint_v2.addInfo("FIELDNAME", 0, 30, 61);
				RemoteFunctions.Repository.funint_v2.addInfo("EXID", 0, 1, 91);
				RemoteFunctions.Repository.funint_v2.addInfo("POSITION", 8, 4, 92);
				RemoteFunctions.Repository.funint_v2.addInfo("OFFSET", 8, 4, 96);
				RemoteFunctions.Repository.funint_v2.addInfo("INTLENGTH", 8, 4, 100);
				RemoteFunctions.Repository.funint_v2.addInfo("DECIMALS", 8, 4, 104);
				RemoteFunctions.Repository.funint_v2.addInfo("DEFAULT", 0, 21, 108);
				RemoteFunctions.Repository.funint_v2.addInfo("PARAMTEXT", 0, 79, 129);
				RemoteFunctions.Repository.funint_v2.addInfo("OPTIONAL", 0, 1, 208);
				// OPTIONAL ends at 209 (208 + 1), but the row length set here is 216.
				RemoteFunctions.Repository.funint_v2.setTabLength(216);
				// Seven contiguous fields. The last, EXID, ends at 77 (76 + 1), which equals the
				// row length.
				RemoteFunctions.Repository.fields_v2.addInfo("TABNAME", 0, 30, 0);
				RemoteFunctions.Repository.fields_v2.addInfo("FIELDNAME", 0, 30, 30);
				RemoteFunctions.Repository.fields_v2.addInfo("POSITION", 8, 4, 60);
				RemoteFunctions.Repository.fields_v2.addInfo("OFFSET", 8, 4, 64);
				RemoteFunctions.Repository.fields_v2.addInfo("INTLENGTH", 8, 4, 68);
				RemoteFunctions.Repository.fields_v2.addInfo("DECIMALS", 8, 4, 72);
				RemoteFunctions.Repository.fields_v2.addInfo("EXID", 0, 1, 76);
				RemoteFunctions.Repository.fields_v2.setTabLength(77);
				// Same names as funint_v2, but TABNAME and FIELDNAME are 10 wide instead of 30 and
				// there is no OPTIONAL field. As a result, every offset from FIELDNAME on moves
				// back: 20 for FIELDNAME and 40 from EXID on, so EXID moves from 91 to 51.
				RemoteFunctions.Repository.funint_v3.addInfo("PARAMCLASS", 0, 1, 0);
				RemoteFunctions.Repository.funint_v3.addInfo("PARAMETER", 0, 30, 1);
				RemoteFunctions.Repository.funint_v3.addInfo("TABNAME", 0, 10, 31);
				RemoteFunctions.Repository.funint_v3.addInfo("FIELDNAME", 0, 10, 41);
				RemoteFunctions.Repository.funint_v3.addInfo("EXID", 0, 1, 51);
				RemoteFunctions.Repository.funint_v3.addInfo("POSITION", 8, 4, 52);
				RemoteFunctions.Repository.funint_v3.addInfo("OFFSET", 8, 4, 56);
				RemoteFunctions.Repository.funint_v3.addInfo("INTLENGTH", 8, 4, 60);
				RemoteFunctions.Repository.funint_v3.addInfo("DECIMALS", 8, 4, 64);
				RemoteFunctions.Repository.funint_v3.addInfo("DEFAULT", 0, 21, 68);
				RemoteFunctions.Repository.funint_v3.addInfo("PARAMTEXT", 0, 79, 89);
				// PARAMTEXT ends at 89 + 79 = 168, which equals the row length.
				RemoteFunctions.Repository.funint_v3.setTabLength(168);
				// 10-wide names, as in funint_v3. EXID ends at 37, and the row length is 40.
				RemoteFunctions.Repository.fields_v3.addInfo("TABNAME", 0, 10, 0);
				RemoteFunctions.Repository.fields_v3.addInfo("FIELDNAME", 0, 10, 10);
				RemoteFunctions.Repository.fields_v3.addInfo("POSITION", 8, 4, 20);
				RemoteFunctions.Repository.fields_v3.addInfo("OFFSET", 8, 4, 24);
				RemoteFunctions.Repository.fields_v3.addInfo("INTLENGTH", 8, 4, 28);
				RemoteFunctions.Repository.fields_v3.addInfo("DECIMALS", 8, 4, 32);
				RemoteFunctions.Repository.fields_v3.addInfo("EXID", 0, 1, 36);
				RemoteFunctions.Repository.fields_v3.setTabLength(40);
				// A single 30-wide field, with a row length of 32.
				RemoteFunctions.Repository.rsexc_v3.addInfo("EXCEPTION", 0, 30, 0);
				RemoteFunctions.Repository.rsexc_v3.setTabLength(32);
				// The last field, OPTIONAL, ends at 79, while the row length is 112.
				RemoteFunctions.Repository.rsimp_v3.addInfo("PARAMETER", 0, 30, 0);
				RemoteFunctions.Repository.rsimp_v3.addInfo("DBFIELD", 0, 26, 30);
				RemoteFunctions.Repository.rsimp_v3.addInfo("DEFAULT", 0, 21, 56);
				RemoteFunctions.Repository.rsimp_v3.addInfo("TYPES", 0, 1, 77);
				RemoteFunctions.Repository.rsimp_v3.addInfo("OPTIONAL", 0, 1, 78);
				RemoteFunctions.Repository.rsimp_v3.setTabLength(112);
				// The last field, OPTIONAL, ends at 58, while the row length is 88.
				RemoteFunctions.Repository.rstbl_v3.addInfo("PARAMETER", 0, 30, 0);
				RemoteFunctions.Repository.rstbl_v3.addInfo("DBSTRUCT", 0, 26, 30);
				RemoteFunctions.Repository.rstbl_v3.addInfo("TYPES", 0, 1, 56);
				RemoteFunctions.Repository.rstbl_v3.addInfo("OPTIONAL", 0, 1, 57);
				RemoteFunctions.Repository.rstbl_v3.setTabLength(88);
				// Mixes type code 4 fields with type code 0 fields. The fields are contiguous, and
				// FLAG3 ends at 131 against a row length of 140.
				RemoteFunctions.Repository.x030l_v4.addInfo("DUMMY1", 4, 31, 0);
				RemoteFunctions.Repository.x030l_v4.addInfo("UUID", 4, 16, 31);
				RemoteFunctions.Repository.x030l_v4.addInfo("DUMMY2", 4, 42, 47);
				RemoteFunctions.Repository.x030l_v4.addInfo("FLDCNT", 4, 2, 89);
				RemoteFunctions.Repository.x030l_v4.addInfo("TABLEN", 4, 2, 91);
				RemoteFunctions.Repository.x030l_v4.addInfo("KEYCNT", 4, 1, 93);
				RemoteFunctions.Repository.x030l_v4.addInfo("KEYLEN", 4, 1, 94);
				RemoteFunctions.Repository.x030l_v4.addInfo("CLPOS", 4, 1, 95);
				RemoteFunctions.Repository.x030l_v4.addInfo("TABTYPE", 0, 1, 96);
				RemoteFunctions.Repository.x030l_v4.addInfo("TABFORM", 0, 1, 97);
				RemoteFunctions.Repository.x030l_v4.addInfo("REFNAME", 0, 30, 98);
				RemoteFunctions.Repository.x030l_v4.addInfo("FLAGBYTE", 4, 1, 128);
				RemoteFunctions.Repository.x030l_v4.addInfo("EXROUT", 4, 1, 129);
				RemoteFunctions.Repository.x030l_v4.addInfo("FLAG3", 4, 1, 130);
				RemoteFunctions.Repository.x030l_v4.setTabLength(140);
				// 42 contiguous fields using type codes 0 and 6. Each offset equals the previous
				// offset plus the previous width, for example TABNAME 30 + FIELDNAME 30 puts LANGU
				// at 60.
				RemoteFunctions.Repository.dfies_v4.addInfo("TABNAME", 0, 30, 0);
				RemoteFunctions.Repository.dfies_v4.addInfo("FIELDNAME", 0, 30, 30);
				RemoteFunctions.Repository.dfies_v4.addInfo("LANGU", 0, 1, 60);
				RemoteFunctions.Repository.dfies_v4.addInfo("POSITION", 6, 4, 61);
				RemoteFunctions.Repository.dfies_v4.addInfo("OFFSET", 6, 6, 65);
				RemoteFunctions.Repository.dfies_v4.addInfo("DOMNAME", 0, 30, 71);
				RemoteFunctions.Repository.dfies_v4.addInfo("ROLLNAME", 0, 30, 101);
				RemoteFunctions.Repository.dfies_v4.addInfo("CHECKTABLE", 0, 30, 131);
				RemoteFunctions.Repository.dfies_v4.addInfo("LENG", 6, 6, 161);
				RemoteFunctions.Repository.dfies_v4.addInfo("INTLEN", 6, 6, 167);
				RemoteFunctions.Repository.dfies_v4.addInfo("OUTPUTLEN", 6, 6, 173);
				RemoteFunctions.Repository.dfies_v4.addInfo("DECIMALS", 6, 6, 179);
				RemoteFunctions.Repository.dfies_v4.addInfo("DATATYPE", 0, 4, 185);
				RemoteFunctions.Repository.dfies_v4.addInfo("INTTYPE", 0, 1, 189);
				RemoteFunctions.Repository.dfies_v4.addInfo("REFTABLE", 0, 30, 190);
				RemoteFunctions.Repository.dfies_v4.addInfo("REFFIELD", 0, 30, 220);
				RemoteFunctions.Repository.dfies_v4.addInfo("PRECFIELD", 0, 30, 250);
				RemoteFunctions.Repository.dfies_v4.addInfo("AUTHORID", 0, 3, 280);
				RemoteFunctions.Repository.dfies_v4.addInfo("MEMORYID", 0, 20, 283);
				RemoteFunctions.Repository.dfies_v4.addInfo("LOGFLAG", 0, 1, 303);
				RemoteFunctions.Repository.dfies_v4.addInfo("MASK", 0, 20, 304);
				RemoteFunctions.Repository.dfies_v4.addInfo("MASKLEN", 6, 4, 324);
				RemoteFunctions.Repository.dfies_v4.addInfo("CONVEXIT", 0, 5, 328);
				RemoteFunctions.Repository.dfies_v4.addInfo("HEADLEN", 6, 2, 333);
				RemoteFunctions.Repository.dfies_v4.addInfo("SCRLEN1", 6, 2, 335);
				RemoteFunctions.Repository.dfies_v4.addInfo("SCRLEN2", 6, 2, 337);
				RemoteFunctions.Repository.dfies_v4.addInfo("SCRLEN3", 6, 2, 339);
				RemoteFunctions.Repository.dfies_v4.addInfo("FIELDTEXT", 0, 60, 341);
				RemoteFunctions.Repository.dfies_v4.addInfo("REPTEXT", 0, 55, 401);
				RemoteFunctions.Repository.dfies_v4.addInfo("SCRTEXT_S", 0, 10, 456);
				RemoteFunctions.Repository.dfies_v4.addInfo("SCRTEXT_M", 0, 20, 466);
				RemoteFunctions.Repository.dfies_v4.addInfo("SCRTEXT_L", 0, 40, 486);
				RemoteFunctions.Repository.dfies_v4.addInfo("KEYFLAG", 0, 1, 526);
				RemoteFunctions.Repository.dfies_v4.addInfo("LOWERCASE", 0, 1, 527);
				RemoteFunctions.Repository.dfies_v4.addInfo("MAC", 0, 1, 528);
				RemoteFunctions.Repository.dfies_v4.addInfo("GENKEY", 0, 1, 529);
				RemoteFunctions.Repository.dfies_v4.addInfo("NOFORKEY", 0, 1, 530);
				RemoteFunctions.Repository.dfies_v4.addInfo("VALEXI", 0, 1, 531);
				RemoteFunctions.Repository.dfies_v4.addInfo("NOAUTHCH", 0, 1, 532);
				RemoteFunctions.Repository.dfies_v4.addInfo("SIGN", 0, 1, 533);
				RemoteFunctions.Repository.dfies_v4.addInfo("DYNPFLD", 0, 1, 534);
				RemoteFunctions.Repository.dfies_v4.addInfo("F4AVAILABL", 0, 1, 535);
				// F4AVAILABL ends at 535 + 1 = 536, which equals the row length.
				RemoteFunctions.Repository.dfies_v4.setTabLength(536);
				// The same fields as x030l_v4, except that TABLEN grows from 2 to 4 and KEYLEN
				// from 1 to 2. KEYCNT therefore moves by 2 and every field after KEYLEN by 3, so
				// FLAG3 ends at 134 and the row length is 147.
				RemoteFunctions.Repository.x030l_v5.addInfo("DUMMY1", 4, 31, 0);
				RemoteFunctions.Repository.x030l_v5.addInfo("UUID", 4, 16, 31);
				RemoteFunctions.Repository.x030l_v5.addInfo("DUMMY2", 4, 42, 47);
				RemoteFunctions.Repository.x030l_v5.addInfo("FLDCNT", 4, 2, 89);
				RemoteFunctions.Repository.x030l_v5.addInfo("TABLEN", 4, 4, 91);
				RemoteFunctions.Repository.x030l_v5.addInfo("KEYCNT", 4, 1, 95);
				RemoteFunctions.Repository.x030l_v5.addInfo("KEYLEN", 4, 2, 96);
				RemoteFunctions.Repository.x030l_v5.addInfo("CLPOS", 4, 1, 98);
				RemoteFunctions.Repository.x030l_v5.addInfo("TABTYPE", 0, 1, 99);
				RemoteFunctions.Repository.x030l_v5.addInfo("TABFORM", 0, 1, 100);
				RemoteFunctions.Repository.x030l_v5.addInfo("REFNAME", 0, 30, 101);
				RemoteFunctions.Repository.x030l_v5.addInfo("FLAGBYTE", 4, 1, 131);
				RemoteFunctions.Repository.x030l_v5.addInfo("EXROUT", 4, 1, 132);
				RemoteFunctions.Repository.x030l_v5.addInfo("FLAG3", 4, 1, 133);
				RemoteFunctions.Repository.x030l_v5.setTabLength(147);
				// The clone is taken only after dfies_v4 is complete, so dfies_v5 starts with all
				// 42 fields. COMPTYPE is then added at 536, and LFIELDNAME covers 537 to 669,
				// which equals the row length.
				RemoteFunctions.Repository.dfies_v5 = (RemoteFunctions.MetaData)RemoteFunctions.Repository.dfies_v4.clone();
				RemoteFunctions.Repository.dfies_v5.addInfo("COMPTYPE", 0, 1, 536);
				RemoteFunctions.Repository.dfies_v5.addInfo("LFIELDNAME", 0, 132, 537);
				RemoteFunctions.Repository.dfies_v5.setTabLength(669);
				// ddtypelist_v5 must come after dfies_v5 has been assigned. Until then the static
				// field is still null, and FIELDS would receive null as its nested layout.
				RemoteFunctions.Repository.ddtypelist_v5.addInfo("TYPENAME", 0, 30, 0);
				RemoteFunctions.Repository.ddtypelist_v5.addInfo("TYPEKIND", 0, 4, 30);
				// FIELDS is a table-typed field whose rows use the dfies_v5 layout.
				RemoteFunctions.Repository.ddtypelist_v5.addInfo("FIELDS", RemoteFunctions.TYPE_TABLE, 6, 34, 0, 0, RemoteFunctions.Repository.dfies_v5);
				// FIELDS ends at 34 + 6 = 40, while the row length is 48.
				RemoteFunctions.Repository.ddtypelist_v5.setTabLength(48);
				// The lengths are passed negated, and each offset advances by the length's
				// absolute value. For example, PARAMCLASS is 2 wide at 0, PARAMETER is 60 wide at
				// 2, and TABNAME therefore starts at 62.
				RemoteFunctions.Repository.funint_v6u.addInfo("PARAMCLASS", 0, -2, 0);
				RemoteFunctions.Repository.funint_v6u.addInfo("PARAMETER", 0, -60, 2);
				RemoteFunctions.Repository.funint_v6u.addInfo("TABNAME", 0, -60, 62);
				RemoteFunctions.Repository.funint_v6u.addInfo("FIELDNAME", 0, -60, 122);
				RemoteFunctions.Repository.funint_v6u.addInfo("EXID", 0, -2, 182);
				// Type code 8 fields keep their width of 4. The type code 0 fields are twice as
				// wide as in funint_v2.
				RemoteFunctions.Repository.funint_v6u.addInfo("POSITION", 8, -4, 184);
				RemoteFunctions.Repository.funint_v6u.addInfo("OFFSET", 8, -4, 188);
				RemoteFunctions.Repository.funint_v6u.addInfo("INTLENGTH", 8, -4, 192);
				RemoteFunctions.Repository.funint_v6u.addInfo("DECIMALS", 8, -4, 196);
				RemoteFunctions.Repository.funint_v6u.addInfo("DEFAULT", 0, -42, 200);
				RemoteFunctions.Repository.funint_v6u.addInfo("PARAMTEXT", 0, -158, 242);
				RemoteFunctions.Repository.funint_v6u.addInfo("OPTIONAL", 0, -2, 400);
				// OPTIONAL ends at 400 + 2 = 402, while the row length is 404.
				RemoteFunctions.Repository.funint_v6u.setTabLength(404);
				// Compared with x030l_v5, the type code 0 fields and both DUMMY fields are twice
				// as wide. UUID and the other type code 4 fields keep their v5 widths.
				RemoteFunctions.Repository.x030l_v6u.addInfo("DUMMY1", 4, -62, 0);
				RemoteFunctions.Repository.x030l_v6u.addInfo("UUID", 4, -16, 62);
				RemoteFunctions.Repository.x030l_v6u.addInfo("DUMMY2", 4, -84, 78);
				RemoteFunctions.Repository.x030l_v6u.addInfo("FLDCNT", 4, -2, 162);
				RemoteFunctions.Repository.x030l_v6u.addInfo("TABLEN", 4, -4, 164);
				RemoteFunctions.Repository.x030l_v6u.addInfo("KEYCNT", 4, -1, 168);
				RemoteFunctions.Repository.x030l_v6u.addInfo("KEYLEN", 4, -2, 169);
				RemoteFunctions.Repository.x030l_v6u.addInfo("CLPOS", 4, -1, 171);
				RemoteFunctions.Repository.x030l_v6u.addInfo("TABTYPE", 0, -2, 172);
				RemoteFunctions.Repository.x030l_v6u.addInfo("TABFORM", 0, -2, 174);
				RemoteFunctions.Repository.x030l_v6u.addInfo("REFNAME", 0, -60, 176);
				RemoteFunctions.Repository.x030l_v6u.addInfo("FLAGBYTE", 4, -1, 236);
				RemoteFunctions.Repository.x030l_v6u.addInfo("EXROUT", 4, -1, 237);
				RemoteFunctions.Repository.x030l_v6u.addInfo("FLAG3", 4, -1, 238);
				// FLAG3 ends at 238 + 1 = 239, while the row length is 254.
				RemoteFunctions.Repository.x030l_v6u.setTabLength(254);
				// Every width and every offset is exactly twice its dfies_v5 value. For example,
				// COMPTYPE is at 1072 = 2 × 536, and LFIELDNAME ends at 1338 = 2 × 669, which
				// equals the row length.
				RemoteFunctions.Repository.dfies_v6u.addInfo("TABNAME", 0, -60, 0);
				RemoteFunctions.Repository.dfies_v6u.addInfo("FIELDNAME", 0, -60, 60);
				RemoteFunctions.Repository.dfies_v6u.addInfo("LANGU", 0, -2, 120);
				RemoteFunctions.Repository.dfies_v6u.addInfo("POSITION", 6, -8, 122);
				RemoteFunctions.Repository.dfies_v6u.addInfo("OFFSET", 6, -12, 130);
				RemoteFunctions.Repository.dfies_v6u.addInfo("DOMNAME", 0, -60, 142);
				RemoteFunctions.Repository.dfies_v6u.addInfo("ROLLNAME", 0, -60, 202);
				RemoteFunctions.Repository.dfies_v6u.addInfo("CHECKTABLE", 0, -60, 262);
				RemoteFunctions.Repository.dfies_v6u.addInfo("LENG", 6, -12, 322);
				RemoteFunctions.Repository.dfies_v6u.addInfo("INTLEN", 6, -12, 334);
				RemoteFunctions.Repository.dfies_v6u.addInfo("OUTPUTLEN", 6, -12, 346);
				RemoteFunctions.Repository.dfies_v6u.addInfo("DECIMALS", 6, -12, 358);
				RemoteFunctions.Repository.dfies_v6u.addInfo("DATATYPE", 0, -8, 370);
				RemoteFunctions.Repository.dfies_v6u.addInfo("INTTYPE", 0, -2, 378);
				RemoteFunctions.Repository.dfies_v6u.addInfo("REFTABLE", 0, -60, 380);
				RemoteFunctions.Repository.dfies_v6u.addInfo("REFFIELD", 0, -60, 440);
				RemoteFunctions.Repository.dfies_v6u.addInfo("PRECFIELD", 0, -60, 500);
				RemoteFunctions.Repository.dfies_v6u.addInfo("AUTHORID", 0, -6, 560);
				RemoteFunctions.Repository.dfies_v6u.addInfo("MEMORYID", 0, -40, 566);
				RemoteFunctions.Repository.dfies_v6u.addInfo("LOGFLAG", 0, -2, 606);
				RemoteFunctions.Repository.dfies_v6u.addInfo("MASK", 0, -40, 608);
				RemoteFunctions.Repository.dfies_v6u.addInfo("MASKLEN", 6, -8, 648);
				RemoteFunctions.Repository.dfies_v6u.addInfo("CONVEXIT", 0, -10, 656);
				RemoteFunctions.Repository.dfies_v6u.addInfo("HEADLEN", 6, -4, 666);
				RemoteFunctions.Repository.dfies_v6u.addInfo("SCRLEN1", 6, -4, 670);
				RemoteFunctions.Repository.dfies_v6u.addInfo("SCRLEN2", 6, -4, 674);
				RemoteFunctions.Repository.dfies_v6u.addInfo("SCRLEN3", 6, -4, 678);
				RemoteFunctions.Repository.dfies_v6u.addInfo("FIELDTEXT", 0, -120, 682);
				RemoteFunctions.Repository.dfies_v6u.addInfo("REPTEXT", 0, -110, 802);
				RemoteFunctions.Repository.dfies_v6u.addInfo("SCRTEXT_S", 0, -20, 912);
				RemoteFunctions.Repository.dfies_v6u.addInfo("SCRTEXT_M", 0, -40, 932);
				RemoteFunctions.Repository.dfies_v6u.addInfo("SCRTEXT_L", 0, -80, 972);
				RemoteFunctions.Repository.dfies_v6u.addInfo("KEYFLAG", 0, -2, 1052);
				RemoteFunctions.Repository.dfies_v6u.addInfo("LOWERCASE", 0, -2, 1054);
				RemoteFunctions.Repository.dfies_v6u.addInfo("MAC", 0, -2, 1056);
				RemoteFunctions.Repository.dfies_v6u.addInfo("GENKEY", 0, -2, 1058);
				RemoteFunctions.Repository.dfies_v6u.addInfo("NOFORKEY", 0, -2, 1060);
				RemoteFunctions.Repository.dfies_v6u.addInfo("VALEXI", 0, -2, 1062);
				RemoteFunctions.Repository.dfies_v6u.addInfo("NOAUTHCH", 0, -2, 1064);
				RemoteFunctions.Repository.dfies_v6u.addInfo("SIGN", 0, -2, 1066);
				RemoteFunctions.Repository.dfies_v6u.addInfo("DYNPFLD", 0, -2, 1068);
				RemoteFunctions.Repository.dfies_v6u.addInfo("F4AVAILABL", 0, -2, 1070);
				RemoteFunctions.Repository.dfies_v6u.addInfo("COMPTYPE", 0, -2, 1072);
				RemoteFunctions.Repository.dfies_v6u.addInfo("LFIELDNAME", 0, -264, 1074);
				RemoteFunctions.Repository.dfies_v6u.setTabLength(1338);
				// TYPENAME and TYPEKIND are twice their ddtypelist_v5 widths, while FIELDS keeps a
				// width of 6 at 72 and nests dfies_v6u. FIELDS ends at 78, and the row length is
				// 80.
				RemoteFunctions.Repository.ddtypelist_v6u.addInfo("TYPENAME", 0, -60, 0);
				RemoteFunctions.Repository.ddtypelist_v6u.addInfo("TYPEKIND", 0, -8, 60);
				RemoteFunctions.Repository.ddtypelist_v6u.addInfo("FIELDS", RemoteFunctions.TYPE_TABLE, -6, 72, 0, 0, RemoteFunctions.Repository.dfies_v6u);
				RemoteFunctions.Repository.ddtypelist_v6u.setTabLength(80);
			}
		}
	}
}
