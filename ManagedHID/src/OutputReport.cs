/*
 * Output report whose buffer starts zeroed at the device's output report length.
 */
namespace ManagedHID
{
	public abstract class OutputReport: Report 
	{
        public OutputReport(HIDDevice oDev): base(oDev) 
		{
            SetBuffer(new byte[oDev.OutputReportLength]);
		}

		
	}
}
