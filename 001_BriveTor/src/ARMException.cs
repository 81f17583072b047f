/*
 * Declares an exception type with the three standard constructors, each passing its message and
 * inner exception unchanged to Exception.
 */
using System;

namespace BriveTor
{
    #region ARMException

    public class ARMException: Exception
    {
        public ARMException()
        {
        }

        public ARMException(string message):
            base(message)
        {
        }

        public ARMException(string message, Exception innerException):
            base(message, innerException)
        {
        }
    }

    #endregion ARMException
}
