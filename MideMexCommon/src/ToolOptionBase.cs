using CommandLineLocal;

namespace MideMex.Common
{
    /// <summary>
    /// Base of the tools' option classes; SpecificHelp is shown after the options in the usage.
    /// </summary>
    public abstract class ToolOptionBase
    {
        public virtual string SpecificHelp { get; set; }

        [Option("verbose", DefaultValue = false, HelpText = "Print the NCP errors of the run")]
        public bool Verbose { get; set; }
    }
}
