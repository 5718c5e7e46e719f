/*
 * Reads a limits file into the public arrays and values that this class holds for the tests. Array
 * sizes come from the H and V sensor counts the caller passes in. A manual line index walks the
 * file: the first comma-separated field of a line picks a section, and that section then consumes
 * a fixed number of following rows. The FileFormat value read earlier in the file decides how
 * later ShortReference and shorts-uniformity sections are read. Any failure, including a bad
 * allocation size, is logged and replaced by one SLEETException carrying the ErrorInLimitsFile
 * code.
 */
using System;
using System.Linq;
using System.IO;

namespace SLEETTools.Common
{
    /// <summary>
    /// Reads the test limits file: a header line names a section, and the following fixed number of
    /// lines hold its values.
    /// </summary>
    public class SLEETThresholdValues
    {
        private static readonly NLog.Logger _log = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Each name must equal the first comma-separated field of a line exactly, with the same
        /// case and spaces. Only a trailing '\r' is trimmed, so a trailing space or tab makes the
        /// line fall to the default case.
        /// </summary>
        private const string fileFormatHeaderName = "FileFormat";
        private const string HxV_OpenMapHeaderName = "HxV Map open";
        private const string HxV_MapMinRowHeaderName = "HxV Map min";
        private const string HxV_MapMaxRowHeaderName = "HxV Map max";
        private const string HxV_MapShortRowHeaderName = "HxV Map short";
        private const string HxH_MapMinRowHeaderName = "HxH Map min";
        private const string HxH_MapMaxRowHeaderName = "HxH Map max";
        private const string HxV_HUniformityRowHeaderName = "HxV Horizontal Uniformity limits";
        private const string HxV_VUniformityRowHeaderName = "HxV Vertical Uniformity limits";
        private const string HxV_PixelUniformityRowHeaderName = "HxV Pixel Uniformity limits";
        private const string ShortReferenceHeaderName = "ShortReference";
        private const string ShortPercentDiffHeaderName = "ShortPercentDiff";
        private const string LoopBackMinHeaderName = "LoopBack min";
        private const string LoopBackMaxHeaderName = "LoopBack max";
        private const string H_ShortsUniformityHeaderName = "H_ShortsUniformityMax";
        private const string V_ShortsUniformityHeaderName = "V_ShortsUniformityMax";

        /// <summary>
        /// HxV maps are indexed [H sensor, V sensor], in the order the rows and columns appear in
        /// the file.
        /// </summary>
        public int[,] HxV_MapOpen;
        public int[,] HxV_MapMin;
        public int[,] HxV_MapMax;
        public int[,] HxV_MapShort;
        /// <summary>
        /// HxH maps are square, numHSensors by numHSensors.
        /// </summary>
        public int[,] HxH_MapMin;
        public int[,] HxH_MapMax;
        public double[,] HxV_PixelUniformityMapMax;
        public double[] HxV_HUniformity;
        public double[] HxV_VUniformity;
        /// <summary>
        /// Loopback limits are indexed [loopback type, antenna within an ayalon].
        /// </summary>
        public int[,] LoopbackMin;
        public int[,] LoopbackMax;
        /// <summary>
        /// The shared pair is set only by a format 1 ShortReference section, and the H and V pairs
        /// only by format 2. The pairs that are not read stay 0.
        /// </summary>
        public int ShortReferenceMax;
        public int ShortReferenceMin;
        public int HShortReferenceMax;
        public int HShortReferenceMin;
        public int VShortReferenceMax;
        public int VShortReferenceMin;
        public double ShortPercentDiffMax;
        public double ShortPercentDiffMin;
        /// <summary>
        /// Set only by format 2 shorts uniformity sections; otherwise it stays null, so callers
        /// must check before use.
        /// </summary>
        public double[] HUniformityMax;
        public double[] VUniformityMax;
        /// <summary>
        /// Starts at 1, so a file without a FileFormat section, or with one placed after
        /// ShortReference, is read as format 1.
        /// </summary>
        public int limitFileFormat = 1;

