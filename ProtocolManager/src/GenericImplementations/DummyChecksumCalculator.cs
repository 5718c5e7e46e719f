/*
 * Checksum calculator that does no work: calculation succeeds with a checksum of 0 and
 * verification accepts every buffer.
 */
namespace ProtocolManager.GenericImplementations
{
    public class DummyChecksumCalculator : ICehcksumCalculator
    {
        public bool CalculateChecksum(byte[] buffer, int startIndex, int length, out byte checksum)
        {
            checksum = 0;
            return (true);
        }

        public bool VerifyChecksum(byte[] buffer, int startIndex, int length, int testChecksum)
        {
            return (true);
        }
    }
}
