/*
 * Lets a PasswordBox's password take part in data binding through the attached Password property,
 * kept in step with the box in both directions. Setting Attach to true subscribes to the box's
 * PasswordChanged event. Each typed change is copied into Password while the private IsUpdating
 * flag is raised, so the property-changed callback sees the flag and does not write the same text
 * back into the box. Values that arrive from a binding go into the box with the event handler
 * detached for that moment.
 */
using BriveTor.UI.Validators;
using System.Windows;
using System.Windows.Controls;
using ThemeCore;

namespace BriveTor.UI
{
    public static class PasswordHelper
    {
        /// <summary>
        /// Defaults to false. The Attach callback runs on each change of this value and adds or
        /// removes the PasswordChanged handler.
        /// </summary>
        public static readonly DependencyProperty AttachProperty = DependencyProperty.RegisterAttached("Attach", typeof(bool), typeof (PasswordHelper), new PropertyMetadata(false, Attach));

        private static readonly DependencyProperty IsUpdatingProperty = DependencyProperty.RegisterAttached("IsUpdating", typeof (bool), typeof (PasswordHelper));

        /// <summary>
        /// Defaults to an empty string. The metadata sets no two-way default, so a two-way binding
        /// must ask for Mode=TwoWay itself.
        /// </summary>
        public static readonly DependencyProperty PasswordProperty =DependencyProperty.RegisterAttached("Password", typeof (string), typeof (PasswordHelper), new FrameworkPropertyMetadata(string.Empty, OnPasswordPropertyChanged));

        public static void SetAttach(DependencyObject dp, bool value)
        {
            dp.SetValue(AttachProperty, value);
        }

        public static bool GetAttach(DependencyObject dp)
        {
            return (bool) dp.GetValue(AttachProperty);
        }

        public static string GetPassword(DependencyObject dp)
        {
            return (string) dp.GetValue(PasswordProperty);
        }

        public static void SetPassword(DependencyObject dp, string value)
        {
            dp.SetValue(PasswordProperty, value);
        }

        private static bool GetIsUpdating(DependencyObject dp)
        {
            return (bool) dp.GetValue(IsUpdatingProperty);
        }

        private static void SetIsUpdating(DependencyObject dp, bool value)
        {
            dp.SetValue(IsUpdatingProperty, value);
        }

        private static void OnPasswordPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;
            // Removing the handler before adding it keeps it from being attached twice. While it
            // is off, setting the box's Password raises nothing back into this helper.
            passwordBox.PasswordChanged -= PasswordChanged;

            if (!GetIsUpdating(passwordBox))
                passwordBox.Password = (string) e.NewValue;
            passwordBox.PasswordChanged += PasswordChanged;
        }

        private static void Attach(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;

            if (passwordBox == null)
                return;

            // Both values are bools because the property is registered as bool with default false.
            if ((bool) e.OldValue)
                passwordBox.PasswordChanged -= PasswordChanged;

            if ((bool) e.NewValue)
                passwordBox.PasswordChanged += PasswordChanged;
        }

        private static void PasswordChanged(object sender, RoutedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;

            // The flag frames the copy. Example: the user types "a", Password becomes "a", and the
            // callback sees IsUpdating true, so it leaves the box and its caret alone.
            SetIsUpdating(passwordBox, true);
            SetPassword(passwordBox, passwordBox.Password);
            SetIsUpdating(passwordBox, false);
        }
    }
}
