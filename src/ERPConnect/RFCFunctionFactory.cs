/*
 * Builds descriptions of remote SAP function modules: each public method creates a new RFCFunction
 * under a fixed module name and adds its exported parameters, imported parameters and table
 * layouts. Nothing is cached or shared between the methods, so every call returns an independent
 * object that no other call touches. Character widths are byte counts: every method except
 * GenerateFunctionObjectForSYSTEM_RESET_RFC_SERVER takes a flag that doubles them for two-byte
 * partners, while INT and BYTE fields keep one size. Some layouts pin each column to an explicit
 * byte offset. The name-table layout also changes with the partner's release string.
 */
using System;

namespace ERPConnect
{
	/// <summary>
	/// Summary description for RFCFunctionFactory.
	/// </summary>
	internal static class RFCFunctionFactory 
	{

		/// <summary>
		/// Erstellt die RFC-Funktion zum Validieren von RFC-Syteminformationen.
		/// </summary>
		/// <param name="isUnicode"></param>
		/// <returns></returns>
		public static RFCFunction GenerateSusrCheckLogonData(bool isUnicode)
		{
			RFCFunction fm;
			// A new object is created on every call, so values a caller sets on one returned
			// function never show up in another.
			fm = new RFCFunction("SUSR_CHECK_LOGON_DATA");
			RFCParameterCollection exports = fm.Exports;
			// Each width here is a byte count, and the Unicode flag doubles it: AUTH_METHOD is 1
			// or 2 bytes, USERID 12 or 24 and PASSWORD 40 or 80.
			exports.Add("AUTH_METHOD", RFCTYPE.CHAR, isUnicode ? 2 : 1);
			exports.Add("USERID", RFCTYPE.CHAR, isUnicode ? 24 : 12);
			exports.Add("PASSWORD", RFCTYPE.CHAR, isUnicode ? 80 : 40);
			// TICKET is the one import. It is declared as a STRING with no length, so unlike the
			// exports above its size does not depend on the Unicode flag.
			fm.Imports.Add("TICKET", RFCTYPE.STRING);
			return fm;
		}

		/// <summary>
		/// Erstellt die RFC-Funktion zum Abfragen von Funktionsbausteinen
		/// </summary>
		/// <param name="isUnicode"></param>
		/// <returns></returns>
		public static RFCFunction GenerateRfcGetFunctionInterface(bool isUnicode)
		{
			RFCFunction fm;
			fm = new RFCFunction("RFC_GET_FUNCTION_INTERFACE");
			// FUNCNAME is the only export: 30 bytes, or 60 for Unicode partners.
			fm.Exports.Add("FUNCNAME", RFCTYPE.CHAR, isUnicode ? 60 : 30);
			// The PARAMS columns are collected first and wrapped in an RFCTable afterwards. This
			// overload passes no offsets, so only the order and the widths describe the row.
			RFCTableColumnCollection cols = new RFCTableColumnCollection();
			cols.Add("PARAMCLASS", isUnicode ? 2 : 1 , RFCTYPE.CHAR);
			cols.Add("PARAMETER", isUnicode ? 60 : 30, RFCTYPE.CHAR);
			cols.Add("TABNAME", isUnicode ? 60 : 30, RFCTYPE.CHAR);
			cols.Add("FIELDNAME", isUnicode ? 60 : 30, RFCTYPE.CHAR);
			cols.Add("EXID", isUnicode ? 2 : 1, RFCTYPE.CHAR);
			// POSITION, OFFSET, INTLENGTH and DECIMALS are 4-byte INT columns. Binary integers do
			// not grow with the character width, so they stay 4 under Unicode.
			cols.Add("POSITION", 4, RFCTYPE.INT);
			cols.Add("OFFSET", 4, RFCTYPE.INT);
			cols.Add("INTLENGTH", 4, RFCTYPE.INT);
			cols.Add("DECIMALS", 4, RFCTYPE.INT);
			// DEFAULT and PARAMTEXT have odd single-byte widths, 21 and 79, which double to 42 and
			// 158. The one-character columns EXID and OPTIONAL become 2.
			cols.Add("DEFAULT", isUnicode ? 42 : 21, RFCTYPE.CHAR);
			cols.Add("PARAMTEXT", isUnicode ? 158 : 79, RFCTYPE.CHAR);
			cols.Add("OPTIONAL", isUnicode ? 2 : 1, RFCTYPE.CHAR);
			// The table is registered under the name PARAMS in the function's table list and is
			// the only table this function gets.
			fm.Tables.Add(new RFCTable("PARAMS", cols));
			return fm;
		}

