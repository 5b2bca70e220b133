/*
 * Tests MockAsyncCollection over a list. The first load fills the collection from the source,
 * raises change notifications, sets the loaded flags and reports the estimated count. Later loads
 * return the held items until a reload is asked for.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Paging;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class PagingTests
    {
        [Fact]
        public async Task LoadFillsTheCollectionAndMarksItLoaded()
        {
            var source = new List<string> { "a", "b", "c" };
            var collection = new MockAsyncCollection<string>(source);
            var resets = 0;
            // Counts every CollectionChanged notification, of any kind.
            collection.CollectionChanged += (sender, e) => resets++;

            var items = await collection.LoadAsync();

            Assert.Equal(source, items);
            Assert.Equal(source, collection.ToList());
            Assert.True(collection.IsLoaded);
            Assert.False(collection.IsLoading);
            Assert.Equal(3, collection.EstimatedTotalCount);
            Assert.True(resets > 0);
        }

        [Fact]
        public async Task OnlyAReloadFetchesAgain()
        {
            var source = new List<string> { "a" };
            var collection = new MockAsyncCollection<string>(source);
            await collection.LoadAsync();

            // The source grows after loading, but a plain LoadAsync still returns the single item
            // it holds.
            source.Add("b");
            Assert.Single(await collection.LoadAsync());

            // Only reload: true fetches the source again, bringing the count to 2.
            Assert.Equal(new[] { "a", "b" }, await collection.LoadAsync(reload: true));
            Assert.Equal(2, collection.Count);
        }
    }
}
