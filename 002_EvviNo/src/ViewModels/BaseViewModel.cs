using System.Windows.Threading;
using CommonServiceLocator;
using EvviNo.Events;
using EvviNo.Services.Pdk.Types;
using EvviNo.Types;
using Prism.Events;
using Prism.Mvvm;

namespace EvviNo.ViewModels
{
    /// <summary>
    /// Base of the panel's view models: busy flag, docking side, the UI thread's dispatcher and the
    /// event aggregator, taken from the service locator.
    /// </summary>
    internal abstract class BaseViewModel : BindableBase
    {
        private bool _isBusy;

        protected IEventAggregator EventAggregator { get; }

        /// <summary>
        /// Dispatcher of the thread that created the view model (the UI thread).
        /// </summary>
        protected Dispatcher Dispatcher { get; }

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value, RaiseCanExecuteChanged);
        }

        /// <summary>
        /// True while the panel is docked on the right of the screen.
        /// </summary>
        public bool IsRight => Utils.I.Settings.PluginPositionInfo.AnchorType == AnchorTypes.Right;

        protected BaseViewModel()
        {
            Dispatcher = Dispatcher.CurrentDispatcher;
            EventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();

            EventAggregator.GetEvent<OptionsUpdated>().Subscribe(OnOptionsUpdated);
            EventAggregator.GetEvent<MovedLeftEvent>().Subscribe(() => RaisePropertyChanged(nameof(IsRight)));
            EventAggregator.GetEvent<MovedRightEvent>().Subscribe(() => RaisePropertyChanged(nameof(IsRight)));
        }

        protected virtual void OnOptionsUpdated()
        {
        }

        protected virtual void RaiseCanExecuteChanged()
        {
        }
    }
}
