// Replacement for the old command-line library: fills an option object from the arguments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace CommandLineLocal
{
    public class Parser
    {
        public static readonly Parser Default = new Parser();

        private static readonly ConditionalWeakTable<object, List<string>> _errors = new ConditionalWeakTable<object, List<string>>();

        /// <summary>
        /// Sets each option given in args, and each one not given to its DefaultValue.
        /// Returns false, keeping the errors for HelpText, when an argument does not fit; returns
        /// false with no errors when --help (the HelpOption's name) asks for the usage.
        /// </summary>
        public bool ParseArguments(string[] args, object options)
        {
            var errors = new List<string>();
            _errors.AddOrUpdate(options, errors);
            // The library looks for the name given on the HelpOption attribute and calls the
            // marked method to write the usage. This stub instead tests for the literal --help
            // anywhere in args, even as an option's value. It calls no method and returns before
            // any default is set.
            if (args.Contains("--help"))
            {
                return false;
            }

            var given = new HashSet<PropertyInfo>();
            var properties = GetOptions(options.GetType());

            for (int i = 0; i < args.Length; i++)
            {
                string token = args[i];
                string inlineValue = null;
                KeyValuePair<PropertyInfo, OptionAttribute> option;
                if (token.StartsWith("--") && token.Length > 2)
                {
                    string name = token.Substring(2);
                    int equals = name.IndexOf('=');
                    if (equals >= 0)
                    {
                        inlineValue = name.Substring(equals + 1);
                        name = name.Substring(0, equals);
                    }
                    option = properties.FirstOrDefault(p => string.Equals(p.Value.LongName, name, StringComparison.Ordinal));
                }
                else if (token.StartsWith("-") && token.Length > 1)
                {
                    option = properties.FirstOrDefault(p => p.Value.ShortName == token[1]);
                    if (token.Length > 2)
                    {
                        inlineValue = token.Substring(2);
                    }
                }
                else
                {
                    errors.Add($"Unexpected value '{token}'.");
                    continue;
                }

                if (option.Key == null)
                {
                    errors.Add($"Unknown option '{token}'.");
                    continue;
                }

                PropertyInfo property = option.Key;
                Type type = property.PropertyType;
                given.Add(property);
                try
                {
                    if (option.Value is OptionArrayAttribute)
                    {
                        var values = new List<string>();
                        if (inlineValue != null)
                        {
                            values.Add(inlineValue);
                        }
                        while (i + 1 < args.Length && !IsOptionName(args[i + 1], properties))
                        {
                            values.Add(args[++i]);
                        }
                        property.SetValue(options, values.ToArray());
                    }
                    else if (type == typeof(bool) && (inlineValue == null || token.StartsWith("--")))
                    {
                        property.SetValue(options, inlineValue == null || bool.Parse(inlineValue));
                    }
                    else
                    {
                        if (inlineValue == null)
                        {
                            if (i + 1 >= args.Length)
                            {
                                errors.Add($"Option '{token}' needs a value.");
                                continue;
                            }
                            inlineValue = args[++i];
                        }
                        property.SetValue(options, Convert(inlineValue, type));
                    }
                }
                catch (Exception)
                {
                    errors.Add($"Value '{inlineValue}' is not valid for option '{token}'.");
                }
            }

            foreach (var option in properties.Where(p => !given.Contains(p.Key)))
            {
                if (option.Value.Required)
                {
                    errors.Add($"Required option '--{option.Value.LongName}' is missing.");
                }
                else if (option.Value.DefaultValue != null)
                {
                    option.Key.SetValue(options, Convert(option.Value.DefaultValue, option.Key.PropertyType));
                }
            }

            return errors.Count == 0;
        }

        internal static IReadOnlyList<string> GetErrors(object options)
        {
            return _errors.TryGetValue(options, out var errors) ? errors : new List<string>();
        }

        internal static List<KeyValuePair<PropertyInfo, OptionAttribute>> GetOptions(Type optionsType)
        {
            return optionsType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Select(p => new KeyValuePair<PropertyInfo, OptionAttribute>(p, (OptionAttribute)Attribute.GetCustomAttribute(p, typeof(OptionAttribute), true)))
                .Where(p => p.Value != null && p.Key.CanWrite)
                .ToList();
        }

        private static bool IsOptionName(string token, List<KeyValuePair<PropertyInfo, OptionAttribute>> properties)
        {
            if (token.StartsWith("--"))
            {
                return true;
            }
            return token.Length > 1 && token[0] == '-' && properties.Any(p => p.Value.ShortName == token[1]);
        }

        private static object Convert(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            if (target.IsEnum)
            {
                return value is string text ? Enum.Parse(target, text, true) : Enum.ToObject(target, value);
            }
            return System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}
