using System;

namespace NCPTransportAPI
{
    /// <summary>
    /// Wraps an NCP frame in a HID feature report: the report id goes in byte 0 and the report size
    /// follows the frame length (frames under 16 bytes go as id 41 of 16 bytes, under 32 as 42/32,
    /// under 63 as 43/63, under 255 as 44/255, under 511 as 45/511; I2C chunks as id 5 of 61 bytes).
    /// </summary>
    public static class FeatureIdHeaderHandler
    {
        private const byte I2C_FEATURE_ID = 5;
        private const int I2C_FEATURE_SIZE = 61;
        private static readonly int[] FRAME_LIMITS = { 16, 32, 63, 255, 511 };
        private static readonly byte[] FEATURE_IDS = { 41, 42, 43, 44, 45 };

        public static void AddFeatureIdHeader(byte[] buffer, out byte[] bufferWithHeader, bool isI2C)
        {
            byte featureId = 0;
            // Frames too long for any report keep their own length plus the id byte.
            int featureSize = buffer.Length + 1;
            if (isI2C)
            {
                featureId = I2C_FEATURE_ID;
                featureSize = Math.Max(I2C_FEATURE_SIZE, featureSize);
            }
            else
            {
                for (int i = 0; i < FRAME_LIMITS.Length; i++)
                {
                    if (buffer.Length < FRAME_LIMITS[i])
                    {
                        featureId = FEATURE_IDS[i];
                        featureSize = FRAME_LIMITS[i];
                        break;
                    }
                }
            }

            bufferWithHeader = new byte[featureSize];
            bufferWithHeader[0] = featureId;
            Array.Copy(buffer, 0, bufferWithHeader, 1, buffer.Length);
        }

        public static void RemoveFeatureIdHeader(byte[] buffer, out byte[] bufferWithoutHeader)
        {
            bufferWithoutHeader = new byte[Math.Max(0, buffer.Length - 1)];
            Array.Copy(buffer, 1, bufferWithoutHeader, 0, bufferWithoutHeader.Length);
        }
    }
}
