/*
 * Stores a map as two vectors of complex integer samples: a long one of Height entries and a short
 * one of Width entries. It writes them as CSV, with a derived magnitude row for each. Read reaches
 * it through ReadSearchMap, which fills both vectors from four device reads. DumpMap later calls
 * Dump, which formats the vectors and computes the magnitudes at that point. Row-by-row reading is
 * refused.
 */
using System;
using System.IO;
using System.Text;
using NCPTransport;
using TelmetryInfra;

namespace Digitizer.MapsTool.Logic
{
    internal class DeviceMapComplex : DeviceMapBase
    {
        /// <summary>
        /// One sample, holding the real and imaginary parts exactly as the device returned them.
        /// </summary>
        private struct Complex
        {
            public int Real;
            public int Image;
        }

        /// <summary>
        /// mVectorShort has Width entries and mVectorLong has Height entries; both hold zeros until
        /// ReadSearchMap succeeds.
        /// </summary>
        private readonly Complex[] mVectorShort;
        private readonly Complex[] mVectorLong;

        /// <summary>
        /// The magnitude arrays are filled only when Dump builds the magnitude rows, not when the
        /// map is read.
        /// </summary>
        private readonly double[] mVectorLongMagnitude;

        private readonly double[] mVectorShortMagnitude;

        public DeviceMapComplex(DeviceMapType type, int height, int width, string outFileName, HostTelemetryClient telemetryClient)
            : base(type, height, width, outFileName, telemetryClient)
        {
            mVectorShort = new Complex[width];
            mVectorLong = new Complex[height];
            mVectorLongMagnitude = new double[height];
            mVectorShortMagnitude = new double[width];
        }

        /// <summary>
        /// Helper function to calculate magnitude and create the writer string
        /// </summary>
        /// <returns></returns>
        private string CalculateLongMagnitude()
        {
            var magnitudeResult = new StringBuilder();
            magnitudeResult.Append("Magnitude,");
            for (int length = 0; length < mVectorLong.Length; length++)
            {
                // Magnitude is the square root of real squared plus imaginary squared, so real 3
                // and imaginary 4 give 5. The value is kept in the field and appended using
                // default double formatting.
                mVectorLongMagnitude[length] = Math.Sqrt(Math.Pow(mVectorLong[length].Image, 2) + Math.Pow(mVectorLong[length].Real, 2));
                magnitudeResult.Append(mVectorLongMagnitude[length]);
                magnitudeResult.Append(",");
            }
            // Each value is followed by a comma, so a row such as Magnitude,5, ends with a
            // trailing comma before the line break.
            magnitudeResult.AppendLine(string.Empty);  

            return magnitudeResult.ToString();
        }

        /// <summary>
        /// Helper function to calculate magnitude and create the writer string
        /// </summary>
        /// <returns></returns>
        private string CalculateShortMagnitude()
        {
            var magnitudeResult = new StringBuilder();
            magnitudeResult.Append("Magnitude,");
            for (int length = 0; length < mVectorShort.Length; length++)
            {
                // Same calculation as for the long vector, stored in mVectorShortMagnitude.
                mVectorShortMagnitude[length] = Math.Sqrt(Math.Pow(mVectorShort[length].Image, 2) + Math.Pow(mVectorShort[length].Real, 2));
                magnitudeResult.Append(mVectorShortMagnitude[length]);
                magnitudeResult.Append(",");
            }
            magnitudeResult.AppendLine(string.Empty);

            return magnitudeResult.ToString();
        }

        /// <summary>
        /// Returns two rows, Real then Image, each starting with its label cell. Samples (1,2) and
        /// (3,4) give Real,1,3, and Image,2,4,.
        /// </summary>
        private static string PrepareDataToLog(Complex[] vector)
        {
            var result = new StringBuilder();
            result.Append("Real,");
            for (int j = 0; j < vector.Length; j++)
            {
                result.Append(vector[j].Real);
                result.Append(",");
            }

            result.AppendLine(string.Empty);
            result.Append("Image,");
            for (int j = 0; j < vector.Length; j++)
            {
                result.Append(vector[j].Image);
                result.Append(",");
            }

            result.AppendLine(string.Empty);
            return result.ToString();
        }

