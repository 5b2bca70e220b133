using System;

namespace Dranetia.Phoenix.Common.Diagnostics
{
    /// <summary>
    /// Argument checks that throw the standard argument exceptions.
    /// </summary>
    public static class Verify
    {
        public static void NotNull<T>(T value, string paramName)
        {
            // A non-nullable value type never throws here.
            if (value == null)
                throw new ArgumentNullException(paramName);
        }

        public static void InRange<T>(T value, bool isInRange, string paramName)
        {
            // The caller does the range check itself. The value is carried into the exception as
            // its actual value.
            if (!isInRange)
                throw new ArgumentOutOfRangeException(paramName, value, null);
        }
    }
}
