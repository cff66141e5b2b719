using System;
using System.IO;
using System.Text;

namespace Wellano.Serialization
{
    // this is enough of an implementation of an XML reader 
    // to be usable with our data;
    // it supports neither real name spaces nor real comments etc.
    public sealed class SlimXmlReader
    {
        readonly TextReader textReader;
        readonly StringBuilder stringBuilder = new StringBuilder();
        int readResult;

        /// <summary>
        /// Reads the first character at once, so Read always starts with the current character
        /// already loaded.
        /// </summary>
        public SlimXmlReader(TextReader textReader)
        {
            if (textReader == null) throw new ArgumentNullException("textReader");
            this.textReader = textReader;
            ReadCharacter();
        }
        /// <summary>
        /// Reading past EOF throws, so any tag or text left open at end of input fails instead of
        /// looping forever.
        /// </summary>
        void ReadCharacter()
        {
            if (readResult == -1) throw new SlimXmlException("unexpected EOF");
            readResult = textReader.Read();
        }
        /// <summary>
        /// Tag attributes stay in the buffer as part of the name; there is no entity decoding and
        /// no whitespace trimming.
        /// </summary>
        public SlimXmlReadResult Read()
        {
            if (readResult == -1)
                return SlimXmlReadResult.EOF;
            if (readResult == '<')
            {
                ReadCharacter();
                var isEndTag = readResult == '/';
                if (isEndTag)
                    ReadCharacter();
                stringBuilder.Length = 0;
                while (readResult != '>')
                {
                    stringBuilder.Append((char)readResult);
                    ReadCharacter();
                }
                // Consumes the closing '>' so the next Read starts on the character after the tag.
                ReadCharacter();
                return isEndTag ? SlimXmlReadResult.EndElement : SlimXmlReadResult.StartElement;
            }
            stringBuilder.Length = 0;
            // Text must be followed by a tag; trailing text at end of input throws rather than
            // returning Content.
            while (readResult != '<')
            {
                stringBuilder.Append((char)readResult);
                ReadCharacter();
            }
            return SlimXmlReadResult.Content;
        }

        /// <summary>
        /// Holds the tag name or text from the last Read; the next Read overwrites it.
        /// </summary>
        public string BufferToString()
        {
            return stringBuilder.ToString();
        }

        // skip any old W3C crap, just to get to the actual data
        public void Skip()
        {
            var tagName = BufferToString();
            // A declaration or a self-closing tag has no end tag, so there is nothing more to skip.
            if (tagName.StartsWith("?") || tagName.StartsWith("!") || tagName.EndsWith("/"))
                return;
            // Only the tag name is matched; the attributes after it stay out of the comparison.
            tagName = tagName.Split()[0];
            var depth = 1;
            while (true)
            {
                var readResult = Read();
                if (SlimXmlReadResult.EOF == readResult)
                    throw new SlimXmlException("unexpected EOF");
                if (SlimXmlReadResult.StartElement == readResult || SlimXmlReadResult.EndElement == readResult)
                {
                    var content = BufferToString();

                    if (String.Equals(content.Split()[0], tagName, StringComparison.OrdinalIgnoreCase) && !content.EndsWith("/"))
                    {
                        if (SlimXmlReadResult.StartElement == readResult)
                            ++depth;
                        else
                            --depth;
                    }
                    // Tags with other names never change depth, so only the matching end tag of
                    // this element stops the loop.
                    if (0 == depth)
                        break;
                }
            }
        }
    }

    public enum SlimXmlReadResult
    {
        None, StartElement, Content, EndElement, EOF
    }
}
