/*
 * Lists ABAP data types with fixed codes from None (0) to 12, ending with the two variable-length
 * kinds.
 */
namespace Wellano.Common
{
    /// <summary>
    /// ABAP data types.
    /// </summary>
	internal enum AbapType
	{
		None = 0,
		OneByteInteger = 1,
		TwoByteInteger = 2,
		FourByteInteger = 3,
		FloatingPoint = 4,
		ByteSequence = 5,
		CharacterString = 6,
		NumericCharacterString = 7,
		Date = 8,
		Time = 9,
		PackedNumber = 10,
		ByteSequenceOfVariableLength = 11,
		CharacterStringOfVariableLength = 12
	}
}
