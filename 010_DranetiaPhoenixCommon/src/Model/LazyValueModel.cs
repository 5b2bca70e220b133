using System;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// A value that is known at once or fetched on first read: the first read of
    /// <see cref="Value"/> starts the fetch and gives default(T); when the fetch ends, Value
    /// changes (and raises PropertyChanged).
    /// </summary>
    public class LazyValueModel<T> : SeObservableObject
    {
        private readonly Func<Task<T>> _valueFactory;
        private Task _loading;
        private T _value;
        private bool _isLoaded;

        public LazyValueModel(T value)
        {
            _value = value;
            _isLoaded = true;
        }

        public LazyValueModel(Func<Task<T>> valueFactory)
        {
            _valueFactory = valueFactory ?? throw new ArgumentNullException(nameof(valueFactory));
        }

        public T Value
        {
            get
            {
                if (!_isLoaded && _loading == null)
                    _loading = LoadAsync();
                return _value;
            }
        }

        private async Task LoadAsync()
        {
            try
            {
                var value = await _valueFactory();
                Set(ref _value, value, nameof(Value));
            }
            catch (Exception ex)
            {
                Log.WarnException("Loading a lazy value failed.", ex);
            }
            finally
            {
                _isLoaded = true;
            }
        }
    }
}
