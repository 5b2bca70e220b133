/*
 * Checks that the SnapshotTypes values PNG and JPEG differ and that PNG prints as "PNG".
 */
using Dranetia.Phoenix.Common.Model;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class SnapshotTypesTests
    {
        [Fact]
        public void PngIsToldApartFromJpeg()
        {
            Assert.NotEqual(SnapshotTypes.JPEG, SnapshotTypes.PNG);
            Assert.Equal("PNG", SnapshotTypes.PNG.ToString());
        }
    }
}
