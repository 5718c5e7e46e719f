/*
 * Numeric exit codes the sequencer sets; zero is treated as a pass.
 */
namespace FactorySequencerInfra.Common
{
    public enum FactorySequencerErrorCodes
    {
        Success = 0,
        GenericError = 1,
        TimeOut = 15,
        MinTime = 18
    }
}
