// Stand-in helper for SRDebugger's options panel: reads and sets an SROptions property by name, or presses the button of a public
// parameterless method, as the panel does (for the start's console and tests).
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class SROptionsConsole
{
    // The console's answer to "option <name> [value]": the value read or set, that a button's method was called, or why nothing was done.
    public static string Command(object options, string name, string value)
    {
        MethodInfo button = options.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
        if (button != null && !button.IsSpecialName)
        {
            // An exception in the method is logged and the program goes on, as with a message.
            Messages.Invoke(options, name);
            return name + " called";
        }
        string current = Get(options, name);
        if (current == null)
        {
            return "unknown option: " + name;
        }
        if (value == null)
        {
            return current;
        }
        return Set(options, name, value) ? name + " = " + Get(options, name) : "refused: " + name + " " + value;
    }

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
        // A number outside the property's NumberRange (SROptions' own attribute) is refused: the panel's slider allows none.
        foreach (Attribute range in property.GetCustomAttributes())
        {
            Type rangeType = range.GetType();
            if (rangeType.Name == "NumberRangeAttribute")
            {
                double number = Convert.ToDouble(converted, CultureInfo.InvariantCulture);
                if (number < (double)rangeType.GetField("Min").GetValue(range) || number > (double)rangeType.GetField("Max").GetValue(range))
                {
                    return false;
                }
            }
        }
        property.SetValue(options, converted);
        return true;
    }
}
