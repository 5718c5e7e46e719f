/*
 * Wraps each NcpMessagesApi test firmware call and folds its two outcomes into a single
 * SLEETErrorCodes value. Every method follows the same pattern. A false return from the inner call
 * gives NCPTransportError, a true return with testResult 0 gives a failure code for that command,
 * and any nonzero testResult gives Sucsess. The device, the value arrays and the payloads pass by
 * ref straight through, so whatever the inner call writes into them reaches the caller. The
 * methods are static and keep no state between calls.
 */
using SLEETTools.Common;
using NCPTransport;
using NCPTransportAPI;
using NCPTransportAPI.NCPTypes;

namespace SLEETTools.Common
{
    public class SLEETWrapperNcpMessagesApi
    {
        /// <summary>
        /// testMode defaults to 0, so callers may leave it out. antValues is passed by ref, so the
        /// inner call can fill or replace the caller's array.
        /// </summary>
        public static SLEETErrorCodes SendReadReferenceValuesCmd(ref AccessNcpTransport device, ushort topology, ushort ayalonBitMap, byte masterSlave, ref ushort[] antValues, out byte testResult, byte entityIndex, byte testMode = 0)
        {
            // This starting value is overwritten on every branch below, so it never reaches the
            // return unchanged.
            SLEETErrorCodes err = SLEETErrorCodes.Sucsess;
            if (NcpMessagesApi.TestFwReadReferenceValues(ref device, topology, ayalonBitMap, masterSlave, ref antValues, out testResult, entityIndex, testMode))
            {
                // Only zero counts as a firmware failure. For example, a true return with
                // testResult 0 gives ReadReferenceNcpCmdFailed, while testResult 1 or 255 gives
                // Sucsess.
                if (testResult == 0)
                {
                    err = SLEETErrorCodes.ReadReferenceNcpCmdFailed;
                }
                else
                {
                    err = SLEETErrorCodes.Sucsess;
                }
            }
            else
            {
                // On a transport failure testResult keeps whatever the inner call assigned, but
                // the returned code ignores it.
                err = SLEETErrorCodes.NCPTransportError;
            }

            return err;
        }
        /// <summary>
        /// Takes neither masterSlave nor testMode, unlike the reference read. A zero testResult
        /// maps to ShortDetectionNcpCmdFailed.
        /// </summary>
        public static SLEETErrorCodes SendReadShortsDetectionCmd(ref AccessNcpTransport device, ushort topology,
            ushort ayalonBitMap, ref ushort[] antValues, out byte testResult, byte entityIndex)
        {
            SLEETErrorCodes err = SLEETErrorCodes.Sucsess;
            if (NcpMessagesApi.TestFwReadShortsDetectionValues(ref device, topology, ayalonBitMap,
                ref antValues, out testResult, entityIndex))
            {
                if (testResult == 0)
                {
                    err = SLEETErrorCodes.ShortDetectionNcpCmdFailed;
                }
                else
                {
                    err = SLEETErrorCodes.Sucsess;
                }
            }
            else
            {
                err = SLEETErrorCodes.NCPTransportError;
            }

            return err;
        }

        /// <summary>
        /// Returns no value array; the only output is testResult, with zero mapped to
        /// OpenBasicConfigNcpCmdFailed.
        /// </summary>
        public static SLEETErrorCodes SendBasicConfigCmd(ref AccessNcpTransport device, byte testPlatform, ushort topology, out byte testResult, byte entityIndex)
        {
            SLEETErrorCodes err = SLEETErrorCodes.Sucsess;
            if (NcpMessagesApi.TestFwOpenBasicConfigCmd(ref device, testPlatform, topology, out testResult, entityIndex))
            {
                if (testResult == 0)
                {
                    err = SLEETErrorCodes.OpenBasicConfigNcpCmdFailed;
                }
                else
                {
                    err = SLEETErrorCodes.Sucsess;
                }
            }
            else
            {
                err = SLEETErrorCodes.NCPTransportError;
            }

            return err;
        }

        /// <summary>
        /// Sends a single antennaId rather than a bitmap. The values come back through the ref
        /// antValues array.
        /// </summary>
        public static SLEETErrorCodes SendTestFWH2AllTestCmd(ref AccessNcpTransport device, ushort topology, byte antennaId, ref ushort[] antValues, out byte testResult, byte entityIndex)
        {
            SLEETErrorCodes err = SLEETErrorCodes.Sucsess;

            if (NcpMessagesApi.TestFwh2AllTestCmd(ref device, topology, antennaId, ref antValues, out testResult, entityIndex))
            {
                if (testResult == 0)
                {
                    err = SLEETErrorCodes.OpenH2AllTestNcpCmdFailed;
                }
                else
                {
                    err = SLEETErrorCodes.Sucsess;
                }
            }
            else
            {
                err = SLEETErrorCodes.NCPTransportError;
            }

            return err;
        }

