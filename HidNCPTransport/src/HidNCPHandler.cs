/*
 * Connects to an HID device as an NCP transport, writes messages to it and raises OnBytesRead with
 * each received payload once its header is removed. Connect finds the device and subscribes to its
 * reports, and also to a HEAT listener if one exists. It then starts a low-priority thread that
 * logs and dumps queued buffers. Disconnect unsubscribes, disposes the device and joins that
 * thread. For I2C devices an I2CHandler splits outgoing messages into chunks and reassembles
 * incoming chunks before they reach OnBytesRead. Sent and received buffers reach the logger only
 * through a concurrent queue, so the write and report paths never format log text themselves.
 */
using System;
using System.Threading;

using System.Collections.Concurrent;
using System.Linq;
using NCPTransportAPI;
using TelmetryInfra;

namespace HidNCPTransport
{
    public class HidNcpHandler : INCPHandlerInterface
    {

        private static readonly NLog.Logger _ncpLog = NcpMessagesLogger.GetLogger();
        #region Private

        private HidNcpDevice _device;
        private I2CHandler _deviceI2CHandler;
        private readonly HeatHidListener mHeatListener;
        private NCP_CONNECTION_TYPE _connectionType;
        private bool _isConnected;
        /// <summary>
        /// WriteOnDevice fills this with sent buffers, and the report handler with received buffers
        /// (non-I2C only); LogNcpBuffersThread drains it. A ConcurrentQueue lets device callbacks
        /// and the log thread share it without locks.
        /// </summary>
        private readonly ConcurrentQueue<(byte[], NcpBufferType)> mBuffersToLogQueue = new ConcurrentQueue<(byte[], NcpBufferType)>();
        /// <summary>
        /// Connect switches this to the I2C prefix when the type is NCP_UART_I2C; only sent buffers
        /// are logged with it.
        /// </summary>
        private string _logOutputBufferPrefix = "HidD_SetFeature: ";


        private DumpHandler _dumpHandler;

        public event Action<byte[]> OnBytesRead;
        protected readonly HostTelemetryClient mTelemetryClient;

        /// <summary>
        /// Every HidApi.FindDevice probe in ConnectToHidDevice uses this, so set it before Connect.
        /// </summary>
        public int HidId
        {
            get;
            set;
        }

        #endregion Private

        #region Public

        public HidNcpHandler(HostTelemetryClient telemetryClient = null)
        {
            _isConnected = false;
            _connectionType = NCP_CONNECTION_TYPE.NCP_CONNECTION_TYPE_NONE;

            OnBytesRead = null;

            HidId = 0;
            mTelemetryClient = telemetryClient;
            mHeatListener = new HeatHidListener(65291, 14);
        }

        #region INCPHandlerInterface

        public NCP_STATUS Connect()
        {

            if (_isConnected)
            {
                _ncpLog.Error($"Failed to connect to driver. Driver already connected.");
                return NCP_STATUS.NCP_STATUS_ALREADY_INITIALIZED;
            }

            // Only a found device gets the report subscription; on failure nothing below the if
            // runs and _isConnected stays false.
            var statusHandler = ConnectToHidDevice();
            if (statusHandler == NCP_STATUS.NCP_STATUS_SUCCESS)
            {
                _device.OnDeviceReport += mDevice_OnDeviceReport;
                if (_connectionType == NCP_CONNECTION_TYPE.NCP_CONNECTION_TYPE_NCP_UART_I2C)
                {
                    // Chunks produced by the I2CHandler are written through WriteOnDevice, so each
                    // chunk still gets the feature-id header and a log entry.
                    _deviceI2CHandler = new I2CHandler(WriteOnDevice);

                    _logOutputBufferPrefix = "I2C_HidD_SetFeature: ";
                }

                if (mHeatListener.IsHeatDeviceExist())
                {
                    _ncpLog.Info($"Listening to HEAT device");
                    if (mHeatListener.StartListen())
                    {
                        // HEAT reports are subscribed only if OnBytesRead already has a subscriber
                        // when Connect runs; handlers added later get device reports but no HEAT
                        // reports.
                        if (OnBytesRead != null)
                        {
                            mHeatListener.OnDeviceReport += mDevice_OnDeviceReport;
                        }
                        _isConnected = true;
                       
                    }
                    else
                    {
                        // The device stays subscribed, but _isConnected stays false, so Write
                        // returns failure and the log thread below ends at once.
                        statusHandler = NCP_STATUS.NCP_STATUS_FAILURE;
                    }
                }
                else
                {
                    _isConnected = true;
                }

            }

            // Started whatever the status; with _isConnected false and nothing dequeued, the loop
            // condition fails on entry and the thread ends.
            _logBuffersThread = new Thread(new ThreadStart(LogNcpBuffersThread))
            {
                Priority = ThreadPriority.Lowest
            };
            _logBuffersThread.Start();


            return statusHandler;
        }

