using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace Dranetia.Phoenix.Interfaces.Ptz
{
    /// <summary>
    /// Takes a still picture of the video a view shows.
    /// </summary>
    public interface ISnapshotter
    {
        Task<BitmapSource> TakeSnapshotAsync(CancellationToken cancellationToken, string fileName);
    }
}
