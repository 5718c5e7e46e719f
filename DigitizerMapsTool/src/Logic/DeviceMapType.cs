/*
 * Lists the map kinds, each with the byte code that is sent to the device and printed in hex in
 * dump headers.
 */
namespace Digitizer.MapsTool.Logic
{
    public enum DeviceMapType : byte
    {
        FlashTrack = 1,
        RamTrack = 16,
        Relative = 37,
        CalibrationSearchMap = 64,
        ActiveSearchMap = 65,
        RamOtfcRelativeDelta = 80,
        RamActivePenCalibration = 81,
        FlashPenCalibration = 96,
        DiffMaps = 97
    }
}
