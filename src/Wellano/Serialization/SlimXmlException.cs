/*
 * Exception the slim XML reader throws when input ends unexpectedly.
 */
using System;

namespace Wellano.Serialization
{
    public sealed class SlimXmlException : Exception
    {
        public SlimXmlException(string message) : base(message)
        {
        }
    }
}
