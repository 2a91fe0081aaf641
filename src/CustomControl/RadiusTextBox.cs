/*
 * Extends TextBox with dependency properties for border brushes per state (normal, focused,
 * pressed, disabled), inner and outer corner radii, an outer border thickness, and placeholder
 * text with its own brush. The class only stores these values. Drawing them is left to the default
 * style that the static constructor assigns to this type, so the template must bind to these
 * properties for them to have any effect. Brushes default to transparent and radii and thickness
 * to zero, so an unset property draws nothing visible.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace CustomControl
{
    public class RadiusTextBox : TextBox
    {
        #region Properties

        /// <summary>
        /// Each property pairs a static registration with a CLR wrapper that only calls GetValue
        /// and SetValue. Styles, bindings and animations set the dependency property directly and
        /// bypass the wrapper, so any added logic belongs in property metadata callbacks, not in
        /// these setters.
        /// </summary>
        public static readonly DependencyProperty BorderBrushNormalProperty = DependencyProperty.Register("BorderBrushNormal", typeof(Brush), typeof(RadiusTextBox), new PropertyMetadata(Brushes.Transparent));
        public Brush BorderBrushNormal
        {
            get { return (Brush)GetValue(BorderBrushNormalProperty); }
            set { SetValue(BorderBrushNormalProperty, value); }
        }

        public static readonly DependencyProperty BorderBrushFocusedProperty = DependencyProperty.Register("BorderBrushFocused", typeof(Brush), typeof(RadiusTextBox), new PropertyMetadata(Brushes.Transparent));
        public Brush BorderBrushFocused
        {
            get { return (Brush)GetValue(BorderBrushFocusedProperty); }
            set { SetValue(BorderBrushFocusedProperty, value); }
        }

        public static readonly DependencyProperty BorderBrushPressedProperty = DependencyProperty.Register("BorderBrushPressed", typeof(Brush), typeof(RadiusTextBox), new PropertyMetadata(Brushes.Transparent));
        public Brush BorderBrushPressed
        {
            get { return (Brush)GetValue(BorderBrushPressedProperty); }
            set { SetValue(BorderBrushPressedProperty, value); }
        }

        public static readonly DependencyProperty BorderBrushDisabledProperty = DependencyProperty.Register("BorderBrushDisabled", typeof(Brush), typeof(RadiusTextBox), new PropertyMetadata(Brushes.Transparent));
        public Brush BorderBrushDisabled
        {
            get { return (Brush)GetValue(BorderBrushDisabledProperty); }
            set { SetValue(BorderBrushDisabledProperty, value); }
        }

        /// <summary>
        /// BorderCornerRadius and OuterBorderCornerRadius are independent values, and nothing here
        /// keeps them consistent with each other or with OuterBorderThickness.
        /// </summary>
        public static readonly DependencyProperty BorderCornerRadiusProperty = DependencyProperty.Register("BorderCornerRadius", typeof(CornerRadius), typeof(RadiusTextBox), new PropertyMetadata(new CornerRadius(0)));
        public CornerRadius BorderCornerRadius
        {
            get { return (CornerRadius)GetValue(BorderCornerRadiusProperty); }
            set { SetValue(BorderCornerRadiusProperty, value); }
        }


        public static readonly DependencyProperty OuterBorderCornerRadiusProperty = DependencyProperty.Register("OuterBorderCornerRadius", typeof(CornerRadius), typeof(RadiusTextBox), new PropertyMetadata(new CornerRadius(0)));
        public CornerRadius OuterBorderCornerRadius
        {
            get { return (CornerRadius)GetValue(OuterBorderCornerRadiusProperty); }
            set { SetValue(OuterBorderCornerRadiusProperty, value); }
        }


        public static readonly DependencyProperty OuterBorderThicknessProperty = DependencyProperty.Register("OuterBorderThickness", typeof(Thickness), typeof(RadiusTextBox), new PropertyMetadata(new Thickness(0)));
        public Thickness OuterBorderThickness
        {
            get { return (Thickness)GetValue(OuterBorderThicknessProperty); }
            set { SetValue(OuterBorderThicknessProperty, value); }
        }

        /// <summary>
        /// The default brush is created once at registration and shared by every instance that does
        /// not set its own.
        /// </summary>
        public static readonly DependencyProperty PlaceholderForegroundProperty = DependencyProperty.Register("PlaceholderForeground", typeof(Brush), typeof(RadiusTextBox), new PropertyMetadata(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#7F2F2F2F"))));
        public Brush PlaceholderForeground
        {
            get { return (Brush)GetValue(PlaceholderForegroundProperty); }
            set { SetValue(PlaceholderForegroundProperty, value); }
        }


        /// <summary>
        /// Defaults to an empty string rather than null, so bindings to the placeholder see a
        /// string even when it is unset.
        /// </summary>
        public static readonly DependencyProperty PlaceholderTextProperty = DependencyProperty.Register("PlaceholderText", typeof(string), typeof(RadiusTextBox), new PropertyMetadata(string.Empty));
        public string PlaceholderText
        {
            get { return (string)GetValue(PlaceholderTextProperty); }
            set { SetValue(PlaceholderTextProperty, value); }
        }

        #endregion

        /// <summary>
        /// Without this override the control would pick up TextBox's default style, and none of the
        /// properties above would be shown.
        /// </summary>
        static RadiusTextBox()
        {
            //This OverrideMetadata call tells the system that this element wants to provide a style that is different than its base class.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadiusTextBox), new FrameworkPropertyMetadata(typeof(RadiusTextBox)));
        }

    }
}
