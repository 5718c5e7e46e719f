/*
 * Vendor HID device that creates VendorHIDReport input reports and republishes each received one
 * through OnDeviceReport after the base handling runs.
 */
namespace ManagedHID
{
	public class VendorHIDDevice : HIDDevice
	{

        

        public delegate void NewHidReportDelegate(VendorHIDReport report);
        public event NewHidReportDelegate OnDeviceReport;

        protected override void HandleDataReceived(InputReport oInRep)
        {
            base.HandleDataReceived(oInRep);
            // If oInRep is not a VendorHIDReport, subscribers receive null.
            VendorHIDReport report = oInRep as VendorHIDReport;
            if (OnDeviceReport != null)
            {
                OnDeviceReport(report);
            }
        }

        public override InputReport CreateInputReport()
        {
            VendorHIDReport report = new VendorHIDReport(this);
            return report;
        }
		
	}
}
