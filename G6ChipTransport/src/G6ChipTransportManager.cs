/*
 * Builds SPI commands for a target reached through an FT4222 SPI device and runs them. Writes
 * always go out on a single data line, while reads use the single, dual or quad mode chosen at
 * Initialize. Each command is an opcode, a 24-bit big-endian address and, for reads, dummy bytes.
 * Single-line transfers go through ReadWrite, and dual or quad reads go through MultiReadWrite.
 * Initialize must run first; Write and Read share a lock, and _CurrentSpiMode records the line
 * mode last set so a read after a write switches back. A background thread polls the GPIO device
 * and raises InteruptTriggered until the constructor's token source is cancelled.
 */
using System;
using System.Linq;
using System.Threading;
using FtdiWrapper;
using NLog;

namespace G6ChipTransport
{
    public class G6ChipTransportManager : IDisposable
    {
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Line mode last requested with SetLines, assigned even when that call fails; dual and
        /// quad reads compare it with _FTDI_SpiMode to decide whether to switch lines back.
        /// </summary>
        private FT4222_SPIMode _CurrentSpiMode;
        /// <summary>
        /// Serializes Initialize, Write and Read so that a mode switch and its transfer are never
        /// interleaved with another caller's.
        /// </summary>
        private readonly object _comSyncObject = new object();
        /// <summary>
        /// Only the polling thread reads this; cancelling the source is the only way its loop ends.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Raised on the polling thread, not the caller's, once for each trigger entry taken from
        /// the queue.
        /// </summary>
        public event EventHandler InteruptTriggered;

        private const int ADDRESS_SIZE = 3;
        private const int SINGLE_WRITE_BYTES = 1;
        private const int OPCODE_SIZE = 1;
        private const int QUAL_AND_SINGL_DUMMY_SIZE = 4;
        private const int DUAL_DUMMY_SIZE = 2;
        private const int WRITE_OPCODE = 0x02;
        private const int READ_OPCODE_QUAD = 0xeb;
        private const int READ_OPCODE_SINGLE = 0x0b;
        private const int READ_OPCODE_DUAL = 0xbb;

        /// <summary>
        /// Header lengths: a write is 4 bytes (opcode and address), quad and single reads are 8
        /// (four dummy bytes), and a dual read is 6 (two dummy bytes).
        /// </summary>
        private const int WRITE_CMD_SIZE = OPCODE_SIZE + ADDRESS_SIZE;
        private const int READ_CMD_SIZE_QUAD = OPCODE_SIZE + ADDRESS_SIZE + QUAL_AND_SINGL_DUMMY_SIZE;
        private const int READ_CMD_SIZE_DUAL = OPCODE_SIZE + ADDRESS_SIZE + DUAL_DUMMY_SIZE;
        private const int READ_CMD_SIZE_SINGLE = OPCODE_SIZE + ADDRESS_SIZE + QUAL_AND_SINGL_DUMMY_SIZE;

        private const int OPCODE_OFFSET = 0;
        private const int ADDRESS_OFFSET = 1;
        private const int VALUE_OFFSET = 1 + ADDRESS_SIZE;
        private const int READ_SINGLE_DATA_START_OFFSET = 5;

        private IFTSPIDevice _device;
        private IFTSPIDevice _deviceGpio;
        private Thread _readerInteruptThread;
        private bool _isTesting;
        /// <summary>
        /// Read mode chosen at Initialize; Read dispatches on this value, never on _CurrentSpiMode.
        /// </summary>
        private FT4222_SPIMode _FTDI_SpiMode;


        /// <summary>
        /// Keeps the caller's token source; the polling thread started by Initialize runs until it
        /// is cancelled.
        /// </summary>
        public G6ChipTransportManager(ref CancellationTokenSource cancellationTokenSource)
        {
            this._cancellationTokenSource = cancellationTokenSource;
        }


        #region Commands

