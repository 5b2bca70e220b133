using System;

namespace Dranetia.Phoenix.Common.Extensions
{
    /// <summary>
    /// Helpers on exceptions.
    /// </summary>
    public static class ExceptionExtensions
    {
        /// <summary>The innermost exception of the chain (the exception itself when it has no inner one).</summary>
        public static Exception GetInnerMostException(this Exception exception)
        {
            var innerMost = exception;
            while (innerMost?.InnerException != null)
                innerMost = innerMost.InnerException;
            return innerMost;
        }
    }
}
