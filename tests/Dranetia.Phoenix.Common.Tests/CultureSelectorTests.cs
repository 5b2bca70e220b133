/*
 * Checks that GetLocalizationCulture returns the invariant culture as the same instance.
 */
using System.Globalization;
using Dranetia.Phoenix.Common.Windows;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class CultureSelectorTests
    {
        [Fact]
        public void TheInvariantCultureIsLeftUnchanged()
        {
            Assert.Same(CultureInfo.InvariantCulture, new CultureSelector().GetLocalizationCulture(CultureInfo.InvariantCulture));
        }
    }
}
