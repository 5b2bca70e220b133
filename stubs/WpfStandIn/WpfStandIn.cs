// Stand-in for the WPF types that the client's non-visual path names, for runs under Mono, which has no WPF:
// SerBookmarkManager.ClientChanged reads Application.Current and calls BindingOperations.EnableCollectionSynchronization,
// SerDataSource keeps its last snapshot in a BitmapImage field, and SerClip makes each snapshot a BitmapFrame whose
// metadata takes the image time (DateTaken). 019's start (under Mono) and the tests hand this code over when
// PresentationFramework or PresentationCore is asked for; with no application the bookmark collection is set up on
// the calling thread, as in a console host. Snapshots (images) are not decoded or drawn; a frame keeps its metadata.
using System.Collections;
using System.Collections.ObjectModel;
using System.IO;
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

namespace System.Windows.Media
{
    public abstract class ImageSource
    {
        public virtual ImageMetadata Metadata => null;
    }

    public abstract class ImageMetadata
    {
    }

    public class ColorContext
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public enum BitmapCreateOptions
    {
        None = 0,
        DelayCreation = 2
    }

    public enum BitmapCacheOption
    {
        Default = 0
    }

    public class BitmapSource : ImageSource
    {
    }

    public class BitmapFrame : BitmapSource
    {
        private readonly BitmapMetadata _metadata;

        private BitmapFrame(BitmapMetadata metadata)
        {
            _metadata = metadata;
        }

        public override ImageMetadata Metadata => _metadata;

        public BitmapSource Thumbnail => null;

        public ReadOnlyCollection<ColorContext> ColorContexts => null;

        public static BitmapFrame Create(Stream bitmapStream, BitmapCreateOptions createOptions, BitmapCacheOption cacheOption)
        {
            return new BitmapFrame(new BitmapMetadata());
        }

        public static BitmapFrame Create(BitmapSource source, BitmapSource thumbnail, BitmapMetadata metadata, ReadOnlyCollection<ColorContext> colorContexts)
        {
            return new BitmapFrame(metadata);
        }
    }

    public class BitmapMetadata : ImageMetadata
    {
        public string DateTaken { get; set; }

        public BitmapMetadata Clone()
        {
            return new BitmapMetadata { DateTaken = DateTaken };
        }
    }

    public class BitmapImage : BitmapSource
    {
    }
}
