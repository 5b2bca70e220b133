// Stand-in for the WPF types that the non-visual paths name, for runs under Mono, which has no WPF:
// SerBookmarkManager.ClientChanged reads Application.Current and calls BindingOperations.EnableCollectionSynchronization,
// SerDataSource keeps its last snapshot in a BitmapImage field, and SerClip makes each snapshot a BitmapFrame whose
// metadata takes the image time (DateTaken); 017's status screen re-evaluates its commands on
// Application.Current.Dispatcher, and the WPF RelayCommand asks CommandManager to requery. 019's start and its tests
// call MonoHandOver.Start, which hands this code over when PresentationFramework or PresentationCore is asked for; an
// assembly that compiles this file in calls it as it is loaded, before any of its code can name a WPF type.
// With no application the bookmark collection is set up on the calling thread, as in a console host; an application
// created here has the dispatcher of the thread that creates it. Snapshots (images) are not decoded or drawn (a frame
// keeps its metadata), no window is shown.
// 008's event viewer captions the situation categories through an IValueConverter, and reading 010's strings reads
// that assembly's attributes, ThemeInfo among them; 010's dialog view models hold a Window and a WindowStartupLocation.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Windows.Threading;

namespace System.Windows
{
    public class Application : DispatcherObject
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }
    }

    public class Window : DispatcherObject
    {
    }

    public enum WindowStartupLocation
    {
        Manual,
        CenterScreen,
        CenterOwner
    }

    public enum ResourceDictionaryLocation
    {
        None,
        SourceAssembly,
        ExternalAssembly
    }

    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ThemeInfoAttribute : Attribute
    {
        public ThemeInfoAttribute(ResourceDictionaryLocation themeDictionaryLocation, ResourceDictionaryLocation genericDictionaryLocation)
        {
        }
    }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public static class BindingOperations
    {
        public static void EnableCollectionSynchronization(IEnumerable collection, object lockObject)
        {
        }
    }
}

namespace System.Windows.Input
{
    public static class CommandManager
    {
        public static void InvalidateRequerySuggested()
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

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace WpfStandIn
{
    public static class MonoHandOver
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        public static void Start()
        {
            if (Type.GetType("Mono.Runtime") != null)
                AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
                    args.Name.StartsWith("PresentationFramework,") || args.Name.StartsWith("PresentationCore,") ? typeof(MonoHandOver).Assembly : null;
        }
    }
}
