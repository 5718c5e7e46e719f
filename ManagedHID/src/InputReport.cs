namespace ManagedHID
{
	public abstract class InputReport : Report
	{
		/// <summary>
		/// Called on a device to parse it.
		/// </summary>
		public abstract void ProcessData();


        public InputReport(HIDDevice oDev)  : base(oDev)
        {
            
        }
		/// <summary>
		/// Assigns data to the report and processes it.
		/// </summary>
		/// <param name="arrData"></param>
		public void SetData(byte[] arrData)
		{
			SetBuffer(arrData);
			ProcessData();
		}

	}
}
