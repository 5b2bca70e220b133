/*
 * Checks that DictionaryEqual treats two null values as equal and a null value as unequal to a
 * string, without throwing.
 */
using System.Collections.Generic;
using Dranetia.Phoenix.Common.Extensions;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class DictionaryExtensionsTests
    {
        [Fact]
        public void ANullValueIsComparedWithoutThrowing()
        {
            var withNull = new Dictionary<string, string> { ["filter"] = null };

            Assert.True(withNull.DictionaryEqual(new Dictionary<string, string> { ["filter"] = null }));
            Assert.False(withNull.DictionaryEqual(new Dictionary<string, string> { ["filter"] = "door" }));
        }
    }
}
