/*
 * Adapts a HID device handler to the transport-manager contract used by the protocol layer. Each
 * send, report and init operation forwards to one owned HidDeviceHandler and converts the
 * handler's HID error code into the protocol layer's error enum through a single private mapping
 * method. Events and settings such as auto-reconnect and report-ID handling pass straight through
 * to the handler's own events and properties. The handler lives as long as this object; Dispose
 * releases it and clears the field, so any member used afterwards throws NullReferenceException.
 */
using System.Collections.Generic;
using Infra.Transports.DeviceHandler;
using ProtocolManager;
using EErrorCodes = Infra.Transports.DeviceHandler.EErrorCodes;
using System.Threading;
using System.Threading.Tasks;
using System;

namespace Infra.Transports.HidDevice
{
    public class HidTransportMngrImp : ITransportMngr, IDisposable
    {
        /// <summary>
        /// Created with the instance, so property and event forwarding works before any Init call;
        /// this object owns the handler and disposes it.
        /// </summary>
        private HidDeviceHandler _hidDevice = new HidDeviceHandler();

        public SDeviceDetails DeviceDetails => _hidDevice.DeviceDetails;

        public bool IgnoreReportsIDs { get => _hidDevice.IgnoreReportsId; set => _hidDevice.IgnoreReportsId = value; }

        /// <summary>
        /// Static, so devices can be listed before any instance exists. Note the argument order is
        /// usageId then usagePage, the reverse of InitDeviceByUsage.
        /// </summary>
        public static List<SDeviceDetails> FindallDeviceByUsage(uint usageId, uint usagePage) =>
            HidDeviceHandler.FindallDeviceByUsage(usageId, usagePage);

        public ProtocolManager.EErrorCodes Init(SDeviceDetails devDetails)
        {
            var res = _hidDevice.Init(devDetails);
            return HidErrorToTransportError(res);
        }

        public  ProtocolManager.EErrorCodes InitDeviceByDeviceAddress(string address)
        {
            var res = _hidDevice.InitDeviceByDeviceAddress(address);
            return HidErrorToTransportError(res);
        }

        public ProtocolManager.EErrorCodes InitDeviceByVendorProductIDs(uint vendorId,uint productId)
        {
            var res = _hidDevice.InitDeviceByVendorProductIDs(vendorId,productId);
            return HidErrorToTransportError(res);
        }

        public ProtocolManager.EErrorCodes InitDeviceByUsage(uint usagePage,uint usageId)
        {
            var res = _hidDevice.InitDeviceByUsage(usagePage, usageId);
            return HidErrorToTransportError(res);
        }

        /// <summary>
        /// The add and remove accessors store nothing here; subscriptions live on the handler's
        /// event, so the handler raises them directly.
        /// </summary>
        public event Action<byte[], int> OnRawBytesSent
        {
            add => _hidDevice.OnBytesSent += value;
            remove => _hidDevice.OnBytesSent -= value;
        }

        public event Action<byte[], int> OnRawBytesRecieved
        {
            add => _hidDevice.OnRawBytesRecieved += value;
            remove => _hidDevice.OnRawBytesRecieved -= value;
        }

        public bool AutoReconnect { get => _hidDevice.AutoReconnect; set => _hidDevice.AutoReconnect = value; }

        public event Action<byte[], int> OnProcessBytes
        {
            add => _hidDevice.OnProcessBytes += value;
            remove => _hidDevice.OnProcessBytes -= value;
        }

        public event Action OnConnected
        {
            add => _hidDevice.OnConnected += value;
            remove => _hidDevice.OnConnected -= value;
        }

        public event Action OnDisconnected
        {
            add => _hidDevice.OnDisconnected += value;
            remove => _hidDevice.OnDisconnected -= value;
        }

        /// <summary>
        /// Disposes the handler first, then drops the reference so this object no longer holds a
        /// disposed handler.
        /// </summary>
        public void Dispose()
        {
            _hidDevice.Dispose();
            _hidDevice = null;
        }

        public ProtocolManager.EErrorCodes SendData(byte[] dataToSend, CancellationToken ctx = default)
        {
            var res = _hidDevice.SendData(dataToSend, ctx);
            return HidErrorToTransportError(res);
        }

        /// <summary>
        /// The token goes to the handler unchanged. The error code is mapped only after the
        /// handler's task completes.
        /// </summary>
        public async  Task<ProtocolManager.EErrorCodes> SendDataAsync(byte[] dataTosend, CancellationToken ctx = default)
        {
            var res = await  _hidDevice.SendDataAsync(dataTosend, ctx);
            return HidErrorToTransportError(res);
        }

        /// <summary>
        /// The out buffer is whatever the handler assigned, so check the returned code before using
        /// reportData.
        /// </summary>
        public ProtocolManager.EErrorCodes GetFeatureReport(byte reportId,out byte[] reportData)
        {
            var res = _hidDevice.GetFeatureReport(reportId,out reportData);
            return HidErrorToTransportError(res);
        }

        public ProtocolManager.EErrorCodes GetInputReport(byte reportId, out byte[] reportData)
        {
            var res = _hidDevice.GetInputReport(reportId, out reportData);
            return HidErrorToTransportError(res);
        }

        public ProtocolManager.EErrorCodes SetFeatureReport(byte reportId, byte[] reportData)
        {
            var res = _hidDevice.SetFeatureReport(reportId, reportData);
            return HidErrorToTransportError(res);
        }

        public ProtocolManager.EErrorCodes SetFeatureReport(byte[] reportData)
        {
            var res = _hidDevice.SetFeatureReport(reportData);
            return HidErrorToTransportError(res);
        }

        public ProtocolManager.EErrorCodes SendOutputReport(byte reportId, byte[] reportData)
        {
            var res = _hidDevice.SendOutputReport(reportId, reportData);
            return HidErrorToTransportError(res);
        }

        /// <summary>
        /// The mapping is not name-for-name. For example, DeviceNotFound becomes DeviceInitError,
        /// while the handler's own DeviceInitError becomes IOError. Any code without a case,
        /// including values added to the enum later, also becomes IOError, so callers never see an
        /// unmapped value.
        /// </summary>
        private ProtocolManager.EErrorCodes HidErrorToTransportError(EErrorCodes hidError)
        {
            switch(hidError)
            {
                case EErrorCodes.Ok:
                    return ProtocolManager.EErrorCodes.Ok;

                case EErrorCodes.DeviceNotFound:
                   return ProtocolManager.EErrorCodes.DeviceInitError;

                case EErrorCodes.DeviceInitError:
                   return ProtocolManager.EErrorCodes.IOError;

                case EErrorCodes.DeviceDisconnected :
                    return ProtocolManager.EErrorCodes.DeviceDisconnected;

                case EErrorCodes.SendDataError :
                    return ProtocolManager.EErrorCodes.IOError;
                case EErrorCodes.IOBusy:
                    return ProtocolManager.EErrorCodes.IOBusy;

                default:
                    return ProtocolManager.EErrorCodes.IOError;
            }
        }

        /// <summary>
        /// Returns the handler's native value-capability array as is, with no error-code
        /// conversion, unlike the other forwarders.
        /// </summary>
        public NativeHidMethods.HidPValueCaps[] GetAllReportsByType(EHidReportType reportType)
        {
            return _hidDevice.GetAllReportsByType(reportType);
        }
    }
}
