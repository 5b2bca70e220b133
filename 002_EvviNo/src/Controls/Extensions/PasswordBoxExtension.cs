/*
 * Lets a PasswordBox's password take part in two-way data binding through an attached Text
 * property. The first time Text changes on a box, OnText subscribes to that box's PasswordChanged
 * event, so typing writes the password back into Text. From then on, each new Text value is copied
 * into the box's Password when the two differ.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EvviNo.Controls.Extensions
{
    class PasswordBoxExtension
    {
        public static string GetText(DependencyObject obj)
        {
            return (string)obj.GetValue(TextProperty);
        }

        public static void SetText(DependencyObject obj, string value)
        {
            obj.SetValue(TextProperty, value);
        }

        static List<DependencyObject> PasswordChanged = new List<DependencyObject>();

        /// <summary>
        /// The default is a fixed non-empty string, so the first bound value normally differs from
        /// it, which makes OnText run and attach the handler.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
                DependencyProperty.RegisterAttached("Text", typeof(string), typeof(PasswordBoxExtension),
                    new FrameworkPropertyMetadata("{9D3751F7-0B16-4F03-9AD3-8629DEB13BDA}", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, 
                        new PropertyChangedCallback(OnText)));

        private static void OnText(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is PasswordBox passwordBox)
            {
                // The list records boxes already hooked, so each box gets only one PasswordChanged
                // handler however often Text changes.
                if (!PasswordChanged.Any(obj => obj == d))
                {
                    PasswordChanged.Add(d);

                    passwordBox.PasswordChanged += (s, e2) => SetText(d, passwordBox.Password);
                }

                var newVal = (string)e.NewValue;
                // When the change came from typing through the handler above, the values already
                // match, so the box is not written again.
                if (newVal != passwordBox.Password)
                {
                    passwordBox.Password = newVal;
                }
            }
        }
    }
}
