/*
 * Checks ToMillisSinceEpoch on a UTC DateTime and on the NodaTime Instant of the same moment,
 * which must give the same count, and that a Local DateTime is refused with ArgumentException.
 */
using System;
using Dranetia.Phoenix.DataTypes.Extensions;
using NodaTime;
using Xunit;

namespace Dranetia.Phoenix.DataTypes.Tests
{
    public class TimeExtensionsTests
    {
        [Fact]
        public void InstantAndUtcTimeGiveMillisecondsSinceEpoch()
        {
            var utc = new DateTime(2020, 1, 2, 3, 4, 5, 678, DateTimeKind.Utc);

            Assert.Equal(1577934245678L, utc.ToMillisSinceEpoch());
            Assert.Equal(1577934245678L, Instant.FromDateTimeUtc(utc).ToMillisSinceEpoch());
        }

        [Fact]
        public void NonUtcTimeIsRejected()
        {
            Assert.Throws<ArgumentException>(() => new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Local).ToMillisSinceEpoch());
        }
    }
}
