/*
 * Converts between single-character ABAP type ids, the AbapType enum, RFC types and three column
 * length measures: byte length, column length (positions) and display length. Each conversion
 * first looks up fixed values in a private static dictionary, then falls back to a switch over the
 * sized types (character, numeric character, packed, byte sequence). Byte lengths depend on
 * whether the system is Unicode, where character data, dates and times take two bytes per
 * position. Lookups that miss return None or null; the length conversions throw only to block int
 * overflow or on negative input.
 */
using ERPConnect;
using System;
using System.Collections.Generic;
using System.Globalization;
using Wellano.Common;

namespace Wellano.Extractors.Table
{
	static class MetaDataHelper
	{
		/// <summary>
		/// An unknown character gives AbapType.None instead of throwing.
		/// </summary>
		public static AbapType AbapTypeIdToAbapType(char abapTypeId)
		{
			AbapType result;
			if (!MetaDataHelper.AbapTypeIdToAbapTypeMap.TryGetValue(abapTypeId, out result))
			{
				return AbapType.None;
			}
			return result;
		}

		/// <summary>
		/// Trims first, so " P " resolves like 'P'; null, blank or longer ids give None.
		/// </summary>
		public static AbapType AbapTypeIdToAbapType(string abapTypeId)
		{
			if (abapTypeId == null)
			{
				return AbapType.None;
			}
			abapTypeId = abapTypeId.Trim();
			if (string.IsNullOrEmpty(abapTypeId) || abapTypeId.Length > 1)
			{
				return AbapType.None;
			}
			return MetaDataHelper.AbapTypeIdToAbapType(abapTypeId[0]);
		}

		/// <summary>
		/// Types without an id, such as None, give null. Several ids map to ByteSequence but only
		/// 'X' maps back, so 'A' round-trips to 'X'.
		/// </summary>
		public static char? AbapTypeToAbapTypeId(AbapType abapType)
		{
			char value;
			if (!MetaDataHelper.AbapTypeToAbapTypeIdMap.TryGetValue(abapType, out value))
			{
				return null;
			}
			return value;
		}

        /// <summary>
        /// Null when no RFC type is mapped, for example for None.
        /// </summary>
        public static RFCTYPE? AbapTypeToRfcType(AbapType abapType)
        {
            RFCTYPE value;
            if (!AbapTypeToRfcTypeMap.TryGetValue(abapType, out value))
            {
                return null;
            }
            return value;
        }

		public static int ByteLengthToColumnLength(int byteLength, AbapType abapType, bool isUnicodeSystem)
		{
			switch (abapType)
			{
			case AbapType.CharacterString:
			case AbapType.NumericCharacterString:
				// A zero byte length still yields one position, and a single byte on a Unicode
				// system yields one rather than rounding down to zero.
				if (byteLength == 0)
				{
					return 1;
				}
				if (isUnicodeSystem && 1 == byteLength)
				{
					return 1;
				}
				if (!isUnicodeSystem)
				{
					return byteLength;
				}
				// Two bytes per character on Unicode, so 20 bytes give 10 positions.
				return byteLength / 2;
			case AbapType.PackedNumber:
				// Keeps 2 * byteLength within int range.
				if (byteLength > 1073741823)
				{
					throw new ArgumentOutOfRangeException("byteLength", "Value is larger than " + 1073741823.ToString(CultureInfo.CurrentCulture));
				}
				// Two digits per byte less one, so 8 bytes give 15 digits.
				return 2 * byteLength - 1;
			}
			int result;
			// Fixed-size types ignore byteLength, e.g. Date gives 8; variable-length types give 0;
			// any other type passes byteLength through.
			if (MetaDataHelper.AbapTypeToLengthMap.TryGetValue(abapType, out result))
			{
				return result;
			}
			return byteLength;
		}

		public static int? ColumnLengthToByteLength(int columnLength, AbapType abapType, bool isUnicodeSystem)
		{
			// The guard applies only on Unicode, where the length is doubled.
			if (isUnicodeSystem && columnLength > 1073741823)
			{
				throw new ArgumentOutOfRangeException("columnLength", "Value is larger than " + 1073741823.ToString(CultureInfo.CurrentCulture));
			}
			int value;
			if (MetaDataHelper.AbapTypeToByteLengthMap.TryGetValue(abapType, out value))
			{
				// Fixed sizes come from the byte-length map; Date and Time double on Unicode, so a
				// Date is 16 bytes there and 8 otherwise.
				return (isUnicodeSystem && (abapType == AbapType.Date || abapType == AbapType.Time)) ? (2 * value) : value;
			}
			switch (abapType)
			{
			case AbapType.CharacterString:
			case AbapType.NumericCharacterString:
				return isUnicodeSystem ? (2 * columnLength) : columnLength;
			case AbapType.PackedNumber:
			{
				int remainder;
				// Rounds half the digit count up: 15 digits give 7 remainder 1, so 8 bytes, the
				// inverse of 8 bytes giving 15 in ByteLengthToColumnLength.
				int quotient = Math.DivRem(columnLength, 2, out remainder);
				return quotient + remainder;
			}
			case AbapType.ByteSequence:
				return columnLength;
			default:
				// Types in neither the map nor the switch, such as None, give null.
				return null;
			}
		}

