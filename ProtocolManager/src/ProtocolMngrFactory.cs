/*
 * Assembles a ProtocolMngr for a header struct. One GenericHeaderParser instance is shared by the
 * manager, where it compares headers, and by the message builder. The negative-sum checksum is
 * used when no calculator is given. The returned manager still needs Init before use.
 */
using ProtocolManager.GenericImplementations;

namespace ProtocolManager
{
    public static class ProtocolMngrFactory
    {
        public static ProtocolMngr<THeader> CreateGenericManager<THeader>(ITransportMngr transport,
                                                                          IProtocolConstants constants,
                                                                          ICehcksumCalculator checksumCalc = null)
            where THeader : struct, IHeader
        {
            GenericHeaderParser<THeader> headerParser = new GenericHeaderParser<THeader>();
            if (checksumCalc == null)
            {
                checksumCalc = new ChecksumCalculatorNegativeSum();
            }

            var messageBuilder = new GenericMessageBuilder<THeader>(checksumCalc, headerParser, constants);
            return (new ProtocolMngr<THeader>(transport, headerParser, checksumCalc, messageBuilder));
        }
    }
}
