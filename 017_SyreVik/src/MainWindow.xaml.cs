/*
 * Holds the application's main window. The constructor takes a single-instance guard, builds the
 * show, close and loaded commands, and makes the window its own data context. A user's close only
 * hides the window. ShowCommand brings it back and CloseCommand ends the application. When the
 * window loads it starts the connections, and the guard is released once the window is finally
 * closed.
 */
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Threading;
using NLog;
using Dranetia.Phoenix.Common.Dialogs;
using Prism.Commands;
using System;
using System.ComponentModel;
using System.Windows;
using SyreVik.Utils;

namespace SyreVik
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : DialogWindow
    {
        #region Private Variables
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Stays null if creating the guard threw. OnClosed allows for that with a null-conditional
        /// dispose.
        /// </summary>
        private SingleInstance _singleInstance;
        #endregion
        #region Properties
        public DelegateCommand ShowCommand
        {
            get;
        }

        public DelegateCommand CloseCommand
        {
            get;
        }

        public DelegateCommand LoadedCommand
        {
            get;
        }
        #endregion
        public MainWindow()
        {
            // Runs before InitializeComponent. If it fails, Shutdown is only requested and the
            // rest of the constructor still runs.
            this.EnsureSingleInstance();
            this.InitializeComponent();
            this.ShowCommand = new DelegateCommand(this.ExecuteShowCommand);
            this.CloseCommand = new DelegateCommand(this.ExecuteCloseCommand);
            this.LoadedCommand = new DelegateCommand(this.ExecuteLoadedCommand);
            // XAML bindings to ShowCommand, CloseCommand and LoadedCommand resolve against the
            // window itself.
            this.DataContext = this;
        }

        #region Private Methods
        private void EnsureSingleInstance()
        {
            try
            {
                this._singleInstance = new SingleInstance();
            }
            catch (Exception e)
            {
                Log.Error(e, "Threw while EnsureSingleInstance");
                Application.Current.Shutdown();
            }
        }

        private async void ExecuteLoadedCommand()
        {
            // The video system connects first and the Pelrarix servers only after it completes; an
            // exception here escapes the async void handler unobserved by any caller.
            await ConnectionManager.ConnectVx();
            await ConnectionManager.ConnectPelrarix();
        }
        #endregion

        #region Window Actions
        protected override void OnClosed(EventArgs e)
        {
            this._singleInstance?.Dispose();
            base.OnClosed(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Every close request is cancelled and turned into a hide, so the process and its
            // connections keep running.
            e.Cancel = true;
            this.Hide();
            base.OnClosing(e);
        }

        private void ExecuteShowCommand()
        {
            this.Show();
            // Show alone does not undo a minimized state, so the window is restored before it is
            // activated.
            if (this.WindowState == WindowState.Minimized)
            {
                this.WindowState = WindowState.Normal;
            }
            this.Activate();
        }

        private void ExecuteCloseCommand()
        {
            // Ends the application explicitly, because closing the window never does.
            Application.Current.Shutdown();
        }
        #endregion
    }
}
