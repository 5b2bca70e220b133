/*
 * Checks that RemoveRange(1, 2) removes the two items from index 1, "b" and "c".
 */
using Dranetia.Phoenix.Common.Collections;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class ObservableListTests
    {
        [Fact]
        public void RemoveRangeRemovesTheAdjacentItems()
        {
            var list = new ObservableList<string>(new[] { "a", "b", "c", "d" });

            list.RemoveRange(1, 2);

            Assert.Equal(new[] { "a", "d" }, list);
        }
    }
}
