#region Namespaces

using Infra.Transports.DeviceHandler;
using Infra.Transports.HidDevice;
using ProtocolManager;
using EErrorCodes = ProtocolManager.EErrorCodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

#endregion Namespaces

namespace Infra.Transports.BLE
{
    /// <summary>
    /// BLETransport is responsible for opening a HID connection,
    /// delegate specific messages to different connections, 
    /// counting reports, checking checksum 
    /// </summary>
    public class BleTransportManager<THeader> : ITransportMngr, IDisposable
        where THeader : struct, IHeader
    {
        public enum BleProtocolType
        {
            BleHid,
            BleGatt
        }
        public enum EErrorCodes1
        {
            NoError = 0,
            DeviceNotFound = 1,
            NetworkError,
        }


        #region fields
        /// <summary>
        /// The actual tranport layer (USB,TCP,etc.)
        /// </summary>
        HidTransportMngrImp _hidDevice;
        /// <summary>
        /// A map for each channel or service
        /// </summary>
        Dictionary<THeader, List<ITransportMngr>> _bleServicesMap;

        /// <summary>
        /// Generic header parser from protocol manager
        /// </summary>
        GenericHeaderParser<THeader> _headerParser;

        /// <summary>
        /// checksum instance
        /// </summary>
        ICehcksumCalculator _checksumCalculator; 
        #endregion fields

        #region Events

        /// <summary>
        /// Event when a connection is dropped
        /// </summary>
        public event Action OnDisconnected;

        /// <summary>
        /// Event when a connection is established
        /// </summary>
        public event Action OnConnected;

        /// <summary>
        /// Event when a message read from the device is ready to be processed
        /// </summary>
        public event Action<byte[], int> OnProcessBytes;

        /// <summary>
        /// Event when a packet is sent from the host
        /// </summary>
        public event Action<byte[], int> OnRawBytesSent;

        /// <summary>
        /// Event when a packet is recived by the host
        /// </summary>
        public event Action<byte[], int> OnRawBytesRecieved;

        #endregion Events

        #region CTOR
        /// <summary>
        /// Cotr - recives a header and also checksum calculator
        /// </summary>
        /// <param name="headerParser"></param>
        /// <param name="checksum"></param>
        public BleTransportManager(GenericHeaderParser<THeader> headerParser,
                                   ICehcksumCalculator checksum)
        {
            // IgnoreReportsIDs is false, so report IDs are kept. Each HID adapter picks out its
            // own channel by its in and out report IDs.
            _hidDevice = new HidTransportMngrImp() { IgnoreReportsIDs = false };
            _headerParser = headerParser;
            _checksumCalculator = checksum;
            // The header parser is also the equality comparer for the map. Two headers match a
            // service only if the parser counts them as equal, which is not necessarily
            // field-by-field struct equality.
            _bleServicesMap = new Dictionary<THeader, List<ITransportMngr>>(_headerParser);

        } 
        #endregion CTOR

        #region Sub Class - Receive bytes from Gatt or Hid
        /// <summary>
        /// Receive bytes from the devices, it builds up the header,
        /// Gets the checksum and pass it to process
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="length"></param>
        /// <param name="header"></param>
        private void BytesReadFromDevice(byte[] bytes, int length, THeader header)
        {
            byte checksumValue;
            // Length counts the payload plus the marshalled size of the header struct, e.g. a
            // 20-byte payload with an 8-byte header gives 28. The header is a struct passed by
            // value, so these changes stay local to this call.
            header.Length = (ushort)(length + Marshal.SizeOf(header));
            byte[] messageWithoutCS = _headerParser.HeaderToBytes(header).Concat(bytes).ToArray();
            // The checksum is worked out over the header and payload while the Checksum field
            // still holds its earlier value. The header is then serialized a second time with the
            // result in it, so a receiver has to use that same field value when it checks the
            // checksum.
            bool res = _checksumCalculator.CalculateChecksum(messageWithoutCS, 0, messageWithoutCS.Length, out checksumValue);
            if (!res) //Checksum failed
            {
                // A checksum failure throws on the device's read path instead of returning an
                // error code. Nothing here catches it, so it goes to whatever code raised the
                // adapter's OnProcessBytes.
                throw new Exception("Failed to calculate checksum");
            }
            header.Checksum = checksumValue;

            var m = _headerParser.HeaderToBytes(header).Concat(bytes).ToArray();

            OnProcessBytes?.Invoke(m, m.Length);
        } 
        #endregion Sub Class - Receive bytes from Gatt or Hid

        #region GATT and HID handling

        /// <summary>
        /// Add a channel on HID 
        /// </summary>
        /// <param name="messageHeader">The unique message type for the service</param>
        /// <param name="outReportId">The report ID to write messages</param>
        /// <param name="inReportId">The report ID to read messages</param>
        /// <param name="outputReportType"></param>
        /// <param name="inputReportType"></param>
        /// <returns></returns>
        public EErrorCodes AddHidReport(THeader messageHeader,
                                        int outReportId, int inReportId,
                                        EHidReportType outputReportType,
                                        EHidReportType inputReportType)
        {
            //Create a device handler for HID
            var headerBytes = _headerParser.HeaderToBytes(messageHeader);

            HidDeviceBleTransportAdapter hidAdaptor = new HidDeviceBleTransportAdapter(_hidDevice,
                                                                                       outReportId, inReportId,
                                                                                       outputReportType, inputReportType);
            // The lambda captures messageHeader by value, so every incoming report from this
            // adapter gets this service's header before it is passed on.
            hidAdaptor.OnProcessBytes += (bytes, length) =>
            {
                BytesReadFromDevice(bytes, length, messageHeader);
            };


            AddTransportToDictionary(messageHeader, hidAdaptor);

            return EErrorCodes.NoError;
        }
        /// <summary>
        /// Add to transport dictionary in BB - each service has its own id
        /// </summary>
        /// <param name="messageHeader"></param>
        /// <param name="device"></param>
        private void AddTransportToDictionary(THeader messageHeader, ITransportMngr device)
        {
            // A header can carry several transports. SendData writes to each of them in the order
            // they were added.
            if (_bleServicesMap.ContainsKey(messageHeader) == false)
                _bleServicesMap[messageHeader] = new List<ITransportMngr>();
            _bleServicesMap[messageHeader].Add(device);
        }

        /// <summary>
        /// Get the underlying HID device
        /// </summary>
        /// <returns></returns>
        public ITransportMngr GetHidDevice()
        {
           return _hidDevice;
        }

        /// <summary>
        /// This opens a temporary GATT handler for a single descriptor read or write and disposes
        /// it right away. It is never added to the service map. If InitDevice fails, the method
        /// returns early without disposing the handler.
        /// </summary>
        public EErrorCodes GetSetDescriptorIndicationNotification(string serviceShortGuid, string characteristicShortUid, string descriptorShortUid, bool setValues, ref bool indicationValue, ref bool notificationValue)
        {
            GattDeviceHandler hidAdaptor = new GattDeviceHandler();

            if (hidAdaptor.InitDevice(_hidDevice.DeviceDetails, serviceShortGuid) != GattDeviceHandler.EErrorCodes.NoError)
            {
                return EErrorCodes.NetworkError;
            }

            var err = hidAdaptor.GetSetDescriptorIndicationNotification(characteristicShortUid, descriptorShortUid, setValues, ref indicationValue, ref notificationValue);

            hidAdaptor.Dispose();

            if (err != GattDeviceHandler.EErrorCodes.NoError)
            {
                return EErrorCodes.NetworkError;
            }

            return EErrorCodes.NoError;
        }

        /// <summary>
        /// Add GATT class on Host/BB side
        /// </summary>
        /// <param name="messageHeader"></param>
        /// <param name="serviceGuid"></param>
        /// <param name="readCharacteristicCallback"></param>
        /// <returns></returns>
        public EErrorCodes AddGattService(THeader messageHeader, string serviceGuid, Func<CharacteristicValue[], byte[]> readCharacteristicCallback)
        {
            GattDeviceHandler hidAdaptor = new GattDeviceHandler();
            // The callback is set before InitDevice, so the handler already has it during
            // initialization.
            hidAdaptor.ReadCharacteristicCallback = readCharacteristicCallback;

            // If initialization fails, the handler is not registered and its events are not
            // subscribed, so nothing routes to it.
            if (hidAdaptor.InitDevice(_hidDevice.DeviceDetails,serviceGuid) != GattDeviceHandler.EErrorCodes.NoError)
            {
                return EErrorCodes.NetworkError;
            }

            // Only GATT handlers forward their raw sent and received traffic here. The HID
            // adapter's raw traffic comes from the _hidDevice subscriptions made in Init.
            hidAdaptor.OnProcessBytes+= (bytes, length) =>
            {
                BytesReadFromDevice(bytes, length, messageHeader);
            };

            hidAdaptor.OnRawBytesSent+= (bytes, length) =>
            {
                OnRawBytesSent?.Invoke(bytes, length);
            }; 
            hidAdaptor.OnRawBytesRecieved+= (bytes, length) =>
            {
                OnRawBytesRecieved?.Invoke(bytes, length);
            };

            AddTransportToDictionary(messageHeader, hidAdaptor);
            
            return EErrorCodes.NoError;
        }
        /// <summary>
        /// Try to recconect if device is down
        /// If AutoReconnect == true - it will try to reconnect forever
        /// </summary>
        public bool AutoReconnect { get; set; }
        /// <summary>
        /// Help function to wait for device
        /// </summary>
        /// <param name="address"></param>
        /// <param name="cancel"></param>
        /// <returns></returns>
        async Task<EErrorCodes> WaitForDeviceByAddress(string address, CancellationToken cancel)
        {
            var deviceDetails = new SDeviceDetails();
            deviceDetails.DeviceAddress = address;
            return await WaitForDevice(deviceDetails, cancel);
        }
        /// <summary>
        /// Wait until device with devicedetails is found
        /// </summary>
        /// <param name="deviceDetails"></param>
        /// <param name="cancel"></param>
        /// <returns></returns>
        async Task<EErrorCodes> WaitForDevice(SDeviceDetails deviceDetails, CancellationToken cancel)
        {
            EErrorCodes errorCode = EErrorCodes.DeviceNotFound;
            await Task.Run(() =>
                {
                    // This calls Init over and over with no delay until it succeeds or the token
                    // is cancelled. With the default token it loops until a device is found.
                    while (!cancel.IsCancellationRequested)
                    {
                        if (Init(deviceDetails) == EErrorCodes.NoError)
                        {
                            errorCode = EErrorCodes.NoError;
                            break;
                        }
                    }
                    // If cancellation arrives just after a successful Init, the result is still
                    // reported as DeviceNotFound.
                    if (cancel.IsCancellationRequested)
                        errorCode = EErrorCodes.DeviceNotFound;
                }).ConfigureAwait(false);
            return errorCode;
        }

        /// <summary>
        /// Find all HID devices by usage id and usage page
        /// </summary>
        /// <param name="usageId"></param>
        /// <param name="usagePage"></param>
        /// <returns></returns>
        public static List<SDeviceDetails> FindAllDeviceByUsage(uint usageId, uint usagePage)
        {
            return HidTransportMngrImp.FindallDeviceByUsage(usageId, usagePage);
        }

        /// <summary>
        /// Find device by device details (PID and VID)
        /// </summary>
        /// <param name="deviceDetails"></param>
        public EErrorCodes Init(SDeviceDetails deviceDetails)
        {
            // Removing the handler before adding it keeps repeated Init calls, such as those made
            // by WaitForDevice, from stacking duplicate OnConnected and OnDisconnected handlers.
            // The delegate value is taken at the time of the call, so subscribers added to this
            // class later are not forwarded.
            _hidDevice.OnDisconnected -= OnDisconnected;
            _hidDevice.OnDisconnected += OnDisconnected;
            _hidDevice.OnConnected -= OnConnected;
            _hidDevice.OnConnected += OnConnected;
            EErrorCodes ret = _hidDevice.Init(deviceDetails);
            // The raw-byte forwarders are removed before being added, so each retry keeps a
            // single forwarder per event.
            _hidDevice.OnRawBytesSent -= ForwardRawBytesSent;
            _hidDevice.OnRawBytesSent += ForwardRawBytesSent;
            _hidDevice.OnRawBytesRecieved -= ForwardRawBytesRecieved;
            _hidDevice.OnRawBytesRecieved += ForwardRawBytesRecieved;
            return ret;
        }

        private void ForwardRawBytesSent(byte[] a, int b)
        {
            OnRawBytesSent?.Invoke(a, b);
        }

        private void ForwardRawBytesRecieved(byte[] a, int b)
        {
            OnRawBytesRecieved?.Invoke(a, b);
        }
        /// <summary>
        /// Find device by device address to handle
        /// If waitForDevice = true, then wait until device appears
        /// Auto reconnect - always
        /// </summary>
        /// <param name="address"></param>
        /// <param name="waitForDevice"></param>
        public EErrorCodes InitDeviceByAddress(string address, bool waitForDevice, CancellationToken waitToken = default)
        {
            var ret = DeviceManager.FindDevicesFromGuid(NativeDeviceFncWrapper.StBluetoothGuid, out List<SDeviceDetails> devicePaths);
            // The address path is tried only when at least one Bluetooth device interface is
            // enumerated. The result code ret is not checked.
            if (devicePaths.Count() > 0 &&
                _hidDevice.InitDeviceByDeviceAddress(address) == EErrorCodes.NoError)
            {
                return EErrorCodes.NoError;
            }

            if (waitForDevice)
            {
                var deviceDetails = new SDeviceDetails();
                deviceDetails.DeviceAddress = address;
                var t = WaitForDevice(deviceDetails, waitToken);
                // This blocks the calling thread until WaitForDevice finishes. The wait goes
                // through Init(deviceDetails) instead of InitDeviceByDeviceAddress.
                t.Wait();
                return t.Result;
            }
            return EErrorCodes.DeviceNotFound;
        }
        /// <summary>
        /// Get number of Hid Reports in device
        /// </summary>
        /// <returns></returns>
        public NativeHidMethods.HidPValueCaps[] GetAllReportsByType(EHidReportType reportType)
        {
            return _hidDevice.GetAllReportsByType(reportType);
        }

        #endregion GATT and HID handling

        #region Message handling - find Service or trim the message

        /// <summary>
        /// Find service (message header is unique per service)
        /// </summary>
        /// <param name="headerBytes"></param>
        /// <returns></returns>
        private List<ITransportMngr> FindServiceByHeaderBytes(byte[] headerBytes)
        {
            THeader header = new THeader();
            uint headerLength = 0;
            // Returns null both when the header cannot be parsed and when no service is registered
            // for it. SendData turns either case into InvalidParameter.
            if (!_headerParser.ParseHeader(headerBytes, out header, ref headerLength))
                return null;            
            if (_bleServicesMap.ContainsKey(header) == false)
                return null;
            return _bleServicesMap[header];
        }
        /// <summary>
        /// Get message without the header (first bytes of message)
        /// </summary>
        /// <param name="messageBytes"></param>
        /// <returns></returns>
        private byte[] GetMessageWithoutHeader(byte[] messageBytes)
        {
            THeader header = new THeader();
            uint headerLength = 0;
            if (!_headerParser.ParseHeader(messageBytes, out header, ref headerLength))
                return null;
            // headerLength comes from the parser and is the number of leading bytes removed. A
            // message that is only a header gives an empty payload.
            byte[] trimBytes = new byte[messageBytes.Length - headerLength];
            Array.Copy(messageBytes, headerLength, trimBytes, 0, trimBytes.Length);
            return trimBytes;
        }
        #endregion Message handling - find Service or trim the message

        #region ISender (protocol sender) member functions
        /// <summary>
        /// Send a message asynchronic
        /// </summary>
        /// <param name="dataToSend"></param>
        /// <returns></returns>
        public async Task<EErrorCodes> SendDataAsync(Byte[] dataToSend, CancellationToken calcellation = default)
        {
            EErrorCodes res = EErrorCodes.NoError;
            try
            {
                // The token is passed to both Task.Run and SendData. Cancellation before the task
                // starts shows up as OperationCanceledException and maps to CancellOperation. Any
                // other exception maps to NetworkError.
                await Task.Run(() =>
                    {
                        res = SendData(dataToSend, calcellation);
                    }, calcellation);
            }
            catch (System.OperationCanceledException cex)
            {
                return EErrorCodes.CancellOperation;
            }
            catch { return  EErrorCodes.NetworkError; };
            return res;
        }
        #endregion ISender (protocol sender) member functions

        #region IDisposable Support
        private bool _disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                    // Every registered transport is cast to IDisposable. A transport that does not
                    // implement it would throw here and stop disposal partway through.
                    foreach (var service in _bleServicesMap)
                    {
                        foreach (var hidDevice in service.Value)
                        {
                            ((IDisposable)hidDevice).Dispose();
                        }
                    }
                    // _hidDevice is set to null so that the feature-report methods afterwards
                    // return ProtocolViolation instead of using a disposed device.
                    _hidDevice?.Dispose();
                    _hidDevice = null;
                }

