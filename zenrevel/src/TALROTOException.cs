/*
 * Defines an exception type deriving from Exception; every constructor forwards its arguments to
 * the matching base constructor, adding no fields or behavior.
 */
using System;

namespace zenrevel
{
    public class TALROTOException : Exception
    {
        public TALROTOException()
        {
        }

        public TALROTOException(string message)
            : base(message)
        {
        }

        public TALROTOException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Rebuilds an instance from serialized state during .NET runtime deserialization.
        /// </summary>
        protected TALROTOException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context
        )
            : base(info, context)
        {
        }
    }
}
