/*
 * Drives a chip over an SPI bridge, uses a second bridge for GPIO interrupts, and hands the chip's
 * frames to subscribers. Connect opens both bridges, sets clock, line mode and a low-level GPIO
 * interrupt, initializes the transport manager and starts a background sender thread. When the
 * manager raises its interrupt event, TriggerAsserted reads the interrupt-cause register and
 * decodes type, frame size and report flag. It then either reads the frame from the bulk region
 * into a concurrent queue or runs the reset sequence. The sender thread drains that queue into
 * DataAvailableEvent until Disconnect cancels the shared token and the queue is empty.
 */
using FtdiWrapper;
using G6ChipTransport;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ThcDriver
{
    public class ThcProtocol
    {
        private static readonly NLog.Logger _log = NLog.LogManager.GetCurrentClassLogger();

        #region members

        // Ftdi Device Members
        private IFTSPIDevice _device;
        /// <summary>
        /// Connected by its own serial number; GPIO init, wake-up and trigger setup go to this
        /// bridge, while clock and line mode go to _device.
        /// </summary>
        private IFTSPIDevice _deviceGpio;

        private GPIO_Dir[] _gpioDirState;
        private bool _isTesting = false;

        /// <summary>
        /// Carries every register read and write in this class and raises the interrupt event; it
        /// gets the same cancellation source by reference.
        /// </summary>
        private readonly G6ChipTransportManager _g6ChipTransportManager;

        private FT4222_SPIMode _ftdiSpiMode;
        private FT4222_ClockRate _clkRate;

        private string _deviceSerialNumber;
        private string _deviceGpioSerialNumber;

        /// <summary>
        /// Frames read in the interrupt path wait here, so subscriber code runs on the sender
        /// thread rather than the interrupt thread.
        /// </summary>
        private ConcurrentQueue<byte[]> _messagesQueue;
        private Thread _messagesSenderThread;
        /// <summary>
        /// Created once per instance and never reset; Disconnect cancels it, which ends the sender
        /// loop once the queue is empty.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        #endregion


        #region consts

        private const ushort REQUIRED_REGISTER_DATA_SIZE = 4;
        private const ushort ALL_REQUIRED_REGISTER_DATA_SIZE = 64;
        /// <summary>
        /// Start of the bulk data region; frames are read from here and SetFeature writes begin
        /// here.
        /// </summary>
        private const ushort DATA_BULK_REGISTER_START_ADDRESS = 0x1000;
        private const ushort MAX_DATA_LENGTH_TO_WRITE_BULK = 56;//64*4-8

        #endregion


        #region private consts

        private const int DEVICE_INDEX_NUMBER = 0;
        private const int SET_FEATURE_DATA_TYPE = 3;
        private const int WRITE_DATA_LENGTH = 4;
        /// <summary>
        /// Used as an exclusive bound, so required-register addresses 0 through 254 pass and 255 is
        /// rejected.
        /// </summary>
        private const int REQUIRED_REGISTER_MAX_VALUE = 255;
        /// <summary>
        /// Inclusive bounds of the bulk region, 0x1000 through 0x100FFF.
        /// </summary>
        private const int BULK_REGISTER_MAX_VALUE = 1052671;
        private const int BULK_REGISTER_MIN_VALUE = 4096;
        /// <summary>
        /// 56 payload bytes plus the 8-byte WriteDataHeader fill a 64-byte first block.
        /// </summary>
        private const int FIRST_BULK_MAX_LENGTH = 56;
        private const int BULK_MAX_LENGTH = 64;
        private const int TOUCH_INT_CAUSE_ADDRESS = 0;
        private const int TOUCH_CFG_ADDRESS = 12;
        /// <summary>
        /// Reset writes this as the four bytes of BitConverter.GetBytes(int) to the config
        /// register.
        /// </summary>
        private const int INIT_TOUCH_VALUE = 21;
        private const int NCP_START_BYTE = 126;
        private const int NCP_START_BYTE_INDEX = 1;
        private const int HID_REPORT_FRAME_TYPE = 1;
        /// <summary>
        /// Together with BYTES_TO_ADD_TO_ORIG_DATA, rounds a SetFeature payload length up to a
        /// multiple of 4.
        /// </summary>
        private const int BYTES_ALIGNMENTS = 4;
        private const int BYTES_TO_ADD_TO_ORIG_DATA = 3;
        #endregion


        #region events


        //Threading events
        public event Action<byte[]> DataAvailableEvent;
        /// <summary>
        /// Raised with the failing status when a frame read in the interrupt path fails.
        /// </summary>
        public event Action<FT_STATUS> OnErrorEvent;


        #endregion

        #region constructor

        /// <summary>
        /// The clock divider and driving strengths go to the bridge devices; the SPI line mode and
        /// clock rate are applied in Connect.
        /// </summary>
        public ThcProtocol(bool isTesting, FT4222_SPIMode ftdiSpiMode, FT4222_ClockRate clkRate, FT4222_SPIClock spiClock,
            SPI_DrivingStrength clockStrength, SPI_DrivingStrength ioStrength, SPI_DrivingStrength ssoStrength,
            string deviceSerialNumber, string deviceGpioSerialNumber)
        {
            _isTesting = isTesting;
            _ftdiSpiMode = ftdiSpiMode;
            _clkRate = clkRate;
            _deviceSerialNumber = deviceSerialNumber;
            _deviceGpioSerialNumber = deviceGpioSerialNumber;
            // Both bridges get identical clock divider and drive strengths; only the serial number
            // passed to Connect tells them apart.
            _device = new FtSpiDevice(spiClock, clockStrength, ioStrength, ssoStrength);
            _deviceGpio = new FtSpiDevice(spiClock, clockStrength, ioStrength, ssoStrength);
            _messagesQueue = new ConcurrentQueue<byte[]>();
            _cancellationTokenSource = new CancellationTokenSource();
            // Passed by ref, so the manager holds the same source that Disconnect later cancels.
            _g6ChipTransportManager = new G6ChipTransportManager(ref _cancellationTokenSource);
            _g6ChipTransportManager.InteruptTriggered += InteruptTriggered;
            // Background, so a running sender does not keep the process alive; it starts only
            // after Connect succeeds.
            _messagesSenderThread = new Thread(MessagesSender) { IsBackground = true };
        }

        #endregion

        #region interrupt handlers

        private void InteruptTriggered(object sender, EventArgs e)
        {
            TriggerAsserted();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Steps run in order and stop with false at the first failed status: clock and line mode
        /// on the SPI bridge, then GPIO init, wake-up interrupt and low-level trigger on the GPIO
        /// bridge. The manager's Initialize result is the final return value.
        /// </summary>
        private bool ConfigureFtdiDevice()
        {
            //T4.2
            //1. set_clk_freq -> from param

            if (FT_STATUS.FT_OK != _device.SetClock(_clkRate))
            {
                _log.Error($"Failed to set clock to : {_clkRate.ToString()}");
                return false;
            }

            //4 Select channel mode Single/Dual
            if (FT_STATUS.FT_OK != _device.SetLines(_ftdiSpiMode))
            {
                _log.Error("Failed to set single SPI");
                return false;
            }

            // Initialize GPIO  
            if (FT_STATUS.FT_OK != _deviceGpio.GPIO_Init(ref _gpioDirState))
            {
                _log.Error("Failed GPIO init ");
                return false;
            }

            //set wake up interrupt true
            if (FT_STATUS.FT_OK != _deviceGpio.SetWakeUpInterrupt(true))
            {
                _log.Error("Failed to set wake up interrupt");
                return false;
            }



            // Set it to generate GPIO interrupt on low level
            if (FT_STATUS.FT_OK != _deviceGpio.SetInterruptTrigger(GPIO_Trigger.LEVEL_LOW))
            {
                _log.Error($"Failed to set interrupt trigger : {GPIO_Trigger.LEVEL_LOW.ToString()}");
                return false;
            }

            _log.Info("Ftdi device successfully init");

            //>>init g6 device

            _log.Info("Going to Init device..");

            return _g6ChipTransportManager.Initialize(_device, _deviceGpio, _ftdiSpiMode, _isTesting);
        }

        private static bool IsRequiredRegisterAddressValid(uint address)
        {
            return REQUIRED_REGISTER_MAX_VALUE > address;
        }

        private static bool IsBulkRegisterAddressValid(uint address)
        {
            return BULK_REGISTER_MAX_VALUE >= address && BULK_REGISTER_MIN_VALUE <= address;
        }

        private static void GenerateWriteDataHeader(Int32 dataLength, out WriteDataHeader writeDataHeader)
        {
            // Each field is the first four bytes of BitConverter.GetBytes of an int in platform
            // byte order; e.g. a 60-byte payload gives type bytes of 3 and length bytes of 60.
            writeDataHeader = new WriteDataHeader()
            {
                writeDataType = BitConverter.GetBytes(SET_FEATURE_DATA_TYPE).Take(WRITE_DATA_LENGTH).ToArray(),
                writeDataLength = BitConverter.GetBytes(dataLength).Take(WRITE_DATA_LENGTH).ToArray(),
            };
        }

        /// <summary>
        /// The first entry is the 8-byte header plus up to 56 data bytes; later entries hold 64
        /// data bytes each, and the last may be shorter. E.g. 200 bytes split as 56, 64, 64, 16, so
        /// the entries are 64, 64, 64 and 16 bytes.
        /// </summary>
        private static void SplitWriteCommand(byte[] data, out List<byte[]> dataToSend)
        {
            var i = 0;
            var index = 0;
            dataToSend = new List<byte[]>();

            if (0 == i)
            {
                GenerateWriteDataHeader(data.Length, out var writeDataHeader);
                dataToSend.Insert(0, Helpers.StructureToByteArray(writeDataHeader).Concat(data.Take(FIRST_BULK_MAX_LENGTH)).ToArray());
                index += FIRST_BULK_MAX_LENGTH;
            }

            i++;

            while (index < data.Length)
            {
                var length = data.Length - index > BULK_MAX_LENGTH ? BULK_MAX_LENGTH : data.Length - index;
                dataToSend.Insert(i, data.Skip(index).Take(length).ToArray());
                index += length;
                i++;
            }
        }

        /// <summary>
        /// Frames under 64 bytes are read as one full 64-byte block from 0x1000; larger ones are
        /// read through SplitReadCommands at their exact size. Failures go to OnErrorEvent, but the
        /// list still gets the returned data, so it always holds exactly one entry.
        /// </summary>
        private void HidReportProcessing(int microFrameSize, out List<byte[]> dataReceived)
        {
            _log.Trace("Hid Report Processing");
            dataReceived = new List<byte[]>();

            if (BULK_MAX_LENGTH > microFrameSize)
            {
                var ftStatus = ReadBulkDataRegister(DATA_BULK_REGISTER_START_ADDRESS, BULK_MAX_LENGTH, out var data, out var writeBuffers, false);
                //send event
                if (FT_STATUS.FT_OK != ftStatus)
                {

                    _log.Error("Event sent");
                    OnErrorEvent?.Invoke(ftStatus);
                }

                dataReceived.Add(data);
                return;
            }

            var status = SplitReadCommands(microFrameSize, out dataReceived);

            if (FT_STATUS.FT_OK != status)
            {

                _log.Error("Event sent");
                OnErrorEvent?.Invoke(status);
            }
        }

        /// <summary>
        /// The whole frame is read at once and returned as a single entry, even when the read
        /// fails.
        /// </summary>
        private FT_STATUS SplitReadCommands(int microFrameSize, out List<byte[]> dataReceived)
        {
            var i = 0;
            dataReceived = new List<byte[]>();

            //first batch.
            {
                var length = microFrameSize;
                var status = ReadBulkDataRegister(DATA_BULK_REGISTER_START_ADDRESS, length, out var data, out var writeBuffer, false);
                dataReceived.Insert(i, data);
                if (status != FT_STATUS.FT_OK)
                {
                    _log.Error("Event sent");
                    OnErrorEvent?.Invoke(status);
                    return status;
                }
            }

            return FT_STATUS.FT_OK;
        }

        private static bool IsHidReport(uint registerValue)
        {
            // Bit 31 is the report flag; after the cast to int it is the sign bit, and the
            // arithmetic shift plus the 1-bit mask still yield 0 or 1.
            return HID_REPORT_FRAME_TYPE == Helpers.BitExtracted((int)registerValue, 1, 31);
        }

        private static InterruptType GetInterruptType(uint registerValue)
        {
            // Values 3 through 15 have no handled member and reach the default branch in
            // TriggerAsserted.
            return (InterruptType)Helpers.BitExtracted((int)registerValue, 4, 0);
        }

        private static int GetMicroFrameSize(uint registerValue)
        {
            // Bits 4 through 22; e.g. register value 0x401 gives type 1 (ReadDataAvailable) and
            // size 0x40 = 64.
            return Helpers.BitExtracted((int)registerValue, 19, 4);
        }

        private void ErrorHandling(InterruptType interruptType)
        {
            _log.Fatal("No such InterruptType: " + interruptType.ToString());
            // The exception propagates out of TriggerAsserted into the code that raised the
            // manager's interrupt event.
            throw new ArgumentException();
        }

        private static UInt32 ByteArrayToRegisterValue( byte[] registerValue)
        {
            // Reads the first four bytes in platform byte order; an array shorter than four bytes
            // makes BitConverter throw.
            return BitConverter.ToUInt32(registerValue.ToArray(), 0);
        }
        #endregion

        #region public methods

        /// <summary>
        /// A failed connect on either bridge runs Disconnect, which disposes both bridges and
        /// cancels the shared token. A configuration failure returns false and leaves both bridges
        /// connected.
        /// </summary>
        public bool Connect()
        {
            //connect to devices
            if (FT_STATUS.FT_OK != _device.Connect(_deviceSerialNumber))
            {
                Disconnect();
                _log.Error($"Failed to connect to device serial: {_deviceSerialNumber}");
                return false;
            }

            if (FT_STATUS.FT_OK != _deviceGpio.Connect(_deviceGpioSerialNumber))
            {
                Disconnect();
                _log.Error($"Failed to connect to device serial: {_deviceGpioSerialNumber}");
                return false;
            }

            if (!ConfigureFtdiDevice())
            {
                return false;
            }

            _messagesSenderThread.Start();
            return true;
        }

        /// <summary>
        /// Cancelling first lets the sender drain the queue and exit; the bridges are disposed
        /// right away without waiting for that thread.
        /// </summary>
        public void Disconnect()
        {
            //Stop listning to messages
            _cancellationTokenSource.Cancel();

            _device.Dispose();
            _deviceGpio.Dispose();
        }

        public FT_STATUS ReadRequiredRegister(UInt32 address, out byte[] data, out byte[] writeBuffer)
        {
            writeBuffer = new byte[0];
            data = new byte[0];

            //validate address
            if (!IsRequiredRegisterAddressValid(address))
            {
                _log.Error($"Required Register address: {address} is out of range");
                // This path reports FT_INVALID_ARGS; the bulk, read-all and write paths report
                // FT_DEVICE_ERROR for a rejected address.
                return FT_STATUS.FT_INVALID_ARGS;
            }

            _log.Trace($"Read Required Register address: {address}");
            return _g6ChipTransportManager.Read(address, out data, REQUIRED_REGISTER_DATA_SIZE, true, out writeBuffer);
        }

        public FT_STATUS ReadBulkDataRegister(UInt32 address, int size, out byte[] data, out byte[] writeBuffer, bool isFirstReadCommnad)
        {
            writeBuffer = new byte[0];
            data = new byte[0];

            //validate address
            if (!IsBulkRegisterAddressValid(address))
            {
                _log.Error($"Bulk Register address: {address} is out of range");
                return FT_STATUS.FT_DEVICE_ERROR;
            }

            _log.Trace($"Bulk Required Register address: {address}");
            return _g6ChipTransportManager.Read(address, out data, (ushort)size, isFirstReadCommnad, out writeBuffer);
        }

        public FT_STATUS ReadAllRequiredRegister(out byte[] data, out byte[] writeBuffer)
        {
            writeBuffer = new byte[0];
            data = new byte[0];

            //validate address
            if (!IsRequiredRegisterAddressValid(0))
            {
                _log.Error($"Required Register address: {0} is out of range");
                return FT_STATUS.FT_DEVICE_ERROR;
            }

            _log.Info($"Read Required Register address: {0}");
            return _g6ChipTransportManager.Read(0, out data, ALL_REQUIRED_REGISTER_DATA_SIZE, true, out writeBuffer);
        }

        public FT_STATUS WriteRequiredRegister(UInt32 address, byte[] data, out byte[] writeBuffer)
        {
            writeBuffer = new byte[0];

            //validate address
            if (!IsRequiredRegisterAddressValid(address))
            {
                _log.Error($"Required Register address: {address} is out of range");
                return FT_STATUS.FT_DEVICE_ERROR;
            }

            _log.Info($"Write Required Register address: {address}");
            return _g6ChipTransportManager.Write(address, data, out writeBuffer);
        }

        public FT_STATUS SetFeature(byte[] data, out List<byte[]> writeBuffers)
        {
            writeBuffers = new List<byte[]>();
            var writeBuffer = new byte[0];
            // Pads with zeros to the next multiple of 4; e.g. 5 bytes gives add = (5+3)/4 = 2, so
            // 3 zeros are appended for 8 bytes. An empty array stays empty.
            var add = (data.Length + BYTES_TO_ADD_TO_ORIG_DATA) / BYTES_ALIGNMENTS;
            var dataWithAlignment = data.Concat(new byte[add * BYTES_ALIGNMENTS - data.Length]).ToArray();

            //1. write size
            if (dataWithAlignment.Length <= FIRST_BULK_MAX_LENGTH)
            {
                // Padded data of up to 56 bytes fits with the header in one 64-byte write at
                // 0x1000, giving one write buffer.
                GenerateWriteDataHeader(dataWithAlignment.Length, out var writeDataHeader);
                var dataToSend = Helpers.StructureToByteArray(writeDataHeader).Concat(dataWithAlignment).ToArray();
                var statusRes = _g6ChipTransportManager.Write(DATA_BULK_REGISTER_START_ADDRESS, dataToSend, out writeBuffer);
                writeBuffers.Add(writeBuffer);

                return statusRes;
            }
            else
            {
                //this will split the data and will generate the write command
                SplitWriteCommand(dataWithAlignment, out var dataToSend);

                for (var i = 0; i < dataToSend.Count; ++i)
                {
                    // Block i goes to 0x1000 + i*64, matching the 64 byte stride of the split; the
                    // first block that fails ends the write with its status.
                    var status = _g6ChipTransportManager.Write((UInt32)(BULK_REGISTER_MIN_VALUE + i * BULK_MAX_LENGTH), dataToSend[i], out writeBuffer);
                    // The buffer is kept even for a failing block, so writeBuffers covers every
                    // attempted write.
                    writeBuffers.Add(writeBuffer);
                    if (status != FT_STATUS.FT_OK)
                    {
                        return status;
                    }
                }
            }

            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Only the final read-all decides the result; the statuses of the first read, the config
        /// write and the pointer-setting read are ignored.
        /// </summary>
        public bool Reset()
        {
            _log.Trace("Reset sequence started");

            ReadAllRequiredRegister(out var data, out var writeBuffer);

            var touchCfg = BitConverter.GetBytes(INIT_TOUCH_VALUE);
            WriteRequiredRegister(TOUCH_CFG_ADDRESS, touchCfg, out writeBuffer);

            //set address pointer to 12 + WI:RI RQST
            ReadRequiredRegister(TOUCH_CFG_ADDRESS, out var data6, out writeBuffer);

            //Read all registers to compare
            if (FT_STATUS.FT_OK != ReadAllRequiredRegister(out data, out writeBuffer))
            {
                //Encounter Error during all register reading
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on the thread that raised the manager's event; the read status is not checked, so
        /// whatever data comes back is decoded.
        /// </summary>
        public void TriggerAsserted()
        {
            //Read Int cause register
            ReadRequiredRegister(TOUCH_INT_CAUSE_ADDRESS, out var data, out var writeBuffer);
            var intCauseRegisterValue = ByteArrayToRegisterValue(data);
            var interruptType = GetInterruptType(intCauseRegisterValue);
            var microFrameSize = GetMicroFrameSize(intCauseRegisterValue);
            var isHidReport = IsHidReport(intCauseRegisterValue);

            switch (interruptType)
            {
                case InterruptType.ReadDataAvailable:
                    if (isHidReport)
                    {
                        HidReportProcessing(microFrameSize, out var dataReceived);
                        // HidReportProcessing always returns one entry, so index 0 is present.
                        _messagesQueue.Enqueue(dataReceived[0]);
                    }
                    break;

                case InterruptType.ResetOccurred:
                    Reset();
                    break;

                case InterruptType.NoInterruptPending:
                    break;

                default:
                    // UnDefine (3) and raw values 4 through 15 land here and throw.
                    ErrorHandling(interruptType);
                    break;
            }
        }



        /// <summary>
        /// Polls without blocking and keeps looping until cancellation is set and the queue is
        /// empty, so frames queued before Disconnect are still delivered in enqueue order on this
        /// thread.
        /// </summary>
        private void MessagesSender()
        {
            byte[] data;

            do
            {
                if (_messagesQueue.TryDequeue(out data))
                {
                    DataAvailableEvent?.Invoke(data);
                }

            } while (_messagesQueue.Count > 0 || !_cancellationTokenSource.IsCancellationRequested);
        }


        #endregion
    }
}
