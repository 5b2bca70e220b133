/*
 * Exception with an optional message and inner exception, both passed to the base Exception.
 */
using System;

namespace Dranetia.Phoenix.DataTypes.Exceptions
{
    public class EntityTooLargeException : Exception
    {
        public EntityTooLargeException(string message = "", Exception ex = null): base(message, ex)
        {
            
        }
    }
}
