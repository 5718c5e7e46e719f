/*
 * Shared sizing constants and the reference-antenna marker text for the tools.
 */
using System.Collections.Concurrent;

namespace SLEETTools.Common
{
    public static class Globals
    {
        public const int NUM_ANTENNAS_PER_AYLON = 48;
        public const int AY_VERSION_BUFFER_SIZE = 12;
        public const int DSIO_TEST_PAYLOAD_DATA_SIZE = 14;
        public const int DSIO_TEST_NUM_SIO_REDIRECTION = 12;
        public const int TESTFW_PAYLOAD_BUFFER_LENGTH = 200;
        public const string REF_ANT_STRING = "_REF";
        /// <summary>
        /// Unlike the other members, this is a mutable static field rather than a const, so its
        /// value can be changed at run time.
        /// </summary>
        public static int NUM_LOOPBACK_TYPES = 2;
    }
}
