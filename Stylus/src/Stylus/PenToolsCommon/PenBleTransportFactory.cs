/*
 * Builds and initializes pen transports over GATT, HID or BLE. Each method returns a
 * ProtocolManager error code and hands back the transport as an out parameter. The BLE path adds
 * message adapters only after Init succeeds. These are HID report mappings per pen opcode, plus
 * GATT services whose lambdas turn characteristic bytes into pen payload structs. CreateHeader
 * stamps every header with the start bytes from PenConstantsImp.
 */
using Infra.Transports.BLE;
using Infra.Transports.DeviceHandler;
using Infra.Transports.HidDevice;
using Infra.Utils;
using ProtocolManager;
using EErrorCodes = ProtocolManager.EErrorCodes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Stylus.PenToolsCommon
{
    public static class PenBleTransportFactory
    {
        public static bool IsDeviceIDPenIDOrDefault(string deviceId)
        {
            //deviceID string of GUID, penId or macAddress
            if (deviceId.Contains(":") || Guid.TryParse(deviceId, out Guid guid))
            {
                return false;
            }
            return true;
        }

        public static EErrorCodes CreatePenGATTTransport(SDeviceDetails deviceDetails, string serviceUid, out ITransportMngr transport)
        {
            transport = null;
            GattDeviceHandler gattTransport = new GattDeviceHandler() ;
            // The handler is assigned before InitDevice, so on failure the caller still receives
            // it along with DeviceNotFound.
            transport = gattTransport;

            if (gattTransport.InitDevice(deviceDetails, serviceUid) != GattDeviceHandler.EErrorCodes.NoError)
            {
                return EErrorCodes.DeviceNotFound;
            }

            return EErrorCodes.NoError;
        }



        public static EErrorCodes CreatePenHidTransport(SDeviceDetails deviceDetails, out ITransportMngr transport)
        {
            transport = null;
            HidTransportMngrImp hidTransport = new HidTransportMngrImp() { IgnoreReportsIDs = false };
            // As with the GATT path, a failed Init still returns the created manager, paired with
            // DeviceNotFound.
            transport = hidTransport;

            if (hidTransport.Init(deviceDetails) != ProtocolManager.EErrorCodes.NoError)
            {
                return EErrorCodes.DeviceNotFound;
            }

            return EErrorCodes.NoError;
        }

        public static EErrorCodes CreatePenBleTransport(SDeviceDetails deviceDetails, ICehcksumCalculator checksumCalc, out ITransportMngr transport)
        {
            transport = null;
            BleTransportManager<Payloads.PenHeaderPayload> bleTransport = new BleTransportManager<Payloads.PenHeaderPayload>(new GenericHeaderParser<Payloads.PenHeaderPayload>(), checksumCalc);
            // Here transport stays null on failure, and the result is FailedOpenDevice rather than
            // DeviceNotFound.
            if (bleTransport.Init(deviceDetails) != ProtocolManager.EErrorCodes.NoError)
            {
                return EErrorCodes.FailedOpenDevice;
            }

            // The adapters are registered only on an initialized manager, and transport is set
            // only after both calls.
            AddGattMessageAdapters(bleTransport);
            AddHidMessagesAdapters(bleTransport);
            transport = bleTransport;
            return EErrorCodes.NoError;
        }

        public static Payloads.PenHeaderPayload CreateHeader(EPenOpCodes opCode)
        {
            return new Payloads.PenHeaderPayload
            {
                MessageCode = (byte)opCode,
                StartBytes = (byte[])PenBleTransportFactory.PenConstantsImp.StartByte.Clone(),
                ReturnCode = 0x00 //defauat succes
            };
        }

        public static bool AddHidMessagesAdapters(BleTransportManager<Payloads.PenHeaderPayload> transport)
        {
            // Each call takes a header, two numbers and two report types. Wherever a number is -1,
            // the report type in the same position is none. Every call always returns true.
            transport.AddHidReport(CreateHeader(EPenOpCodes.GetVersion), -1, 42, EHidReportType.none, EHidReportType.output_report);
            transport.AddHidReport(CreateHeader(EPenOpCodes.SendToken), 47, -1, EHidReportType.output_report, EHidReportType.none);
            transport.AddHidReport(CreateHeader(EPenOpCodes.DfuOffer), 45, 45, EHidReportType.input_report, EHidReportType.feature_report_out);
            transport.AddHidReport(CreateHeader(EPenOpCodes.DfuContent), 42, 44, EHidReportType.input_report, EHidReportType.feature_report_out);
            transport.AddHidReport(CreateHeader(EPenOpCodes.ChargingStatus), -1, 46, EHidReportType.none, EHidReportType.feature_report_in);
            transport.AddHidReport(CreateHeader(EPenOpCodes.FieldTest), 47, 47, EHidReportType.input_report, EHidReportType.feature_report_out);

            return true;
        }
        public static bool AddGattMessageAdapters(BleTransportManager<Payloads.PenHeaderPayload> transport)
        {
            transport.AddGattService(CreateHeader(EPenOpCodes.SetGetPenid), GattEnums.GattServiceShortUuid.DeviceInformationService,
            chars =>
            {
                Payloads.GetPenIdResponse response = new Payloads.GetPenIdResponse();
                UInt16 serialNumberUid = 0;
                serialNumberUid = ConvertStringUidToUshort(GattEnums.GattCharacteristicsShortUuid.SerialNumber); ;

                foreach (var character in chars)
                {
                    // If no characteristic matches, the default response struct is serialized.
                    if (character.Uuid == serialNumberUid)
                    {
                        // Example: "ABCD12345(1A2B)" has '(' at index 9, so startIndex is 10 and
                        // endIndex is 14. The pen ID "1A2B" parses as hex 0x1A2B, and the serial
                        // length is 10 - 1 - 4 = 5, giving "12345". The text must contain '('
                        // before ')', or Substring throws.
                        string str = Encoding.ASCII.GetString(character.Bytes).Trim('\0');
                        int startIndex = str.IndexOf('(') + 1;
                        int endIndex = str.IndexOf(')');
                        string penId = str.Substring(startIndex, endIndex - startIndex);

                        response.penID = uint.Parse(penId, NumberStyles.HexNumber);

                        //Get Serial Number: the text after the 4-character prefix, up to the '(' at (penId_start_index - 1)
                        int serial_num_length = startIndex - 1 - 4;
                        const int serialNumberByteSize = 16;
                        response.serialNumber = new char[serialNumberByteSize];
                        // At most 16 characters are copied, and any unused slots of the array keep
                        // the default '\0'.
                        str.Substring(4, Math.Min(serial_num_length, serialNumberByteSize)).ToCharArray().CopyTo(response.serialNumber, 0);
                        break;
                    }
                }
                return StructByteConverter.StrucutureToBytes(response);
            });
            transport.AddGattService(CreateHeader(EPenOpCodes.BatteryStatusGatt), GattEnums.GattServiceShortUuid.BatteryService,
            chars =>
            {
                Payloads.BatteryStatusPayload response = new Payloads.BatteryStatusPayload();
                UInt16 pressureLevelUid = 0;
                // Byte 4 of the Battery Level value, after its 4-byte length header, is the battery
                // percentage.
                pressureLevelUid = ConvertStringUidToUshort(GattEnums.GattCharacteristicsShortUuid.BatteryLevel);
                foreach (var character in chars)
                {
                    if (character.Uuid == pressureLevelUid)
                    {
                        // A matching characteristic shorter than five bytes makes the lambda throw
                        // instead of returning a payload.
                        if (character.Bytes.Length < 5)
                        {
                            throw new Exception("character bytes too short");
                        }
                        response.batteryPrecentage = character.Bytes[4];
                        break;
                    }
                }
                // With no matching characteristic, the payload keeps its default battery value.
                return StructByteConverter.StrucutureToBytes(response);
            });
            return true;
        }

        /// <summary>
        /// Parses a characteristic's short UUID after stripping any 0x prefix; yields 0 when parsing
        /// fails.
        /// </summary>
        private static ushort ConvertStringUidToUshort(string shortUuid)
        {
            // Example: "0x2A19" is stripped to "2A19" and parsed as hex, giving 10777.
            System.UInt16.TryParse(shortUuid.Replace("0x", "").Replace("0X", ""), System.Globalization.NumberStyles.AllowHexSpecifier, null, out UInt16 serialNumberUid);
            return serialNumberUid;
        }

        /// <summary>
        /// Shared by every CreateHeader call as the source of the start bytes.
        /// </summary>
        public static PenProtocolConstants PenConstantsImp = new PenProtocolConstants();
    }
}
