/*
 * Adapts a HID device to ITransportMngr. An outgoing buffer is written as a feature or output
 * report under the configured report ID. If an input report is configured, that report is then
 * read back after a 100 ms pause, and the read status becomes the result. Bytes arriving
 * unprompted from the device are kept only when their first byte equals the input report ID, and
 * are raised through OnProcessBytes without that byte. A report ID of -1 or a type of None turns
 * off that direction.
 */
using ProtocolManager;
using Infra.Transports.HidDevice;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Infra.Transports.BLE
{
    public class HidDeviceBleTransportAdapter : ITransportMngr, IDisposable
    {
        #region Members

        HidTransportMngrImp _hidDevice;

        int _inReportId;
        int _outReportId;
        EHidReportType _inReportType;
        EHidReportType _outReportType;

        #endregion

        #region E'tors

        /// <summary>
        /// The device must be non-null because its events are subscribed here; report IDs are later
        /// cast to byte, so only their low 8 bits reach the device.
        /// </summary>
        public HidDeviceBleTransportAdapter(HidTransportMngrImp device, int outReportId, int inReportId,
            EHidReportType outputReportType, EHidReportType inputReportType)
        {
            _hidDevice = device;
            _outReportId = outReportId;
            _inReportId = inReportId;
            _inReportType = inputReportType;
            _outReportType = outputReportType;
            _hidDevice.OnProcessBytes += OnBytesReadFromDevice;
            _hidDevice.OnRawBytesSent += (bytes, length) => OnRawBytesSent?.Invoke(bytes, length);
            _hidDevice.OnRawBytesRecieved += (bytes, length) => OnRawBytesRecieved?.Invoke(bytes, length);

        }
        #endregion
        #region Properties

        /// <summary>
        /// Reports the wrapped device's setting, or false once disposed; assignments are ignored.
        /// </summary>
        public bool AutoReconnect
        {
            get => _hidDevice != null ? _hidDevice.AutoReconnect : false;
            set { }
        }
        #endregion

        public event Action<byte[], int> OnProcessBytes;
        public event Action<byte[], int> OnRawBytesRecieved;
        public event Action<byte[], int> OnRawBytesSent;
        public event Action OnConnected;
        public event Action OnDisconnected;

        #region IDisposable Support

        private bool _disposedValue = false;


        /// <summary>
        /// Detaches the byte handler and drops the device only on the first disposing call; after
        /// that, sends return TransportMngrIsClosedError.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && !_disposedValue)
            {
                _hidDevice.OnProcessBytes -= OnBytesReadFromDevice;
                _hidDevice = null;

            }
            _disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion

        /// <summary>
        /// Blocks the caller until SendDataAsync, run on the thread pool, completes.
        /// </summary>
        public ProtocolManager.EErrorCodes SendData(byte[] dataToSend, CancellationToken cancellation = default)
        {
            var task = Task.Run(() => SendDataAsync(dataToSend, cancellation));
            task.Wait();
            return task.Result;
        }
        /// <summary>
        /// Already-completed task awaited when no output report is configured.
        /// </summary>
        static readonly Task SCompleted = Task.Delay(0);
        /// <summary>
        /// Checks run in order: null data gives InvalidOperationError, a disposed adapter gives
        /// TransportMngrIsClosedError, then the write runs, then the optional read; success is
        /// returned if neither direction is configured.
        /// </summary>
        public async Task<EErrorCodes> SendDataAsync(byte[] dataToSend, CancellationToken calcellation = default)
        {
            if (dataToSend == null)
                return EErrorCodes.InvalidOperationError;
            if (_hidDevice == null)
                return EErrorCodes.TransportMngrIsClosedError;

            EErrorCodes taskStatus = EErrorCodes.success;
            // A configured type other than FeatureType or OutputType sends nothing but still
            // counts as success.
            if (_outReportId != -1 && _outReportType != EHidReportType.None)
            {
                try
                {
                    await Task.Run(() =>
                    {
                        if (_outReportType == EHidReportType.FeatureType)
                        {
                            _hidDevice.SetFeatureReport((byte)_outReportId, dataToSend);
                        }
                        else if (_outReportType == EHidReportType.OutputType)
                        {
                            _hidDevice.SendOutputReport((byte)_outReportId, dataToSend);
                        }
                    }, calcellation);
                }
                catch (OperationCanceledException)
                {
                    taskStatus = EErrorCodes.OperationCanceled;
                }
                catch
                {
                    taskStatus = EErrorCodes.TransportMngrIsClosedError;
                }
            }
            else
            {
                await SCompleted;
            }

            // A failed or cancelled write skips the read.
            if (taskStatus != EErrorCodes.success)
                return taskStatus;

            if (_inReportId != -1 && EHidReportType.None != _inReportType)
            {
                byte[] reportData = new byte[0];

                try
                {
                    await Task.Run(() =>
                    {
                        // Waits 100 ms after the write before requesting the reply report.
                        Thread.Sleep(100);
                        if (_inReportType == EHidReportType.FeatureType)
                        {
                            taskStatus = _hidDevice.GetFeatureReport((byte)_inReportId, out reportData);
                        }
                        else if (_inReportType == EHidReportType.InputType)
                        {
                            taskStatus = _hidDevice.GetInputReport((byte)_inReportId, out reportData);
                        }
                    });
                }
                catch (OperationCanceledException)
                {
                    taskStatus = EErrorCodes.OperationCanceled;
                }
                catch
                {
                    taskStatus = EErrorCodes.TransportMngrIsClosedError;
                }
            }

            return taskStatus;
        }

        /// <summary>
        /// For example, reportData {5, 0xAA, 0xBB} with length 3 and _inReportId 5 raises {0xAA,
        /// 0xBB} with length 2; the copy size follows length, not the array size, and a one-byte
        /// report raises an empty array.
        /// </summary>
        void OnBytesReadFromDevice(byte[] reportData, int length)
        {
            if (OnProcessBytes != null && reportData.Length > 0)
            {
                if (length > 0 && _inReportId == reportData[0])
                {
                    byte[] data = new byte[0];
                    if (reportData.Length > 1)
                    {
                        data = new byte[length - 1];
                        Array.Copy(reportData, 1, data, 0, length - 1);
                    }

                    OnProcessBytes?.Invoke(data, data.Length);
                }
            }
        }
	}

}
