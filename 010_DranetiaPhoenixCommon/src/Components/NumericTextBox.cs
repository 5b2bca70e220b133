/*
 * Text box that rejects typed characters outside an allowed set and fills in a default value when
 * left empty.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Text box control that only accepts numeric entry
    /// </summary>
    public class NumericTextBox : TextBox
    {
        public static readonly DependencyProperty StrictProperty = DependencyProperty.Register("Strict", typeof(bool), typeof(NumericTextBox), new PropertyMetadata(false, null));

        public NumericTextBox()
        {
            // Caps entry at 10 characters.
            MaxLength = 10;
        }

        /// <summary>
        /// True to accept only positive integers, false to also accept
        /// negative integers and decimal values.
        /// </summary>
        public bool Strict
        {
            get { return (bool)GetValue(StrictProperty); }
            set { SetValue(StrictProperty, value); }
        }

        public bool UseNullAsDefaultValue { get; set; }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            // Marking the event handled blocks the typed text; base is not called.
            e.Handled = !IsTextAllowed(e.Text);
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs args)
        {
            base.OnLostKeyboardFocus(args);
            // An empty box becomes "0" on losing focus, or stays empty when UseNullAsDefaultValue
            // is true.
            if (String.IsNullOrEmpty(Text))
            {
                Text = UseNullAsDefaultValue ? "" : "0";
            }
        }

        private bool IsTextAllowed(string text)
        {
            // Checks characters only, not format: strict mode refuses any non-digit such as "-" or
            // "a", while otherwise digits, '.' and '-' pass in any position, so "1-2.." is
            // accepted.
            var regex = Strict ? new Regex("[^0-9]+") : new Regex("[^0-9.-]+");
            return !regex.IsMatch(text);
        }
    }
}
