/*
 * Exception that takes a message and an inner exception and passes both unchanged to the base
 * Exception.
 */
using System;

namespace Dranetia.Phoenix.DataTypes.Exceptions
{
    public class ServiceUnavailableException : Exception
    {
        public ServiceUnavailableException(string message, Exception innerException): base(message, innerException)
        {
            
        }
    }
}
