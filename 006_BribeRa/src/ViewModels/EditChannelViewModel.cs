/*
 * Backs the dialog that renames a channel. It edits a separate copy of the display name, enables
 * Save only while that name passes IsValid, copies it back to the model on Save, and closes the
 * window with a dialog result. Cancel leaves the model unchanged.
 */
using DalriMex.Extensions;
using BribeRa.Models;
using Dranetia.Phoenix.Common.Interfaces;
using Prism.Commands;

namespace BribeRa.ViewModels
{
    public class EditChannelViewModel : BaseViewModel
    {
        private string _channelDisplayName;
        private ApuChannelModel _apuChannel;

        public DelegateCommand<ICloseable> CancelCommand { get; }
        public DelegateCommand<ICloseable> SaveCommand { get; }

        public ApuChannelModel ApuChannel
        {
            get => _apuChannel;
            set => SetProperty(ref _apuChannel, value);
        }

        public string ChannelDisplayName
        {
            get => _channelDisplayName;
            // The null check is needed because the constructor sets ChannelDisplayName before
            // SaveCommand exists.
            set => SetProperty(ref _channelDisplayName, value, () => SaveCommand?.RaiseCanExecuteChanged());
        }

        public EditChannelViewModel(ApuChannelModel apuChannel)
        {
            ApuChannel = apuChannel;
            ChannelDisplayName = apuChannel.DisplayName;

            CancelCommand = new DelegateCommand<ICloseable>(ExecuteCancelCommand);
            SaveCommand = new DelegateCommand<ICloseable>(ExecuteSaveCommand, _ => ChannelDisplayName.IsValid());
        }

        private void ExecuteCancelCommand(ICloseable window)
        {
            // A false result lets the code that opened the dialog tell a cancel apart from a save.
            window.DialogResult = false;
            window.Close();
        }

        private void ExecuteSaveCommand(ICloseable window)
        {
            // The model is written only when the name really differs, so an unchanged save does
            // not set the property.
            if (ApuChannel.DisplayName != ChannelDisplayName)
            {
                ApuChannel.DisplayName = ChannelDisplayName;
            }

            window.DialogResult = true;
            window.Close();
        }
    }
}
