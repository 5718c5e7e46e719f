// Replacement for the old command-line library the option classes are written against (no
// registry serves that version): the attributes the option classes use.
using System;

namespace CommandLineLocal
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class OptionAttribute : Attribute
    {
        public OptionAttribute(char shortName, string longName)
        {
            ShortName = shortName;
            LongName = longName;
        }

        public OptionAttribute(string longName)
        {
            LongName = longName;
        }

        public char? ShortName { get; }
        public string LongName { get; }
        public object DefaultValue { get; set; }
        public bool Required { get; set; }
        public string HelpText { get; set; }
    }

    /// <summary>
    /// Takes every value that follows the option, up to the next option.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class OptionArrayAttribute : OptionAttribute
    {
        public OptionArrayAttribute(string longName) : base(longName)
        {
        }
    }

    /// <summary>
    /// Marks the method that renders the option class's usage text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public class HelpOptionAttribute : Attribute
    {
    }
}