		/// <summary>
		/// Erstellt die RFC-Funktion zum Abrufen der Feldinformationen
		/// </summary>
		/// <returns></returns>
		public static RFCFunction GenerateFunctionObjectForRFC_GET_NAMETAB(bool isUnicode, string partnerRelease)
		{
			// Dots are stripped, so "7.40" becomes "740" and can be parsed as a number. A null
			// release throws at this call before any other check runs.
			partnerRelease = partnerRelease.Replace(".", "");

			bool releaseSupportsHeader;
			// A numeric release is compared with 620: "7.40" gives 740 and turns the flag on,
			// while "6.10" gives 610 and leaves it off.
			if (int.TryParse(partnerRelease, out int version))
			{
                releaseSupportsHeader = version >= 620;
            }
			else if (string.Compare(partnerRelease.Trim(), "72L", StringComparison.OrdinalIgnoreCase) == 0)
			{
				//for S4HANA
				releaseSupportsHeader = true;
			}
			else
			{
				// The S4HANA branch above trims and ignores case, so " 72l " also matches. Any
				// other text, including an empty string, fails both tests and falls back to the
				// shorter layout.
				releaseSupportsHeader = false;
			}

			// From here on, releaseSupportsHeader chooses between two versions of the same header
			// and table. It widens TABLEN, KEYLEN and OFFSET, and it adds COMPCNT, LEAFCNT and
			// DBLENGTH2.
			var fm = new RFCFunction("RFC_GET_NAMETAB");

			// TABNAME is the single export: 30 bytes, or 60 for Unicode.
			fm.Exports.Add("TABNAME", RFCTYPE.CHAR, isUnicode ? 60 : 30);

			// HEADER is a structure, not a table. It is built as a column collection and
			// registered as one import, so the call returns a single header record.
			var header = new RFCTableColumnCollection();
			//Tabellenname (DDic)
			header.Add("TABNAME", isUnicode ? 60 : 30, 0, RFCTYPE.CHAR);
			//Datenbankkennzeichen
			header.Add("DBASE", isUnicode ? 2 : 1, 0, RFCTYPE.CHAR);
			//UUID of prefered structure layout
			header.Add("UUID", 16, 0, RFCTYPE.BYTE);
			//Timestamp: created
			header.Add("CRSTAMP", isUnicode ? 28 : 14, 0, RFCTYPE.CHAR);
			//Timestamp: last last revision
			header.Add("ABSTAMP", isUnicode ? 28 : 14, 0, RFCTYPE.CHAR);
			//Timestamp: last deletion
			header.Add("DYSTAMP", isUnicode ? 28 : 14, 0, RFCTYPE.CHAR);
			//Anzahl der Felder
			header.Add("FLDCNT", 2, 0, RFCTYPE.BYTE);
			//Tiefe aller Felder
			header.Add("TABLEN", releaseSupportsHeader ? 4 : 2, 0, RFCTYPE.BYTE);
			//keys of table
			header.Add("KEYCNT", 1, 0, RFCTYPE.BYTE);
			//length of all key fields
			header.Add("KEYLEN", releaseSupportsHeader ? 2 : 1, 0, RFCTYPE.BYTE);
			//offset of CLEN1/CLEN2 in NAMETAB ('Clipboard offset')
			header.Add("CLPOS", 1, 0, RFCTYPE.BYTE);
			//Name of assigned table type
			header.Add("TABTYPE", isUnicode ? 2 : 1, 0, RFCTYPE.CHAR);
			//Type of NAMETAB entries (0=line type, 1=structured type, 2=achtung)
			header.Add("TABFORM", isUnicode ? 2 : 1, 0, RFCTYPE.CHAR);
			//Reference name
			header.Add("REFNAME", isUnicode ? 60 : 30, 0, RFCTYPE.CHAR);
			//Flag Byte
			header.Add("FLAGBYTE", 1, 0, RFCTYPE.BYTE);
			//Extraction routine for /1 - composite table (only for old RFC dest. types)
			header.Add("EXROUT", 1, 0, RFCTYPE.BYTE);
			//Flags 3
			header.Add("FLAG3", 1, 0, RFCTYPE.BYTE);
			//Flags 4
			header.Add("FLAG4", 1, 0, RFCTYPE.BYTE);
			//Flags 5
			header.Add("FLAG5", 1, 0, RFCTYPE.BYTE);
			//Flags 6
			header.Add("FLAG6", 1, 0, RFCTYPE.BYTE);
			//Status of RFC table buffer
			header.Add("BUFSTATE", isUnicode ? 2 : 1, 0, RFCTYPE.CHAR);
			//Buffer parameters for clearing buffer on Application Server
			header.Add("BUFPARM", 2, 0, RFCTYPE.BYTE);
			//Alignment of table
			header.Add("ALIGN", 1, 0, RFCTYPE.BYTE);
			//Pointer Length / Referenz-Feld
			header.Add("POINTERLG", 1, 0, RFCTYPE.BYTE);
			//Loge der Unicode-Transformation
			header.Add("UNICODELG", 1, 0, RFCTYPE.BYTE);

			// These two counters exist only in the larger layout and are appended at the end. With
			// TABLEN 2 bytes wider and KEYLEN 1 byte wider, the larger header's BYTE columns add
			// up to 2 + 1 + 2 + 2 = 7 bytes more than the short one.
			if(releaseSupportsHeader )
			{
				header.Add("COMPCNT", 2, 0, RFCTYPE.BYTE);
				header.Add("LEAFCNT", 2, 0, RFCTYPE.BYTE);
			}
			// The collection is attached as the HEADER import only after both conditional columns
			// have been settled.
			fm.Imports.Add("HEADER", header);

			// Unlike HEADER, NAMETAB is created as a table first and its Columns collection is
			// filled in place. The table is attached to the function only at the end.
			var fields = new RFCTable("NAMETAB");
			var cols = fields.Columns;
			//Tabellenname (DDic)
			cols.Add("TABNAME", isUnicode ? 60 : 30, 0, RFCTYPE.CHAR);
			//Current field number
			cols.Add("POSITION", 2, 0, RFCTYPE.BYTE);
			//Flags 1
			cols.Add("FLAG1", 1, 0, RFCTYPE.BYTE);
			//Flags 2
			cols.Add("FLAG2", 1, 0, RFCTYPE.BYTE);
			//Flags 3
			cols.Add("FLAG3", 1, 0, RFCTYPE.BYTE);
			//Flags 4
			cols.Add("FLAG4", 1, 0, RFCTYPE.BYTE);
			//Segment offset in DB (recte: table) (recte: table) (data to indexdata)
			cols.Add("DBTABPOS", 2, 0, RFCTYPE.BYTE);
			//Field type (SAP internal)
			cols.Add("FIELDTYPE", 1, 0, RFCTYPE.BYTE);
			//Offset within record
			cols.Add("OFFSET", releaseSupportsHeader ? 4 : 2, 0, RFCTYPE.BYTE);
			//Field length (in 2 byte steps)
			cols.Add("DBLENGTH", 2, 0, RFCTYPE.BYTE);

			// DBLENGTH2 sits between DBLENGTH and EXLENGTH. Together with the 2 extra OFFSET
			// bytes, the columns before EXLENGTH add up to 6 bytes more in the larger layout than
			// in the short one.
			if(releaseSupportsHeader )
			{
				cols.Add("DBLENGTH2", 4, 0, RFCTYPE.BYTE);
			}
			// From EXLENGTH on, the columns are identical in both layouts; only the Unicode flag
			// still changes their widths.
			cols.Add("EXLENGTH", 2, 0, RFCTYPE.BYTE);
			//Number of decimal places
			cols.Add("DECIMALS", 1, 0, RFCTYPE.BYTE);
			//Depth of the structure
			cols.Add("DEPTH", 1, 0, RFCTYPE.BYTE);
			//ABAP Fieldalignment
			cols.Add("FLDALIGN", 1, 0, RFCTYPE.BYTE);
			//Field name
			cols.Add("FIELDNAME", isUnicode ? 60 : 30, 0, RFCTYPE.CHAR);
			//Roll name of dictionary object
			cols.Add("ROLLNAME", isUnicode ? 60 : 30, 0, RFCTYPE.CHAR);
            //ABAP field type
            cols.Add("ABTYPE", 1, 0, RFCTYPE.BYTE);
			// DTYP through CHECKTABLE are text columns that double under Unicode. PRECFIELD, a
			// 2-byte BYTE field among them, keeps its width.
			cols.Add("DTYP", isUnicode ? 8 : 4, 0, RFCTYPE.CHAR);
			cols.Add("EXID", isUnicode ? 2 : 1, 0, RFCTYPE.CHAR);
			cols.Add("REFTABLE", isUnicode ? 60 : 30, 0, RFCTYPE.CHAR);
			cols.Add("REFFIELD", isUnicode ? 60 : 30, 0, RFCTYPE.CHAR);
			cols.Add("PRECFIELD", 2, 0, RFCTYPE.BYTE);
			cols.Add("CONVEXIT", isUnicode ? 10 : 5, 0, RFCTYPE.CHAR);
			cols.Add("MEMORYID", isUnicode ? 40 : 20, 0, RFCTYPE.CHAR);
			cols.Add("CHECKTABLE", isUnicode ? 60 : 30, 0, RFCTYPE.CHAR);
			//Display length for external 'type' C (numerical) fields (for DIGITS function)
			cols.Add("DIGITS", 2, 0, RFCTYPE.BYTE);

			// The finished function carries one export (TABNAME), one structure import (HEADER)
			// and this single NAMETAB table.
			fm.Tables.Add(fields);
			return fm;
		}