        /// <summary>
        /// Lays out opcode 0x02, then the address, then the value bytes unchanged; value must not
        /// be null.
        /// </summary>
        private static byte[] CreateWriteCommand(uint address, byte[] value)
        {
            // write operation - CMD = 1 byte write command, 3 byte address, remaining = value bytes
            byte[] command = new byte[WRITE_CMD_SIZE + value.Length];

            command[OPCODE_OFFSET] = WRITE_OPCODE;
            // Takes the low three bytes from GetBytes and reverses them, so the address goes most
            // significant byte first on a little-endian machine; e.g. 0x123456 gives 56 34 12 00,
            // then 12 34 56. Bits above 24 are dropped.
            Array.Copy(BitConverter.GetBytes(address)
                    .Take(ADDRESS_SIZE)
                    .Reverse()
                    .ToArray(),
                0,
                command,
                ADDRESS_OFFSET,
                ADDRESS_SIZE);
            Array.Copy(value, 0, command, VALUE_OFFSET, value.Length);

            return command;
        }

        private static byte[] CreateQuadReadCommand(uint address)
        {
            // The four bytes after the address stay zero as dummy bytes.
            byte[] command = new byte[READ_CMD_SIZE_QUAD];

            command[OPCODE_OFFSET] = READ_OPCODE_QUAD;
            Array.Copy(BitConverter.GetBytes(address)
                    .Take(ADDRESS_SIZE)
                    .Reverse()
                    .ToArray(),
                0,
                command,
                ADDRESS_OFFSET,
                ADDRESS_SIZE);
            return command;
        }

        private static byte[] CreateDualReadCommand(uint address)
        {
            // The two trailing bytes stay zero as dummy bytes.
            byte[] command = new byte[READ_CMD_SIZE_DUAL];

            command[OPCODE_OFFSET] = READ_OPCODE_DUAL;
            Array.Copy(BitConverter.GetBytes(address)
                    .Take(ADDRESS_SIZE)
                    .Reverse()
                    .ToArray(),
                0,
                command,
                ADDRESS_OFFSET,
                ADDRESS_SIZE);
            return command;
        }

        private static byte[] CreateSingleReadCommand(uint address, ushort readedData)
        {
            // Adds readedData zero bytes after the 8-byte header so the full-duplex transfer
            // clocks that many bytes back; e.g. 4 gives a 12-byte command.
            byte[] command = new byte[READ_CMD_SIZE_SINGLE + readedData];

            command[OPCODE_OFFSET] = READ_OPCODE_SINGLE;
            Array.Copy(BitConverter.GetBytes(address)
                    .Take(ADDRESS_SIZE)
                    .Reverse()
                    .ToArray(),
                0,
                command,
                ADDRESS_OFFSET,
                ADDRESS_SIZE);
            return command;
        }
        #endregion