        protected override bool Dump(StreamWriter writer, bool logCalculatedMap, bool logHeadLine)
        {
            
            // The map type is written as two uppercase hex digits, so a type value of 10 becomes
            // 0x0A.
            var headerResult = new StringBuilder();
            headerResult.AppendLine(string.Format(
                "MapType,0x{0:X2},Height,{1},Width,{2},",
                (int)MapType,
                Height,
                Width));

            writer.Write(headerResult.ToString());

            // Label rows start with an empty cell, so V0, H0 and the others sit above the values
            // that follow the Real, Image and Magnitude label cells.
            var long_label = PrepareLongLabel();
            var short_label = PrepareShortLabel();
            var long_string = PrepareDataToLog(mVectorLong);
            var short_string = PrepareDataToLog(mVectorShort);
            // Output order: header, long labels, long Real and Image rows and long magnitude, then
            // the same three parts for the short vector.
            writer.Write(long_label);
            writer.Write(long_string);
            writer.Write(CalculateLongMagnitude());
            writer.Write(short_label);
            writer.Write(short_string);
            writer.Write(CalculateShortMagnitude());
            return true;
        }

        private string PrepareLongLabel()
        {
            var result = new StringBuilder();
            result.Append(",");
            for (int i = 0; i < mVectorLong.Length; i++)
            {
                // Long entries are labelled V0 to V(Height-1); the short labels use H0 to
                // H(Width-1).
                result.Append(string.Format("V{0}", i));
                result.Append(",");
            }

            result.AppendLine(string.Empty);
            return result.ToString();
        }

        private string PrepareShortLabel()
        {
            var result = new StringBuilder();
            result.Append(",");
            for (int i = 0; i < mVectorShort.Length; i++)
            {
                result.Append(string.Format("H{0}", i));
                result.Append(",");
            }

            result.AppendLine(string.Empty);
            return result.ToString();
        }

        internal override bool ReadAntenna(int antennaIndex, ref AccessNcpTransport device, byte sensorId)
        {
            // Read calls this only for map types other than the two search maps, so a complex map
            // given such a type fails here with an exception rather than a false result.
            throw new NotSupportedException("Complex maps are read as a whole search map");
        }

        internal override bool ReadSearchMap(ref AccessNcpTransport device, byte sensorId)
        {
            var reX = new int[Height];
            var imX = new int[Height];
            var reY = new int[Width];
            var imY = new int[Width];

            // The two flags pick real or imaginary and long or short; the sensor id and 1000 are passed as
            // the last two arguments of every call.
            var result = NcpMessagesApi.ReadAntennaJunctionsComplex(ref device, (byte)MapType, true, true, ref reX, sensorId, 1000);
            // Each later read runs only if every earlier one succeeded, so the first failure skips
            // the rest.
            if (result)
            {
                result = NcpMessagesApi.ReadAntennaJunctionsComplex(ref device, (byte)MapType, false, true, ref imX, sensorId, 1000);
            }

            if (result)
            {
                // The long vector is stored once both long reads succeed, so a later failure in
                // the short reads leaves it updated while the short vector keeps its previous
                // values.
                for (int i = 0; i < reX.Length; i++)
                {
                    mVectorLong[i].Real = reX[i];
                    mVectorLong[i].Image = imX[i];
                }
            }

            if (result)
            {
                result = NcpMessagesApi.ReadAntennaJunctionsComplex(ref device, (byte)MapType, true, false, ref reY, sensorId, 1000);
            }

            if (result)
            {
                result = NcpMessagesApi.ReadAntennaJunctionsComplex(ref device, (byte)MapType, false, false, ref imY, sensorId, 1000);
            }

            if (result)
            {
                // Both short parts are copied together, and only after the fourth read succeeds.
                for (int i = 0; i < imY.Length; i++)
                {
                    mVectorShort[i].Image = imY[i];
                    mVectorShort[i].Real = reY[i];
                }
            }

            return result;
        }
    }
}
