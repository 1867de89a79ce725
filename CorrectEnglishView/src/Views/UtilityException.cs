/*
 * Exception type that wraps an underlying failure with a message.
 */
using System;

namespace VelteVel.Views
{
    class UtilityException : Exception
    {
        public UtilityException(String message, Exception innerException) 
            : base(message, innerException) {}
    }
}