        /// <summary>
        /// This function finds and connects to the hid device; if the device cannot be found 
        /// it returns NCP_STATUS_FAILURE.
        /// </summary>
        /// <returns>Return: NCP_STATUS codes</returns>
        private NCP_STATUS ConnectToHidDevice()
        {
            NCP_STATUS connectionStatus = NCP_STATUS.NCP_STATUS_SUCCESS;

            // Three ids are probed in order and the first match wins; the second and third both
            // map to NCP_UART_I2C, the only type for which Connect creates an I2CHandler.
            if (HidApi.FindDevice(HidId, 11, 65291, out _device))
            {
                _connectionType = NCP_CONNECTION_TYPE.NCP_CONNECTION_TYPE_NCP_UART_I2C_32BITS;
            }
            else if (HidApi.FindDevice(HidId, 12, 65291, out _device))
            {
                _connectionType = NCP_CONNECTION_TYPE.NCP_CONNECTION_TYPE_NCP_UART_I2C;
            }
            else if (HidApi.FindDevice(HidId, 13, 65291, out _device))
            {
                _connectionType = NCP_CONNECTION_TYPE.NCP_CONNECTION_TYPE_NCP_UART_I2C;
            }
            else
            {
                // No device found: the type is BOARD_UART but the status is failure, so Connect
                // subscribes to nothing.
                _connectionType = NCP_CONNECTION_TYPE.NCP_CONNECTION_TYPE_BOARD_UART;
                connectionStatus = NCP_STATUS.NCP_STATUS_FAILURE;
            }

            return connectionStatus;
        }


        public NCP_CONNECTION_TYPE GetConnectionType()
        {
            return _connectionType;
        }
        /// <summary>
        /// Close the driver connection
        /// </summary>
        /// <returns>NCP_STATUS_SUCCESS if the driver connection is closed, an error status otherwise.</returns>
        public NCP_STATUS Disconnect()
        {
            if (_isConnected)
            {
                // Connected but with no device object: returns this status without stopping the
                // listener or joining the log thread.
                if (_device == null)
                {
                    return NCP_STATUS.NCP_STATUS_ALREADY_INITIALIZED;
                }

                _device.OnDeviceReport -= mDevice_OnDeviceReport;


                if (mHeatListener.IsListening)
                {
                    mHeatListener.OnDeviceReport -= mDevice_OnDeviceReport;
                    mHeatListener.StopListen();
                }


                // Dispose exceptions are swallowed so _device and _isConnected below are always
                // cleared.
                try
                {
                    _device.Dispose();
                }
                catch (Exception)
                {
                }

                _device = null;
                _isConnected = false;
            }

            // Waits for the log thread to finish draining; it keeps looping while dequeues succeed
            // even after _isConnected turns false. The null check covers Connect never having run.
            _logBuffersThread?.Join();

            return NCP_STATUS.NCP_STATUS_SUCCESS;
        }

        public bool IsConnected()
        {
            return _isConnected;
        }

        public void SetDumpHandler(ref DumpHandler dumpHandler)
        {
            _dumpHandler = dumpHandler;
        }

        /// <summary>
        /// Sends a message to be processed by NCP.
        /// </summary>
        /// <param name="message">message to be processed</param>
        public NCP_STATUS Write(byte[] message)
        {

            if (!_isConnected)
            {
                return NCP_STATUS.NCP_STATUS_FAILURE;
            }

            if (_device.IsI2CDevice)
            {
                return _deviceI2CHandler.Send(message);
            }
            else
            {
                return WriteOnDevice(message);
            }
        }

