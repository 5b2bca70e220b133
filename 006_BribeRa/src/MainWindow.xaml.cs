using System;
using System.Windows;
using BribeRa.Messages;
using BribeRa.Utils;
using BribeRa.Utils.Logging;
using BribeRa.Views;
using Dranetia.Phoenix.Common.Dialogs;
using GalaSoft.MvvmLight.Messaging;
using Prism.Regions;

namespace BribeRa
{
    /// <summary>
    /// The shell: its body region shows PrimaryView first. Only one copy of the program runs; a
    /// second launch brings this window forward and exits. Closing it tells the program to clean up.
    /// </summary>
    public partial class MainWindow : RegularWindow
    {
        private SingleInstance _singleInstance;

        public MainWindow(IRegionManager regionManager)
        {
            var isFirstInstance = EnsureSingleInstance();
            Instance = this;
            InitializeComponent();
            // A second launch shuts down at once, without connecting to anything.
            if (isFirstInstance) regionManager.RequestNavigate(Const.RegionBodyName, nameof(PrimaryView));
        }

        /// <summary>The owner of the program's dialogs.</summary>
        public static MainWindow Instance { get; private set; }

        private bool EnsureSingleInstance()
        {
            try
            {
                _singleInstance = new SingleInstance();
                return true;
            }
            catch (Exception e)
            {
                Log.Exception(e);
                Application.Current.Shutdown();
                return false;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            Messenger.Default.Send(new ExitingMessage());
            _singleInstance?.Dispose();
            base.OnClosed(e);
        }
    }
}
