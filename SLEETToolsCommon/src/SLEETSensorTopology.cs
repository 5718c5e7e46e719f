/*
 * Parses a comma-separated sensor topology file into one sensortopology entry per data row. Rows
 * that give both SIO columns also add a dsiomapping. The constructor does all the work: it reads
 * the file, skips one header line, validates each row, counts H and V sensors, and then builds the
 * list of distinct ayalon IDs and the ayalonsTopology bitmask. Read and parse failures are logged
 * and rethrown, and malformed rows raise SLEETException with ErrorInTopologyFile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace SLEETTools.Common
{
    public class SLEETSensorTopology
    {
        private static readonly NLog.Logger _log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// One parsed data row. AyalonMap recomputes the bit for AyalonID on every read.
        /// </summary>
        public struct sensortopology
        {
            public ushort PadNumber;
            public ushort AyalonID;
            public string Direction;
            public ushort SensorNumber;
            public bool IsRefAntenna;
            public ushort AyalonMap
            {
                get
                {
                    return AyalonMapping(AyalonID);
                }
            }
        }

        public struct dsiomapping
        {
            public string Direction;
            public ushort SensorNumber;
            public byte AyalonID;
            public byte Asio;
            public byte Dsio;
            public byte CalculatedAsio;
            public byte CalculatedDsio;
        }

        /// <summary>
        /// Returns 16^ayalonNum, a single bit at position 4×ayalonNum, computed as a double and
        /// then cast. IDs 0 to 3 give 1, 16, 256 and 4096, which fit in a ushort.
        /// </summary>
        public static ushort AyalonMapping(int ayalonNum)
        {
            return (ushort)Math.Pow(16, ayalonNum);
        }

        public int TotalAntennasPerAyalon { get { return SLEETTools.Common.Globals.NUM_ANTENNAS_PER_AYLON; } }
        /// <summary>
        /// Maps a 16-bit reading in 0..65535 linearly onto 0..2000. For example, 32767 gives about
        /// 999.98.
        /// </summary>
        public static double ScaleValue(double value)
        {
            // (adcval/65535) * 2000
            return (double)(2000.0 * (value / 65535.0));
        }
        /// <summary>
        /// Dividing by 65535.0 promotes the int to double, so there is no integer truncation.
        /// </summary>
        public static double ScaleValue(int value)
        {
            // (adcval/65535) * 2000
            return (double)(2000.0 * (value / 65535.0));
        }

        public sensortopology[] topology;
        public List<dsiomapping> dsioMapping = new List<dsiomapping>();
        public List<int> ayalonsList = new List<int>();
        public int numHSensors = 0;
        public int numVSensors = 0;
        /// <summary>
        /// OR of AyalonMapping over the distinct ayalon IDs; it starts at 0.
        /// </summary>
        public ushort ayalonsTopology;

        public SLEETSensorTopology(string TopologyFileName) {
            string[] topologyLines;
            try {
                // Splits only on '\n'. Any '\r' left by Windows line endings is trimmed from each
                // line below.
                topologyLines = File.ReadAllText(TopologyFileName).Split('\n');
            } catch (Exception ex) {
                _log.Error(ex);
                throw ex;
            }
            try {
                // The query is deferred, so each Count(), Last() and Skip() call re-runs the split
                // over all lines.
                var lineVectors = from line in topologyLines
                                  select line.TrimEnd('\r').Split(',');
                int numHeaders = 1;
                // An empty file yields one piece and a header-only file has no data line, so both
                // throw here.
                if ((lineVectors.Count() - numHeaders) < 1) {
                    throw new SLEETException ("Error in topology file", SLEETErrorCodes.ErrorInTopologyFile);
                }

                // One slot per data line, less the short piece that splitting on '\n' leaves
                // after a trailing newline.
                int numRows = lineVectors.Count() - numHeaders;
                // For example, a header, three rows and a trailing newline give 5 pieces. numRows
                // becomes 4 and then 3.
                if (lineVectors.Last().Count() < 3) {
                    numRows--;
                }
                topology = new sensortopology[numRows];
                ushort index = 0;
                foreach (var line in lineVectors.Skip(numHeaders))
                {
                    // A short row is tolerated only as the final piece, the trailing-newline
                    // remnant. Anywhere else it aborts the parse.
                    if (line.Count() < 3)
                    {
                        if ((lineVectors.Count()-1) == (index+numHeaders)) {
                            break;
                        }
                        _log.Info("Error in file topology file");
                        throw new SLEETException ("Error in topology file", SLEETErrorCodes.ErrorInTopologyFile);
                    }
                    const ushort gpiEnbColumn=0;
                    const ushort adColumn= 1;
                    const ushort locationColumn = 2;
                    const ushort asioColumn = 3;
                    const ushort dsioColumn = 4;
                    string asioText = line.Length > asioColumn ? line[asioColumn] : String.Empty;
                    string dsioText = line.Length > dsioColumn ? line[dsioColumn] : String.Empty;

                    // Rows have at least three columns here; missing SIO columns at index 3 and 4
                    // are treated as empty.
                    topology[index].PadNumber = (ushort)Convert.ToInt16(line[locationColumn]);
                    // Convert.ToInt16 throws on non-numeric text or values outside the short
                    // range. The unchecked ushort cast wraps negatives.
                    topology[index].AyalonID = (ushort)Convert.ToInt16(line[adColumn]);
                    string direction = line[gpiEnbColumn];
                    int pos = 1;
                    // Takes the direction letter from the first character of column 0. An empty
                    // column 0 makes Substring throw.
                    topology[index].Direction = direction.Substring(0, 1);
                    // Reference antennas are matched first, so they are counted in neither
                    // numHSensors nor numVSensors. For example, "H_REF7" gives Direction "H" and
                    // sensor 7 (pos 5).
                    if (direction.Contains("_REF"))
                    {
                        topology[index].IsRefAntenna = true;
                        pos += "_REF".Length;
                        topology[index].SensorNumber = (ushort)Convert.ToInt16(direction.Substring(pos));
                    }
                    else if (topology[index].Direction == "V")
                    {
                        numVSensors++;
                        // For example, "V12" gives sensor 12.
                        topology[index].SensorNumber = (ushort)Convert.ToInt16(direction.Substring(pos));
                    }
                    else if (topology[index].Direction == "H")
                    {
                        numHSensors++;
                        topology[index].SensorNumber = (ushort)Convert.ToInt16(direction.Substring(pos));
                    }
                    else {
                        // NC rows keep SensorNumber 0 but are still stored and still contribute
                        // their AyalonID.
                        if (direction == "NC") {
                            topology[index].Direction = direction;
                        }
                        else {
                            throw new SLEETException ("Error in topology file", SLEETErrorCodes.ErrorInTopologyFile);
                        }
                    }
                    if (asioText != String.Empty && dsioText != String.Empty) {
                        byte asio = (byte)Convert.ToInt16 (line[asioColumn]);
                        byte dsio = (byte)Convert.ToInt16 (line[dsioColumn]);
                        dsiomapping dsiomapping = new SLEETSensorTopology.dsiomapping ();
                        dsiomapping.Direction = topology [index].Direction;
                        dsiomapping.SensorNumber = topology [index].SensorNumber;
                        dsiomapping.AyalonID = (byte)topology [index].AyalonID;
                        dsiomapping.Asio = asio;
                        dsiomapping.Dsio = dsiomapping.CalculatedDsio = dsio;
                        // ASIO is offset by 4 per ayalon, so AyalonID 2 with Asio 1 gives 9. The
                        // byte cast wraps results above 255.
                        dsiomapping.CalculatedAsio = (byte)((dsiomapping.AyalonID * 4) + dsiomapping.Asio);
                        this.dsioMapping.Add (dsiomapping);
                    }
                    else if (!(asioText == String.Empty && dsioText == String.Empty)) {
                        _log.Info ("Error in topology file");
                        throw new SLEETException ("Error in topology file", SLEETErrorCodes.ErrorInTopologyFile);
                    }
                    index++;
                }
                // Distinct keeps IDs in the order they are first seen.
                ayalonsList = topology.Select (x => (int)x.AyalonID).Distinct ().ToList ();
                foreach (int ayalon in ayalonsList)
                {
                    // For example, IDs 0 and 1 give 1 | 16 = 17.
                    ayalonsTopology |= AyalonMapping(ayalon);
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                throw ex;
            }
            }
        }
    }
