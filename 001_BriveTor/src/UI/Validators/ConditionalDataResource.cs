/*
 * Lets a XAML property follow a condition object held in a freezable resource. When XAML asks
 * ConditionalDataResourceBindingExtension for a value, it records the target object and property.
 * It also subscribes to the resource's Changed event, which Freezable raises when Condition or the
 * BindingLinks collection changes. On each change it converts Condition to the target property's
 * type and assigns it to either a dependency property or a plain CLR property. For dependency
 * property targets only, it then asks each BindingLink to push its target's current value back to
 * the binding source.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Data;

namespace BriveTor.UI.Validators
{
    public class ConditionalDataResource : Freezable
    {
        /// <summary>
        /// Condition is a dependency property so that assigning it raises the Freezable Changed
        /// event. Its default is null, which ProvideValue treats as having no condition yet.
        /// </summary>
        public static readonly DependencyProperty ConditionProperty =
            DependencyProperty.Register("Condition", typeof(Object), typeof(ConditionalDataResource),
                new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty BindingLinksProperty =
            DependencyProperty.Register("BindingLinks", typeof(BindingLinksCollection), typeof(ConditionalDataResource),
                new FrameworkPropertyMetadata(null));
        
        #region Properties
        /// <summary>
        /// The condition under which the ConditionalDataResource is put to use.
        /// </summary>
        public Object Condition
        {
            get { return GetValue(ConditionProperty); }
            set { SetValue(ConditionProperty, value); }
        }

        /// <summary>
        /// A collection which represents the links that are to be updated when the Condition changes.
        /// The Binding on the TargetProperty of the TargetObject is automatically updated, so only the other bindings need be provided in this collection.
        /// </summary>
        public BindingLinksCollection BindingLinks
        {
            get { return (BindingLinksCollection)GetValue(BindingLinksProperty); }
            set { SetValue(BindingLinksProperty, value); }
        }
        #endregion

        public ConditionalDataResource()
        {
            // Each instance creates its own collection here rather than taking it from metadata,
            // so two resources never share one list of links.
            BindingLinks = new BindingLinksCollection();
        }
        
        protected override Freezable CreateInstanceCore()
        {
            // Uses the runtime type, so cloning a subclass yields that subclass; the type needs a
            // public parameterless constructor.
            return (Freezable)Activator.CreateInstance(this.GetType());
        }

        protected override void CloneCore(Freezable sourceFreezable)
        {
            base.CloneCore(sourceFreezable);
        }
    }

    public class BindingLink : Freezable
    {
        #region Dependency Properties
        /// <summary>
        /// Identifies the BindingTarget dependency property.
        /// </summary>
        public static readonly DependencyProperty BindingTargetProperty =
            DependencyProperty.Register("BindingTarget", typeof(FrameworkElement), typeof(BindingLink),
            new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Identifies the Property dependency property.
        /// </summary>
        public static readonly DependencyProperty PropertyProperty =
            DependencyProperty.Register("Property", typeof(DependencyProperty), typeof(BindingLink),
            new FrameworkPropertyMetadata(null));
        #endregion

        #region Properties
        /// <summary>
        /// The Binding Target 
        /// </summary>
        public FrameworkElement BindingTarget
        {
            get { return (FrameworkElement)GetValue(BindingTargetProperty); }
            set { SetValue(BindingTargetProperty, value); }
        }

        /// <summary>
        /// The Property used in the Binding on the BindingTarget FrameworkElement.
        /// </summary>
        public DependencyProperty Property
        {
            get { return (DependencyProperty)GetValue(PropertyProperty); }
            set { SetValue(PropertyProperty, value); }
        }
        #endregion

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(this.GetType());
        }

        protected override void CloneCore(Freezable sourceFreezable)
        {
            base.CloneCore(sourceFreezable);
        }
        
        /// <summary>
        /// Pushes the value Property currently holds on BindingTarget back to its binding source,
        /// and does nothing when BindingTarget is null. Property is expected to carry a binding on
        /// BindingTarget.
        /// </summary>
        public void UpdateBinding()
        {
            if (BindingTarget != null)
            {
                BindingTarget.GetBindingExpression(Property).UpdateSource();
            }
        }
    }

    /// <summary>
    /// Being a FreezableCollection, adding, removing or changing a link also raises Changed on the
    /// owning ConditionalDataResource.
    /// </summary>
    public class BindingLinksCollection : FreezableCollection<BindingLink> { }

    public class ConditionalDataResourceBindingExtension : MarkupExtension
    {
        private ConditionalDataResource conditionalDataResource;
        
        /// <summary>
        /// Set by ProvideValue and overwritten on each call, so later changes update only the most
        /// recently served target. targetProperty is handled as either a DependencyProperty or a
        /// PropertyInfo.
        /// </summary>
        private Object targetObject;
        private Object targetProperty;

        #region Properties
        public ConditionalDataResource ConditionalDataResource
        {
            get { return conditionalDataResource; }
            set
            {
                // Moves the Changed subscription from the old resource to the new one; skipping an
                // equal value keeps the handler from being attached twice.
                if (conditionalDataResource != value)
                {
                    if (conditionalDataResource != null)
                    {
                        conditionalDataResource.Changed -= new EventHandler(ConditionalDataResource_Changed);
                    }

                    conditionalDataResource = value;

                    if (conditionalDataResource != null)
                    {
                        conditionalDataResource.Changed += new EventHandler(ConditionalDataResource_Changed);
                    }
                }
            }
        }
        #endregion

        public ConditionalDataResourceBindingExtension() { }
        
        private void ConditionalDataResource_Changed(Object sender, EventArgs e)
        {
            ConditionalDataResource conditionalResource = sender as ConditionalDataResource;

            // The new value is read through the ConditionalDataResource property, and sender only
            // decides whether to react.
            if (conditionalResource != null)
            {
                DependencyProperty assignableProperty = targetProperty as DependencyProperty;
                if (assignableProperty != null)
                { //is it a regular DependencyProperty
                    // A DependencyProperty target is assumed to sit on a DependencyObject, so the
                    // stored target is cast to one.
                    DependencyObject targetDependencyObject = (DependencyObject)targetObject;

                    Object value = Convert(ConditionalDataResource.Condition, assignableProperty.PropertyType);

                    targetDependencyObject.SetValue(assignableProperty, value);

                    // Links are updated after SetValue, so each UpdateSource sees values that may
                    // depend on the new one.
                    foreach (BindingLink link in ConditionalDataResource.BindingLinks)
                    {
                        link.UpdateBinding(); //update the links
                    }
                }
                else
                {
                    PropertyInfo propertyInfo = targetProperty as PropertyInfo;
                    if (propertyInfo != null)
                    { //simple object property

                        Object value = Convert(ConditionalDataResource.Condition, propertyInfo.PropertyType);

                        // The empty index array marks a non-indexed property.
                        propertyInfo.SetValue(targetObject, value, new Object[] { });
                    }
                }
            }
        }

        /// <summary>
        /// For example, a Boolean true with a String target type gives "True". A value that
        /// ChangeType cannot cast, such as a non-IConvertible object of a different type, throws
        /// InvalidCastException and is returned unchanged.
        /// </summary>
        private Object Convert(Object value, Type type)
        {
            try
            {
                return System.Convert.ChangeType(value, type);
            }
            catch (InvalidCastException)
            {
                return value;
            }
        }

        /// <summary>
        /// Called when XAML evaluates the extension. ConditionalDataResource must be assigned by
        /// then, because its Condition is read directly here and in the Changed handler.
        /// </summary>
        public override Object ProvideValue(IServiceProvider serviceProvider)
        {
            IProvideValueTarget target = (IProvideValueTarget)serviceProvider.GetService(typeof(IProvideValueTarget));

            targetObject = target.TargetObject;
            targetProperty = target.TargetProperty;

            // With no condition yet, the code returns a neutral value for the target instead of a
            // bare null.
            if (this.ConditionalDataResource.Condition == null && targetProperty != null)
            {
                PropertyInfo propertyInfo = targetProperty as PropertyInfo;
                if (propertyInfo != null) //is it a PropertyInfo
                {
                    try
                    {
                        // An Int32 property gets 0. A String property has no parameterless
                        // constructor, so MissingMethodException is swallowed. Because a
                        // PropertyInfo is never a DependencyProperty, the method then falls
                        // through and returns the null Condition.
                        return Activator.CreateInstance(propertyInfo.PropertyType);
                    }
                    catch (MissingMethodException) { }// no default constructor
                }

                DependencyProperty assignableProperty = targetProperty as DependencyProperty;
                if (assignableProperty != null)
                { //is it a regular DependencyProperty
                    DependencyObject targetDependencyObject = (DependencyObject)targetObject;

                    // Returning the target's current value leaves the dependency property as it
                    // already was.
                    return targetDependencyObject.GetValue(assignableProperty);
                }
            }
            return this.ConditionalDataResource.Condition;
        }
    }
}
