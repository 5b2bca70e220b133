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
// 002's alarm list shows its events through the list's default view (CollectionViewSource, ListCollectionView), which
// filters and sorts them by their properties and keeps the current item; nothing groups them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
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

    public static class CollectionViewSource
    {
        private static readonly ConditionalWeakTable<object, ICollectionView> Views = new ConditionalWeakTable<object, ICollectionView>();

        public static ICollectionView GetDefaultView(object source)
        {
            return Views.GetValue(source, list => new ListCollectionView((IList)list));
        }
    }

    public class ListCollectionView : ICollectionView
    {
        private readonly IList _source;
        private List<object> _items = new List<object>();
        private Predicate<object> _filter;
        private int _position = -1;

        public ListCollectionView(IList list)
        {
            _source = list;
            ((INotifyCollectionChanged)SortDescriptions).CollectionChanged += (sender, e) => Refresh();
            if (list is INotifyCollectionChanged changing)
            {
                changing.CollectionChanged += OnSourceChanged;
            }

            Refresh();
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public event EventHandler CurrentChanged;

        public event CurrentChangingEventHandler CurrentChanging { add { } remove { } }

        public int Count => _items.Count;

        public Predicate<object> Filter
        {
            get => _filter;
            set
            {
                _filter = value;
                Refresh();
            }
        }

        public SortDescriptionCollection SortDescriptions { get; } = new SortDescriptionCollection();

        public IEnumerable SourceCollection => _source;

        public object CurrentItem => _position >= 0 && _position < _items.Count ? _items[_position] : null;

        public int CurrentPosition => _position;

        public bool IsCurrentAfterLast => _position >= _items.Count;

        public bool IsCurrentBeforeFirst => _position < 0;

        public bool IsEmpty => _items.Count == 0;

        public bool CanFilter => true;

        public bool CanSort => true;

        public bool CanGroup => false;

        public CultureInfo Culture { get; set; }

        public ObservableCollection<GroupDescription> GroupDescriptions => null;

        public ReadOnlyObservableCollection<object> Groups => null;

        public IEnumerator GetEnumerator() => _items.GetEnumerator();

        public bool Contains(object item) => _items.Contains(item);

        public IDisposable DeferRefresh() => throw new NotSupportedException();

        public bool MoveCurrentTo(object item) => MoveCurrentToPosition(_items.IndexOf(item));

        public bool MoveCurrentToFirst() => MoveCurrentToPosition(0);

        public bool MoveCurrentToLast() => MoveCurrentToPosition(_items.Count - 1);

        public bool MoveCurrentToNext() => MoveCurrentToPosition(_position + 1);

        public bool MoveCurrentToPrevious() => MoveCurrentToPosition(_position - 1);

        public bool MoveCurrentToPosition(int position)
        {
            _position = Math.Max(-1, Math.Min(position, _items.Count));
            CurrentChanged?.Invoke(this, EventArgs.Empty);
            return CurrentItem != null;
        }

        /// <summary>Filters and sorts the whole list again.</summary>
        public void Refresh()
        {
            var current = CurrentItem;
            _items = Sorted(_source.Cast<object>().Where(Passes));
            _position = current != null && _items.Contains(current) ? _items.IndexOf(current) : Math.Min(0, _items.Count - 1);
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>As in WPF, only the items added are filtered; the items already in view stay until Refresh.</summary>
        private void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                Refresh();
                return;
            }

            var current = CurrentItem;
            var removed = e.OldItems?.Cast<object>().ToList() ?? new List<object>();
            var added = e.NewItems?.Cast<object>().Where(Passes) ?? Enumerable.Empty<object>();
            _items = Sorted(_items.Where(item => !removed.Contains(item)).Concat(added));
            _position = current != null && _items.Contains(current) ? _items.IndexOf(current) : Math.Min(_position, _items.Count);
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        private bool Passes(object item) => _filter == null || _filter(item);

        private List<object> Sorted(IEnumerable<object> items)
        {
            IOrderedEnumerable<object> ordered = null;
            foreach (var sort in SortDescriptions)
            {
                Func<object, object> key = item => item.GetType().GetProperty(sort.PropertyName).GetValue(item);
                var ascending = sort.Direction == ListSortDirection.Ascending;
                ordered = ordered == null
                    ? (ascending ? items.OrderBy(key) : items.OrderByDescending(key))
                    : (ascending ? ordered.ThenBy(key) : ordered.ThenByDescending(key));
            }

            return (ordered ?? items).ToList();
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
