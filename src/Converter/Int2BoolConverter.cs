/*
 * Maps an integer source to a bool for WPF bindings. It is true when the source matches one of the
 * '|'-separated numbers in the converter parameter, or, with no parameter, when the source is
 * nonzero; ConvertBack writes the first listed number back when checked.
 */
using System;
using System.Windows.Data;

namespace Converter
{
    public class Int2BoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any target type other than bool or bool? gets null instead of a value.
            if (targetType != typeof(bool) && targetType != typeof(bool?))
            {
                return null;
            }
            try
            {
                if (parameter != null && !string.IsNullOrEmpty(parameter.ToString()))
                {
                    string[] array = parameter.ToString().Split('|');
                    foreach (string text in array)
                    {
                        // Example: value 2 with parameter "1|2|3" returns true on the second
                        // entry, while value 4 tries every entry and falls through to false.
                        if (System.Convert.ToInt32(value) == System.Convert.ToInt32(text))
                        {
                            return true;
                        }
                    }
                }
                else if (System.Convert.ToInt32(value) != 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                // If the value or an entry reached before a match cannot be converted to Int32,
                // the whole result is false.
                return false;
            }
        }

        /// <summary>
        /// Checking returns the parameter's first listed number as the source value; unchecking
        /// leaves the source unchanged, so exactly one checked option is written back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || parameter == null)
                return Binding.DoNothing;
            if ((bool)value)
                return parameter.ToString().Split('|')[0];
            return Binding.DoNothing;
        }
    }
}
