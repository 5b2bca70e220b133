// Stand-in for the WPF types that the client's non-visual path names, for runs under Mono, which has no WPF:
// SerBookmarkManager.ClientChanged reads Application.Current and calls BindingOperations.EnableCollectionSynchronization,
// and SerDataSource keeps its last snapshot in a BitmapImage field. 019's start (under Mono) and the tests hand this
// code over when PresentationFramework or PresentationCore is asked for; with no application the bookmark collection
// is set up on the calling thread, as in a console host. Snapshots (images) are not drawn.
using System.Collections;
using System.Windows.Threading;

namespace System.Windows
{
    public class Application : DispatcherObject
    {
        public static Application Current => null;
    }
}

namespace System.Windows.Data
{
    public static class BindingOperations
    {
        public static void EnableCollectionSynchronization(IEnumerable collection, object lockObject)
        {
        }
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapSource
    {
    }

    public class BitmapImage : BitmapSource
    {
    }
}