        /// <summary>
        /// The report's names for the limits-file formats: one reference range for all sensors, or
        /// one per direction.
        /// </summary>
        public enum LimitFileFormat
        {
            /// <summary>
            /// The values are taken from LimitsFileFormat, so the two enums convert to each other
            /// by a cast.
            /// </summary>
            ALL_SENSORS = LimitsFileFormat.version1,
            PER_SENSOR = LimitsFileFormat.version2
        }

        /// <summary>
        /// Array sizes come from the topology sensor counts, so the file must match the layout; any
        /// failure is logged and turned into an ErrorInLimitsFile exception.
        /// </summary>
        public SLEETThresholdValues(string limitsFileName, int numHSensors, int numVSensors)
        {
            // Allocation is inside the try, so a negative size from a zero sensor count also ends
            // up as the ErrorInLimitsFile exception.
            try
            {
                int numAntennasPerAyalon = SLEETTools.Common.Globals.NUM_ANTENNAS_PER_AYLON;
                // Arrays are allocated before parsing, so sections missing from the file leave
                // zero-filled arrays rather than null ones.
                HxV_MapOpen = new int[numHSensors, numVSensors];
                HxV_MapMin = new int[numHSensors, numVSensors];
                HxV_MapMax = new int[numHSensors, numVSensors];
                HxV_MapShort = new int[numHSensors, numVSensors];
                HxH_MapMin = new int[numHSensors, numHSensors];
                HxH_MapMax = new int[numHSensors, numHSensors];
                // Uniformity vectors hold one limit per neighbouring pair, so a zero sensor count
                // makes the length -1 and throws.
                HxV_HUniformity = new double[numHSensors-1];
                HxV_VUniformity = new double[numVSensors-1];
                HxV_PixelUniformityMapMax = new double[numHSensors, numVSensors];
                LoopbackMin = new int[Globals.NUM_LOOPBACK_TYPES, numAntennasPerAyalon];
                LoopbackMax = new int[Globals.NUM_LOOPBACK_TYPES, numAntennasPerAyalon];
                // A trailing '\r' is removed from each line, so CRLF files match their header
                // names as well.
                var lineVectors = from line in File.ReadAllText(limitsFileName).Split('\n')
                                  select line.TrimEnd('\r').Split(',').ToArray();
                // The index is advanced inside each case, past the header and its value rows;
                // every branch must move it or the loop never ends.
                for (int i = 0; i < lineVectors.Count(); )
                {
                    // Split always returns at least one element, so a blank line gives an empty
                    // first field and reaches the default case instead of throwing.
                    string firstString = lineVectors.ElementAt(i).ElementAt(0);
                    // Sections may come in any order; a repeated header overwrites the values from
                    // its earlier occurrence.
                    switch (firstString)
                    {
                        #region fileFormatHeaderName
                        // Must come before ShortReference and the shorts uniformity sections,
                        // because those branch on the format read here; default is format 1.
                        case fileFormatHeaderName:
                            // The two increments step over the header and its single value row.
                            i++;
                            var fileFormatRow = lineVectors.Skip(i).Take(1);
                            i++;
                            // The format number is the second column of the row after the header.
                            limitFileFormat = Convert.ToInt32(fileFormatRow.ElementAt(0).ToArray().Take(2).ElementAt(1));
                            break;
                        #endregion
                        #region HxV_MapMinRowHeaderName
                        // Each of numHSensors rows needs at least numVSensors integer columns;
                        // extra columns are parsed too and must also be integers.
                        case HxV_MapMinRowHeaderName:
                            i++;
                            // Example: with 4 H sensors and the header at index 10, rows 11 to 14
                            // are read and i becomes 15. If fewer rows remain, ElementAt throws.
                            var MinMapRows = lineVectors.Skip(i).Take(numHSensors);
                            i += numHSensors;
                            for (int hSensor = 0; hSensor < numHSensors; hSensor++)
                            {
                                // Every column is parsed, so an empty field, such as one left by a
                                // trailing comma, throws FormatException. A row shorter than
                                // numVSensors throws when it is indexed below.
                                int[] intFromStringRow = Array.ConvertAll<string, int>(MinMapRows.ElementAt(hSensor), int.Parse);
                                for (int vSensor = 0; vSensor < numVSensors; vSensor++)
                                {
                                    HxV_MapMin[hSensor, vSensor] = intFromStringRow[vSensor];
                                }
                            }
                            break;
                        #endregion
                        #region HxV_MapMaxRowHeaderName
                        // Same layout and rules as the min map: numHSensors rows of at least
                        // numVSensors integers.
                        case HxV_MapMaxRowHeaderName:
                            i++;
                            var MaxMapRows = lineVectors.Skip(i).Take(numHSensors);
                            i += numHSensors;
                            for (int hSensor = 0; hSensor < numHSensors; hSensor++)
                            {
                                int[] intFromStringRow = Array.ConvertAll<string, int>(MaxMapRows.ElementAt(hSensor), int.Parse);
                                for (int vSensor = 0; vSensor < numVSensors; vSensor++)
                                {
                                    HxV_MapMax[hSensor, vSensor] = intFromStringRow[vSensor];
                                }
                            }
                            break;
                        #endregion
                        #region HxV_VUniformityRowHeaderName
                        // The parsed array replaces the one allocated above. Because Take does not
                        // pad, a row with too few values leaves a shorter array without an error.
                        case HxV_VUniformityRowHeaderName:
                            i++;
                            var VUniformityRow = lineVectors.Skip(i).Take(1);
                            i++;
                            _log.Info("Start parsing V uniformity limits vector");
                            // Only the first numVSensors - 1 values are used, so extra columns may
                            // hold anything.
                            HxV_VUniformity = Array.ConvertAll<string, double>(VUniformityRow.ElementAt(0).ToArray().Take(numVSensors - 1).ToArray(), double.Parse);
                            break;
                        #endregion
                        #region HxV_HUniformityRowHeaderName
                        // Example: with 5 H sensors, the first 4 columns are parsed. As with V, a
                        // short row gives a shorter array with no exception.
                        case HxV_HUniformityRowHeaderName:
                            i++;
                            var HUniformityRow = lineVectors.Skip(i).Take(1);
                            i++;
                            _log.Info("Start parsing H uniformity limits vector");
                            HxV_HUniformity = Array.ConvertAll<string, double>(HUniformityRow.ElementAt(0).ToArray().Take(numHSensors - 1).ToArray(), double.Parse);
                            break;
                        #endregion
                        #region HxV_PixelUniformityRowHeaderName
                        // Parsed with double.Parse, which follows the current culture's number
                        // format. As with the HxV integer maps, every column must parse.
                        case HxV_PixelUniformityRowHeaderName:
                            i++;
                            var HxVPixelUniformityMapMaxRows = lineVectors.Skip(i).Take(numHSensors);
                            i += numHSensors;
                            for (int hSensor = 0; hSensor < numHSensors; hSensor++)
                            {
                                double[] doubleFromStringRow = Array.ConvertAll<string, double>(HxVPixelUniformityMapMaxRows.ElementAt(hSensor), double.Parse);
                                for (int vSensor = 0; vSensor < numVSensors; vSensor++)
                                {
                                    HxV_PixelUniformityMapMax[hSensor, vSensor] = doubleFromStringRow[vSensor];
                                }
                            }
                            break;
                        #endregion
                        #region HxH_MapMinRowHeaderName
                        // Each of numHSensors rows is read as a square H by H block.
                        case HxH_MapMinRowHeaderName:
                            i++;
                            var HxHMinMapRows = lineVectors.Skip(i).Take(numHSensors);
                            i += numHSensors;
                            for (int hSensor = 0; hSensor < numHSensors; hSensor++)
                            {
                                // Columns beyond numHSensors are dropped before parsing, unlike
                                // the HxV maps.
                                int[] intFromStringRow = Array.ConvertAll<string, int>(HxHMinMapRows.ElementAt(hSensor).ToArray().Take(numHSensors).ToArray(), int.Parse);
                                // Despite its name, vSensor indexes H sensor columns here.
                                for (int vSensor = 0; vSensor < numHSensors; vSensor++)
                                {
                                    HxH_MapMin[hSensor, vSensor] = intFromStringRow[vSensor];
                                }
                            }
                            break;
                        #endregion
                        #region HxH_MapMaxRowHeaderName
                        case HxH_MapMaxRowHeaderName:
                            i++;
                            var HxHMaxMapRows = lineVectors.Skip(i).Take(numHSensors);
                            i += numHSensors;
                            for (int hSensor = 0; hSensor < numHSensors; hSensor++)
                            {
                                int[] intFromStringRow = Array.ConvertAll<string, int>(HxHMaxMapRows.ElementAt(hSensor).ToArray().Take(numHSensors).ToArray(), int.Parse);
                                for (int vSensor = 0; vSensor < numHSensors; vSensor++)
                                {
                                    HxH_MapMax[hSensor, vSensor] = intFromStringRow[vSensor];
                                }
                            }
                            break;
                        #endregion
                        #region ShortReferenceHeaderName
                        // Format 1 has one shared min/max pair on two rows; format 2 has separate
                        // H and V pairs on four rows; each value sits in the second column.
                        case ShortReferenceHeaderName:
                            // The initial value only fixes the variable's type; each format case
                            // reassigns it to its own rows.
                            var shortReferenceRows = lineVectors;
                            // The format in force is whatever was set when this header is reached,
                            // so FileFormat must precede it in the file.
                            switch (limitFileFormat)
                            {
                                case 1:
                                    i++;
                                    // Rows are read by position, min first and then max, and only
                                    // the second column counts; the text in the first column is
                                    // not checked.
                                    shortReferenceRows = lineVectors.Skip(i).Take(2);
                                    i += 2;
                                    // Convert.ToInt16 limits these values to the short range.
                                    ShortReferenceMin = Convert.ToInt16(shortReferenceRows.ElementAt(0).ToArray().Take(2).ElementAt(1));
                                    ShortReferenceMax = Convert.ToInt16(shortReferenceRows.ElementAt(1).ToArray().Take(2).ElementAt(1));
                                    break;
                                case 2:
                                    i++;
                                    shortReferenceRows = lineVectors.Skip(i).Take(4);
                                    i += 4;
                                    // Example order for format 2: H min, H max, V min, V max, each
                                    // value in column two of its row.
                                    HShortReferenceMin = Convert.ToInt16(shortReferenceRows.ElementAt(0).ToArray().Take(2).ElementAt(1));
                                    HShortReferenceMax = Convert.ToInt16(shortReferenceRows.ElementAt(1).ToArray().Take(2).ElementAt(1));
                                    VShortReferenceMin = Convert.ToInt16(shortReferenceRows.ElementAt(2).ToArray().Take(2).ElementAt(1));
                                    VShortReferenceMax = Convert.ToInt16(shortReferenceRows.ElementAt(3).ToArray().Take(2).ElementAt(1));
                                    break;
                                // Skipping only the header leaves the value rows to be handled as
                                // unknown lines.
                                default:
                                    // The file still parses; the short reference fields stay at 0.
                                    _log.Info("unsupported limits file format");
                                    i++;
                                    break;
                            }
                            break;
                        #endregion
                        #region ShortPercentDiffHeaderName
                        case ShortPercentDiffHeaderName:
                            i++;
                            var shortPercentDiffRows = lineVectors.Skip(i).Take(2);
                            i += 2;
                            ShortPercentDiffMin = Convert.ToDouble(shortPercentDiffRows.ElementAt(0).ToArray().Take(2).ElementAt(1));
                            ShortPercentDiffMax = Convert.ToDouble(shortPercentDiffRows.ElementAt(1).ToArray().Take(2).ElementAt(1));
                            break;
                        #endregion
                        #region LoopBackMinHeaderName
                        // One row per loopback type, each with at least one value per antenna of
                        // an ayalon.
                        case LoopBackMinHeaderName:
                            i++;
                            // NUM_LOOPBACK_TYPES rows follow the header; fewer remaining rows make
                            // ElementAt throw.
                            var LoopbackMinRows = lineVectors.Skip(i).Take(Globals.NUM_LOOPBACK_TYPES);
                            i += Globals.NUM_LOOPBACK_TYPES;
                            for (int loopbackType = 0; loopbackType < Globals.NUM_LOOPBACK_TYPES; loopbackType++)
                            {
                                // Extra columns are dropped before parsing. Fewer than
                                // numAntennasPerAyalon values makes the indexing below throw.
                                int[] intFromStringRow = Array.ConvertAll<string, int>(LoopbackMinRows.ElementAt(loopbackType).ToArray().Take(numAntennasPerAyalon).ToArray(), int.Parse);
                                for (int antenna = 0; antenna < numAntennasPerAyalon; antenna++)
                                {
                                    LoopbackMin[loopbackType, antenna] = intFromStringRow[antenna];
                                }
                            }
                            break;
                        #endregion
                        #region LoopBackMaxHeaderName
                        // Same layout as LoopBack min.
                        case LoopBackMaxHeaderName:
                            i++;
                            var LoopbackMaxRows = lineVectors.Skip(i).Take(Globals.NUM_LOOPBACK_TYPES);
                            i += Globals.NUM_LOOPBACK_TYPES;
                            for (int loopbackType = 0; loopbackType < Globals.NUM_LOOPBACK_TYPES; loopbackType++)
                            {
                                int[] intFromStringRow = Array.ConvertAll<string, int>(LoopbackMaxRows.ElementAt(loopbackType).ToArray().Take(numAntennasPerAyalon).ToArray(), int.Parse);
                                for (int antenna = 0; antenna < numAntennasPerAyalon; antenna++)
                                {
                                    LoopbackMax[loopbackType, antenna] = intFromStringRow[antenna];
                                }
                            }
                            break;
                        #endregion
                        #region H_ShortsUniformityHeaderName
                        case H_ShortsUniformityHeaderName:
                            // Format 1 files have no shorts uniformity rows, so only the header is
                            // skipped and HUniformityMax stays null.
                            if (limitFileFormat == 1)
                            {
                                i++;
                                break;
                            }
                            // Format 2 reads exactly one value row after the header.
                            i++;
                            var H_ShortsUniformityRow = lineVectors.Skip(i).Take(1);
                            i++;
                            int H_VectorLength = numHSensors - 1;
                            // Example: with 5 H sensors, the first 4 values are parsed and the
                            // remaining columns are ignored.
                            double[] temp = Array.ConvertAll<string, double>(H_ShortsUniformityRow.ElementAt(0).ToArray().Take(H_VectorLength).ToArray(), double.Parse);
                            // Unlike HxV_HUniformity, the values are copied into a fixed-length
                            // array, so a short row makes the copy below throw instead of leaving
                            // a shorter array.
                            HUniformityMax = new double[H_VectorLength];
                            for (int j = 0; j < H_VectorLength; j++)
                            {
                                HUniformityMax[j] = temp[j];
                            }
                            break;
                        #endregion
                        #region V_ShortsUniformityHeaderName
                        case V_ShortsUniformityHeaderName:
                            // As with the H vector, format 1 leaves VUniformityMax null.
                            if (limitFileFormat == 1)
                            {
                                i++;
                                break;
                            }
                            i++;
                            var V_ShortsUniformityRow = lineVectors.Skip(i).Take(1);
                            i++;
                            // One limit per neighbouring V pair, taken from the first numVSensors
                            // - 1 columns.
                            int V_VectorLength = numVSensors - 1;
                            double[] tempArray = Array.ConvertAll<string, double>(V_ShortsUniformityRow.ElementAt(0).ToArray().Take(V_VectorLength).ToArray(), double.Parse);
                            // Fixed length, so a short row fails at the copy, as in the H case.
                            VUniformityMax = new double[V_VectorLength];
                            for (int j = 0; j < V_VectorLength; j++)
                            {
                                VUniformityMax[j] = tempArray[j];
                            }
                            break;
                        #endregion
                        // Unknown headers, blank lines and value rows of skipped sections advance
                        // by one line.
                        default:
                            i++;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the log keeps the original exception. The thrown one has no inner
                // exception, and callers get the ErrorInLimitsFile code through HResult.
                _log.Error(ex);
                throw new SLEETException("input file error", SLEETErrorCodes.ErrorInLimitsFile);
            }
        }
    }
}
