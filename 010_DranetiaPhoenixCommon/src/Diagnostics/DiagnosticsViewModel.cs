using Dranetia.Phoenix.Common.ViewModel;
using System;

using GalaSoft.MvvmLight.Command;
using Dranetia.Phoenix.Common.Logging;
using System.Windows;

namespace Dranetia.Phoenix.Common.Diagnostics
{
    /// <summary>
    /// The diagnostics view model.
    /// </summary>
    public class DiagnosticsViewModel : SeObservableObject
    {
        private readonly Func<string> _getDiagnostics;
        private string _diagnosticsString;

        /// <summary>
        /// getDiagnosticsString runs on every refresh, so it must not be null. isVisible is fixed
        /// for the life of this model.
        /// </summary>
        public DiagnosticsViewModel(Func<String> getDiagnosticsString, bool isVisible)
        {
            if (getDiagnosticsString == null)
            {
                throw new ArgumentNullException("getDiagnosticsString");
            }
            
            IsVisible = isVisible;
            _getDiagnostics = getDiagnosticsString;

            // Nothing is fetched until this command runs, so Diagnostics stays null until then.
            RefreshDiagnosticsCommand = new RelayCommand(() => { Diagnostics = _getDiagnostics(); });
            // Copy stays disabled until a refresh has produced a non-null value.
            CopyDiagnosticsCommand = new RelayCommand(ExecuteCopyDiagnosticsCommand, () => Diagnostics != null);
        }
        
        /// <summary>
        /// Command to refresh the application diagnostics
        /// </summary>
        public RelayCommand RefreshDiagnosticsCommand { get; private set; }

        /// <summary>
        /// Command to copy the application diagnostics
        /// </summary>
        public RelayCommand CopyDiagnosticsCommand { get; private set; }

        /// <summary>
        /// current diagnostics
        /// </summary>
        public string Diagnostics
        {
            get { return _diagnosticsString; }
            set
            {
                Set(ref _diagnosticsString, value, "Diagnostics");    
            }
        }

        /// <summary>
        /// Copies the application diagnostics to the clipboard
        /// </summary>
        private void ExecuteCopyDiagnosticsCommand()
        {
            // Clipboard access can fail, for example while another process holds it. The failure
            // is logged instead of escaping the command.
            try
            {
                Clipboard.SetText(Diagnostics);
            }
            catch (Exception ex)
            {
                Log.DebugException(ex);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the diagnostics text should be seen or not
        /// </summary>
        public bool IsVisible { get; private set; }
    }
}
