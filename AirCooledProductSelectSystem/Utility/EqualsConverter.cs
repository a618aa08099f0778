/*
 * Binds radio buttons to an enum or integer property. Convert gives true when the value equals the
 * parameter, and ConvertBack writes the parameter back only when the button becomes checked.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace AirCooledProductSelectSystem.Utility
{
    /// <summary>
    /// 单选按钮与枚举/整数属性的绑定：值等于参数时选中；选中时把参数（按属性类型）写回
    /// </summary>
    public class EqualsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            //枚举按值比较（同一值可有几个名字）
            if (value is Enum && parameter != null)
            {
                // Names or numeric text are parsed to the value's enum type, so "2" matches the
                // member whose value is 2.
                return value.Equals(Enum.Parse(value.GetType(), parameter.ToString()));
            }
            // Other values compare as text, such as int 3 with "3".
            return string.Equals(value?.ToString(), parameter?.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is bool isChecked) || !isChecked)
            {
                // Unchecking writes nothing, so only the newly checked button sets the property.
                return System.Windows.Data.Binding.DoNothing;
            }
            // Non-enum targets are converted with the invariant culture.
            return targetType.IsEnum ? Enum.Parse(targetType, parameter.ToString()) : System.Convert.ChangeType(parameter, targetType, CultureInfo.InvariantCulture);
        }
    }
}
