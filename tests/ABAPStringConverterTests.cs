/*
 * Pins down how ABAPStringConverter reads SAP field text: each AbapType keeps its own trimming,
 * sign and range rules, commas act as decimal points, booleans are one character wide, and null,
 * empty or untyped input is rejected with argument exceptions.
 */
using System;
using ERPConnect;
using Wellano.Common;
using Xunit;

namespace Library.Tests
{
	public class ABAPStringConverterTests
	{
		[Fact]
		public void ParsesAPackedNumberWithACommaAsDecimalPoint()
		{
			// The minus sign trails the digits, so 1234,50- is read as -1234.5.
			Assert.Equal(-1234.5m, ABAPStringConverter.Parse("1234,50-", AbapType.PackedNumber));
		}

		[Fact]
		public void ParseKeepsEachTypesRule()
		{
			// Character strings lose their trailing spaces but keep their leading ones.
			Assert.Equal("  AB", ABAPStringConverter.Parse("  AB  ", AbapType.CharacterString));
			Assert.Equal(1500.0, ABAPStringConverter.Parse("1,5E+03", AbapType.FloatingPoint));
			Assert.Equal(-7, ABAPStringConverter.Parse("7-", AbapType.TwoByteInteger));
			// A minus sign is refused for one-byte integers with a FormatException, not a range
			// error.
			Assert.Throws<FormatException>(() => ABAPStringConverter.Parse("-1", AbapType.OneByteInteger));
			// Surrounding spaces are trimmed, and the odd third hex digit becomes a byte of its
			// own, so ABC yields 0xAB and then 0x0C.
			Assert.Equal(new byte[] { 0xAB, 0x0C }, ABAPStringConverter.Parse(" ABC ", AbapType.ByteSequence));
		}

		[Fact]
		public void NullEmptyOrUntypedInputThrows()
		{
			Assert.Throws<ArgumentNullException>(() => ABAPStringConverter.Parse(null, AbapType.CharacterString));
			Assert.Throws<ArgumentException>(() => ABAPStringConverter.Parse("", AbapType.PackedNumber));
			Assert.Throws<ArgumentException>(() => ABAPStringConverter.Parse("1", AbapType.None));
			Assert.Throws<ArgumentException>(() => ABAPStringConverter.ReplaceStar("", "x"));
		}

		[Theory]
		[InlineData("X", true)]
		[InlineData(" ", false)]
		[InlineData("", false)]
		public void ParseBooleanTakesOnlyXAsTrue(string value, bool expected)
		{
			Assert.Equal(expected, ABAPStringConverter.ParseBoolean(value));
		}

		[Fact]
		public void ParseBooleanRejectsTwoCharacters()
		{
			// Any value longer than one character is out of range, even one that starts with X.
			Assert.Throws<ArgumentOutOfRangeException>(() => ABAPStringConverter.ParseBoolean("XX"));
		}

		[Theory]
		[InlineData("*A*", "x", "xA*")]
		[InlineData("A*", "x", "A*")]
		public void ReplaceStarReplacesOnlyALeadingStar(string value, string replacement, string expected)
		{
			Assert.Equal(expected, ABAPStringConverter.ReplaceStar(value, replacement));
		}
	}
}
