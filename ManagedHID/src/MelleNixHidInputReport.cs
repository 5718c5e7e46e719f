/*
 * Input report for MellenixHidDevice; ProcessData leaves the raw buffer untouched.
 */
namespace ManagedHID
{
    public class MelleNixHidInputReport : InputReport
    {
        public MelleNixHidInputReport(HIDDevice oDev) : base(oDev)
        {
        }

        public override void ProcessData()
        {
        }
    }
}
