namespace Dranetia.Phoenix.Common.Dialogs
{
    /// <summary>
    /// Interaction logic to display exit confirmation dialog.
    /// </summary>
    public partial class ShutdownConfirmationDialog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShutdownConfirmationDialog"/> class.
        /// </summary>
        public ShutdownConfirmationDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShutdownConfirmationDialog"/> class. 
        /// </summary>
        /// <param name="viewModel">The viewModel.</param>
        public ShutdownConfirmationDialog(ConfirmationDialogViewModel viewModel)
        {
            // DataContext is set before InitializeComponent so bindings resolve against the view
            // model on the first pass.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
