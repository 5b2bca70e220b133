/*
 * Backs the panel's top bar. Close asks the PDK to shut down. Options opens a modal OptionsWindow
 * and publishes OptionsUpdated only when the dialog returns true. The two move commands anchor the
 * panel left or right: each applies the updated PluginPositionInfo through the PDK, saves settings
 * without awaiting, then publishes MovedLeftEvent or MovedRightEvent.
 */
using IxdeNor.Extensions;
using IxdeNor.Services.VxSdk;
using EvviNo.Events;
using EvviNo.Services.Pdk;
using EvviNo.Services.Pdk.Types;
using EvviNo.Types;
using EvviNo.Windows;
using Prism.Commands;

namespace EvviNo.ViewModels
{
    internal class TopViewModel : BaseViewModel
    {
        #region Members
        private readonly IPdkSvc _pdk;

        private readonly IVxSdkSvc _vxSdk;

        #endregion Members

        #region Properties
        public DelegateCommand CloseCmd { get; }

        public DelegateCommand OptionsCmd { get; }

        public DelegateCommand MoveLeftCmd { get; }

        public DelegateCommand MoveRightCmd { get; }
        #endregion Properties

        #region Constructor
        public TopViewModel(IPdkSvc pdk, IVxSdkSvc vxSdk)
        {
            _pdk = pdk;
            _vxSdk = vxSdk;

            CloseCmd = new DelegateCommand(OnClose);
            OptionsCmd = new DelegateCommand(OnOptions);
            MoveLeftCmd = new DelegateCommand(OnMoveLeft);
            MoveRightCmd = new DelegateCommand(OnMoveRight);
        }
        #endregion Constructor

        #region Methods
        private void OnClose()
        {
            _pdk.Shutdown();
        }

        private void OnOptions()
        {
            var window = new OptionsWindow();

            // ShowDialog blocks until the window closes; a false or null result publishes nothing.
            var value = window.ShowDialog();

            if (value == true)
            {
                EventAggregator.GetEvent<OptionsUpdated>().Publish();
            }
        }

        private void OnMoveLeft()
        {
            // Only AnchorType is assigned here; the saved width carries over unchanged.
            Utils.I.Settings.PluginPositionInfo.AnchorType = AnchorTypes.Left;

            _pdk.SetPositionInfo(Utils.I.Settings.PluginPositionInfo);

            Utils.I.SaveSettings().RunAsync();

            EventAggregator.GetEvent<MovedLeftEvent>().Publish();
        }

        private void OnMoveRight()
        {
            Utils.I.Settings.PluginPositionInfo.AnchorType = AnchorTypes.Right;

            _pdk.SetPositionInfo(Utils.I.Settings.PluginPositionInfo);

            Utils.I.SaveSettings().RunAsync();

            EventAggregator.GetEvent<MovedRightEvent>().Publish();
        }
        #endregion Methods
    }
}
