using System;
using System.ComponentModel;
using System.Reflection;

namespace Utility
{
    /// <summary>
    /// Display texts of enum values.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// The member's [Description] text; a member without one, or a number with no member, gives
        /// the value's ToString().
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            DescriptionAttribute attribute = null == field ? null : field.GetCustomAttribute<DescriptionAttribute>();
            return null == attribute ? value.ToString() : attribute.Description;
        }
    }
}