		/// <summary>
		/// Erstellt die RFC-Funktion zum Senden von IDoc's in SAP.
		/// </summary>
		/// <returns></returns>
		public static RFCFunction GenerateFunctionObjectForIDOC_INBOUND_ASYNCHRONOUS(bool IsUC) 
		{

			RFCFunction fm;
			fm = new RFCFunction("IDOC_INBOUND_ASYNCHRONOUS");

			//provides no Exports and Imports

			RFCTable headerTable;
			// Tables.Add with a name creates the table and returns it, so the columns are added
			// straight onto the returned object.
			headerTable=fm.Tables.Add("IDOC_CONTROL_REC_40");

			// In the control record every column is CHAR except CREDAT and CRETIM, and every width
			// doubles for Unicode. For example, DOCNUM is 16 or 32 bytes and SNDLAD 70 or 140.
			headerTable.Columns.Add("TABNAM", IsUC ? 20: 10, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("MANDT" , IsUC ? 6: 3 , 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("DOCNUM" , IsUC ? 32: 16, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("DOCREL" , IsUC ? 8: 4, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("STATUS" , IsUC ? 4: 2, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("DIRECT" , IsUC ? 2: 1, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("OUTMOD" , IsUC ? 2: 1, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("EXPRSS" , IsUC ? 2: 1, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("TEST" , IsUC ? 2: 1, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("IDOCTYP" , IsUC ? 60: 30, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("CIMTYP" , IsUC ? 60: 30, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("MESTYP" , IsUC ? 60: 30 , 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("MESCOD" , IsUC ? 6: 3, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("MESFCT" , IsUC ? 6: 3, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("STD" , IsUC ? 2: 1, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("STDVRS" , IsUC ? 12: 6, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("STDMES" , IsUC ? 12: 6, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("SNDPOR" , IsUC ? 20: 10, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("SNDPRT" , IsUC ? 4: 2, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("SNDPFC" , IsUC ? 4: 2, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("SNDPRN" , IsUC ? 20: 10, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("SNDSAD" , IsUC ? 42: 21, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("SNDLAD" , IsUC ? 140: 70, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("RCVPOR" , IsUC ? 20: 10, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("RCVPRT" , IsUC ? 4: 2, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("RCVPFC" , IsUC ? 4: 2, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("RCVPRN" , IsUC ? 20: 10, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("RCVSAD" , IsUC ? 42: 21, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("RCVLAD" , IsUC ? 140: 70, 0, RFCTYPE.CHAR);
			// CREDAT and CRETIM are typed DATE and TIME but are still sized like text: 8 and 6
			// bytes, doubled to 16 and 12.
			headerTable.Columns.Add("CREDAT" , IsUC ? 16: 8, 0, RFCTYPE.DATE);
			headerTable.Columns.Add("CRETIM" , IsUC ? 12: 6, 0, RFCTYPE.TIME);
			headerTable.Columns.Add("REFINT" , IsUC ? 28: 14, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("REFGRP" , IsUC ? 28: 14, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("REFMES" , IsUC ? 28: 14, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("ARCKEY" , IsUC ? 140: 70, 0, RFCTYPE.CHAR);
			headerTable.Columns.Add("SERIAL" , IsUC ? 40: 20, 0, RFCTYPE.CHAR);

			RFCTable dataTable;
			// Unlike the data table in GenerateFunctionObjectForIDOC_INBOUND_SINGLE, these columns
			// are added without explicit offsets.
			dataTable = fm.Tables.Add("IDOC_DATA_REC_40");

			dataTable.Columns.Add("SEGNAM" ,IsUC ? 60: 30, 0, RFCTYPE.CHAR);
			dataTable.Columns.Add("MANDT" ,IsUC ? 6: 3, 0, RFCTYPE.CHAR);
			dataTable.Columns.Add("DOCNUM" ,IsUC ? 32: 16, 0, RFCTYPE.CHAR);
			dataTable.Columns.Add("SEGNUM" ,IsUC ? 12: 6, 0, RFCTYPE.CHAR);
			// PSGNUM is declared NUM while the neighbouring SEGNUM is CHAR; both are 6 wide, or 12
			// bytes for Unicode.
			dataTable.Columns.Add("PSGNUM" ,IsUC ? 12: 6, 0, RFCTYPE.NUM);
			dataTable.Columns.Add("HLEVEL" ,IsUC ? 4: 2, 0, RFCTYPE.CHAR);
			// SDATA is by far the widest column: 1000 bytes, or 2000 for Unicode.
			dataTable.Columns.Add("SDATA" ,IsUC ? 2000: 1000, 0, RFCTYPE.CHAR);//SDATA

			return fm;
		}

		/// <summary>
		/// Erstellt die RFC-Funktion zum Senden von IDOCS (direkt). Direktes Buchen
		/// auch ohne COMMIT in SAP möglich
		/// </summary>
		/// <returns></returns>
		public static RFCFunction GenerateFunctionObjectForIDOC_INBOUND_SINGLE(bool IsUC) 
		{
			RFCFunction fm;
			fm = new RFCFunction("IDOC_INBOUND_SINGLE");

			// Two values come back: a one-character flag and the IDoc number as a 16-digit NUM,
			// which is 32 bytes for Unicode.
			fm.Imports.Add("PE_ERROR_PRIOR_TO_APPLICATION", RFCTYPE.CHAR, IsUC ? 2 : 1);
			fm.Imports.Add("PE_IDOC_NUMBER", RFCTYPE.NUM, IsUC ? 32 : 16);

			// PI_DO_COMMIT is a single-character export that the caller sets before the call.
			fm.Exports.Add("PI_DO_COMMIT", RFCTYPE.CHAR, IsUC ? 2 : 1);

			// These are the same columns, in the same order and widths, as the asynchronous
			// control table. Here, though, they form one structure rather than a table.
			RFCTableColumnCollection headerRecord = new RFCTableColumnCollection();
			headerRecord.Add("TABNAM", IsUC ? 20 : 10, 0, RFCTYPE.CHAR);
			headerRecord.Add("MANDT", IsUC ? 6 : 3, 0, RFCTYPE.CHAR);
			headerRecord.Add("DOCNUM", IsUC ? 32 : 16, 0, RFCTYPE.CHAR);
			headerRecord.Add("DOCREL", IsUC ? 8 : 4, 0, RFCTYPE.CHAR);
			headerRecord.Add("STATUS", IsUC ? 4 : 2, 0, RFCTYPE.CHAR);
			headerRecord.Add("DIRECT", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			headerRecord.Add("OUTMOD", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			headerRecord.Add("EXPRSS", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			headerRecord.Add("TEST", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			headerRecord.Add("IDOCTYP", IsUC ? 60 : 30, 0, RFCTYPE.CHAR);
			headerRecord.Add("CIMTYP", IsUC ? 60 : 30, 0, RFCTYPE.CHAR);
			headerRecord.Add("MESTYP", IsUC ? 60 : 30, 0, RFCTYPE.CHAR);
			headerRecord.Add("MESCOD", IsUC ? 6 : 3, 0, RFCTYPE.CHAR);
			headerRecord.Add("MESFCT", IsUC ? 6 : 3, 0, RFCTYPE.CHAR);
			headerRecord.Add("STD", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			headerRecord.Add("STDVRS",IsUC ? 12 : 6, 0, RFCTYPE.CHAR);
			headerRecord.Add("STDMES", IsUC ? 12 : 6, 0, RFCTYPE.CHAR);
			headerRecord.Add("SNDPOR", IsUC ? 20 : 10, 0, RFCTYPE.CHAR);
			headerRecord.Add("SNDPRT", IsUC ? 4 : 2, 0, RFCTYPE.CHAR);
			headerRecord.Add("SNDPFC", IsUC ? 4 : 2, 0, RFCTYPE.CHAR);
			headerRecord.Add("SNDPRN", IsUC ? 20 : 10, 0, RFCTYPE.CHAR);
			headerRecord.Add("SNDSAD", IsUC ? 42 : 21, 0, RFCTYPE.CHAR);
			headerRecord.Add("SNDLAD", IsUC ? 140 : 70, 0, RFCTYPE.CHAR);
			headerRecord.Add("RCVPOR", IsUC ? 20 : 10, 0, RFCTYPE.CHAR);
			headerRecord.Add("RCVPRT", IsUC ? 4 : 2, 0, RFCTYPE.CHAR);
			headerRecord.Add("RCVPFC", IsUC ? 4 : 2, 0, RFCTYPE.CHAR);
			headerRecord.Add("RCVPRN", IsUC ? 20 : 10, 0, RFCTYPE.CHAR);
			headerRecord.Add("RCVSAD", IsUC ? 42 : 21, 0, RFCTYPE.CHAR);
			headerRecord.Add("RCVLAD", IsUC ? 140 : 70, 0, RFCTYPE.CHAR);
			headerRecord.Add("CREDAT", IsUC ? 16 : 8, 0, RFCTYPE.DATE);
			headerRecord.Add("CRETIM", IsUC ? 12 : 6, 0, RFCTYPE.TIME);
			headerRecord.Add("REFINT", IsUC ? 28 : 14, 0, RFCTYPE.CHAR);
			headerRecord.Add("REFGRP", IsUC ? 28 : 14, 0, RFCTYPE.CHAR);
			headerRecord.Add("REFMES", IsUC ? 28 : 14, 0, RFCTYPE.CHAR);
			headerRecord.Add("ARCKEY", IsUC ? 140 : 70, 0, RFCTYPE.CHAR);
			headerRecord.Add("SERIAL", IsUC ? 40 : 20, 0, RFCTYPE.CHAR);

			// Because the control record is exported as a structure, exactly one control record is
			// sent per call.
			fm.Exports.Add("PI_IDOC_CONTROL_REC_40", headerRecord);

			RFCTable dataTable;
			// The data records go into a table whose columns each pin an explicit byte offset, in
			// contrast to the asynchronous variant.
			dataTable = fm.Tables.Add("PT_IDOC_DATA_RECORDS_40");

			// The last argument is an explicit offset. Each offset is the previous offset plus the
			// previous length, e.g. MANDT 30, DOCNUM 30 + 3 = 33, SEGNUM 33 + 16 = 49, and SDATA
			// 61 + 2 = 63; Unicode doubles them, as it doubles the lengths.
			dataTable.Columns.Add("SEGNAM", IsUC ? 60 : 30, 0, RFCTYPE.CHAR, 0);
			dataTable.Columns.Add("MANDT", IsUC ? 6 : 3, 0, RFCTYPE.CHAR, IsUC ? 60 : 30);
			dataTable.Columns.Add("DOCNUM", IsUC ? 32 : 16, 0, RFCTYPE.CHAR, IsUC ? 66 : 33);
			dataTable.Columns.Add("SEGNUM", IsUC ? 12 : 6, 0, RFCTYPE.CHAR, IsUC ? 98 : 49);
			// Any width change in this table means recomputing every later offset, in both the
			// single-byte and the Unicode value.
			dataTable.Columns.Add("PSGNUM", IsUC ? 12 : 6, 0, RFCTYPE.NUM, IsUC ? 110 : 55);
			dataTable.Columns.Add("HLEVEL", IsUC ? 4 : 2, 0, RFCTYPE.CHAR, IsUC ? 122 : 61);
			//SDATA
			dataTable.Columns.Add("SDATA", IsUC ? 2000 : 1000, 0, RFCTYPE.CHAR, IsUC ? 126 : 63);

			return fm;
		}

		/// <summary>
		/// Erstellt die RFC-Funktion zum Aufbau eines Lesezugriffs auf ein gegebenes EDI-Dokument.
		/// </summary>
		/// <returns></returns>
		public static RFCFunction GenerateFunctionObjectForEDI_DOCUMENT_OPEN_FOR_READ(bool IsUC) 
		{
			RFCFunction fm;
			fm = new RFCFunction("EDI_DOCUMENT_OPEN_FOR_READ");
			// Both parameters are exports: a one-character read option and the document number as
			// a 16-digit NUM, 32 bytes for Unicode. No import or table is added.
			fm.Exports.Add("DB_READ_OPTION", RFCTYPE.CHAR, IsUC ? 2 : 1);
			fm.Exports.Add("DOCUMENT_NUMBER", RFCTYPE.NUM, IsUC ? 32 : 16);
			return fm;
		}

		/// <summary>
		/// Erstellt die RFC-Funktion zum Lesen des letzten Status für IDOC-Nummer
		/// </summary>
		/// <param name="IsUC"></param>
		/// <returns></returns>
		public static RFCFunction GenerateFunctionObjectForEDI_DOCUMENT_READ_LAST_STATUS(bool IsUC) 
		{
			RFCFunction fm;
			fm = new RFCFunction("EDI_DOCUMENT_READ_LAST_STATUS");

			// STATUS is a structure import built from a column collection, so the call yields one
			// status record rather than a table of them.
			RFCTableColumnCollection statusRecord = new RFCTableColumnCollection();

			// These 25 columns match, in order, width and type, the INT_EDIDS table in
			// GenerateFunctionObjectForEDI_DOCUMENT_READ_ALL_STATUS. DOCNUM, COUNTR, SEGNUM and
			// STAMNO are NUM, and the date and time columns are typed DATE and TIME.
			statusRecord.Add("MANDT", IsUC ? 6 : 3, 0, RFCTYPE.CHAR);
			statusRecord.Add("DOCNUM", IsUC ? 32 : 16, 0, RFCTYPE.NUM);
			statusRecord.Add("LOGDAT", IsUC ? 16 : 8, 0, RFCTYPE.DATE);
			statusRecord.Add("LOGTIM", IsUC ? 12 : 6, 0, RFCTYPE.TIME);
			statusRecord.Add("COUNTR", IsUC ? 32 : 16, 0, RFCTYPE.NUM);
			statusRecord.Add("CREDAT", IsUC ? 16 : 8, 0, RFCTYPE.DATE);
			statusRecord.Add("CRETIM", IsUC ? 12 : 6, 0, RFCTYPE.TIME);
			statusRecord.Add("STATUS", IsUC ? 4 : 2, 0, RFCTYPE.CHAR);
			statusRecord.Add("UNAME", IsUC ? 24 : 12, 0, RFCTYPE.CHAR);
			statusRecord.Add("REPID", IsUC ? 60 : 30, 0, RFCTYPE.CHAR);
			statusRecord.Add("ROUTID", IsUC ? 60 : 30, 0, RFCTYPE.CHAR);
			statusRecord.Add("STACOD", IsUC ? 16 : 8, 0, RFCTYPE.CHAR);
			statusRecord.Add("STATXT", IsUC ? 140 : 70, 0, RFCTYPE.CHAR);
			statusRecord.Add("SEGNUM", IsUC ? 12 : 6, 0, RFCTYPE.NUM);
			statusRecord.Add("SEGFLD", IsUC ? 30 : 15, 0, RFCTYPE.CHAR);
			statusRecord.Add("STAPA1", IsUC ? 100 : 50, 0, RFCTYPE.CHAR);
			statusRecord.Add("STAPA2", IsUC ? 100 : 50, 0, RFCTYPE.CHAR);
			statusRecord.Add("STAPA3", IsUC ? 100 : 50, 0, RFCTYPE.CHAR);
			statusRecord.Add("STAPA4", IsUC ? 100 : 50, 0, RFCTYPE.CHAR);
			statusRecord.Add("STATYP", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			statusRecord.Add("STAMQU", IsUC ? 6 : 3, 0, RFCTYPE.CHAR);
			statusRecord.Add("STAMID", IsUC ? 40 : 20, 0, RFCTYPE.CHAR);
			statusRecord.Add("STAMNO", IsUC ? 6 : 3, 0, RFCTYPE.NUM);
			statusRecord.Add("TID", IsUC ? 48 : 24, 0, RFCTYPE.CHAR);
			statusRecord.Add("APPL_LOG", IsUC ? 40 : 20, 0, RFCTYPE.CHAR);
			fm.Imports.Add("STATUS", statusRecord);

			// The document number is the only export, with the same 16-digit or 32-byte width as
			// in the open and close functions.
			fm.Exports.Add("DOCUMENT_NUMBER", RFCTYPE.NUM, IsUC ? 32 : 16);

			return fm;
		}

		/// <summary>
		/// Erstellt die RFC-Funktion zum Beenden des Lesezugriffs auf ein EDI-Dokument.
		/// </summary>
		/// <returns></returns>
		public static RFCFunction GenerateFunctionObjectForEDI_DOCUMENT_CLOSE_READ(bool IsUC) 
		{

			RFCFunction fm;
			fm = new RFCFunction("EDI_DOCUMENT_CLOSE_READ");
			// This is the same DOCUMENT_NUMBER export as in the open and read functions; it is the
			// only parameter this function gets.
			fm.Exports.Add("DOCUMENT_NUMBER", RFCTYPE.NUM, IsUC ? 32 : 16);

			//provides no Parameters of Table & Imports

			return fm;
		}

		/// <summary>
		/// Erstellt die RFC-Funktion zum Lesen aller EDI-Status bei BAPIs.
		/// </summary>
		/// <returns></returns>
		public static RFCFunction GenerateFunctionObjectForEDI_DOCUMENT_READ_ALL_STATUS(bool IsUC) 
		{

			RFCFunction fm;
			fm = new RFCFunction("EDI_DOCUMENT_READ_ALL_STATUS");

			fm.Exports.Add("DOCUMENT_NUMBER", RFCTYPE.NUM, IsUC ? 32 : 16);

			//provides no Imports

			RFCTable statusRecords;
			// Tables.Add returns the new table, and the same 25 columns as the single STATUS
			// record in GenerateFunctionObjectForEDI_DOCUMENT_READ_LAST_STATUS are placed on it.
			statusRecords=fm.Tables.Add("INT_EDIDS");

			statusRecords.Columns.Add("MANDT", IsUC ? 6 : 3, 0, RFCTYPE.CHAR);
			statusRecords.Columns.Add("DOCNUM", IsUC ? 32 : 16, 0, RFCTYPE.NUM);
			statusRecords.Columns.Add("LOGDAT", IsUC ? 16 : 8, 0, RFCTYPE.DATE);
			statusRecords.Columns.Add("LOGTIM", IsUC ? 12 : 6, 0, RFCTYPE.TIME);
			statusRecords.Columns.Add("COUNTR", IsUC ? 32 : 16, 0, RFCTYPE.NUM);
			statusRecords.Columns.Add("CREDAT", IsUC ? 16 : 8, 0, RFCTYPE.DATE);
			statusRecords.Columns.Add("CRETIM", IsUC ? 12 : 6, 0, RFCTYPE.TIME);
			statusRecords.Columns.Add("STATUS", IsUC ? 4 : 2, 0, RFCTYPE.CHAR);
			statusRecords.Columns.Add("UNAME", IsUC ? 24 : 12, 0, RFCTYPE.CHAR);
			statusRecords.Columns.Add("REPID", IsUC ? 60 : 30, 0, RFCTYPE.CHAR);
			statusRecords.Columns.Add("ROUTID", IsUC ? 60 : 30, 0, RFCTYPE.CHAR);
			statusRecords.Columns.Add("STACOD", IsUC ? 16 : 8, 0, RFCTYPE.CHAR);
			statusRecords.Columns.Add("STATXT", IsUC ? 140 : 70, 0, RFCTYPE.CHAR);
			statusRecords.Columns.Add("SEGNUM", IsUC ? 12 : 6, 0, RFCTYPE.NUM);
			statusRecords.Columns.Add("SEGFLD", IsUC ? 30 : 15, 0, RFCTYPE.CHAR);
			statusRecords.Columns.Add("STAPA1", IsUC ? 100 : 50, 0, RFCTYPE.CHAR);
			statusRecords.Columns.Add("STAPA2", IsUC ? 100 : 50, 0, RFCTYPE.CHAR);
			statusRecords.Columns.Add("STAPA3", IsUC ? 100 : 50, 0, RFCTYPE.CHAR);
			statusRecords.Columns.Add("STAPA4", IsUC ? 100 : 50, 0, RFCTYPE.CHAR);
			statusRecords.Columns.Add("STATYP", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			statusRecords.Columns.Add("STAMQU", IsUC ? 6 : 3, 0, RFCTYPE.CHAR);
			statusRecords.Columns.Add("STAMID", IsUC ? 40 : 20, 0, RFCTYPE.CHAR);
			statusRecords.Columns.Add("STAMNO", IsUC ? 6 : 3, 0, RFCTYPE.NUM);
			statusRecords.Columns.Add("TID", IsUC ? 48 : 24, 0, RFCTYPE.CHAR);
			statusRecords.Columns.Add("APPL_LOG", IsUC ? 40 : 20, 0, RFCTYPE.CHAR);

			return fm;
		}

		/// <summary>
		/// Erstellt die RFC-Funktion zum Ausführen einer Transaktion innerhalb eines selbst eröffneten Fensters
		/// </summary>
		/// <param name="IsUC"></param>
		/// <returns></returns>
		public static RFCFunction GenerateFunctionObjectForRFC_CALL_TRANSACTION_USING(bool IsUC) 
		{
			RFCFunction fm;
			fm = new RFCFunction("RFC_CALL_TRANSACTION_USING");
			// SUBRC is a 4-byte INT and is unaffected by the Unicode flag, whereas the MODE and
			// TCODE character exports below double their widths.
			fm.Imports.Add("SUBRC", RFCTYPE.INT, 4);
			fm.Exports.Add("MODE" ,RFCTYPE.CHAR, IsUC ? 2 : 1);
			fm.Exports.Add("TCODE" ,RFCTYPE.CHAR, IsUC ? 40 : 20);

			RFCTable dataTable ;
			// BT_DATA has five columns. DYNPRO is a 4-digit NUM, and FNAM and FVAL are the widest
			// at 132 bytes, or 264 for Unicode.
			dataTable=fm.Tables.Add("BT_DATA");

			dataTable.Columns.Add("PROGRAM", IsUC ? 80 : 40, 0, RFCTYPE.CHAR);
			dataTable.Columns.Add("DYNPRO", IsUC ? 8 : 4, 0, RFCTYPE.NUM);
			dataTable.Columns.Add("DYNBEGIN", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			dataTable.Columns.Add("FNAM", IsUC ? 264 : 132, 0, RFCTYPE.CHAR);
			dataTable.Columns.Add("FVAL", IsUC ? 264 : 132, 0, RFCTYPE.CHAR);

			RFCTable errorTable;
			// L_ERRORS is a second table on the same function. Its TCODE column uses the same
			// 20-byte width as the TCODE export.
			errorTable=fm.Tables.Add("L_ERRORS");
			errorTable.Columns.Add("TCODE", IsUC ? 40 : 20, 0, RFCTYPE.CHAR);
			errorTable.Columns.Add("DYNAME", IsUC ? 80 : 40, 0, RFCTYPE.CHAR);
			errorTable.Columns.Add("DYNUMB", IsUC ? 8 : 4, 0, RFCTYPE.CHAR);
			errorTable.Columns.Add("MSGTYP", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			errorTable.Columns.Add("MSGSPRA", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			errorTable.Columns.Add("MSGID", IsUC ? 40 : 20, 0, RFCTYPE.CHAR);
			errorTable.Columns.Add("MSGNR", IsUC ? 6 : 3, 0, RFCTYPE.CHAR);
			errorTable.Columns.Add("MSGV1", IsUC ? 200 : 100, 0, RFCTYPE.CHAR);
			errorTable.Columns.Add("MSGV2", IsUC ? 200 : 100, 0, RFCTYPE.CHAR);
			errorTable.Columns.Add("MSGV3", IsUC ? 200 : 100, 0, RFCTYPE.CHAR);
			errorTable.Columns.Add("MSGV4", IsUC ? 200 : 100, 0, RFCTYPE.CHAR);
			errorTable.Columns.Add("ENV", IsUC ? 8 : 4, 0, RFCTYPE.CHAR);
			errorTable.Columns.Add("FLDNAME", IsUC ? 264 : 132, 0, RFCTYPE.CHAR);

			return fm;
		}

		/// <summary>
		///  Erstellt die RFC-Funktion zum Abrufen von RFC-Systemdaten
		/// </summary>
		/// <param name="twoBytesPerCharacter"></param>
		/// <returns></returns>
		public static RFCFunction GenerateFunctionObjectForRFC_SYSTEM_INFO(bool twoBytesPerCharacter) 
		{
			RFCFunction fm;
			fm = new RFCFunction("RFC_SYSTEM_INFO");

			// Only three fields of the returned record are described. Each is pinned at an
			// explicit offset, and the gaps between them stay unnamed.
			RFCTableColumnCollection importRecord = new RFCTableColumnCollection();
			// The single-byte offsets are 7, 111 and 152. Two bytes per character doubles each
			// one, so for example 111 becomes 222.
			importRecord.Add("RFCINTTYP", twoBytesPerCharacter ? 6 : 3, 0, RFCTYPE.CHAR, twoBytesPerCharacter ? 7 * 2 : 7);
			importRecord.Add("RFCSAPRL", twoBytesPerCharacter ? 8 : 4, 0, RFCTYPE.CHAR, twoBytesPerCharacter ? 111 * 2 : 111);
			importRecord.Add("RFCKERNRL", twoBytesPerCharacter ? 8 : 4, 0, RFCTYPE.CHAR, twoBytesPerCharacter ? 152 * 2 : 152);
			// FixedLength covers the whole record: 245 bytes, or 490. The last described field
			// ends at 152 + 4 = 156 (312 doubled), so the bytes after it are reserved but never
			// read by name.
			importRecord.FixedLength = twoBytesPerCharacter ? 245 * 2 : 245;

			fm.Imports.Add("RFCSI_EXPORT", importRecord);

			return fm;
		}

		/// <summary>
		/// Erstellt die RFC-Funktion zum Aufruf einer Transaktion
		/// </summary>
		/// <param name="IsUC"></param>
		/// <returns></returns>
		public static RFCFunction GenerateFunctionObjectForRFC_CALL_TRANSACTION(bool IsUC) 
		{
			RFCFunction fm;
			fm = new RFCFunction("RFC_CALL_TRANSACTION");

			RFCTable bdctableTable;

			// MESSG is a single structure import: a one-character type, a 20-character ID, a
			// 3-character number, a one-character field and a 255-character text, which is 510
			// bytes for Unicode.
			RFCTableColumnCollection messageRecord = new RFCTableColumnCollection();
			messageRecord.Add("MSGTY", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			messageRecord.Add("MSGID", IsUC ? 40 : 20, 0, RFCTYPE.CHAR);
			messageRecord.Add("MSGNO", IsUC ? 6 : 3, 0, RFCTYPE.CHAR);
			messageRecord.Add("MSSPC", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			messageRecord.Add("MSGTX", IsUC ? 510 : 255, 0, RFCTYPE.CHAR);

			fm.Imports.Add("MESSG", messageRecord);

			// TRANCODE and UPDMODE are scalar exports, 20 and 1 characters wide.
			fm.Exports.Add("TRANCODE", RFCTYPE.CHAR, IsUC ? 40 : 20);
			fm.Exports.Add("UPDMODE", RFCTYPE.CHAR, IsUC ? 2 : 1);

			// bdctableTable is declared at the top but assigned only here. Its five columns have
			// the same widths and types as BT_DATA in
			// GenerateFunctionObjectForRFC_CALL_TRANSACTION_USING.
			bdctableTable = fm.Tables.Add("BDCTABLE");

			bdctableTable.Columns.Add("PROGRAM", IsUC ? 80 : 40, 0, RFCTYPE.CHAR);
			bdctableTable.Columns.Add("DYNPRO", IsUC ? 8 : 4, 0, RFCTYPE.NUM);
			bdctableTable.Columns.Add("DYNBEGIN", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			bdctableTable.Columns.Add("FNAM", IsUC ? 264 : 132, 0, RFCTYPE.CHAR);
			bdctableTable.Columns.Add("FVAL", IsUC ? 264 : 132, 0, RFCTYPE.CHAR);


			return fm;
		}

		/// <summary>
		/// Erstellt die RFC-Funktion zum Aufbau der Transaktions-ID
		/// </summary>
		/// <param name="IsUC"></param>
		/// <returns></returns>
		public static RFCFunction GenerateFunctionObjectForAPI_CREATE_TID(bool IsUC) 
		{
			RFCFunction fm;
			fm = new RFCFunction("API_CREATE_TID");

			// TID is a four-field CHAR structure read back as an import: 8 + 4 + 8 + 4 = 24 bytes,
			// or 48 for Unicode.
			RFCTableColumnCollection tidRecord = new RFCTableColumnCollection();

			tidRecord.Add("ARFCIPID", IsUC ? 16 : 8, 0, RFCTYPE.CHAR);
			tidRecord.Add("ARFCPID", IsUC ? 8 : 4, 0, RFCTYPE.CHAR);
			tidRecord.Add("ARFCTIME", IsUC ? 16 : 8, 0, RFCTYPE.CHAR);
			tidRecord.Add("ARFCTIDCNT", IsUC ? 8 : 4, 0, RFCTYPE.CHAR);

			fm.Imports.Add("TID", tidRecord);

			return fm;
		}

		/// <summary>
		/// Erstellt die RFC-Funktion zum setzen der Transaktions-ID
		/// </summary>
		/// <param name="IsUC"></param>
		/// <returns></returns>
		public static RFCFunction GenerateFunctionObjectForAPI_CLEAR_TID(bool IsUC) 
		{
			RFCFunction fm;
			fm = new RFCFunction("API_CLEAR_TID");

			// These are the same four columns and widths as in
			// GenerateFunctionObjectForAPI_CREATE_TID. Here they are registered as an export, so
			// the caller supplies the TID instead of receiving it.
			RFCTableColumnCollection tidRecord = new RFCTableColumnCollection();
			tidRecord.Add("ARFCIPID", IsUC ? 16 : 8, 0, RFCTYPE.CHAR);
			tidRecord.Add("ARFCPID", IsUC ? 8 : 4, 0, RFCTYPE.CHAR);
			tidRecord.Add("ARFCTIME", IsUC ? 16 : 8, 0, RFCTYPE.CHAR);
			tidRecord.Add("ARFCTIDCNT", IsUC ? 8 : 4, 0, RFCTYPE.CHAR);
			fm.Exports.Add("TID", tidRecord);

			return fm;
		}


		/// <summary>
		/// Erstellt RFC Funktion zum Neustarten des RFC-Servers
		/// </summary>
		/// <returns></returns>
		public static RFCFunction GenerateFunctionObjectForSYSTEM_RESET_RFC_SERVER() 
		{
			RFCFunction fm;
			// No parameters or tables are added. Unlike every other method, this one takes no
			// Unicode flag, because there is no width to size.
			fm = new RFCFunction("SYSTEM_RESET_RFC_SERVER");
			return fm;
		}



		/// <summary>
		/// Erstellt die RFC-Funktion zum Abfragen der Felder eines Queries
		/// </summary>
		/// <param name="IsUC"></param>
		/// <returns></returns>
		public static RFCFunction GenerateFunctionObjectForRSAQ_REMOTE_QUERY_FIELDLIST(bool IsUC)
		{
			RFCFunction fm ;
			fm = new RFCFunction("RSAQ_REMOTE_QUERY_FIELDLIST");

			// QUERY, USERGROUP and WORKSPACE are 14, 12 and 1 characters wide, each doubled for
			// Unicode.
			fm.Exports.Add("QUERY", RFCTYPE.CHAR, IsUC ? 28 : 14);
			fm.Exports.Add("USERGROUP", RFCTYPE.CHAR, IsUC ? 24 : 12);
			fm.Exports.Add("WORKSPACE", RFCTYPE.CHAR, IsUC ? 2 : 1);

			RFCTable fieldsTable;
			fieldsTable = fm.Tables.Add("FIELDS");

			// Each offset is the previous offset plus the previous width: LID 0 + 3 gives LINE at
			// 3, then POS 5, SORT 7 and NAME 9. NAME at 9 + 70 gives TYPE at 79, OLENG at 80,
			// DECIMALS at 83, CURRY at 85 and DESCENDING at 86. Unicode doubles every value.
			fieldsTable.Columns.Add("LID" , IsUC ? 6 : 3, 0, RFCTYPE.CHAR, 0);
			fieldsTable.Columns.Add("LINE" , IsUC ? 4 : 2, 0, RFCTYPE.NUM, IsUC? 6 : 3);
			fieldsTable.Columns.Add("POS" , IsUC ? 4 : 2, 0, RFCTYPE.NUM, IsUC? 10 : 5);
			fieldsTable.Columns.Add("SORT" , IsUC ? 4 : 2, 0, RFCTYPE.NUM , IsUC? 14 : 7);
			fieldsTable.Columns.Add("NAME" , IsUC ? 140 : 70, 0, RFCTYPE.CHAR, IsUC? 18 : 9);
			fieldsTable.Columns.Add("TYPE" , IsUC ? 2 : 1, 0, RFCTYPE.CHAR, IsUC? 158 : 79);
			fieldsTable.Columns.Add("OLENG" , IsUC ? 6 : 3, 0, RFCTYPE.NUM, IsUC? 160 : 80);
			fieldsTable.Columns.Add("DECIMALS" , IsUC ? 4 : 2, 0, RFCTYPE.NUM, IsUC? 166 : 83);
			fieldsTable.Columns.Add("CURRY" , IsUC ? 2 : 1, 0, RFCTYPE.CHAR, IsUC? 170 : 85);
			fieldsTable.Columns.Add("DESCENDING" , IsUC ? 2 : 1, 0, RFCTYPE.CHAR, IsUC? 172 : 86);

			RFCTable selectionScreenTable;
			selectionScreenTable = fm.Tables.Add("SEL_FIELDS");
			// The same rule applies here: KIND 0 + 1 gives SPNAME at 1, and 1 + 8 gives FNAME at
			// 9. FNAME at 9 + 70 gives FTEXT at 79, and 79 + 60 gives STDSEL at 139.
			selectionScreenTable.Columns.Add("KIND" , IsUC ? 2 : 1, 0, RFCTYPE.CHAR, 0);
			selectionScreenTable.Columns.Add("SPNAME" , IsUC ? 16 : 8, 0, RFCTYPE.CHAR, IsUC? 2 : 1);
			selectionScreenTable.Columns.Add("FNAME" , IsUC ? 140 : 70, 0, RFCTYPE.CHAR, IsUC? 18 : 9);
			selectionScreenTable.Columns.Add("FTEXT" , IsUC ? 120 : 60, 0, RFCTYPE.CHAR, IsUC? 158 : 79);
			selectionScreenTable.Columns.Add("STDSEL" , IsUC ? 2 : 1, 0, RFCTYPE.CHAR, IsUC? 278 : 139);
			selectionScreenTable.Columns.Add("TYPE" , IsUC ? 2 : 1, 0, RFCTYPE.CHAR, IsUC? 280 : 140);
			// LENGTH at 141 is 3 wide, so CHE_RAD starts at 144. RGROUP at 145 + 4 puts NODISPLAY
			// at 149 and OBLIGATORY at 150.
			selectionScreenTable.Columns.Add("LENGTH" , IsUC ? 6 : 3, 0, RFCTYPE.CHAR, IsUC? 282 : 141);
			selectionScreenTable.Columns.Add("CHE_RAD" , IsUC ? 2 : 1, 0, RFCTYPE.CHAR, IsUC? 288 : 144);
			selectionScreenTable.Columns.Add("RGROUP" , IsUC ? 8 : 4, 0, RFCTYPE.CHAR, IsUC? 290 : 145);
			selectionScreenTable.Columns.Add("NODISPLAY" , IsUC ? 2 : 1, 0, RFCTYPE.CHAR, IsUC? 298 : 149);
			selectionScreenTable.Columns.Add("OBLIGATORY" , IsUC ? 2 : 1, 0, RFCTYPE.CHAR, IsUC? 300 : 150);

			return fm;
		}


		/// <summary>
		/// Erstellt die RFC-Funktion zum Abrufen der Feldinformationen aus dem Dictionary
		/// </summary>
		/// <param name="IsUC"></param>
		/// <returns></returns>
		public static RFCFunction GenerateFunctionObjectForDDIF_FIELDINFO_GET(bool IsUC)
		{
			// This function gets six exports and one table; nothing is added to its Imports.
			RFCFunction function = new RFCFunction("DDIF_FIELDINFO_GET");

			//Imports in destination system
			function.Exports.Add("TABNAME", RFCTYPE.CHAR, IsUC ? 60 : 30);
			function.Exports.Add("FIELDNAME", RFCTYPE.CHAR, IsUC ? 60 : 30);
			function.Exports.Add("LANGU", RFCTYPE.CHAR, IsUC ? 2 : 1);

			// LFIELDNAME is 132 characters, doubled to 264. The same width is reused for the
			// LFIELDNAME column at the end of DFIES_TAB.
			function.Exports.Add("LFIELDNAME", RFCTYPE.CHAR, IsUC ? (264) : 132);
			// ALL_TYPES and GROUP_NAMES are one-character exports, 2 bytes each for Unicode.
			function.Exports.Add("ALL_TYPES", RFCTYPE.CHAR, IsUC ? 2 : 1);
			function.Exports.Add("GROUP_NAMES", RFCTYPE.CHAR, IsUC ? 2 : 1);


			// The DFIES_TAB columns carry no explicit offsets, and their types mix CHAR and NUM.
			RFCTable	fieldsTable = function.Tables.Add("DFIES_TAB");

			fieldsTable.Columns.Add("TABNAME", IsUC ? 60 : 30, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("FIELDNAME", IsUC ? 60 : 30, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("LANGU", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("POSITION", IsUC ? 8 : 4, 0, RFCTYPE.NUM);
			fieldsTable.Columns.Add("OFFSET", IsUC ? 12 : 6, 0, RFCTYPE.NUM);
			fieldsTable.Columns.Add("DOMNAME", IsUC ? 60 : 30, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("ROLLNAME", IsUC ? 60 : 30, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("CHECKTABLE", IsUC ? 60 : 30, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("LENG", IsUC ? 12 : 6, 0, RFCTYPE.NUM);
			fieldsTable.Columns.Add("INTLEN", IsUC ? 12 : 6, 0, RFCTYPE.NUM);
			fieldsTable.Columns.Add("OUTPUTLEN", IsUC ? 12 : 6, 0, RFCTYPE.NUM);
			// DECIMALS is declared CHAR of 6 here, while the LENG, INTLEN and OUTPUTLEN columns
			// before it are NUM of the same width.
			fieldsTable.Columns.Add("DECIMALS", IsUC ? 12 : 6, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("DATATYPE", IsUC ? 8 : 4, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("INTTYPE", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("REFTABLE", IsUC ? 60 : 30, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("REFFIELD", IsUC ? 60 : 30, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("PRECFIELD", IsUC ? 60 : 30, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("AUTHORID", IsUC ? 6 : 3, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("MEMORYID", IsUC ? 40 : 20, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("LOGFLAG", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			
			fieldsTable.Columns.Add("MASK", IsUC ? 40 : 20, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("MASKLEN", IsUC ? 8 : 4, 0, RFCTYPE.NUM);
			fieldsTable.Columns.Add("CONVEXIT", IsUC ? 10 : 5, 0, RFCTYPE.CHAR);
			// HEADLEN and SCRLEN1 are CHAR while SCRLEN2 and SCRLEN3 are NUM; all four are 2
			// characters, or 4 bytes.
			fieldsTable.Columns.Add("HEADLEN", IsUC ? 4 : 2, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("SCRLEN1", IsUC ? 4 : 2, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("SCRLEN2", IsUC ? 4 : 2, 0, RFCTYPE.NUM);
			fieldsTable.Columns.Add("SCRLEN3", IsUC ? 4 : 2, 0, RFCTYPE.NUM);
			fieldsTable.Columns.Add("FIELDTEXT", IsUC ? 120 : 60, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("REPTEXT", IsUC ? 110 : 55, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("SCRTEXT_S", IsUC ? 20 : 10, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("SCRTEXT_M", IsUC ? 40 : 20, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("SCRTEXT_L", IsUC ? 80 : 40, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("KEYFLAG", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("LOWERCASE", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("MAC", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("GENKEY", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("NOFORKEY", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("VALEXI", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("NOAUTHCH", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("SIGN", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("DYNPFLD", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("F4AVAILABL", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("COMPTYPE", IsUC ? 2 : 1, 0, RFCTYPE.CHAR);
			fieldsTable.Columns.Add("LFIELDNAME", IsUC ? (264) : 132, 0, RFCTYPE.CHAR);

			// The function is returned with its layout only; nothing in this class assigns a value
			// to any of its parameters.
			return function;
		}


	}
}
