using System;
using System.Runtime.Serialization;

namespace Privobex.ProGet
{
    /// <summary>
    /// Thrown when an operation is performed that requires a valid package file or stream.
    /// </summary>
    [Serializable]
    public class InvalidPackageException : Exception
    {
        public InvalidPackageException() 
        {
        }
        public InvalidPackageException(string message) : base(message) { }
        public InvalidPackageException(string message, Exception inner) : base(message, inner) { }
        protected InvalidPackageException(
          SerializationInfo info,
          StreamingContext context) : base(info, context) { }
    }
}
