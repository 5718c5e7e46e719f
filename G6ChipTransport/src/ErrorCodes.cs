/*
 * Result codes for success and for communication, timeout and out-of-range argument failures.
 */
namespace G6ChipTransport
{
    public enum ErrorCodes
    {
        Success =0,
        CommunicationError = 1,
        TimeoutError = 2,
        ArgumentOutOfRange = 3
    }
}
