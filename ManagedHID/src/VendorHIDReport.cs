/*
 * Input report for VendorHIDDevice; ProcessData leaves the raw buffer unparsed.
 */
namespace ManagedHID
{
    public class VendorHIDReport: InputReport
    {
        public VendorHIDReport(HIDDevice oDev) : base(oDev)
        {

        }
        public override void ProcessData()
        {
        }
    }
}
