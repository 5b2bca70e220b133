/*
 * Base window for dialogs that ties a DialogViewModelBase DataContext, modal state and layout
 * rules to a templated window. When the DataContext changes, the view model's width is copied to
 * the window. Whenever that width or the templated footer changes, the window is widened until the
 * footer fits. On Loaded the window detects whether it was shown with ShowDialog, reports modal
 * dialogs to the modal dialog service, and may tie Topmost to the foreground service, which
 * Unloaded undoes. On closing, the view model's DialogResult is pushed into the window, and header
 * changes recompute HasHeaderContent.
 */
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Services.ForegroundApp;
using Dranetia.Phoenix.Common.Services.ModalDialog;
using Dranetia.Phoenix.Common.ViewModel;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Dialogs
{
    /// <summary>
    /// Base class for dialogs.  Dialogs that use this class properly should also use a view model that derives from <see cref="DialogViewModelBase" />.
    /// </summary>
    public abstract class DialogWindowBase : Components.ThemedWindow, ISupportModalDialogService
    {
        #region Fields

        /// <summary>
        /// Extra width added to the footer's width when MakeFooterFit computes the window's minimum
        /// width.
        /// </summary>
        private const int MIN_WIDTH_BUFFER = 40;

        /// <summary>
        /// Template part PART_FooterContent; stays null until OnApplyTemplate finds it, and footer
        /// fitting returns early while it is null.
        /// </summary>
        private Control _footer;
        /// <summary>
        /// True only while Topmost is bound to the foreground service, so Unloaded knows whether
        /// there is a binding to clear.
        /// </summary>
        private bool _topmostIsBound;
        /// <summary>
        /// Resolved once per window through TryResolve and possibly null; each use of either
        /// service is null-checked.
        /// </summary>
        private readonly IModalDialogService _modalDialogService =
            CommonViewModelLocator.TryResolve<IModalDialogService>();
        private readonly IForegroundAppService _foregroundAppService =
            CommonViewModelLocator.TryResolve<IForegroundAppService>();

        /// <summary>
        /// Private Window field read by reflection, looked up once for the type and used only by
        /// IsModal to tell whether the window was shown through ShowDialog.
        /// </summary>
        private static readonly System.Reflection.FieldInfo ShowAsDialogFieldInfo =
            typeof(Window).GetField("_showingAsDialog", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        #endregion //Fields

        #region Dependency Properties

        /// <summary>
        /// The four header properties registered with OnHeaderChanged (HeaderText,
        /// HeaderTextContent, HeaderBrandingContent, HeaderMessage) recompute HasHeaderContent
        /// whenever they change.
        /// </summary>
        public static readonly DependencyProperty HeaderTextProperty =
            DependencyProperty.Register("HeaderText", typeof(string), typeof(DialogWindowBase), new FrameworkPropertyMetadata(String.Empty, OnHeaderChanged));

        public static readonly DependencyProperty HeaderTextContentProperty =
            DependencyProperty.Register("HeaderTextContent", typeof(object), typeof(DialogWindowBase), new FrameworkPropertyMetadata(null, OnHeaderChanged));

        public static readonly DependencyProperty HeaderBrandingContentProperty =
            DependencyProperty.Register("HeaderBrandingContent", typeof(object), typeof(DialogWindowBase), new FrameworkPropertyMetadata(null, OnHeaderChanged));

        /// <summary>
        /// HeaderRefreshButton, and HeaderTextEmphasis below, have no change callback and do not
        /// count toward HasHeaderContent.
        /// </summary>
        public static readonly DependencyProperty HeaderRefreshButtonProperty =
            DependencyProperty.Register("HeaderRefreshButton", typeof(object), typeof(DialogWindowBase));

        public static readonly DependencyProperty HeaderTextEmphasisProperty =
            DependencyProperty.Register("HeaderTextEmphasis", typeof(string), typeof(DialogWindowBase), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty HeaderMessageProperty =
            DependencyProperty.Register("HeaderMessage", typeof(string), typeof(DialogWindowBase), new FrameworkPropertyMetadata(null, OnHeaderChanged));

        public static readonly DependencyProperty IsHeaderVisibleProperty =
            DependencyProperty.Register("IsHeaderVisible", typeof(bool), typeof(DialogWindowBase), new FrameworkPropertyMetadata(true));

        public static readonly DependencyProperty FooterContentProperty =
            DependencyProperty.Register("FooterContent", typeof(object), typeof(DialogWindowBase));

        public static readonly DependencyProperty FooterContentTemplateProperty =
            DependencyProperty.Register("FooterContentTemplate", typeof(DataTemplate), typeof(DialogWindowBase));

        public static readonly DependencyProperty IsFooterLineVisibleProperty =
            DependencyProperty.Register("IsFooterLineVisible", typeof(bool), typeof(DialogWindowBase), new FrameworkPropertyMetadata(true));

        public static readonly DependencyProperty FooterHorizontalAlignmentProperty =
            DependencyProperty.Register("FooterHorizontalAlignment", typeof(HorizontalAlignment), typeof(DialogWindowBase), new FrameworkPropertyMetadata(HorizontalAlignment.Right));

        public static readonly DependencyProperty OuterBorderBackgroundProperty =
            DependencyProperty.Register("OuterBorderBackground", typeof(Brush), typeof(DialogWindowBase), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty PaddingNoLinesProperty =
            DependencyProperty.Register("PaddingNoLines", typeof(Thickness), typeof(DialogWindowBase), new FrameworkPropertyMetadata(new Thickness()));

        public static readonly DependencyProperty IsDragMoveEnabledProperty =
            DependencyProperty.Register("IsDragMoveEnabled", typeof(Boolean), typeof(DialogWindowBase), new FrameworkPropertyMetadata(true));

        public static readonly DependencyProperty HeaderPaddingProperty =
            DependencyProperty.Register("HeaderPadding", typeof(Thickness), typeof(DialogWindowBase), new FrameworkPropertyMetadata(new Thickness()));

        public static readonly DependencyProperty FooterPaddingProperty =
            DependencyProperty.Register("FooterPadding", typeof(Thickness), typeof(DialogWindowBase), new FrameworkPropertyMetadata(new Thickness()));

        /// <summary>
        /// Defaults to true, but it is recalculated on Loaded and on each change of the four header
        /// properties, so the default holds only before either happens.
        /// </summary>
        public static readonly DependencyProperty HasHeaderContentProperty =
            DependencyProperty.Register("HasHeaderContent", typeof(bool), typeof(DialogWindowBase), new FrameworkPropertyMetadata(true));

        public static readonly DependencyProperty IsEditModeProperty =
             DependencyProperty.Register("IsEditMode", typeof(bool), typeof(DialogWindowBase), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty EditModeBorderThicknessProperty =
             DependencyProperty.Register("EditModeBorderThickness", typeof(Thickness), typeof(DialogWindowBase), new FrameworkPropertyMetadata(new Thickness()));

        public static readonly DependencyProperty EditModeBorderBrushProperty =
             DependencyProperty.Register("EditModeBorderBrush", typeof(Brush), typeof(DialogWindowBase), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty EditModeBorderMarginProperty =
             DependencyProperty.Register("EditModeBorderMargin", typeof(Thickness), typeof(DialogWindowBase), new FrameworkPropertyMetadata(new Thickness()));

        public static readonly DependencyProperty IsModalDialogProperty =
            DependencyProperty.Register("IsModalDialog", typeof(bool), typeof(DialogWindowBase), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Nullable with a null default; this class never sets it.
        /// </summary>
        public static readonly DependencyProperty IsMostRecentModalDialogProperty =
            DependencyProperty.Register("IsMostRecentModalDialog", typeof(bool?), typeof(DialogWindowBase), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty FooterCancelContentProperty =
            DependencyProperty.Register("FooterCancelContent", typeof(object), typeof(DialogWindowBase));

        public static readonly DependencyProperty FooterCancelContentTemplateProperty =
            DependencyProperty.Register("FooterCancelContentTemplate", typeof(DataTemplate), typeof(DialogWindowBase));

        /// <summary>
        /// Defaults to Left, opposite to FooterHorizontalAlignment's default of Right.
        /// </summary>
        public static readonly DependencyProperty FooterCancelHorizontalAlignmentProperty =
            DependencyProperty.Register("FooterCancelHorizontalAlignment", typeof(HorizontalAlignment), typeof(DialogWindowBase), new FrameworkPropertyMetadata(HorizontalAlignment.Left));

        #endregion // Dependency Properties

        #region Properties

        /// <summary>
        /// Consulted only for modal dialogs: when true, a modal window becomes topmost even if
        /// Topmost was not set.
        /// </summary>
        public bool ForceTopMost { get; set; } = true;

        #endregion //Properties


        #region Constructor

        public DialogWindowBase() : base()
        {
            // A left click not already handled starts a window drag when IsDragMoveEnabled is
            // true, and marks the event handled so it goes no further.
            MouseLeftButtonDown += (s, e) => { if (e.Handled) return; if (IsDragMoveEnabled) { DragMove(); e.Handled = true; } };
            DataContextChanged += DialogWindow_DataContextChanged;
            // These handlers run before any Loaded handler a subclass adds in its own constructor,
            // because the base constructor runs first.
            Loaded += DialogWindow_Loaded;
            Unloaded += DialogWindowBase_Unloaded;
        }

        /// <summary>
        /// Will display a topmost dialog only if "ForceTopMost" is set to true.
        /// The dialog will also only remain topmost if the app is active.
        /// </summary>
        private void DialogWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Non-modal windows keep whatever Topmost they already have; modal windows are also
            // made topmost when ForceTopMost is set.
            var doTopmost = Topmost;

            // Read here rather than in the constructor, because ShowDialog has not yet been called
            // when the window is constructed.
            if (IsModal)
            {
                doTopmost = ForceTopMost || Topmost;
                // Stored so OnActivated and OnDeactivated can test modal state without repeating
                // the reflection read in IsModal.
                IsModalDialog = true;

                // Only modal dialogs are announced, and the activation hooks report to the service
                // only when IsModalDialog was set true here.
                _modalDialogService?.OnModalDialogLoaded(this);
            }
            else
            {
                IsModalDialog = false;
            }

            if (doTopmost)
            {
                if (_foregroundAppService != null)
                {
                    // Binds Topmost to the service's IsAppActive, so the window's topmost state
                    // follows that value instead of staying fixed.
                    this.CreateBindingForProperty(TopmostProperty, "IsAppActive", _foregroundAppService);
                    _topmostIsBound = true;
                }
                else
                {
                    // Without the service, Topmost is simply set and stays on regardless of
                    // whether the app is active.
                    Topmost = doTopmost;
                }
            }

            // Computed once on load as well as in the change callback, so the stored default of
            // true is replaced by a value derived from the current header properties.
            UpdateHasHeaderContent();
        }

        private void DialogWindowBase_Unloaded(object sender, RoutedEventArgs e)
        {
            if (_topmostIsBound)
            {
                // Removing the binding stops the window tracking the service after unload;
                // resetting the flag lets a later Loaded bind again.
                BindingOperations.ClearBinding(this, TopmostProperty);
                _topmostIsBound = false;
            }
        }

        /// <summary>
        /// Null when DataContext is not a DialogViewModelBase, which every caller here checks for.
        /// </summary>
        protected DialogViewModelBase ViewModel => DataContext as DialogViewModelBase;


        private void DialogWindow_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Null when there is no view model, and the width is then left alone. Later changes to
            // DialogWidth are not followed, because this runs only when DataContext itself
            // changes.
            var dialogWidth = ViewModel?.DialogWidth;
            if (dialogWidth.HasValue)
            {
                Width = dialogWidth.Value;
                // The view model width may be narrower than the footer needs, so the footer check
                // runs right after and may widen the window again.
                MakeFooterFit();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (ViewModel != null)
            {
                try
                {
                    // Pushes null, true or false, as derived from ClickedButton, into
                    // Window.DialogResult, which is what ShowDialog returns to the caller.
                    DialogResult = ViewModel.DialogResult;
                }
                catch (InvalidOperationException) // If the user has closed the dialog using the X button, there is a chance that the DialogResult won't be set, and this will throw an exception.
                { }
            }

            // The base closing logic runs after the result is set, whether or not the assignment
            // threw.
            base.OnClosing(e);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Looked up after the base template is applied; a template without this part leaves
            // footer fitting disabled.
            _footer = GetTemplateChild("PART_FooterContent") as Control;
            if (_footer != null)
            {
                _footer.SizeChanged += Footer_SizeChanged;
                // Runs once immediately, because the DataContext width may have been applied
                // before the template existed, when MakeFooterFit returned early.
                MakeFooterFit();
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Tests the IsModalDialog flag set on Loaded rather than IsModal, so activations
            // before Loaded are not reported.
            if (IsModalDialog)
            {
                _modalDialogService?.OnModalDialogActivated(this);
            }
        }

        protected override void OnDeactivated(EventArgs e)
        {
            base.OnDeactivated(e);
            if (IsModalDialog)
            {
                _modalDialogService?.OnModalDialogDeactivated(this);
            }
        }

        private void Footer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Passes the footer's new width taken from the event arguments.
            MakeFooterFit(e.NewSize.Width);
        }

        /// <summary>
        /// Widens the window but never narrows it, until the footer plus MIN_WIDTH_BUFFER fits.
        /// Example: a 300-wide footer with Width 320 gives minWidth 340, so Width becomes 340; with
        /// Width 400 nothing changes. A NaN or 0 argument falls back to the footer's ActualWidth,
        /// and if that is also 0 or NaN nothing happens.
        /// </summary>
        private void MakeFooterFit(double newWidth = double.NaN)
        {
            if (_footer == null)
            {
                return;
            }

            // If footer is stretched horizontally, don't change the width...
            if (_footer.HorizontalAlignment == HorizontalAlignment.Stretch)
            {
                // A stretched footer's width follows the window's own width, so it gives no
                // separate minimum.
                return;
            }

            var footerWidth = newWidth;
            if (double.IsNaN(footerWidth) || footerWidth == 0)
            {
                footerWidth = _footer.ActualWidth;
            }

            if (footerWidth <= 0 || double.IsNaN(footerWidth))
            {
                return;
            }    

            var minWidth = footerWidth + MIN_WIDTH_BUFFER;
            // When Width is NaN, as for a window left to size itself, this comparison is false and
            // the width is not touched.
            if(Width < minWidth)
            {
                Width= minWidth;
            }
        }

        #endregion //Constructor

        #region Properties

        /// <summary>
        /// Returns true if this window was displayed as a modal dialog.
        /// </summary>
        public bool IsModal
        {
            get
            {
                try
                {
                    // Any failure reading the field, including a null FieldInfo when the field is
                    // not found, is logged through Log.DebugException and the window counts as not
                    // modal.
                    return Convert.ToBoolean(ShowAsDialogFieldInfo.GetValue(this));
                }
                catch (Exception ex)
                {
                    Log.DebugException(ex);
                    return false;
                }
            }
        }

        private void UpdateHasHeaderContent()
        {
            // True when either header string passes HasValue or either content object is non-null;
            // HeaderTextEmphasis and HeaderRefreshButton are not considered.
            HasHeaderContent = (HeaderText.HasValue() || HeaderMessage.HasValue() || HeaderTextContent != null || HeaderBrandingContent != null);
        }

        /// <summary>
        /// Auto-property with no change notification; nothing in this class reads or sets it.
        /// </summary>
        public ModalDialogShownByType ShownBy { get; set; }

        #endregion //Properties

        #region Dependency Properties


        /// <summary>
        /// Static callback shared by the four header properties; it casts the DependencyObject back
        /// to the window before recomputing.
        /// </summary>
        private static void OnHeaderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DialogWindowBase)?.UpdateHasHeaderContent();
        }

        public string HeaderText
        {
            get => (string)GetValue(HeaderTextProperty);
            set => SetValue(HeaderTextProperty, value);
        }

        public object HeaderTextContent
        {
            get => GetValue(HeaderTextContentProperty);
            set => SetValue(HeaderTextContentProperty, value);
        }

        public object HeaderBrandingContent
        {
            get => GetValue(HeaderBrandingContentProperty);
            set => SetValue(HeaderBrandingContentProperty, value);
        }

        public object HeaderRefreshButton
        {
            get => GetValue(HeaderRefreshButtonProperty);
            set => SetValue(HeaderRefreshButtonProperty, value);
        }

        public string HeaderTextEmphasis
        {
            get => (string)GetValue(HeaderTextEmphasisProperty);
            set => SetValue(HeaderTextEmphasisProperty, value);
        }

        public string HeaderMessage
        {
            get => (string)GetValue(HeaderMessageProperty);
            set => SetValue(HeaderMessageProperty, value);
        }

        public Boolean IsHeaderVisible
        {
            get => (Boolean)GetValue(IsHeaderVisibleProperty);
            set => SetValue(IsHeaderVisibleProperty, value);
        }

        public object FooterContent
        {
            get => GetValue(FooterContentProperty);
            set => SetValue(FooterContentProperty, value);
        }

        public DataTemplate FooterContentTemplate
        {
            get => GetValue(FooterContentTemplateProperty) as DataTemplate;
            set => SetValue(FooterContentTemplateProperty, value);
        }

        public bool IsFooterLineVisible
        {
            get => (bool)GetValue(IsFooterLineVisibleProperty);
            set => SetValue(IsFooterLineVisibleProperty, value);
        }

        public HorizontalAlignment FooterHorizontalAlignment
        {
            get => (HorizontalAlignment)GetValue(FooterHorizontalAlignmentProperty);
            set => SetValue(FooterHorizontalAlignmentProperty, value);
        }

        public Brush OuterBorderBackground
        {
            get => (Brush)GetValue(OuterBorderBackgroundProperty);
            set => SetValue(OuterBorderBackgroundProperty, value);
        }

        public Thickness PaddingNoLines
        {
            get => (Thickness)GetValue(PaddingNoLinesProperty);
            set => SetValue(PaddingNoLinesProperty, value);
        }

        public Boolean IsDragMoveEnabled
        {
            get => (Boolean)GetValue(IsDragMoveEnabledProperty);
            set => SetValue(IsDragMoveEnabledProperty, value);
        }

        public Thickness HeaderPadding
        {
            get => (Thickness)GetValue(HeaderPaddingProperty);
            set => SetValue(HeaderPaddingProperty, value);
        }

        public Thickness FooterPadding
        {
            get => (Thickness)GetValue(FooterPaddingProperty);
            set => SetValue(FooterPaddingProperty, value);
        }

        public Boolean HasHeaderContent
        {
            get => (Boolean)GetValue(HasHeaderContentProperty);
            set => SetValue(HasHeaderContentProperty, value);
        }

        public bool IsEditMode
        {
            get => (bool)GetValue(IsEditModeProperty);
            set => SetValue(IsEditModeProperty, value);
        }

        public Thickness EditModeBorderThickness
        {
            get => (Thickness)GetValue(EditModeBorderThicknessProperty);
            set => SetValue(EditModeBorderThicknessProperty, value);
        }

        public Brush EditModeBorderBrush
        {
            get => (Brush)GetValue(EditModeBorderBrushProperty);
            set => SetValue(EditModeBorderBrushProperty, value);
        }

        public Thickness EditModeBorderMargin
        {
            get => (Thickness)GetValue(EditModeBorderMarginProperty);
            set => SetValue(EditModeBorderMarginProperty, value);
        }

        /// <summary>
        /// Indicates this dialog is a modal dialog, used internally by ModalDialogService
        /// </summary>
        public bool IsModalDialog
        {
            get => (bool)GetValue(IsModalDialogProperty);
            set => SetValue(IsModalDialogProperty, value);
        }

        /// <summary>
        /// Indicates this dialog is the most-recently invoked modal dialog, used internally by ModalDialogService
        /// </summary>
        public bool? IsMostRecentModalDialog
        {
            get => (bool?)GetValue(IsMostRecentModalDialogProperty);
            set => SetValue(IsMostRecentModalDialogProperty, value);
        }

        /// <summary>
        /// Like footer content, but displays on the opposite side from footer content.
        /// </summary>
        public object FooterCancelContent
        {
            get => GetValue(FooterCancelContentProperty);
            set => SetValue(FooterCancelContentProperty, value);
        }

        public DataTemplate FooterCancelContentTemplate
        {
            get => GetValue(FooterCancelContentTemplateProperty) as DataTemplate;
            set => SetValue(FooterCancelContentTemplateProperty, value);
        }

        public HorizontalAlignment FooterCancelHorizontalAlignment
        {
            get => (HorizontalAlignment)GetValue(FooterCancelHorizontalAlignmentProperty);
            set => SetValue(FooterCancelHorizontalAlignmentProperty, value);
        }

        #endregion //Dependency Properties
    }
}
