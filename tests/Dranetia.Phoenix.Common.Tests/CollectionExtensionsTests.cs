/*
 * Checks that ToSet called on an existing HashSet builds a set with the given comparer, so "DOOR"
 * matches "Door".
 */
using System;
using System.Collections.Generic;
using Dranetia.Phoenix.Common.Extensions;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class CollectionExtensionsTests
    {
        [Fact]
        public void ToSetUsesTheGivenComparerOnAHashSet()
        {
            var set = new HashSet<string> { "Door" }.ToSet(StringComparer.OrdinalIgnoreCase);

            Assert.Contains("DOOR", set);
        }
    }
}
