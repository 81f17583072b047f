/*
 * Pairs a nullable Boolean Condition, held as a bindable dependency property, with a list of
 * ValidationRule objects, so that a set of rules can be declared per condition in XAML. Segments
 * are grouped in an ObservableCollection, which reports additions and removals.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BriveTor.UI.Validators
{
    public class ConditionalValidationSegment : DependencyObject
    {
        public static readonly DependencyProperty ConditionProperty =
            DependencyProperty.Register("Condition", typeof(Boolean?), typeof(ConditionalValidationSegment),
            new FrameworkPropertyMetadata(null));
        public Boolean? Condition
        {
            get { return (Boolean?)GetValue(ConditionProperty); }
            set { SetValue(ConditionProperty, value); }
        }
        
        /// <summary>
        /// This is a plain CLR property, so replacing the list raises no change notification. The
        /// constructor gives each segment its own empty list.
        /// </summary>
        public ValidationRulesCollection ValidationRules { get; set; }

        public ConditionalValidationSegment()
        {
            ValidationRules = new ValidationRulesCollection();
        }
    }

    public class ConditionalValidationSegmentCollection : System.Collections.ObjectModel.ObservableCollection<ConditionalValidationSegment>
    {
        public ConditionalValidationSegmentCollection() { }
    }

    public class ValidationRulesCollection : System.Collections.ObjectModel.Collection<ValidationRule> { }
}
