/*
 * Computes a one-byte checksum as the negated sum, modulo 256, of a byte range. A range that
 * already contains its correct checksum byte therefore sums to zero, and that zero is what
 * verification tests for.
 */
namespace ProtocolManager
{
    // Computes error detection code.
    public class ChecksumCalculatorNegativeSum : ICehcksumCalculator
    {
        public bool CalculateChecksum(byte[] buffer, int startIndex, int length, out byte checksum)
        {
            checksum = 0;
            if (startIndex + length > buffer.Length)
            {
                return false;
            }
            checksum = 0;
            for (int i = startIndex; i < (startIndex + length); i++)
            {
                checksum = (byte)(checksum + buffer[i]);
            }
            // Example: 0x10 and 0x20 sum to 0x30, giving 0xD0, and 0x30 + 0xD0 wraps to 0. A sum
            // of 0 gives 256, which the cast turns back into 0.
            checksum = (byte)(256 - checksum);
            return true;
        }

        public bool VerifyChecksum(byte[] buffer, int startIndex, int length, int testChecksum)
        {
            return (CalculateChecksum(buffer, startIndex, length, out byte checksum) && checksum == 0);
        }
    }
}
