/*
 * Interrupt causes, decoded from the low four bits of the interrupt-cause register.
 */
namespace ThcDriver
{
    internal enum InterruptType
    {
        NoInterruptPending = 0,
        ReadDataAvailable,
        ResetOccurred,
        UnDefine
    };
}
