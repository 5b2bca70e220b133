/*
 * Provides a high-visibility confirmation dialog whose view model adds formatted paragraphs, a
 * highlight flag and footer text to the base confirmation model. The caller hands the view model
 * to the dialog constructor, which makes it the DataContext before the XAML loads. The content
 * comes either from a plain string array, which becomes one bulleted paragraph, or from a
 * ready-made paragraph list.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dranetia.Phoenix.Common.Model;

namespace Dranetia.Phoenix.Common.Dialogs
{
    public partial class BulletedListConfirmationDialog : HighVisibilityDialog
    {
        #region Constructors
        public BulletedListConfirmationDialog() : base()
        {
            InitializeComponent();
        }

        public BulletedListConfirmationDialog(BulletedListConfirmationDialogViewModel viewModel) : base()
        {
            // Set before InitializeComponent so the XAML's bindings resolve against this view
            // model as soon as they are created.
            DataContext = viewModel;

            InitializeComponent();
        }

        #endregion //Constructors
    }

    public class BulletedListConfirmationDialogViewModel : ConfirmationDialogViewModel
    {
        #region Fields

        private bool _isHighlightedDialogText;
        private string _footerText;

        #endregion

        #region Constructors

        public BulletedListConfirmationDialogViewModel(string dialogTitle, string dialogText, string[] listText, params DialogButtonModel[] buttons) : base(dialogTitle, dialogText, buttons)
        {
            Paragraphs = new List<ResultFormatSetting>
            {
                // We'll always have a bulleted list in this formatter, so add it here. If we need more control in here we can overload this ctor.
                new ResultFormatSetting
                {
                    BulletedText = listText
                }
            };
        }

        public BulletedListConfirmationDialogViewModel(string dialogTitle, string dialogText, IList<ResultFormatSetting> paragraphs, params DialogButtonModel[] buttons) : base(dialogTitle, dialogText, buttons)
        {
            // The caller's list is stored by reference, not copied.
            Paragraphs = paragraphs;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Auto-property, so reassigning Paragraphs raises no change notification; set it before
        /// the dialog binds to it.
        /// </summary>
        public IList<ResultFormatSetting> Paragraphs { get; set; }

        public bool IsHighlightedDialogText
        {
            get => _isHighlightedDialogText;
            set => Set(ref _isHighlightedDialogText, value);
        }

        public string FooterText
        {
            get => _footerText;
            set => Set(ref _footerText, value);
        }

        #endregion
    }
}
