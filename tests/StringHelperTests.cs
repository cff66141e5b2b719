/*
 * Checks StringHelper's hex parsing and its trimming of trailing spaces.
 */
using System;
using ERPConnect;
using Xunit;

namespace Library.Tests
{
	public class StringHelperTests
	{
		[Theory]
		[InlineData("ABC", "ABC0")]
		[InlineData("09af", "09AF")]
		[InlineData("", "")]
		public void ParseHexStringPairsDigitsIntoBytes(string hex, string expected)
		{
			// Digits pair into bytes in either letter case, and a lone last digit takes the high
			// nibble, so ABC gives AB C0.
			Assert.Equal(expected, Convert.ToHexString(StringHelper.ParseHexString(hex)));
		}

		[Fact]
		public void ParseHexStringRejectsANonHexCharacter()
		{
			Assert.Throws<ArgumentOutOfRangeException>(() => StringHelper.ParseHexString("AG"));
		}

		[Theory]
		[InlineData(" a\t  ", " a\t")]
		[InlineData("a b", "a b")]
		[InlineData("   ", "")]
		public void TrimEndSpaceTrimsTrailingSpacesOnly(string value, string expected)
		{
			// Only spaces are trimmed, so a tab before them stays.
			Assert.Equal(expected, StringHelper.TrimEndSpace(value));
		}
	}
}
