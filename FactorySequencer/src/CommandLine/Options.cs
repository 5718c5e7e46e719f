/*
 * Declares the command-line switches that the CommandLine parser maps onto an Options instance,
 * which the entry point then forwards to the sequence runner.
 */
using CommandLine;

namespace FactorySequencer.CommandLine
{
    public class Options
    {
        private const string USAGE_EXAMPLE = "Usage Example: FactorySequencer --ConfigFile [path to file] --SequenceName [sequence name] --SerialNumber [serial number] --OutputFolder [path to output folder]--Device [device path / ip]";

        /// <summary>
        /// ConfigFile and SequenceName are required, so if either is missing, parsing fails and no
        /// Options object reaches the caller.
        /// </summary>
        [Option("ConfigFile", Required = true, HelpText = "Path to ini file.")]
        public string ConfigFile { get; set; }

        [Option("SequenceName", Required = true, HelpText = "Name of the Sequence to run")]
        public string SequenceName { get; set; }

        /// <summary>
        /// Optional switches default to an empty string, so an omitted value arrives as "" rather
        /// than null.
        /// </summary>
        [Option("SerialNumber", Required = false, Default = "", HelpText = "Unit Under Test Part Number")]
        public string SerialNumber { get; set; } 

        [Option("OutputFolder", Required = false, Default = "", HelpText = "FactorySequencer logs output folder path")]
        public string OutputFolder { get; set; } 
        
        [Option("Device", Required = false, Default = "", HelpText = "HID \\ Ditto path or device ip")]
        public string Device { get; set; } 
    }
}
