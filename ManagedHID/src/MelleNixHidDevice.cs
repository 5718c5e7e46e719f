/*
 * Specialises the HID device for NCP traffic. Incoming reports are created as
 * MelleNixHidInputReport and republished through OnDeviceReport, and outgoing data is sent as
 * feature reports. Write puts the caller's bytes behind a one-byte report ID chosen by SizeToID.
 * SizeToID looks first at whether the device enumerated under an I2C usage ID, and otherwise at
 * the data length.
 */
using System;

namespace ManagedHID
{
    public class MellenixHidDevice: HIDDevice 
    {
        /// <summary>
        /// Usage IDs under NCP_USAGE_PAGE; IsI2CDevice treats both I2C IDs alike.
        /// </summary>
        public const ushort NCP_USAGE_ID_USB = 11;
        public const ushort NCP_USAGE_PAGE = 0xff0b;
        public const ushort NCP_USAGE_ID_I2C = 12;
        public const ushort NCP_USAGE_ID_I2C_G5 = 13;

        public const ushort TOUCH_USAGE = 0x02;
        public const ushort TOUCH_USAGE_PAGE = 0x0d;

        public const ushort PEN_USAGE = 0x04;
        public const ushort PEN_USAGE_PAGE = 0x0d;

        public const byte FEATURE_128_BITS = 0x01;
        public const byte FEATURE_256_BITS = 0x02;
        public const byte FEATURE_512_BITS = 0x03;
        public const byte FEATURE_2048_BITS = 0x04;
        public const byte FEATURE_4096_BITS = 0x05;
        public const byte FEATURE_SHIFT_G4 = 0x28;
        static ushort I2CFeatureID = 0x05;

        
        const int MaxI2CPacket = 60;

        /// <summary>
        /// Makes incoming reports MelleNixHidInputReport, which HandleDataReceived casts back
        /// before raising OnDeviceReport.
        /// </summary>
        public override InputReport CreateInputReport()
        {
            
            return new MelleNixHidInputReport(this);

        }

        public bool IsI2CDevice
        {
            get
            {
                return (m_UsageID == NCP_USAGE_ID_I2C ||
                    m_UsageID == NCP_USAGE_ID_I2C_G5) ;
            }
        }

        public int MaxI2CPacketSize
        {
            get
            {
                return MaxI2CPacket;
            }

        }

        public delegate void NewHidReportDelegate(MelleNixHidInputReport report);

        protected override void HandleDataReceived(InputReport oInRep)
        {
            // The base handling runs before subscribers see the report.
            base.HandleDataReceived(oInRep);
            MelleNixHidInputReport report = oInRep as MelleNixHidInputReport;
            if (OnDeviceReport != null)
            {
                OnDeviceReport(report);
            }
        }
        public event NewHidReportDelegate OnDeviceReport;

        public bool Write(byte[] buffer)
        {
            
            return SendAsFeature(buffer);
        }

        protected bool SendAsFeature(byte[] Buffer)
        {
            int FeatSize = 0;
            
            byte NewFeatureID = 0;
            NewFeatureID = SizeToID(Buffer.Length, out FeatSize);

            // The feature buffer holds the report ID at index 0 and the data from index 1; any
            // unused tail stays zero.
            byte[] SendBuffer = new byte[FeatSize];
            SendBuffer[0] = NewFeatureID;
            Array.Copy(Buffer, 0, SendBuffer, 1, Buffer.Length);
            return this.SendFeature(SendBuffer);
        }

        private byte SizeToID(int InBuffSize, out int FeatureSize)
        {
            byte ID = 0;
            FeatureSize = 0;
            // I2C devices always use report ID 5 and a 61-byte buffer, which is 60 data bytes plus
            // the ID, whatever the data length.
            if (IsI2CDevice == true)
            {
                ID = (byte)I2CFeatureID;
                FeatureSize = MaxI2CPacketSize + 1;
                return ID;
            }
            // Otherwise the smallest bucket that fits the data plus its ID byte is chosen. For
            // example, 20 bytes of data fall in the under-32 case, giving a 32-byte buffer with ID
            // 42. Lengths of 511 or more leave both values at 0.
            if (InBuffSize < 16)
            {
                FeatureSize = 16;
                ID = 41; // FEATURE_128_BITS + FEATURE_SHIFT_G4;
            }
            else if (InBuffSize < 32)
            {
                FeatureSize = 32;
                ID = 42;
            }
            else if (InBuffSize < 63)
            {
                FeatureSize = 63;
                ID = 43;
            }
            else if (InBuffSize < 255)
            {
                FeatureSize = 255;
                ID = 44;
            }
            else if (InBuffSize < 511)
            {
                FeatureSize = 511;
                ID = 45;
            }
            return ID;
        }
    }
}
