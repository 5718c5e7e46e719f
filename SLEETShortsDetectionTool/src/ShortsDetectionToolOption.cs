/*
 * Declares the command-line options of the shorts detection tool through Option attributes. File
 * name defaults are relative to the working directory, and every flag is off by default.
 */
using CommandLineLocal;
using SLEETTools.Common;

namespace SLEET.ShortsDetectionTool
{
    public class ShortsDetectionToolOption : SLEETOptionBase
    {
        private string _SpecificHelp = "Specific Usage Example: MideMex SLEET -t ShortsDetection [-u] [value] [-p] [value] [-l] [value] [-o] [value] [-s] [value] [--device] [value] [--verbose]";
        /// <summary>
        /// The getter always returns the fixed usage text. The setter ignores the assigned value
        /// and puts that same text on the base property.
        /// </summary>
        public override string SpecificHelp
        {
            get { return _SpecificHelp; }
            set
            {
                base.SpecificHelp = _SpecificHelp;
            }
        }
        [Option('u', "uniformity", DefaultValue = false,
          HelpText = "Verify uniformity of the shorts magnitude values, " )]
        public bool Uniformity { get; set; }

        [Option('p', "topology", DefaultValue = ".\\topology.csv",
         HelpText = "Specify the topology file name (CSV)")]
        public string TopologyFileName { get; set; }

        [Option('l', "limits", DefaultValue = ".\\MapsTestThresholds.csv",
         HelpText = "Specify the limits file name (CSV)")]
        public string LimitsFileName { get; set; }

        [Option('o', "outfile", DefaultValue = ".\\ReportShortsTest.csv",
         HelpText = "Specify a file name to save the report")]
        public string OutFileName { get; set; }
        /// <summary>
        /// Label flags reorder only the sensor name rows of the report, and value flags reorder the
        /// data rows. In the report, the Y flags apply to horizontal sensors and the X flags to
        /// vertical ones.
        /// </summary>
        [Option("ily", DefaultValue = false,
         HelpText = "Invert map labels on Vertical(Y) axes - Can be different between projects")]
        public bool InvertLabelY { get; set; }
        [Option("ilx", DefaultValue = false,
        HelpText = "Invert map labels on Horizontal(X) axes - Can be different between projects")]
        public bool InvertLabelX { get; set; }
        [Option("imy", DefaultValue = false,
        HelpText = "Invert dumping on Vertical(Y) axes - This parameter compiled in FW , can be different between projects")]
        public bool InvertValuesY { get; set; }
        [Option("imx", DefaultValue = false,
        HelpText = "Invert dumping on Horizontal(X) axes - This parameter compiled in FW, can be different between projects")]
        public bool InvertValuesX { get; set; }


    }
}
