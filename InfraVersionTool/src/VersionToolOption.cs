/*
 * Holds the version tool's command-line options and builds its help text. The help adds a note
 * about double-dash options and, when parsing failed, the parse errors.
 */
using System;
using CommandLineLocal;
using CommandLineLocal.Text;
namespace Infra.VersionTool
{
    public class VersionToolOption
    {
        private readonly string TSHELL_USER_WARING = "\n*** TShell users have to use the double dashs for the required option --<Option> ***";

        /// <summary>
        /// When the option is absent, this relative path is used, resolved against the current
        /// directory at load time.
        /// </summary>
        [Option(shortName: 'v', longName: "version-assembly-name", DefaultValue = @".\bin\MideMex.SurfaceTools.dll", HelpText = "Assembly to invoke version from.")]
        public string VersionAssemblyName { get; set; }

        [HelpOption]
        public string GetUsage()
        {
            var help = HelpText.AutoBuild(
                this,
                current => HelpText.DefaultParsingErrorsHandler(this, current),
                false);
            help.AddPreOptionsLine(TSHELL_USER_WARING);

            string errorsText = help.RenderParsingErrorsText(this, 2); // indent with two spaces
            // An empty errors text means parsing succeeded, so no error section is added.
            if (!string.IsNullOrEmpty(errorsText))
            {
                help.AddPreOptionsLine(Environment.NewLine + "ERROR(S):");
                help.AddPreOptionsLine(errorsText);
            }
            return help;
        }
    }
}