                _disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        /// <summary>
        /// Dispose the class
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
        #endregion IDisposable Support

        #region Feature Report
        /// <summary>
        /// Send Feature report - USB Only
        /// </summary>
        /// <param name="dataToSend"></param>
        /// <returns></returns>
        public EErrorCodes SetFeatureReport(byte[] dataToSend)
        {
            if (_hidDevice == null)
                return EErrorCodes.ProtocolViolation;

            return _hidDevice.SetFeatureReport(dataToSend);
        }
        /// <summary>
        /// Get Feature report - USB Only
        /// </summary>
        /// <param name="reportID"></param>
        /// <param name="reportData"></param>
        /// <returns></returns>
        public EErrorCodes GetFeatureReport(byte reportID, out byte[] reportData)
        {
            reportData = null;
            if (_hidDevice == null)
                return EErrorCodes.ProtocolViolation;

            return _hidDevice.GetFeatureReport(reportID, out reportData);
        }


        #endregion Feature reports

        #region BLECore

        /// <summary>
        /// Send a message - may return NETWORK ERROR, Timout 
        /// </summary>
        /// <param name="dataToSend"></param>
        /// <param name="cancellation"></param>
        /// <returns></returns>
        public EErrorCodes SendData(Byte[] dataToSend, CancellationToken cancellation)
        {
            var service = FindServiceByHeaderBytes(dataToSend);
            // The payload is stripped before the service lookup is checked. The header is removed,
            // and only the payload goes to each transport.
            var bufferToSend = GetMessageWithoutHeader(dataToSend);
            if (service == null) return EErrorCodes.InvalidParameter;
            EErrorCodes err = EErrorCodes.NoError;
            foreach (var hidDevice in service)
            {
                err = hidDevice.SendData(bufferToSend, cancellation);
                // Sending stops at the first transport that fails. Transports after it get
                // nothing, and that transport's error is what gets returned.
                if (err != EErrorCodes.NoError) break;
            }
            return err;
        }

        #endregion BLECore

    }
}
