/*
 * Exercises MetaDataHelper's conversions between type ids, AbapType values, RFC types and a
 * field's byte, column and display lengths, mostly as round trips, plus how a column description
 * is picked from a DDIF_FIELDINFO_GET row.
 */
using System;
using ERPConnect;
using Wellano.Extractors.Table;
using Xunit;

namespace Library.Tests
{
	public class MetaDataHelperTests
	{
		[Theory]
		[InlineData('b', 'b')]
		[InlineData('B', null)]
		[InlineData('e', 'X')]
		public void TypeIdsAreCaseSensitiveAndMapBackToOneId(char typeId, char? expected)
		{
			// Ids are case-sensitive: B maps to no type, and e shares its type with X, so it maps
			// back as X.
			Assert.Equal(expected, MetaDataHelper.AbapTypeToAbapTypeId(MetaDataHelper.AbapTypeIdToAbapType(typeId)));
		}

		[Theory]
		[InlineData(" P ", 'P')]
		[InlineData("PX", null)]
		[InlineData(null, null)]
		public void TextTypeIdsTakeOneCharacter(string typeId, char? expected)
		{
			// Text ids are trimmed and must then be a single character; null yields no type.
			Assert.Equal(expected, MetaDataHelper.AbapTypeToAbapTypeId(MetaDataHelper.AbapTypeIdToAbapType(typeId)));
		}

		[Theory]
		[InlineData('P', RFCTYPE.BCD)]
		[InlineData('Q', null)]
		public void MapsTypeIdsToRfcTypes(char typeId, RFCTYPE? expected)
		{
			// An unknown id yields no type and therefore no RFC type.
			Assert.Equal(expected, MetaDataHelper.AbapTypeToRfcType(MetaDataHelper.AbapTypeIdToAbapType(typeId)));
		}

		[Theory]
		[InlineData(20, 'C', true, 10)]
		[InlineData(20, 'C', false, 20)]
		[InlineData(0, 'N', true, 1)]
		[InlineData(1, 'C', true, 1)]
		[InlineData(5, 'P', true, 9)]
		[InlineData(16, 'D', true, 8)]
		[InlineData(7, 'X', true, 7)]
		public void ByteLengthToColumnLength(int byteLength, char typeId, bool isUnicode, int expected)
		{
			// In Unicode, character-like C and D lengths halve (20 to 10, 16 to 8) with a floor of
			// 1, P gives two digits per byte less one (5 bytes to 9), and X bytes stay unchanged.
			Assert.Equal(expected, MetaDataHelper.ByteLengthToColumnLength(byteLength, MetaDataHelper.AbapTypeIdToAbapType(typeId), isUnicode));
		}

		[Theory]
		[InlineData(10, 'C', true, 20)]
		[InlineData(10, 'N', false, 10)]
		[InlineData(8, 'D', true, 16)]
		[InlineData(4, 'I', true, 4)]
		[InlineData(9, 'P', true, 5)]
		[InlineData(7, 'X', true, 7)]
		[InlineData(7, 'Q', true, null)]
		public void ColumnLengthToByteLength(int columnLength, char typeId, bool isUnicode, int? expected)
		{
			Assert.Equal(expected, MetaDataHelper.ColumnLengthToByteLength(columnLength, MetaDataHelper.AbapTypeIdToAbapType(typeId), isUnicode));
		}

		[Fact]
		public void LengthConversionsGuardAgainstOverflow()
		{
			// Doubling 2^30 exceeds int.MaxValue, so both directions throw rather than wrap
			// around.
			Assert.Throws<ArgumentOutOfRangeException>(() => MetaDataHelper.ByteLengthToColumnLength(1073741824, MetaDataHelper.AbapTypeIdToAbapType('P'), false));
			Assert.Throws<ArgumentOutOfRangeException>(() => MetaDataHelper.ColumnLengthToByteLength(1073741824, MetaDataHelper.AbapTypeIdToAbapType('C'), true));
		}

		[Theory]
		[InlineData(9, 2, 'P', 11)]
		[InlineData(9, 0, 'P', 10)]
		[InlineData(4, 0, 'I', 11)]
		[InlineData(30, 0, 'C', 30)]
		[InlineData(5, 0, 'X', 10)]
		[InlineData(5, 0, 'Q', null)]
		public void ColumnLengthAndDisplayLengthConvertBothWays(int columnLength, int decimals, char typeId, int? displayLength)
		{
			var type = MetaDataHelper.AbapTypeIdToAbapType(typeId);
			Assert.Equal(displayLength, MetaDataHelper.ColumnLengthToDisplayLength(columnLength, decimals, type));
			if (displayLength.HasValue)
				Assert.Equal(columnLength, MetaDataHelper.DisplayLengthToColumnLength(displayLength.Value, decimals, type));
		}

		[Fact]
		public void ANegativeDisplayLengthThrows()
		{
			Assert.Throws<ArgumentOutOfRangeException>(() => MetaDataHelper.DisplayLengthToColumnLength(-1, 0, MetaDataHelper.AbapTypeIdToAbapType('C')));
		}

		[Fact]
		public void DescribesAColumnByTheFirstNonEmptyText()
		{
			RFCFunction function = RFCFunctionFactory.GenerateFunctionObjectForDDIF_FIELDINFO_GET(true);
			var row = new RFCStructure(function.Tables[0].Columns);
			// A fresh row has no text, so the result is null; once set, an empty FIELDTEXT is
			// skipped and SCRTEXT_M wins over SCRTEXT_S and REPTEXT.
			Assert.Null(MetaDataHelper.DetermineColumnDescription(row));

			row["FIELDTEXT"] = "";
			row["SCRTEXT_S"] = "Short";
			row["SCRTEXT_M"] = "Medium";
			row["REPTEXT"] = "Heading";
			Assert.Equal("Medium", MetaDataHelper.DetermineColumnDescription(row));
		}
	}
}
