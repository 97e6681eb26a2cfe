/*
 * Exception type with the four standard constructors, including the protected one that rebuilds
 * the exception from SerializationInfo during deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace SolneNia.Blender
{
    public class BlenderException : Exception
    {
        public BlenderException()
        {
        }

        public BlenderException(string message) : base(message)
        {
        }

        public BlenderException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected BlenderException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
