/*
 * Checks the record layouts RFCFunctionFactory builds for fixed function interfaces: columns sit
 * back to back, offsets and lengths double in Unicode, and the RFC_GET_NAMETAB layout follows the
 * partner release.
 */
using System.Linq;
using ERPConnect;
using Xunit;

namespace Library.Tests
{
	public class RFCFunctionFactoryTests
	{
		static RFCTableColumn Column(RFCTableColumnCollection columns, string name)
		{
			// Single fails the test when the column is missing or appears twice.
			return columns.Single(c => c.Name == name);
		}

		static void AssertConsecutive(RFCTableColumnCollection columns)
		{
			// Each column must start where the one before it ends; fewer than two columns pass
			// trivially.
			for (int i = 1; i < columns.Count; i++)
				Assert.Equal(columns[i - 1].Offset + columns[i - 1].Length, columns[i].Offset);
		}

		[Theory]
		[InlineData(false, 208, 209)]
		[InlineData(true, 400, 402)]
		public void PlacesColumnsConsecutively(bool isUnicode, int optionalOffset, int recordLength)
		{
			RFCFunction function = RFCFunctionFactory.GenerateRfcGetFunctionInterface(isUnicode);

			RFCTableColumnCollection columns = function.Tables.Single(t => t.Name == "PARAMS").Columns;
			AssertConsecutive(columns);
			// OPTIONAL is the last column: one byte at 208 ends the record at 209, while two
			// Unicode bytes at 400 end it at 402.
			Assert.Equal(optionalOffset, Column(columns, "OPTIONAL").Offset);
			Assert.Equal(recordLength, columns.FixedLength);
		}

		[Theory]
		[InlineData(false, 111, 245)]
		[InlineData(true, 222, 490)]
		public void KeepsExplicitOffsetsAndFixedLength(bool isUnicode, int releaseOffset, int recordLength)
		{
			RFCFunction function = RFCFunctionFactory.GenerateFunctionObjectForRFC_SYSTEM_INFO(isUnicode);

			RFCParameter export = function.Imports.Single(p => p.Name == "RFCSI_EXPORT");
			Assert.Equal(releaseOffset, Column(export.Columns, "RFCSAPRL").Offset);
			// Both the explicit offset and the record length double in Unicode, 111 to 222 and 245
			// to 490.
			Assert.Equal(recordLength, export.Length);
		}

		[Theory]
		[InlineData("7.40", true)]
		[InlineData("72L", true)]
		[InlineData("46C", false)]
		[InlineData("46", false)]
		public void NametabLayoutFollowsThePartnerRelease(string release, bool wide)
		{
			RFCFunction function = RFCFunctionFactory.GenerateFunctionObjectForRFC_GET_NAMETAB(false, release);

			RFCTableColumnCollection header = function.Imports.Single(p => p.Name == "HEADER").Columns;
			RFCTableColumnCollection nametab = function.Tables.Single(t => t.Name == "NAMETAB").Columns;
			// Releases 7.40 and 72L get the wide layout with COMPCNT, LEAFCNT and DBLENGTH2, a
			// four-byte TABLEN and EXLENGTH at 49; releases 46C and 46 keep the narrow layout.
			Assert.Equal(wide, header.Any(c => c.Name == "COMPCNT") && header.Any(c => c.Name == "LEAFCNT"));
			Assert.Equal(wide, nametab.Any(c => c.Name == "DBLENGTH2"));
			Assert.Equal(wide ? 4 : 2, Column(header, "TABLEN").Length);
			Assert.Equal(wide ? 49 : 43, Column(nametab, "EXLENGTH").Offset);
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void IdocDataColumnsDoNotOverlap(bool isUnicode)
		{
			RFCFunction function = RFCFunctionFactory.GenerateFunctionObjectForIDOC_INBOUND_SINGLE(isUnicode);

			AssertConsecutive(function.Tables.Single(t => t.Name == "PT_IDOC_DATA_RECORDS_40").Columns);
		}
	}
}
