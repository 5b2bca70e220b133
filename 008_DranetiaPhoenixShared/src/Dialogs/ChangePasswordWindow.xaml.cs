/*
 * Gives the password dialog's new-password box keyboard focus again each time that box raises
 * MaskingChanged.
 */
namespace Dranetia.Phoenix.Shared.Dialogs
{
    using Dranetia.Phoenix.Common.Dialogs;

    public partial class ChangePasswordWindow : HighVisibilityDialog
    {
        public ChangePasswordWindow() : base()
        {
            InitializeComponent();

            this.NewPasswordBox.MaskingChanged += this.NewPasswordBox_MaskingChanged;
        }

        private void NewPasswordBox_MaskingChanged()
        {
            this.NewPasswordBox.Focus();
        }
    }
}
