/*
 * Holds a header and a subheader, each with its own tooltip, as four object-typed dependency
 * properties for the control's markup to display. All four default to null and are flagged
 * AffectsRender.
 */
using System.Windows;
using System.Windows.Controls;

namespace BriveTor.UI.Controls
{
    /// <summary>
    /// Interaction logic for HeaderControl.xaml
    /// </summary>
    public partial class HeaderControl
    {
        /// <summary>
        /// The wrappers only call GetValue and SetValue; bindings and markup set the value without
        /// these accessors, so logic added to a setter will not run.
        /// </summary>
        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public object HeaderToolTip
        {
            get { return GetValue(HeaderToolTipProperty); }
            set { SetValue(HeaderToolTipProperty, value); }
        }

        public object SubHeader
        {
            get { return GetValue(SubHeaderProperty); }
            set { SetValue(SubHeaderProperty, value); }
        }

        public object SubHeaderToolTip
        {
            get { return GetValue(SubHeaderToolTipProperty); }
            set { SetValue(SubHeaderToolTipProperty, value); }
        }

        /// <summary>
        /// Assigned once in the static constructor, which runs before the first instance is created
        /// and so before any wrapper reads them.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty;
        public static readonly DependencyProperty HeaderToolTipProperty;
        public static readonly DependencyProperty SubHeaderProperty;
        public static readonly DependencyProperty SubHeaderToolTipProperty;

        static HeaderControl()
        {
            // Each registered name must equal its wrapper property's name for markup and bindings
            // to reach the same value.
            HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(HeaderControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
            HeaderToolTipProperty = DependencyProperty.Register("HeaderToolTip", typeof(object), typeof(HeaderControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
            SubHeaderProperty = DependencyProperty.Register("SubHeader", typeof(object), typeof(HeaderControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
            SubHeaderToolTipProperty = DependencyProperty.Register("SubHeaderToolTip", typeof(object), typeof(HeaderControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
        }

        public HeaderControl()
        {
            InitializeComponent();
        }
    }
}
