/*
 * Checks that SlimXmlReader yields start, content and end tokens whose text BufferToString
 * returns, that Skip leaves the reader just past the current element, and that unterminated input
 * throws SlimXmlException.
 */
using System.IO;
using Wellano.Serialization;
using Xunit;

namespace Library.Tests
{
	public class SlimXmlReaderTests
	{
		[Fact]
		public void ReadsTagsAndContentInOrder()
		{
			var reader = new SlimXmlReader(new StringReader("<a>text</a>"));

			Assert.Equal(SlimXmlReadResult.StartElement, reader.Read());
			Assert.Equal("a", reader.BufferToString());
			Assert.Equal(SlimXmlReadResult.Content, reader.Read());
			Assert.Equal("text", reader.BufferToString());
			Assert.Equal(SlimXmlReadResult.EndElement, reader.Read());
			// End tags report the bare name, without the slash.
			Assert.Equal("a", reader.BufferToString());
			Assert.Equal(SlimXmlReadResult.EOF, reader.Read());
		}

		/// <summary>
		/// The cases cover nested same-named elements, self-closing tags, attributes and a line
		/// break before the closing bracket.
		/// </summary>
		[Theory]
		[InlineData("<x><x>1</x><y/></x><z/>")]
		[InlineData("<?xml version=\"1.0\"?><z/>")]
		[InlineData("<x/><z/>")]
		[InlineData("<x a=\"1\"><x b=\"2\"/><x\n>1</x></x><z/>")]
		public void SkipEndsAtTheTagThatClosesItsElement(string xml)
		{
			var reader = new SlimXmlReader(new StringReader(xml));
			reader.Read();

			reader.Skip();

			Assert.Equal(SlimXmlReadResult.StartElement, reader.Read());
			// A self-closing tag keeps its trailing slash in the buffer.
			Assert.Equal("z/", reader.BufferToString());
		}

		[Theory]
		[InlineData("<a")]
		[InlineData("<a>text")]
		[InlineData("<a><b></b>")]
		public void InputEndingInsideAnElementThrows(string xml)
		{
			var reader = new SlimXmlReader(new StringReader(xml));

			Assert.Throws<SlimXmlException>(() => { reader.Read(); reader.Skip(); });
		}
	}
}