        private NCP_STATUS WriteOnDevice(byte[] buffer)
        {
            //Add FeatureID byte
            FeatureIdHeaderHandler.AddFeatureIdHeader(buffer, out var retBuff, _connectionType == NCP_CONNECTION_TYPE.NCP_CONNECTION_TYPE_NCP_UART_I2C);

            // retBuff, not the caller's buffer, is queued, so the log shows the bytes as written,
            // header included.
            mBuffersToLogQueue.Enqueue((retBuff, NcpBufferType.NcpBufferTypeSent));

            return _device.Write(retBuff);
        }

        /// <summary>
        /// Data handler from the HID IO
        /// </summary>
        /// <param name="report">report received from NCP</param>
        private void mDevice_OnDeviceReport(InputHidReport report)
        {
            // Reports arriving after Disconnect has cleared _device are dropped.
            if (_device == null)
            {
                return;
            }

            ushort expectedLength = _device.InputReportIdToReportSize(report.Id);

            // The report is trimmed to its id's size plus the id byte; for a size of 60 the first
            // 61 bytes are kept and anything beyond is dropped.
            expectedLength++; // +1 for report id

            byte[] messageReceived;

            if (_device.IsI2CDevice)
            {
                // Collect returns null until the chunk at chain position 0 arrives, so partial
                // messages raise nothing. Received I2C chunks are not queued for logging.
                messageReceived = _deviceI2CHandler.Collect(report.Buffer.Take(expectedLength).ToArray());
                if (messageReceived == null)
                {
                    return;
                }
            }
            else
            {
                messageReceived = report.Buffer.Take(expectedLength).ToArray();
                mBuffersToLogQueue.Enqueue((messageReceived, NcpBufferType.NcpBufferTypeReceived));

            }

            FeatureIdHeaderHandler.RemoveFeatureIdHeader(messageReceived, out var retMessage);

            OnBytesRead?.Invoke(retMessage);
        }

        private void LogNcpBuffersThread()
        {
            bool dequeued = false;
            // The I2C flag is read once, from a snapshot of _device taken when the thread starts.
            var device = _device;
            bool isI2CDevice = device != null && device.IsI2CDevice;
            // After disconnect the loop runs on while the previous dequeue succeeded, so it
            // empties the queue and stops at the first empty read.
            while ((_isConnected) || dequeued)
            {
                try
                {
                    dequeued = mBuffersToLogQueue.TryDequeue(out var pair);
                    if (dequeued)
                    {
                        var b = pair.Item1;
                        var buffType = pair.Item2;
                        var s = NCPTransportAPI.NCPMessages.NCPMessagesParser.NCPBufferToString(b);
                        var prefix = buffType == NcpBufferType.NcpBufferTypeReceived ? "Get buffer:      " : _logOutputBufferPrefix;
                        _ncpLog?.Info(prefix + " " + s);
                        // On I2C devices, sent chunks are logged but not passed to the dump
                        // handler; received buffers are always dumped.
                        if ((buffType == NcpBufferType.NcpBufferTypeReceived) || !isI2CDevice)
                        {
                            _dumpHandler?.DumpNcpBuffer(s, buffType);
                        }

                    }
                    else
                    {
                        // Polls the queue every 10 ms while it is empty.
                        Thread.Sleep(10);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and tracked and the loop continues, so one failing
                    // buffer does not stop logging.
                    _ncpLog?.Error($"Exception thrown in LogNcpBuffers thread: {ex}");
                    mTelemetryClient?.TrackException(ex);
                }
            }

               
        }

        public byte GetNumberOfLFFEntries()
        {
            // A local copy keeps a concurrent Disconnect from nulling _device between the check
            // and the read; returns 0 with no device.
            var device = _device;
            if (device == null)
            {
                return 0;
            }

            return device.NumberOfLffEntries;
        }

        private Thread _logBuffersThread;
        #endregion
        #endregion

    }
}