		/// <summary>
		/// Reads the fields in ColumnDescriptionPreference order and returns the first non-empty
		/// text, or null if all are empty.
		/// </summary>
		public static string DetermineColumnDescription(RFCStructure columnRow)
		{        
			for (int i = 0; i < MetaDataHelper.ColumnDescriptionPreference.Length; i++)
			{
				string fieldName = MetaDataHelper.ColumnDescriptionPreference[i];
				string text = (string)columnRow[fieldName];
				if (!string.IsNullOrEmpty(text))
				{
					return text;
				}
			}
			return null;
		}

		public static int? ColumnLengthToDisplayLength(int columnLength, int decimalCount, AbapType abapType)
		{
			int value;
			// Fixed widths win first, e.g. FloatingPoint 24 and FourByteInteger 11.
			if (MetaDataHelper.AbapTypeToDisplayLengthMap.TryGetValue(abapType, out value))
			{
				return value;
			}
			switch (abapType)
			{
			case AbapType.CharacterString:
			case AbapType.NumericCharacterString:
			case AbapType.CharacterStringOfVariableLength:
				return columnLength;
			case AbapType.PackedNumber:
				// Packed numbers get two extra positions with decimals and one without, so 15
				// digits with decimals give 17; each guard keeps the addition at or below
				// int.MaxValue.
				if (decimalCount > 0)
				{
					if (columnLength > 2147483645)
					{
						throw new ArgumentOutOfRangeException("columnLength", "Value is larger than " + 2147483645.ToString(CultureInfo.CurrentCulture));
					}
					return columnLength + 2;
				}
				else
				{
					if (columnLength > 2147483646)
					{
						throw new ArgumentOutOfRangeException("columnLength", "Value is larger than " + 2147483646.ToString(CultureInfo.CurrentCulture));
					}
					return columnLength + 1;
				}
			case AbapType.ByteSequence:
				// Two display positions per byte, so 16 bytes give 32; the guard keeps the
				// doubling in range.
				if (columnLength > 1073741823)
				{
					throw new ArgumentOutOfRangeException("columnLength", "Value is larger than " + 1073741823.ToString(CultureInfo.CurrentCulture));
				}
				return columnLength * 2;
			}
			return null;
		}

		/// <summary>
		/// Reverses ColumnLengthToDisplayLength for the sized types. Fixed-size types are read from
		/// AbapTypeToLengthMap, not the display map, so FourByteInteger gives 4 whatever
		/// displayLength is and skips the negative check.
		/// </summary>
		public static int? DisplayLengthToColumnLength(int displayLength, int decimalCount, AbapType abapType)
		{
			int value;
			if (MetaDataHelper.AbapTypeToLengthMap.TryGetValue(abapType, out value))
			{
				return value;
			}
			if (0 > displayLength)
			{
				throw new ArgumentOutOfRangeException("displayLength", "cannot be negative");
			}
			switch (abapType)
			{
			case AbapType.CharacterString:
			case AbapType.NumericCharacterString:
			case AbapType.CharacterStringOfVariableLength:
				return displayLength;
			case AbapType.PackedNumber:
				// Removes the extra positions again: 17 with decimals gives 15; zero decimals
				// subtract one, and a negative decimalCount throws only on this path.
				if (decimalCount > 0)
				{
					return displayLength - 2;
				}
				if (0 > decimalCount)
				{
					throw new ArgumentOutOfRangeException("decimalCount", "cannot be negative");
				}
				return displayLength - 1;
			case AbapType.ByteSequence:
				// Integer division drops an odd position, so 33 gives 16.
				return displayLength / 2;
			}
			return null;
		}

		/// <summary>
		/// Order sets priority: the first non-empty field wins in DetermineColumnDescription.
		/// </summary>
		private static readonly string[] ColumnDescriptionPreference = new string[]
		{
			"FIELDTEXT",
			"SCRTEXT_L",
			"SCRTEXT_M",
			"SCRTEXT_S",
			"REPTEXT"
		};

