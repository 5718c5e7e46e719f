/*
 * Reads chip serial numbers from a connected digitizer and returns a firmware error code as the
 * tool's result. Config stores the parsed options. Execute connects with them, calls
 * GetSerialNumber on the shared _device connection, then disconnects. GetSerialNumber builds the
 * protocol helper, logs each number in hex, and maps two firmware failure exceptions to their own
 * error codes.
 */
using DigitizerTools.Common;
using NCPTransport;
using System;
using MideMex.Common;
namespace Digitizer.GetSerialNumberTool
{
    public class GetSerialNumberToolExecutor : FirmwareToolBase
    {
        private GetSerialNumberToolOption _options;
        private SerialNumberNcpProtocol _serialNumberNcpProtocol;
        public override string Author()
        {
            return "Alex Doe";
        }

        public override string ToolDescription
        {
            get { return "Read Chip SN"; }
        }
        /// <summary>
        /// Must run before Execute. An option object of any other type leaves _options null, and
        /// Execute then fails on its first access.
        /// </summary>
        public override void Config(Object option)
        {
            _options = option as GetSerialNumberToolOption;
        }

        protected override int Execute()
        {
            // A failed connection throws instead of returning a code, so nothing is read and no
            // disconnect is attempted.
            if (!ConnectDevice(_options.DeviceID, _options.GeneralPort, _options.UnsolicitedPort, _options.Verbose))
            {
                throw new DutConnectionException();
            }

            FirmwareErrorCodes retVal = GetSerialNumber(ref _device);


            DisconnectDevice();
            // The enum value is returned as the integer result of Execute.
            return (int)retVal;
        }


        public FirmwareErrorCodes GetSerialNumber(ref AccessNcpTransport device)
        {
            FirmwareErrorCodes retVal = FirmwareErrorCodes.WrongParameter;
            _device = device;
            // The helper is bound to the current connection. GetSerialNumber resets its entity
            // index on every read, so the DeviceIndex passed here only sets the starting value.
            _serialNumberNcpProtocol = new SerialNumberNcpProtocol(ref _device, _options.DeviceIndex);


            try
            {
                UInt64 serialNumber ;
                // An index at or above MAX_CHANNEL_ID reads each entity from FIRST_CHANNEL_ID up
                // to, but not including, that index. A lower index reads just that one entity.
                if (_options.DeviceIndex >= (byte)MessageDestinationSid.MAX_CHANNEL_ID)
                    for (byte i = (byte)MessageDestinationSid.FIRST_CHANNEL_ID; i < _options.DeviceIndex; i++)
                    {
                        serialNumber = _serialNumberNcpProtocol.GetSerialNumber(i,_options.TimeOut);
                        _log.Info(string.Format("Serial Number: 0x{0:X}", serialNumber));
                    }
                else
                {
                    serialNumber = _serialNumberNcpProtocol.GetSerialNumber(_options.DeviceIndex, _options.TimeOut);
                    _log.Info(string.Format("Serial Number: 0x{0:X}", serialNumber));

                }
                retVal = FirmwareErrorCodes.Success;
            }
            catch (CommandFailedException ex)
            {
                _log.Error("Failed to get response from FW");
                _telemetryClient.TrackException(ex);
                retVal = FirmwareErrorCodes.FailedToRead;
            }
            catch (DeviceLockedException ex)
            {
                _log.Error("Device is locked");
                _telemetryClient.TrackException(ex);
                retVal = FirmwareErrorCodes.DeviceLocked;
            }

            return retVal;
        }
    } 
}
