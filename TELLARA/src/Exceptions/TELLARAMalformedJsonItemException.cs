/*
 * Exception for a malformed item in JSON input; the reader base throws it with the error text when
 * set to throw instead of collecting errors. The constructors only forward to
 * ApplicationException.
 */
using System;

namespace TELLARA.Exceptions
{
    using System.Runtime.Serialization;

    [Serializable()]
    public class TELLARAMalformedJsonItemException : ApplicationException
    {
        public TELLARAMalformedJsonItemException()
        {
        }

        public TELLARAMalformedJsonItemException(string message)
            : base(message)
        {
        }

        protected TELLARAMalformedJsonItemException(SerializationInfo info, StreamingContext context)
            :base(info, context)
        {
        }

        public TELLARAMalformedJsonItemException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
