using BribeRa.Models;
using BribeRa.Views;
using Prism.Commands;
using Prism.Regions;

namespace BribeRa.ViewModels
{
    /// <summary>
    /// Edits the APU handed over as selected_apu in place (its display name and which of its events
    /// are forwarded); Save goes back to PrimaryView with apu_edited, which saves the settings.
    /// </summary>
    internal class EditApuViewModel : BaseViewModel
    {
        private ApuModel _apu;

        public EditApuViewModel()
        {
            EditChannelCommand = new DelegateCommand<ApuChannelModel>(ExecuteEditChannelCommand);
            SaveCommand = new DelegateCommand(ExecuteSaveCommand);
        }

        public ApuModel Apu
        {
            get => _apu;
            set => SetProperty(ref _apu, value);
        }

        public DelegateCommand<ApuChannelModel> EditChannelCommand { get; }
        public DelegateCommand SaveCommand { get; }

        private void ExecuteEditChannelCommand(ApuChannelModel channel)
        {
            var view = new EditChannelWindow(new EditChannelViewModel(channel)) { Owner = MainWindow.Instance };
            view.ShowDialog();
        }

        private void ExecuteSaveCommand()
        {
            RegionMgr.RequestNavigate(Const.RegionBodyName, nameof(PrimaryView), new NavigationParameters
            {
                {Const.ParamKeyApuEdited, Apu}
            });
        }

        public override void OnNavigatedTo(NavigationContext navigationContext)
        {
            Apu = navigationContext.Parameters.GetValue<ApuModel>(Const.ParamKeySelectedApu);
            base.OnNavigatedTo(navigationContext);
        }
    }
}