        #region device_communication
        /// <summary>
        /// Counts the opcode as the one single-line byte, sends multiWriteBytes more on the multi
        /// lines, then reads multiReadBytes. In testing mode it skips the device and returns an
        /// empty array with FT_OK. On failure the out array has the requested length but stays all
        /// zeros.
        /// </summary>
        private FT_STATUS MultiReadWriteFromDevice(out byte[] readBufferData, byte[] writeBuffer, ushort multiWriteBytes,
            ushort multiReadBytes)
        {
            ushort sizeTransfered = 0;
            byte[] readBuffer = new byte[multiReadBytes];

            if (_isTesting)
            {
                readBufferData = new byte[] { };
                return FT_STATUS.FT_OK;
            }
            FT_STATUS status = _device.MultiReadWrite(readBuffer, writeBuffer, SINGLE_WRITE_BYTES, multiWriteBytes,
                multiReadBytes, ref sizeTransfered);
            readBufferData = new byte[readBuffer.Length];
            if (status != FT_STATUS.FT_OK)
            {
                _log.Error($"Error in MultiReadWrite status: {status}");
                return status;
            }

            Array.Copy(readBuffer, 0, readBufferData, 0, readBuffer.Length);
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Full-duplex transfer: the receive buffer is as long as writeBuffer, and readDataSize
        /// bytes are copied out starting at received byte 5. readDataSize must not exceed
        /// writeBuffer.Length minus 5, or Array.Copy throws. With 0 nothing is copied, and on
        /// failure the out array stays zeroed.
        /// </summary>
        private FT_STATUS ReadWriteFromDevice(out byte[] readBufferData, byte[] writeBuffer, bool isEndTransaction, ushort readDataSize)
        {
            ushort sizeTransfered = 0;
            byte[] readBuffer = new byte[writeBuffer.Length];
            readBufferData = new byte[readDataSize];

            FT_STATUS status = _device.ReadWrite(readBuffer, writeBuffer, (ushort)writeBuffer.Length, ref sizeTransfered,
                isEndTransaction);

            if (status != FT_STATUS.FT_OK)
            {
                _log.Error($"Error in ReadWrite status: {status}");
                return status;
            }

            Array.Copy(readBuffer, 5, readBufferData, 0, readDataSize);
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// When triggers are pending, each pass dequeues one entry and raises the event, so several
        /// triggers drain over several passes. With none pending it sleeps 1000 ticks (100
        /// microseconds), and a non-OK status loops again with no sleep.
        /// </summary>
        private void ReadInteruptFromDevice()
        {

            while (!_cancellationTokenSource.IsCancellationRequested)
            {
                ushort interuptCount = 0;
                FT_STATUS status = _deviceGpio.GetTriggerStatus(ref interuptCount);
                if (status == FT_STATUS.FT_OK)
                {
                    if (interuptCount > 0)
                    {
                        ushort intArrived = 0;
                        GPIO_Trigger[] trigger = new GPIO_Trigger[1];
                        // The dequeued trigger and intArrived are not inspected; only the event is
                        // raised.
                        _deviceGpio.ReadTriggerQueue(trigger, (ushort)trigger.Length, ref intArrived);

                        InteruptTriggered?.Invoke(this, EventArgs.Empty);
                    }
                    else
                        Thread.Sleep(TimeSpan.FromTicks(1000));
                }
            }
        }
        #endregion //device_communication

        #region Public functions

        /// <summary>
        /// Each call creates and starts a new polling thread and returns true.
        /// </summary>
        public bool Initialize(IFTSPIDevice device, IFTSPIDevice deviceGpio, FT4222_SPIMode FTDI_SpiMode, bool isTesting = false)
        {
            this._readerInteruptThread = new Thread(ReadInteruptFromDevice)
            {
                IsBackground = true,
                Name = "InteruptReaderThread",
                Priority = ThreadPriority.Highest
            };
            
            lock (_comSyncObject)
            {
                this._device = device;
                this._deviceGpio = deviceGpio;

                _isTesting = isTesting;
                // Started after _deviceGpio is assigned, since the loop uses it at once.
                _readerInteruptThread.Start();
                this._FTDI_SpiMode = FTDI_SpiMode;
                // No SetLines call is made here, so the first dual or quad read switches lines
                // only after a Write or, for dual, when isFirstReadCommnad is true.
                _CurrentSpiMode = _FTDI_SpiMode;
            
                return true;
            }
        }

        /// <summary>
        /// Sends value to address over a single line and returns the exact bytes sent in
        /// writeBuffer; the received bytes are discarded.
        /// </summary>
        public FT_STATUS Write(uint address, byte[] value, out byte[] writeBuffer)
        {
            lock (_comSyncObject)
            {
                _log.Trace($"Write command, address:{address}, value: {BitConverter.ToString(value)};");


                FT_STATUS status;
                /* Change the spi mode to SPI_IO_SINGLE to write to register */
                status = _device.SetLines(FT4222_SPIMode.SPI_IO_SINGLE);
                // Recorded even if SetLines fails; the error is only logged and the write still
                // proceeds.
                _CurrentSpiMode = FT4222_SPIMode.SPI_IO_SINGLE;
                if (status != FT_STATUS.FT_OK)
                {
                    _log.Error($"Error when trying to setlines FT4222_SPIMode.SPI_IO_SINGLE {status}");
                }

                writeBuffer = CreateWriteCommand(address, value);

                return ReadWriteFromDevice(out byte[] readedBuffer, writeBuffer, true, 0);
            }
        }

        /// <summary>
        /// Both out parameters are assigned before the lock; writeBuffer stays empty on every read
        /// path.
        /// </summary>
        public FT_STATUS Read(uint address, out byte[] readedData, ushort readDataSize, bool isFirstReadCommnad,
            out byte[] writeBuffer)
        {
            readedData = new byte[readDataSize];
            writeBuffer = new byte[0];

            lock (_comSyncObject)
            {
                _log.Trace($"Read command, address: {address}");

                // NONE and any unlisted mode give FT4222_DEVICE_NOT_SUPPORTED.
                switch (_FTDI_SpiMode)
                {
                    case FT4222_SPIMode.SPI_IO_NONE:
                        return FT_STATUS.FT4222_DEVICE_NOT_SUPPORTED;

                    case FT4222_SPIMode.SPI_IO_SINGLE:
                        return ReadSingle(address, readDataSize, out readedData);

                    case FT4222_SPIMode.SPI_IO_DUAL:
                        return ReadDual(address, readDataSize, isFirstReadCommnad, out readedData);

                    case FT4222_SPIMode.SPI_IO_QUAD:
                        return ReadQuad(address, readDataSize, isFirstReadCommnad, out readedData);
                }
                return FT_STATUS.FT4222_DEVICE_NOT_SUPPORTED;
            }
        }

        /// <summary>
        /// Runs under Read's lock and restores quad lines only when another mode was last set, such
        /// as after a Write; a failed switch is logged and the read still goes ahead.
        /// </summary>
        private FT_STATUS ReadQuad(uint address, ushort readDataSize, bool isFirstReadCommnad, out byte[] readedData)
        {
            byte[] command;
            if (_CurrentSpiMode != _FTDI_SpiMode)
            {
                _log.Trace($"trying to setlines FT4222_SPIMode.SPI_IO_QUAD, _CurrentSpiMode:{_CurrentSpiMode}, _FTDI_SpiMode:{_FTDI_SpiMode} ");
                FT_STATUS status = _device.SetLines(FT4222_SPIMode.SPI_IO_QUAD);
                _CurrentSpiMode = FT4222_SPIMode.SPI_IO_QUAD;
                if (status != FT_STATUS.FT_OK)
                {
                    _log.Error($"Error trying to setlines FT4222_SPIMode.SPI_IO_QUAD {status}");
                }
            }
            command = CreateQuadReadCommand(address);
            // Multi-write count 7: address and four dummy bytes after the opcode, followed by
            // readDataSize bytes read.
            FT_STATUS status2 = MultiReadWriteFromDevice(out readedData, command, ((ushort)(command.Length - 1)), readDataSize);
            _log.Trace($"Read command, address:{address},value: {BitConverter.ToString(readedData)};");
            return status2;
        }

        private FT_STATUS ReadDual(uint address, ushort readDataSize, bool isFirstReadCommnad, out byte[] readedData)
        {
            // A first read forces the switch even when _CurrentSpiMode already matches; neither
            // SetLines status is checked.
            if (isFirstReadCommnad)
            {
                _device.SetLines(FT4222_SPIMode.SPI_IO_DUAL);
            }

            if (_CurrentSpiMode != _FTDI_SpiMode)
            {
                _device.SetLines(FT4222_SPIMode.SPI_IO_DUAL);
                _CurrentSpiMode = FT4222_SPIMode.SPI_IO_DUAL;
            }

            byte[] command;
            command = CreateDualReadCommand(address);

            // Multi-write count 5: address and two dummy bytes after the opcode.
            return MultiReadWriteFromDevice(out readedData, command, (ushort)(command.Length - 1), readDataSize);
        }

        /// <summary>
        /// No SetLines call here; the lines stay as last set. For example, readDataSize 4 sends 12
        /// bytes and returns received bytes 5 to 8.
        /// </summary>
        private FT_STATUS ReadSingle(uint address, ushort readDataSize, out byte[] readedData)
        {
            byte[] command = CreateSingleReadCommand(address, readDataSize);

            return ReadWriteFromDevice(out readedData, command, true, readDataSize);
        }

        #endregion //Public functions

        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases nothing; the polling thread stops only through the constructor's token source.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        ~G6ChipTransportManager()
        {
            Dispose(false);
        }
        #endregion //IDisposable Support

    }
}
