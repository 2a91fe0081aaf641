/*
 * Extends Slider with thumb brushes for four states and image sources for an up button, a
 * background and a mask, all consumed through the default style that the static constructor
 * selects. It also changes click handling when IsMoveToPointEnabled is on: a left press that
 * misses the thumb and lands outside the template's Track is dropped before the base Slider sees
 * it, so clicks on surrounding chrome do not move the value. GetChildOfType locates that Track
 * with a depth-first search of the visual tree on every press.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace CustomControl
{
    public class ScrollSliderBar : Slider
    {
        #region Properties

        /// <summary>
        /// Thumb brush defaults are created once at registration and shared by every slider that
        /// leaves the property unset.
        /// </summary>
        public static readonly DependencyProperty ThumbNormalProperty = DependencyProperty.Register("ThumbNormal", typeof(Brush), typeof(ScrollSliderBar), new PropertyMetadata(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFCDCDCD"))));
        public Brush ThumbNormal
        {
            get { return (Brush)GetValue(ThumbNormalProperty); }
            set { SetValue(ThumbNormalProperty, value); }
        }

        public static readonly DependencyProperty ThumbFocusedProperty = DependencyProperty.Register("ThumbFocused", typeof(Brush), typeof(ScrollSliderBar), new PropertyMetadata(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFA6A6A6"))));
        public Brush ThumbFocused
        {
            get { return (Brush)GetValue(ThumbFocusedProperty); }
            set { SetValue(ThumbFocusedProperty, value); }
        }

        public static readonly DependencyProperty ThumbPressedProperty = DependencyProperty.Register("ThumbPressed", typeof(Brush), typeof(ScrollSliderBar), new PropertyMetadata(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF606060"))));
        public Brush ThumbPressed
        {
            get { return (Brush)GetValue(ThumbPressedProperty); }
            set { SetValue(ThumbPressedProperty, value); }
        }

        public static readonly DependencyProperty ThumbDisabledProperty = DependencyProperty.Register("ThumbDisabled", typeof(Brush), typeof(ScrollSliderBar), new PropertyMetadata(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFBFBFBF"))));
        public Brush ThumbDisabled
        {
            get { return (Brush)GetValue(ThumbDisabledProperty); }
            set { SetValue(ThumbDisabledProperty, value); }
        }

        /// <summary>
        /// Image properties default to null, so a template that binds them shows no image until one
        /// is set.
        /// </summary>
        public static readonly DependencyProperty ImageUpButtonNormalProperty = DependencyProperty.Register("ImageUpButtonNormal", typeof(ImageSource), typeof(ScrollSliderBar), new PropertyMetadata(null));
        public ImageSource ImageUpButtonNormal
        {
            get { return (ImageSource)GetValue(ImageUpButtonNormalProperty); }
            set { SetValue(ImageUpButtonNormalProperty, value); }
        }

        public static readonly DependencyProperty ImageUpButtonFocusedProperty = DependencyProperty.Register("ImageUpButtonFocused", typeof(ImageSource), typeof(ScrollSliderBar), new PropertyMetadata(null));
        public ImageSource ImageUpButtonFocused
        {
            get { return (ImageSource)GetValue(ImageUpButtonFocusedProperty); }
            set { SetValue(ImageUpButtonFocusedProperty, value); }
        }

        public static readonly DependencyProperty ImageUpButtonPressedProperty = DependencyProperty.Register("ImageUpButtonPressed", typeof(ImageSource), typeof(ScrollSliderBar), new PropertyMetadata(null));
        public ImageSource ImageUpButtonPressed
        {
            get { return (ImageSource)GetValue(ImageUpButtonPressedProperty); }
            set { SetValue(ImageUpButtonPressedProperty, value); }
        }

        public static readonly DependencyProperty ImageUpButtonDisabledProperty = DependencyProperty.Register("ImageUpButtonDisabled", typeof(ImageSource), typeof(ScrollSliderBar), new PropertyMetadata(null));
        public ImageSource ImageUpButtonDisabled
        {
            get { return (ImageSource)GetValue(ImageUpButtonDisabledProperty); }
            set { SetValue(ImageUpButtonDisabledProperty, value); }
        }

        public static readonly DependencyProperty ImageBackgroundProperty = DependencyProperty.Register("ImageBackground", typeof(ImageSource), typeof(ScrollSliderBar), new PropertyMetadata(null));
        public ImageSource ImageBackground
        {
            get { return (ImageSource)GetValue(ImageBackgroundProperty); }
            set { SetValue(ImageBackgroundProperty, value); }
        }

        public static readonly DependencyProperty ImageMaskProperty = DependencyProperty.Register("ImageMask", typeof(ImageSource), typeof(ScrollSliderBar), new PropertyMetadata(null));
        public ImageSource ImageMask
        {
            get { return (ImageSource)GetValue(ImageMaskProperty); }
            set { SetValue(ImageMaskProperty, value); }
        }


        #endregion

        static ScrollSliderBar()
        {
            //This OverrideMetadata call tells the system that this element wants to provide a style that is different than its base class.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ScrollSliderBar), new FrameworkPropertyMetadata(typeof(ScrollSliderBar)));
        }

        /// <summary>
        /// The Track is looked up on each press rather than stored, so the lookup still finds it
        /// after the template is reapplied, at the cost of one tree walk per click.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            Track track = GetChildOfType<Track>(this);
            // The bounds check runs only in move-to-point mode and only when the press is not over
            // the thumb. A thumb drag, or a missing Track or Thumb, always reaches the base
            // handler.
            if (IsMoveToPointEnabled && track != null && track.Thumb != null && !track.Thumb.IsMouseOver)
            {
                Point pt = e.MouseDevice.GetPosition(track);
                // The bounds start at zero in Track coordinates, matching the point from
                // GetPosition(track). For example, a press at (-5, 10) on a 200 by 20 Track is
                // outside the bounds.
                Rect bounds = new Rect(0, 0, track.ActualWidth, track.ActualHeight);

                // Returning here skips Slider's own handling so the value does not jump. The event
                // is not marked handled, so it keeps routing.
                if (!bounds.Contains(pt))
                    return;
            }

            base.OnPreviewMouseLeftButtonDown(e);
        }

        /// <summary>
        /// Performs a depth-first, pre-order search: each child is tested before its descendants,
        /// and an earlier child's whole subtree is searched before later siblings, so the first
        /// match in that order wins. Null input or no match returns null.
        /// </summary>
        public static T GetChildOfType<T>(DependencyObject obj) where T : DependencyObject
        {
            // Return null if the parent is null
            if (obj == null)
                return null;

            int count = VisualTreeHelper.GetChildrenCount(obj);

            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);

                // If the child or one of its descendants matches, return it
                T result = child as T ?? GetChildOfType<T>(child);

                if (result != null)
                    return result;
            }

            return null;
        }
    }
}
