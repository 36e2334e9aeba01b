// Stand-in helper for SRDebugger's options panel: reads and sets an SROptions property by name (for the start's console and tests).
using System;
using System.Globalization;
using System.Reflection;

public static class SROptionsConsole
{
    // The property's value as text, or null when the options object has no readable property of that name.
    public static string Get(object options, string name)
    {
        PropertyInfo property = options.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
        if (property == null || !property.CanRead)
        {
            return null;
        }
        object value = property.GetValue(options);
        return value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    // Converts the text to the property's type (bool, int, float, enum name, string) and sets it; false when that fails.
    public static bool Set(object options, string name, string value)
    {
        PropertyInfo property = options.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
        if (property == null || !property.CanWrite)
        {
            return false;
        }
        Type type = property.PropertyType;
        object converted;
        try
        {
            if (type.IsEnum)
            {
                converted = Enum.Parse(type, value, true);
            }
            else
            {
                converted = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
        }
        catch (Exception exception) when (exception is FormatException || exception is ArgumentException || exception is InvalidCastException || exception is OverflowException)
        {
            return false;
        }
        property.SetValue(options, converted);
        return true;
    }
}
