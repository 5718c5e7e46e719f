/*
 * Sends NCP requests to a HID device and waits for replies. Init finds the device, subscribes to
 * its reports and removal, and creates an auto-reset event. The report handler validates each
 * incoming frame. When a caller is waiting in WriteAndWait, it stores the response payload under
 * mLockObject and signals the event, and WriteAndWait then copies and clears that payload.
 */
using System;
using System.Linq;
using System.Threading;


namespace ManagedHID
{
    public class NCPProvider
    {
        EventWaitHandle ewh;
        bool mWating;
        object mLockObject;

        public byte[] mResponceBuffer;
        MellenixHidDevice mDevice;
        
        
        public NCPProvider()
        {
            mDevice = null;
            mResponceBuffer = null;
            mLockObject = new object();
        }

        public bool Init()
        {
            // The USB usage ID is tried first; the I2C one is tried only when no USB device is
            // found.
            mDevice = (MellenixHidDevice)HIDDevice.FindDevice(7062, MellenixHidDevice.NCP_USAGE_ID_USB, MellenixHidDevice.NCP_USAGE_PAGE,typeof(MellenixHidDevice));
            if (mDevice == null)
            {
                mDevice = (MellenixHidDevice)HIDDevice.FindDevice(7062, MellenixHidDevice.NCP_USAGE_ID_I2C, MellenixHidDevice.NCP_USAGE_PAGE, typeof(MellenixHidDevice));

            }
            if (mDevice == null)
            {
                return false;
            }
            mDevice.OnDeviceRemoved += mDevice_OnDeviceRemoved;
            mDevice.OnDeviceReport += new MellenixHidDevice.NewHidReportDelegate(mDevice_OnDeviceReport);
            ewh = new EventWaitHandle(false, EventResetMode.AutoReset);
            mWating = false;
            return true;
        }

        public void Deinit()
        {
            if (mDevice == null)
            {
                return;
            }
            mDevice.OnDeviceRemoved -= mDevice_OnDeviceRemoved; ;
            // Removing a fresh delegate instance works because delegates compare equal by target
            // and method.
            mDevice.OnDeviceReport -= new MellenixHidDevice.NewHidReportDelegate(mDevice_OnDeviceReport);
            mDevice = null;

        }

        public bool IsConnected
        {
            get
            {
                return (mDevice != null);
            }
        }

        void mDevice_OnDeviceReport(MelleNixHidInputReport report)
        {
            if (report.BufferLength <= 1)
            {
                return;
            }
            // Byte 0 of the report is the report ID, so the NCP frame starts at byte 1 and is
            // parsed without it.
            if (report.Buffer[1] != NCP.NCPProtocol.StartByte)
            {
                return;
            }
            NCP.NCP_HEADER MessageHeader;
            if (NCP.NCPProtocol.TryParsePreamble(report.Buffer.Skip(1).ToArray(), true, out MessageHeader) == false)
            {
                return;
            }
            if (NCP.NCPProtocol.isResponceBit(MessageHeader.MSGType))
            {
                HandleRepsonce(MessageHeader, report.Buffer.Skip(1).ToArray());
            }
            if (NCP.NCPProtocol.isSpontaniuse(MessageHeader.MSGType))
            {
                HanldeUnsolicited();
            }

        }

        private void HandleRepsonce(NCP.NCP_HEADER MsgHeader, byte[] AllData)
        {
            // Responses that arrive when no WriteAndWait call is waiting, or that carry a non-zero
            // return code, are dropped; the waiter then times out and gets false.
            if (mWating == false)
            {
                return;
            }
            if (MsgHeader.ReturnCode != 0)
            {

                return;
            }
            

            int PayloadLen = NCP.NCPProtocol.CalcPayloadLen(MsgHeader.TotalLength);
            lock (mLockObject)
            {
                mResponceBuffer = new byte[PayloadLen];
                // The payload sits just before the checksum byte. For example, with TotalLength 20
                // and a 7-byte payload, copying starts at 20 - 1 - 7 = 12 and ends at index 18.
                int CurrentPosition = MsgHeader.TotalLength - 1 - PayloadLen;
                Array.Copy(AllData, CurrentPosition, mResponceBuffer, 0, PayloadLen);
            }
            ewh.Set();

        }

        private void HanldeUnsolicited()
        {
        }

        private void mDevice_OnDeviceReportArrived(object sender, EventArgs e)
        {
            
        }

        void mDevice_OnDeviceRemoved(object sender, EventArgs e)
        {
            mDevice = null;
            
            
        }

        public bool WriteAndWait(byte Group, byte Code, byte[] Payload, bool Wait, out byte[] Responce, UInt32 Timeout)
        {
            byte[] MessageToWrite = null;
            Responce = null;
            bool result = NCP.NCPProtocol.Build(Wait, Group, Code, Payload, out MessageToWrite);
            if (result == false)
            {
                return false;
            }
            // A local copy guards against the removal handler nulling mDevice between the check
            // and the write.
            MellenixHidDevice device = mDevice;
            if (device == null)
            {
                return false;
            }
            device.Write(MessageToWrite);

            if (Wait == true)
            {
                // Resetting first discards any signal left from an earlier response. Timeout is in
                // milliseconds; uint.MaxValue becomes -1 after the cast, which WaitOne treats as
                // infinite.
                ewh.Reset();
                mWating = true;
                result = ewh.WaitOne((int)Timeout);
                mWating = false;
                if (result == true)
                {
                    if (mResponceBuffer == null)
                    {
                        result = false;
                    }
                    else
                    {
                        lock (mLockObject)
                        {
                            Responce = new byte[mResponceBuffer.Length];
                            Array.Copy(mResponceBuffer, Responce, mResponceBuffer.Length);
                            // Clearing the shared buffer keeps this payload from being returned to
                            // a later call.
                            mResponceBuffer = null;
                        }
                    }
                }
                
                
            }
            return result;

        }
    }
}
