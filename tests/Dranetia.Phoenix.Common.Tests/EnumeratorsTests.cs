/*
 * Tests the RangeEnumerable extensions on IList<T> and IList. One overload takes a start index and
 * count; the other runs from a start item up to a stop item. Several ranges are enumerated twice
 * to show a pass does not use up the range.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Dranetia.Phoenix.Common.Collections;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class EnumeratorsTests
    {
        [Fact]
        public void RangeFromANonzeroIndexYieldsCountItemsOnEveryPass()
        {
            IList<string> list = new[] { "a", "b", "c", "d", "e" };
            // Start index 1 and count 3 give "b", "c", "d".
            var range = list.RangeEnumerable(1, 3);

            Assert.Equal(new[] { "b", "c", "d" }, range.Select(t => t.Item1));
            Assert.Equal(new[] { "b", "c", "d" }, range.Select(t => t.Item1));
        }

        [Fact]
        public void UnboundRangeCanBeEnumeratedTwice()
        {
            IList<string> list = new[] { "a", "b", "c" };
            // From "a" up to the item at index 1 yields "a" and "b", so the stop item is included.
            var range = list.RangeEnumerable("a", list[1]);

            Assert.Equal(new[] { "a", "b" }, range.Select(t => t.Item1));
            Assert.Equal(new[] { "a", "b" }, range.Select(t => t.Item1));
        }

        [Fact]
        public void UnboundRangeEndsAtTheEndOfTheListWhenTheStopItemDoesNotFollow()
        {
            IList<string> list = new List<string> { "a", "b", "c" };
            // The stop item "a" lies before the start "b", so the range runs on to the end of the
            // list.
            Assert.Equal(new[] { "b", "c" }, list.RangeEnumerable("b", list[0]).Select(t => t.Item1));

            IList array = new[] { "a", "b", "c" };
            // The non-generic IList overload behaves the same when the stop item is not in the
            // list at all.
            Assert.Equal(new object[] { "b", "c" }, array.RangeEnumerable((object)"b", "z").Select(t => t.Item1));
        }
    }
}
