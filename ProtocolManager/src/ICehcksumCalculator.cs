/*
 * Contract for a checksum scheme: compute a one-byte checksum over a buffer range, and check a
 * received range.
 */
namespace ProtocolManager
{
    public interface ICehcksumCalculator
    {
        bool CalculateChecksum(byte[] buffer, int startIndex, int length, out byte checksum);
        bool VerifyChecksum(byte[] buffer, int startIndex, int length, int testChecksum);
    }
}
