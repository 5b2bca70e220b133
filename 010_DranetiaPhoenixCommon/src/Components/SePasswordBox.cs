/*
 * A WPF password control whose template holds two inner editors, a PasswordBox for masked entry
 * and a TextBox for clear entry; IsMasked picks which one holds the text, and switching moves the
 * text across. A BoundPassword equal to EXISTING_PASSWORD_OBSCURED stands for an existing password
 * that is not revealed. That placeholder is cleared when the editor gets focus, put back if focus
 * leaves with nothing typed, and blocks clear-text display until the user enters something new.
 * Edits in either editor refresh IsClearTextAllowed and HasPassword and raise HasPasswordChanged.
 * Text, masking and BoundPassword changes take effect only after OnApplyTemplate has found the
 * template parts.
 */
using Dranetia.Phoenix.Common.Extensions;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dranetia.Phoenix.Common.Components
{
    [DebuggerDisplay("{MaskedText}")]
    public class SePasswordBox : Control, IHaveMaskedText
	{
		#region Const

		/// <summary>
		/// Placeholder text; MaskedText reports null while the editor holds exactly this string, so
		/// it never counts as a real password.
		/// </summary>
		public const string EXISTING_PASSWORD_OBSCURED = "••••••••";

		#endregion

		#region Members

		private PasswordBox _maskedPasswordBox;
		private TextBox _clearPasswordBox;
		/// <summary>
		/// Set at the end of OnApplyTemplate; until then Text reads null, ignores writes, and
		/// masking and BoundPassword changes are not applied.
		/// </summary>
		private bool _initialized;

		/// <summary>
		/// Remembers from GotFocus whether the placeholder was in play, so LostFocus knows whether
		/// to put it back.
		/// </summary>
		private bool _doLostFocusCheck;
		/// <summary>
		/// While true, Focus() returns without moving focus; set only around the placeholder
		/// restore in LostFocus.
		/// </summary>
		private bool _suppressFocus;

		#endregion Members

		#region Events

		public delegate void MaskingChangedEventHandler();

		public event MaskingChangedEventHandler MaskingChanged;

		#endregion

		#region Dependency Properties

		public static readonly DependencyProperty IsMaskedProperty = DependencyProperty.Register(nameof(IsMasked), typeof(bool), typeof(SePasswordBox), new FrameworkPropertyMetadata(true, IsMaskedChanged));

		public static readonly DependencyProperty BoundPasswordProperty = DependencyProperty.Register(nameof(BoundPassword), typeof(string), typeof(SePasswordBox), new FrameworkPropertyMetadata(null, BoundPasswordPropertyChanged));

		public static readonly DependencyPropertyKey HasPasswordKey = DependencyProperty.RegisterReadOnly(nameof(HasPassword), typeof(bool), typeof(SePasswordBox), new FrameworkPropertyMetadata(false));
		public static readonly DependencyProperty HasPasswordProperty = HasPasswordKey.DependencyProperty;

		public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register(nameof(MaxLength), typeof(int), typeof(SePasswordBox), new FrameworkPropertyMetadata());

		public static readonly DependencyProperty ConfirmPasswordProviderProperty = DependencyProperty.Register(nameof(ConfirmPasswordProvider), typeof(IHaveMaskedText), typeof(SePasswordBox), new FrameworkPropertyMetadata());

		public static readonly DependencyProperty ClearTextBoxStyleProperty = DependencyProperty.Register(nameof(ClearTextBoxStyle), typeof(Style), typeof(SePasswordBox), new FrameworkPropertyMetadata());

		public static readonly DependencyProperty MaskedTextBoxStyleProperty = DependencyProperty.Register(nameof(MaskedTextBoxStyle), typeof(Style), typeof(SePasswordBox), new FrameworkPropertyMetadata());

		public static readonly DependencyProperty IsClearTextAllowedProperty = DependencyProperty.Register(nameof(IsClearTextAllowed), typeof(bool), typeof(SePasswordBox), new FrameworkPropertyMetadata());

		#endregion Dependency Properties

		static SePasswordBox()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(SePasswordBox), new FrameworkPropertyMetadata(typeof(SePasswordBox)));
		}

		#region Init

		public SePasswordBox()
		{
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// The template must supply both named parts: the handlers below are attached without a
			// null check.
			_maskedPasswordBox = GetTemplateChild("PART_MaskedPasswordBox") as PasswordBox;
			_clearPasswordBox = GetTemplateChild("PART_ClearPasswordBox") as TextBox;

			_maskedPasswordBox.GotFocus += MaskedPasswordBox_GotFocus;
			_clearPasswordBox.GotFocus += MaskedPasswordBox_GotFocus;

			_maskedPasswordBox.LostFocus += MaskedPasswordBox_LostFocus;
			_clearPasswordBox.LostFocus += MaskedPasswordBox_LostFocus;

			_maskedPasswordBox.PasswordChanged += MaskedPasswordBox_PasswordChanged;
			_clearPasswordBox.TextChanged += ClearPasswordBox_TextChanged;

			_initialized = true;

			// Applies a BoundPassword set before the template existed, because
			// BoundPasswordPropertyChanged skipped it then. A placeholder is masked first so it is
			// never shown in clear.
			if (BoundPassword.HasValue())
			{
				if (IsBoundPasswordObscured)
				{
					IsMasked = true;
				}

				Text = BoundPassword;
			}

			HandleIsClearTextAllowed();
		}

		#endregion Init

		#region Event Handlers

		public event EventHandler HasPasswordChanged;

		/// <inheritdoc />
		protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
		{
			base.OnPreviewMouseWheel(e);
			e.IgnoreMouseWheelEvent(this);
		}

		#region Password Changed

		private void MaskedPasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
		{
			HandleIsClearTextAllowed();

			OnPasswordChanged();
		}

		private void HandleIsClearTextAllowed()
		{
			// Clear text is refused only while the bound value is the placeholder and nothing new
			// has been typed. For example, BoundPassword and Text both equal to the placeholder
			// give MaskedText null, so this is false; typing "abc" makes it true.
			IsClearTextAllowed = !IsBoundPasswordObscured || IsPasswordChanged;
		}

		private void ClearPasswordBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			HandleIsClearTextAllowed();

			OnPasswordChanged();
		}

		private void OnPasswordChanged()
		{
			// Whitespace-only input and the untouched placeholder, where MaskedText is null, both
			// count as no password.
			HasPassword = !string.IsNullOrWhiteSpace(MaskedText);
			HasPasswordChanged?.Invoke(this, new EventArgs());
		}
		#endregion Password Changed

		#region Lost/Got focus to handle existing warning message
		private void MaskedPasswordBox_GotFocus(object sender, RoutedEventArgs e)
		{
			// Decided on every focus, so a later LostFocus restores the placeholder only when the
			// bound password is the placeholder.
			_doLostFocusCheck = IsBoundPasswordObscured;

			if (IsBoundPasswordObscured && string.Equals(Text, EXISTING_PASSWORD_OBSCURED))
			{
				// Clears both editors, so the user starts typing into an empty field instead of
				// appending to the placeholder.
				Clear();
			}
		}

		private void MaskedPasswordBox_LostFocus(object sender, RoutedEventArgs e)
		{
			// Runs only when focus leaves with an empty editor; typed text is kept as it is.
			if (_doLostFocusCheck && !Text.HasValue())
			{
				// Set the text directly to avoid the check here this should not invoke any focus
				_suppressFocus = true;
				try
				{
					Text = EXISTING_PASSWORD_OBSCURED;
					// Placeholder text is written before masking; if the clear editor is active,
					// switching IsMasked then moves the placeholder into the PasswordBox.
					IsMasked = true;
				}
				finally
				{
					_suppressFocus = false;
				}
			}

			// Re-evaluates only when already in warning mode, so leaving focus can lift a warning
			// but never raise one.
			if (IsWarningMode)
			{
				UpdateIsWarningMode();
			}
		}
		#endregion Lost/Got focus to handle existing warning message

		#endregion Event Handlers

		#region Public Props

		#region MaskedText

		public string MaskedText
		{
			get
			{
				// See if we have an "existing password" that has not yet been changed
				var clearText = Text;
				if (string.Equals(clearText, EXISTING_PASSWORD_OBSCURED))
				{
					return null;
				}

				// No obscured text, so this is a new password! Return it
				return clearText;
			}
		}
		#endregion MaskedText

		#region IsMasked

		public bool IsMasked
		{
			get => (bool)GetValue(IsMaskedProperty);
			set => SetValue(IsMaskedProperty, value);
		}

		private void IsMasked_PropertyChanged()
		{
			if (!_initialized)
			{
				return;
			}

			if (!IsMasked)
			{
				// Text is copied into the newly active editor before the old one is emptied, so
				// only one editor holds the value at any time and Text reads from that one.
				_clearPasswordBox.Text = _maskedPasswordBox.Password;
				_maskedPasswordBox.Password = string.Empty;
			}
			else if (IsMasked)
			{
				_maskedPasswordBox.Password = _clearPasswordBox.Text;
				_clearPasswordBox.Text = string.Empty;
			}

			MaskingChanged?.Invoke();
		}
		public static void IsMaskedChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
		{
			(dependencyObject as SePasswordBox).IsMasked_PropertyChanged();
		}
		#endregion IsMasked

		public void Focus()
		{
			if (_suppressFocus)
			{
				return;
			}

			if (IsMasked)
			{
				_maskedPasswordBox.DispatcherFocus(Dispatcher);
			}
			else
			{
				_clearPasswordBox.DispatcherFocus(Dispatcher);
			}
		}

		public void SelectAll()
		{
			if (IsMasked)
			{
				_maskedPasswordBox.SelectAll();
			}
			else
			{
				_clearPasswordBox.SelectAll();
			}
		}

		#region Text

		public string Text
		{
			get
			{
				if (_initialized)
				{
					// Reads whichever editor IsMasked selects; after a masking switch the other
					// editor is empty.
					return IsMasked ? _maskedPasswordBox.Password : _clearPasswordBox.Text;
				}

				return null;
			}

			set
			{
				if (_initialized)
				{
					if (IsMasked)
					{
						_maskedPasswordBox.Password = value;
					}
					else
					{
						_clearPasswordBox.Text = value;
					}
				}
			}
		}
		#endregion Text

		#region BoundPassword

		private void BoundPasswordPropertyChanged()
		{
			// Writes only when the bound value differs from the current text, so a value that
			// already matches is not written back into the editor.
			if (_initialized && !string.Equals(Text, BoundPassword))
			{
				if (IsBoundPasswordObscured)
				{
					// Masking is switched before the text is written, so the placeholder goes
					// straight into the PasswordBox.
					IsMasked = true;
				}

				Text = BoundPassword;
				HandleIsClearTextAllowed();
			}
		}

		public static void BoundPasswordPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
		{
			(dependencyObject as SePasswordBox)?.BoundPasswordPropertyChanged();
		}

		public string BoundPassword
		{
			get => (string)GetValue(BoundPasswordProperty);
			set => SetValue(BoundPasswordProperty, value);
		}
		#endregion BoundPassword

		#region HasPassword

		public bool HasPassword
		{
			// Read-only dependency property requires the get function
			get => (bool)GetValue(HasPasswordProperty);
			set => SetValue(HasPasswordKey, value); // 'set' must use the DependencyPropertyKey
		}

		#endregion HasPassword

		#region SetFocus

		public void SetFocus()
		{
			Focus();
		}
		#endregion SetFocus

		#region Clear

		/// <summary>
		/// Null-conditional calls let this run before the template parts exist.
		/// </summary>
		public void Clear()
		{
			_maskedPasswordBox?.Clear();
			_clearPasswordBox?.Clear();
		}
		#endregion Clear

		#region UpdateIsWarningMode

		public void UpdateIsWarningMode(bool? isWarningMode = null)
		{
			// An explicit argument wins; otherwise warning mode is on when MaskedText is null or
			// empty, which includes an untouched placeholder.
			IsWarningMode = isWarningMode ?? MaskedText.IsNullOrEmpty();
		}
		#endregion UpdateIsWarningMode

		#region MaxLength

		public int MaxLength
		{
			get => (int)GetValue(MaxLengthProperty);
			set => SetValue(MaxLengthProperty, value);
		}
		#endregion MaxLength

		#region ConfirmPasswordProvider

		public IHaveMaskedText ConfirmPasswordProvider
		{
			get => (IHaveMaskedText)GetValue(ConfirmPasswordProviderProperty);
			set => SetValue(ConfirmPasswordProviderProperty, value);
		}
		#endregion ConfirmPasswordProvider

		#region ClearTextBoxStyle

		public Style ClearTextBoxStyle
		{
			get => (Style)GetValue(ClearTextBoxStyleProperty);
			set => SetValue(ClearTextBoxStyleProperty, value);
		}
		#endregion ClearTextBoxStyle

		#region MaskedTextBoxStyle

		public Style MaskedTextBoxStyle
		{
			get => (Style)GetValue(MaskedTextBoxStyleProperty);
			set => SetValue(MaskedTextBoxStyleProperty, value);
		}
		#endregion MaskedTextBoxStyle

		#region IsClearTextAllowed

		public bool IsClearTextAllowed
		{
			get => (bool)GetValue(IsClearTextAllowedProperty);
			set => SetValue(IsClearTextAllowedProperty, value);
		}

		#endregion IsClearTextAllowed

		#region IsPasswordChanged

		/// <summary>
		/// True when there is no placeholder to protect, or when the user has entered text other
		/// than the placeholder.
		/// </summary>
		public bool IsPasswordChanged => !IsBoundPasswordObscured || MaskedText.HasValue();
		#endregion IsPasswordChanged

		#region IsBoundPasswordObscured

		/// <summary>
		/// Compares the bound value, not the editor text, so typing over the placeholder leaves
		/// this true.
		/// </summary>
		private bool IsBoundPasswordObscured => string.Equals(BoundPassword, EXISTING_PASSWORD_OBSCURED);
		#endregion IsBoundPasswordObscured

		#region IsWarningMode

		public bool IsWarningMode
		{
			get => UXGHelper.GetIsWarningMode(this);
			private set => UXGHelper.SetIsWarningMode(this, value);
		}
		#endregion IsWarningMode

		#region OnCreateAutomationPeer
		/// <inheritdoc />
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			return new FrameworkElementAutomationPeer(this);
		}
		#endregion OnCreateAutomationPeer


		#endregion Public Props
	}
}
