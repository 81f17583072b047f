/*
 * Provides one dependency property, Binding, that holds any object, so a data binding can target
 * it on this DependencyObject.
 */
using System.Windows;

namespace BriveTor.UI.Validators
{
    public class ReferenceObject : DependencyObject
    {
        public static readonly DependencyProperty BindingProperty =
            DependencyProperty.Register("Binding", typeof(object), typeof(ReferenceObject));

        public object Binding
        {
            get { return GetValue(BindingProperty); }
            set { SetValue(BindingProperty, value); }
        }
    }
}
