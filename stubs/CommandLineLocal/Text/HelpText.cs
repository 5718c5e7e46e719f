// Replacement for the old command-line library: the usage text built from an option class.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace CommandLineLocal.Text
{
    public class HelpText
    {
        private readonly List<string> _preOptionsLines = new List<string>();
        private readonly List<string> _optionLines = new List<string>();

        /// <summary>
        /// multipleVerbs is ignored in this stub; in the command-line library it switches the text
        /// to the verb layout.
        /// </summary>
        public static HelpText AutoBuild(object options, Action<HelpText> onError, bool multipleVerbs)
        {
            var help = new HelpText();
            var name = Assembly.GetEntryAssembly()?.GetName();
            if (name != null)
            {
                help._preOptionsLines.Add($"{name.Name} {name.Version}");
            }
            foreach (var option in Parser.GetOptions(options.GetType()))
            {
                OptionAttribute attribute = option.Value;
                string names = (attribute.ShortName.HasValue ? $"-{attribute.ShortName}, " : "    ") + $"--{attribute.LongName}";
                string text = attribute.HelpText ?? string.Empty;
                if (attribute.Required)
                {
                    text = "Required. " + text;
                }
                if (attribute.DefaultValue != null)
                {
                    text += $" (Default: {attribute.DefaultValue})";
                }
                help._optionLines.Add($"  {names,-28} {text}");
            }
            if (Parser.GetErrors(options).Count > 0)
            {
                onError?.Invoke(help);
            }
            return help;
        }

        public static void DefaultParsingErrorsHandler(object options, HelpText current)
        {
            string errors = current.RenderParsingErrorsText(options, 2);
            if (!string.IsNullOrEmpty(errors))
            {
                current.AddPreOptionsLine(errors);
            }
        }

        public void AddPreOptionsLine(string value)
        {
            _preOptionsLines.Add(value);
        }

        public string RenderParsingErrorsText(object options, int indent)
        {
            return string.Join(Environment.NewLine, Parser.GetErrors(options).Select(e => new string(' ', indent) + e));
        }

        public override string ToString()
        {
            var text = new StringBuilder();
            _preOptionsLines.ForEach(l => text.AppendLine(l));
            text.AppendLine();
            _optionLines.ForEach(l => text.AppendLine(l));
            return text.ToString();
        }

        public static implicit operator string(HelpText help)
        {
            return help.ToString();
        }
    }
}
