/*
 * With the flag true, milliseconds follow a dot as three digits; a zero day count is left out and
 * one day adds a "1." prefix.
 */
using System;
using Dranetia.Phoenix.Common.Converters;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class TimeSpanToStringConverterTests
    {
        [Fact]
        public void MillisecondsFollowADot()
        {
            Assert.Equal("01:02:03.004", TimeSpanToStringConverter.TimeSpanToString(new TimeSpan(0, 1, 2, 3, 4), true));
            Assert.Equal("1.01:02:03.004", TimeSpanToStringConverter.TimeSpanToString(new TimeSpan(1, 1, 2, 3, 4), true));
        }
    }
}
