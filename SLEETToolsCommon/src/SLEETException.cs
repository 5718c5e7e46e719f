/*
 * Declares the exception the tools throw for their own failures. Its constructors can format the
 * message from arguments, wrap an inner exception, or store a SLEETErrorCodes value.
 */
using System;

namespace SLEETTools.Common
{
    [Serializable]
    public class SLEETException : Exception
    {
        public SLEETException() : base()
        {
        }

        public SLEETException(string message) : base(message)
        {
        }

        /// <summary>
        /// string.Format throws FormatException if the format is malformed or refers to more
        /// arguments than are passed.
        /// </summary>
        public SLEETException(string format, params object[] args) : base(string.Format(format, args))
        {
        }

        /// <summary>
        /// Keeps the error code in HResult.
        /// </summary>
        public SLEETException(string message, SLEETErrorCodes errorCode) : base(message)
        {
            HResult = (int)errorCode;
        }

        public SLEETException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// The inner exception comes before the format arguments because a params parameter must be
        /// last.
        /// </summary>
        public SLEETException(string format, Exception innerException, params object[] args) : base(string.Format(format, args), innerException)
        {
        }
    }
}
