/*
 * Exception type for the WCF layer that adds only pass-through constructors to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace DranoRen.ErrorManager
{
    [Serializable]
    public class WCFException:Exception
    {
        public WCFException() : base() { }
        public WCFException(string message) : base(message) { }
        public WCFException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Used to rebuild a serialized instance, as [Serializable] exceptions require.
        /// </summary>
        public WCFException(SerializationInfo info, StreamingContext context) :base(info, context) { }
    }
}
