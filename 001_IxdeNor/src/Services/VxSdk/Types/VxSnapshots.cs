using System.Collections.Generic;

namespace IxdeNor.Services.VxSdk.Types
{
    /// <summary>
    /// JPEG frames of a clip and the time between two frames.
    /// </summary>
    public class VxSnapshots
    {
        public List<byte[]> Images { get; }

        public double DelayMs { get; }

        public VxSnapshots(List<byte[]> images, double delayMs)
        {
            Images = images;
            DelayMs = delayMs;
        }
    }
}
