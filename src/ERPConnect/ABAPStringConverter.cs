/*
 * Converts text read from ABAP fields into .NET values, with Parse choosing a type-specific parser
 * by AbapType. Each parser rejects null (and all but ParseBoolean reject empty) input, then parses
 * with the invariant culture, so results do not depend on the machine's regional settings.
 * ReplaceStar is a separate helper that rewrites only a leading '*'.
 */
using System;
using System.Globalization;
using Wellano.Common;

namespace ERPConnect
{
	internal static class ABAPStringConverter
	{
		/// <summary>
		/// With no sign flag, a value such as "-5" or "5-" fails with a FormatException; only
		/// surrounding blanks are accepted.
		/// </summary>
		private const NumberStyles UnsignedIntegerStyles =
			NumberStyles.AllowLeadingWhite |
			NumberStyles.AllowTrailingWhite;

		/// <summary>
		/// AllowTrailingSign accepts the ABAP habit of a trailing minus, so "42-" parses as -42.
		/// </summary>
		private const NumberStyles SignedIntegerStyles =
			NumberStyles.AllowLeadingWhite |
			NumberStyles.AllowTrailingWhite |
			NumberStyles.AllowLeadingSign |
			NumberStyles.AllowTrailingSign;

		/// <summary>
		/// Only a decimal point is added; group separators, currency symbols and exponents are
		/// rejected.
		/// </summary>
		private const NumberStyles PackedNumberStyles =
			NumberStyles.AllowLeadingWhite |
			NumberStyles.AllowTrailingWhite |
			NumberStyles.AllowLeadingSign |
			NumberStyles.AllowTrailingSign |
			NumberStyles.AllowDecimalPoint;

		/// <summary>
		/// Adds exponent notation, so "1.5E+03" parses as 1500.
		/// </summary>
		private const NumberStyles FloatingPointStyles =
			NumberStyles.AllowLeadingWhite |
			NumberStyles.AllowTrailingWhite |
			NumberStyles.AllowLeadingSign |
			NumberStyles.AllowTrailingSign |
			NumberStyles.AllowDecimalPoint |
			NumberStyles.AllowExponent;

		public static int ParseUnsignedInteger(string value)
		{
			if(string.IsNullOrEmpty(value))
			{
				throw new ArgumentException("Parameter cannot be null or empty", "value");
			}

			return int.Parse(value, UnsignedIntegerStyles, CultureInfo.InvariantCulture);
		}

		public static int ParseSignedInteger(string value)
		{
			if(string.IsNullOrEmpty(value))
			{
				throw new ArgumentException("Parameter cannot be null or empty", "value");
			}

			return int.Parse(value, SignedIntegerStyles, CultureInfo.InvariantCulture);
		}

		public static decimal ParsePackedNumber(string value)
		{
			if(string.IsNullOrEmpty(value))
			{
				throw new ArgumentException("Parameter cannot be null or empty", "value");
			}

            // Because the decimal point character is language dependent and in German represented by ','
            // we do always replace to be independent from the system settings
            value = value.Replace(',', '.'); 

			return decimal.Parse(value, PackedNumberStyles, CultureInfo.InvariantCulture);
		}

		public static double ParseFloatingPoint(string value)
		{
			if(string.IsNullOrEmpty(value))
			{
				throw new ArgumentException("Parameter cannot be null or empty", "value");
			}

            // Because the decimal point character is language dependent and in German represented by ','
            // we do always replace to be independent from the system settings
            value = value.Replace(',', '.');

			return double.Parse(value, FloatingPointStyles, CultureInfo.InvariantCulture);
		}

		public static byte[] ParseByteSequence(string value)
		{
			if(string.IsNullOrEmpty(value))
			{
				throw new ArgumentException("Parameter cannot be null or empty", "value");
			}

			value = value.Trim();
			// Rounds up for odd lengths: "ABC" gives 2 bytes, "ABCD" gives 2 bytes.
			var bytes = new byte[value.Length / 2 + (value.Length % 2)];
			int index;
			int lastIndex = bytes.Length - 1;

			// Every byte except the last takes exactly two hex digits; the last is handled below
			// because it may have only one.
			for(int counter = 0; counter < lastIndex; counter++)
			{
				index = counter * 2;
				bytes[counter] = byte.Parse(value.Substring(index, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
			}

			index = lastIndex * 2;
			// Takes whatever remains: "ABC" ends with "C", giving 0x0C, while "ABCD" ends with
			// "CD".
			bytes[lastIndex] = byte.Parse(value.Substring(index, value.Length - index), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);

			return bytes;
		}

		public static bool ParseBoolean(string value)
		{
			if(value == null)
			{
				throw new ArgumentNullException("value");
			}

			if(value.Length > 1)
			{
				throw new ArgumentOutOfRangeException("value", value, "maximum length is 1");
			}

			// for safty reasons we also treat spaces as "false"
			return (value != string.Empty) && (value[0] != ' ');
		}

		public static object Parse(string value, AbapType abapType)
		{
			if(value == null)
			{
				throw new ArgumentNullException("value");
			}

			switch(abapType)
			{
				case AbapType.CharacterString:
				case AbapType.NumericCharacterString:
				case AbapType.Date:
				case AbapType.Time:
				case AbapType.CharacterStringOfVariableLength:
					// Only trailing blanks are removed, so the padding of fixed-length fields goes
					// away while leading blanks stay.
					return value.TrimEnd();
				case AbapType.PackedNumber:
					return ParsePackedNumber(value);
				case AbapType.FourByteInteger:
					return ParseSignedInteger(value);
				case AbapType.FloatingPoint:
					return ParseFloatingPoint(value);
				case AbapType.ByteSequence:
				case AbapType.ByteSequenceOfVariableLength:
					return ParseByteSequence(value);
				case AbapType.TwoByteInteger:
					// The result is an int, not narrowed to a short, and no range check is made.
					return ParseSignedInteger(value);
				case AbapType.OneByteInteger:
					// Parsed without sign, so a negative one-byte value is rejected; the result is
					// also an int.
					return ParseUnsignedInteger(value);
				default:
					throw new ArgumentException("Parameter is not valid", "abapType");
			}
		}

		public static string ReplaceStar(string value, string starReplacement)
		{
			if(string.IsNullOrEmpty(value))
			{
				throw new ArgumentException("Parameter cannot be null or empty", "value");
			}

			if(value[0] == '*')
			{
				// For example "*ABC" with "X" gives "XABC"; a null replacement just drops the
				// star.
				return starReplacement + value.Substring(1);
			}

			return value;
		}
	}
}
