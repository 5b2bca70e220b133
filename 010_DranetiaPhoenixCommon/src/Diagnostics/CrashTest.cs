using System;
using System.Diagnostics;

namespace Dranetia.Phoenix.Common.Diagnostics
{
    /// <summary>
    /// used for triggering throwing an exception with about a given percentage chance first launched with that Percentage.
    /// </summary>
    public class CrashTest
    {
        private readonly int _percentage;
        private readonly Exception _exception;
        private readonly Random _random;

        /// <summary>
        /// The Crash Test constructor.
        /// </summary>
        /// <param name="approximatePercentage">Approximate percentage chance of triggering the exception. Valid numbers are between 0 and 100 inclusive.</param>
        /// <param name="toThrow">The Kind of exception to throw</param>
        public CrashTest(int approximatePercentage, Exception toThrow)
        {
            _percentage = approximatePercentage;
            _exception = toThrow;
            // Seeding from a new Guid keeps instances created in quick succession from sharing a
            // sequence, as a clock-based seed could.
            _random = new Random(Guid.NewGuid().GetHashCode());
        }

        /// <summary>
        /// Cause the exception with approximately the same chance as the percentage passed into the constructor.
        /// </summary>
        public void Trigger()
        {
            int rand = _random.Next(0, 99);
            // A percentage of 0 never throws.
            if (rand < _percentage)
                ThrowException();
        }

        /// <summary>
        /// Calls to this method are removed from non-DEBUG builds, so Trigger never throws there.
        /// </summary>
        [Conditional("DEBUG")]
        private void ThrowException()
        {
            throw _exception;
        }
    }
}