		private static readonly Dictionary<AbapType, RFCTYPE> AbapTypeToRfcTypeMap = new Dictionary<AbapType, RFCTYPE>(12)
		{
            { AbapType.ByteSequence, RFCTYPE.BYTE },
            { AbapType.ByteSequenceOfVariableLength, RFCTYPE.XSTRING },
            { AbapType.CharacterString, RFCTYPE.CHAR },
            { AbapType.CharacterStringOfVariableLength, RFCTYPE.STRING },
            { AbapType.Date, RFCTYPE.DATE },
            { AbapType.FloatingPoint, RFCTYPE.FLOAT },
            { AbapType.FourByteInteger, RFCTYPE.INT  },
            { AbapType.NumericCharacterString, RFCTYPE.NUM },
            { AbapType.OneByteInteger, RFCTYPE.INT1 },
            { AbapType.PackedNumber, RFCTYPE.BCD },
            { AbapType.Time, RFCTYPE.TIME },
            { AbapType.TwoByteInteger, RFCTYPE.INT2 }
		};

		/// <summary>
		/// Several ids share ByteSequence, so this map is not the exact inverse of
		/// AbapTypeToAbapTypeIdMap.
		/// </summary>
		private static readonly Dictionary<char, AbapType> AbapTypeIdToAbapTypeMap = new Dictionary<char, AbapType>(12)
		{
            { 'b', AbapType.OneByteInteger },
            { 'C', AbapType.CharacterString },
            { 'D', AbapType.Date },
            { 'F', AbapType.FloatingPoint },
            { 'e', AbapType.ByteSequence },
            { 'E', AbapType.ByteSequence },
            { 'A', AbapType.ByteSequence },
            { 'G', AbapType.CharacterStringOfVariableLength },
            { 'I', AbapType.FourByteInteger },
            { 'N', AbapType.NumericCharacterString },
            { 'P', AbapType.PackedNumber },
            { 's', AbapType.TwoByteInteger },
            { 'T', AbapType.Time },
            { 'X', AbapType.ByteSequence },
            { 'Y', AbapType.ByteSequenceOfVariableLength }
		};

		private static readonly Dictionary<AbapType, char> AbapTypeToAbapTypeIdMap = new Dictionary<AbapType, char>(12)
		{
            { AbapType.ByteSequence, 'X' },
            { AbapType.ByteSequenceOfVariableLength, 'Y' },
            { AbapType.CharacterString, 'C' },
            { AbapType.CharacterStringOfVariableLength, 'G' },
            { AbapType.Date, 'D' },
            { AbapType.FloatingPoint, 'F' },
            { AbapType.FourByteInteger, 'I' },
            { AbapType.NumericCharacterString, 'N' },
            { AbapType.OneByteInteger, 'b' },
            { AbapType.PackedNumber, 'P' },
            { AbapType.Time, 'T' },
            { AbapType.TwoByteInteger, 's' }
		};

		/// <summary>
		/// Column lengths of fixed-size types; variable-length types count 0 here.
		/// </summary>
		private static readonly Dictionary<AbapType, int> AbapTypeToLengthMap = new Dictionary<AbapType, int>(8)
		{
            { AbapType.ByteSequenceOfVariableLength, 0 },
            { AbapType.CharacterStringOfVariableLength, 0 },
            { AbapType.Date, 8 },
            { AbapType.FloatingPoint, 8 },
            { AbapType.FourByteInteger, 4 },
            { AbapType.OneByteInteger, 1 },
            { AbapType.Time, 6 },
            { AbapType.TwoByteInteger, 2 }
		};

		/// <summary>
		/// Byte lengths; variable-length types count 8 here though their column length is 0, and
		/// Date and Time hold the non-Unicode size that ColumnLengthToByteLength doubles on
		/// Unicode.
		/// </summary>
		private static readonly Dictionary<AbapType, int> AbapTypeToByteLengthMap = new Dictionary<AbapType, int>(8)
		{
            { AbapType.ByteSequenceOfVariableLength, 8 },
            { AbapType.CharacterStringOfVariableLength, 8 },
            { AbapType.Date, 8 },
            { AbapType.FloatingPoint, 8 },
            { AbapType.FourByteInteger, 4 },
            { AbapType.OneByteInteger, 1 },
            { AbapType.Time, 6 },
            { AbapType.TwoByteInteger, 2 }
        };

		/// <summary>
		/// Display widths, read only by ColumnLengthToDisplayLength.
		/// </summary>
		private static readonly Dictionary<AbapType, int> AbapTypeToDisplayLengthMap = new Dictionary<AbapType, int>(7)
		{
			{
				AbapType.ByteSequenceOfVariableLength,
				0
			},
			{
				AbapType.Date,
				8
			},
			{
				AbapType.FloatingPoint,
				24
			},
			{
				AbapType.FourByteInteger,
				11
			},
			{
				AbapType.OneByteInteger,
				3
			},
			{
				AbapType.Time,
				6
			},
			{
				AbapType.TwoByteInteger,
				6
			}
		};
	}
}