        /// <summary>
        /// Identifies the read by atrigNumber alone, with no bitmap. A zero testResult maps to
        /// ReadEnhancedTestNcpCmdFailed.
        /// </summary>
        public static SLEETErrorCodes SendTestFWOpenEnhancedReadCmd(ref AccessNcpTransport device, ushort atrigNumber, ref ushort[] antValues, out byte testResult, byte entityIndex)
        {
            SLEETErrorCodes err = SLEETErrorCodes.Sucsess;

            if (NcpMessagesApi.TestFwOpenEnhancedReadCmd(ref device, atrigNumber, ref antValues, out testResult, entityIndex))
            {
                if (testResult == 0)
                {
                    err = SLEETErrorCodes.ReadEnhancedTestNcpCmdFailed;
                }
                else
                {
                    err = SLEETErrorCodes.Sucsess;
                }
            }
            else
            {
                err = SLEETErrorCodes.NCPTransportError;
            }

            return err;
        }

        /// <summary>
        /// Takes loopbackType together with atrigNumber and ayalonBitMap. Results arrive through
        /// the ref ushort array.
        /// </summary>
        public static SLEETErrorCodes SendReadAnalogLoopbackValuesCmd(ref AccessNcpTransport device, ushort atrigNumber, ushort ayalonBitMap, byte loopbackType, ref ushort[] antValues, out byte testResult, byte entityIndex)
        {
            SLEETErrorCodes err = SLEETErrorCodes.Sucsess;

            if (NcpMessagesApi.TestFwReadAnalogLoopbackValues(ref device, atrigNumber, ayalonBitMap, loopbackType, ref antValues, out testResult, entityIndex))
            {
                if (testResult == 0)
                {
                    err = SLEETErrorCodes.ReadEnhancedTestNcpCmdFailed;
                }
                else
                {
                    err = SLEETErrorCodes.Sucsess;
                }
            }
            else
            {
                err = SLEETErrorCodes.NCPTransportError;
            }

            return err;
        }

        /// <summary>
        /// The payload struct is passed by ref, so fields the inner call writes come back to the
        /// caller. A zero testResult maps to DsioMappingNcpCmdFailed.
        /// </summary>
        public static SLEETErrorCodes SendDsioMappingTestCmd(ref AccessNcpTransport device, ref DsioTestPayload payload, out byte testResult, byte entityIndex)
        {
            SLEETErrorCodes err = SLEETErrorCodes.Sucsess;

            if (NcpMessagesApi.TestFwDsioMappingTest(ref device, ref payload, out testResult, entityIndex))
            {
                if (testResult == 0)
                {
                    err = SLEETErrorCodes.DsioMappingNcpCmdFailed;
                }
                else
                {
                    err = SLEETErrorCodes.Sucsess;
                }
            }
            else
            {
                err = SLEETErrorCodes.NCPTransportError;
            }

            return err;
        }

        /// <summary>
        /// Passes the version payload by ref in the same way as the DSIO call. A zero testResult
        /// maps to AyVersionNcpCmdFailed.
        /// </summary>
        public static SLEETErrorCodes SendAyVersionTestCmd(ref AccessNcpTransport device, ref AyVersionTestPayload buffer, out byte testResult, byte entityIndex)
        {
            SLEETErrorCodes err = SLEETErrorCodes.Sucsess;

            if (NcpMessagesApi.TestFwAyVersionTest(ref device, ref buffer, out testResult, entityIndex))
            {
                if (testResult == 0)
                {
                    err = SLEETErrorCodes.AyVersionNcpCmdFailed;
                }
                else
                {
                    err = SLEETErrorCodes.Sucsess;
                }
            }
            else
            {
                err = SLEETErrorCodes.NCPTransportError;
            }

            return err;
        }

        /// <summary>
        /// This is the only wrapper whose value array is short[] rather than ushort[], so the
        /// returned noise values can be negative.
        /// </summary>
        public static SLEETErrorCodes SendReadDsNoiseCmd(ref AccessNcpTransport device, ushort atrigNumber, ushort ayalonBitMap, ref short[] antValues, out byte testResult, byte entityIndex)
        {
            SLEETErrorCodes err = SLEETErrorCodes.Sucsess;

            if (NcpMessagesApi.TestFwReadDsNoise(ref device, atrigNumber, ayalonBitMap, ref antValues, out testResult, entityIndex))
            {
                if (testResult == 0)
                {
                    err = SLEETErrorCodes.ReadEnhancedTestNcpCmdFailed;
                }
                else
                {
                    err = SLEETErrorCodes.Sucsess;
                }
            }
            else
            {
                err = SLEETErrorCodes.NCPTransportError;
            }

            return err;
        }

    }
}
