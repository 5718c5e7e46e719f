/*
 * Wraps one opened HID device path. Init opens an overlapped handle and reads the device's caps:
 * top-level usage, input report length, input sizes per report ID and the entity count. It then
 * hands the handle to an async FileStream and starts a chain of reads. Each read completion raises
 * OnDeviceReport and starts the next read, and an IOException raises OnDeviceRemoved and ends the
 * chain. Write sends a buffer as a feature report, and Dispose closes the stream, which owns the
 * handle, then frees the preparsed data.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32.SafeHandles;
using System.Collections.Generic;
using NCPTransportAPI;
using NLog;

namespace HidNCPTransport
{
    public class HidNcpDevice : IDisposable
    {
        private FileStream _readDeviceFileStream;
        private Dictionary<byte, UInt16> _reportIdToReportSizeMap;
        private IntPtr _deviceHandle;
        /// <summary>
        /// Holds the preparsed data from HidD_GetPreparsedData from Init until Dispose.
        /// </summary>
        private IntPtr _deviceDescriptorHandle;
        /// <summary>
        /// The top-level collection usage from the caps; IsI2CDevice tests it.
        /// </summary>
        private UInt16 _usageId;

        internal const UInt16 HID_USAGE_ID_USB = 0x0B;
        internal const UInt16 HID_USAGE_PAGE = 0xff8b;
        internal const UInt16 HID_USAGE_ID_I2C = 0x0C;
        internal const UInt16 HID_USAGE_ID_I2C_G5 = 0x0D;
        internal const UInt16 HID_USAGE_HEAT_DEVICE = 0x0E;
        internal const UInt16 HID_FEATURE_USAGE_ID_NUM_OF_ENTITIES = 0xff;
        internal const byte UNSOLICITED_MSG_BYTE = 0x82; // 1000 0010

        public event NewHidReportDelegate OnDeviceReport;
        public event EventHandler OnDeviceRemoved;
        public bool IsI2CDevice
        {
            get
            {
                return ((_usageId == HID_USAGE_ID_I2C) || (_usageId == HID_USAGE_ID_I2C_G5));
            }
        }
        public int InputReportLength { get; private set; }
        public byte NumberOfLffEntries { get; private set; }
        /// <summary>
        /// Pins the buffer so its address stays fixed during the native call, and sends the whole
        /// array with HidD_SetFeature. Returns NCP_WRITE_ERROR if the call fails.
        /// </summary>
        public NCP_STATUS Write(byte[] buffer)
        {
            GCHandle pinnedArray = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            IntPtr pointer = pinnedArray.AddrOfPinnedObject();
            bool success = Win32API.HidD_SetFeature(_deviceHandle.ToInt32(), pinnedArray.AddrOfPinnedObject(), buffer.Length);
            pinnedArray.Free();

            if (success == false)
                return NCP_STATUS.NCP_WRITE_ERROR;

            return NCP_STATUS.NCP_SUCCESS;
        }
        /// <summary>
        /// Returns the summed value-cap count for the ID, without the ID byte, or 0 before Init or
        /// for an unknown ID.
        /// </summary>
        public UInt16 InputReportIdToReportSize(byte reportId)
        {
            UInt16 size = 0;

            if (_reportIdToReportSizeMap != null && _reportIdToReportSizeMap.ContainsKey(reportId))
            {
                size = _reportIdToReportSizeMap[reportId];
            }
            return size;
        }
        /// <summary>
        /// The stream is closed first because it owns the device handle. The direct CloseHandle
        /// below runs only when no stream was ever created.
        /// </summary>
        public void Dispose()
        {
            // Close FileStream
            if (_readDeviceFileStream != null)
            {
                _readDeviceFileStream.Close();
                _readDeviceFileStream = null;
                // The stream owned the device handle and has already closed it.
                _deviceHandle = IntPtr.Zero;
            }

            // Close file handle
            if (_deviceHandle != IntPtr.Zero)
            {
                try
                {
                    Win32API.CloseHandle(_deviceHandle);
                }
                finally
                {
                    _deviceHandle = IntPtr.Zero;

                }
            }

            // Close preparse data
            if (_deviceDescriptorHandle != IntPtr.Zero)
            {
                try
                {
                    Win32API.HidD_FreePreparsedData(ref _deviceDescriptorHandle);
                }
                catch (Exception e)
                {
                    // Any failure while freeing the preparsed data is rethrown as
                    // HidDeviceException; the finally still clears the field.
                    throw new HidDeviceException("Error HidD_FreePreparsedData: " + e.Message + " ");
                }
                finally
                {
                    _deviceDescriptorHandle = IntPtr.Zero;
                }
            }

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Opens the device path with FileFlagOverlapped, which the FileStream created below needs
        /// because it is opened for async I/O. Throws HidDeviceException when the open, the
        /// preparsed-data query or any later step fails.
        /// </summary>
        internal void Init(string strPath)
        {
            _deviceHandle = Win32API.CreateFileCore(
                strPath,
                Win32API.GenericRead | Win32API.GenericWrite,
                Win32API.FileShareRead | Win32API.FileShareWrite,
                IntPtr.Zero, //pAttrs
                Win32API.OpenExisting, // CreationDisposition
                Win32API.FileFlagOverlapped, // if we need to close sync of read then its not shareable...
                IntPtr.Zero); //hTemlate

            if (_deviceHandle != Win32API.InvalidHandleValue)
            {
                if (Win32API.HidD_GetPreparsedData(_deviceHandle, out _deviceDescriptorHandle)) //HidReady
                {
                    try
                    {
                        Win32API.HidCaps hidCaps;
                        Win32API.HidP_GetCaps(_deviceDescriptorHandle, out hidCaps);
                        _usageId = hidCaps.Usage;
                        InputReportLength = hidCaps.InputReportByteLength;
                        _reportIdToReportSizeMap = HidApi.GetDeviceReportsSizes(ref hidCaps, ref _deviceDescriptorHandle);

                        byte numOfLffEntries;
                        // A failed entity-count lookup is not fatal; NumberOfLffEntries then keeps
                        // 0.
                        if (HidApi.GetNumberOfLffEntries(_deviceHandle, ref hidCaps, ref _deviceDescriptorHandle,
                                                         out numOfLffEntries))
                        {
                            NumberOfLffEntries = numOfLffEntries;
                        }

                        // The SafeFileHandle takes ownership of _deviceHandle, so closing the
                        // stream also closes the handle.
                        SafeFileHandle parentHandle = new SafeFileHandle(_deviceHandle, true);
                        // The stream buffer size equals the input report length, matching the size
                        // of each read.
                        _readDeviceFileStream = new FileStream(parentHandle, FileAccess.ReadWrite, InputReportLength, true);
                        BeginAsyncRead();
                    }
                    catch (Exception e)
                    {
                        // Only the preparsed data is freed here before the failure is rethrown.
                        Win32API.HidD_FreePreparsedData(ref _deviceDescriptorHandle);
                        _deviceDescriptorHandle = IntPtr.Zero;
                        throw new HidDeviceException("Init failed: " + e.Message + " ");
                    }
                }
                else
                {
                    throw HidDeviceException.GenerateWithWinError("GetPreparsedData failed");
                }
            }
            else
            {
                // Cleared so Dispose does not pass the invalid value to CloseHandle.
                _deviceHandle = IntPtr.Zero;
                throw HidDeviceException.GenerateWithWinError("Failed to create device file");
            }
        }
        /// <summary>
        /// A fresh buffer is allocated for every read and passed as the async state, so the
        /// completion gets the array it filled.
        /// </summary>
        private void BeginAsyncRead()
        {
            var currentBuffer = new byte[InputReportLength];
            _readDeviceFileStream?.BeginRead(currentBuffer, 0, InputReportLength, ReadCompleted, currentBuffer);
        }
        private void ReadCompleted(IAsyncResult iResult)
        {
            var currentBuffer = (byte[]) iResult?.AsyncState;
            try
            {
                // A local copy keeps the null check and EndRead on the same stream object, even if
                // Dispose clears the field in between.
                var stream = _readDeviceFileStream;
                if (stream == null) return;
                stream.EndRead(iResult ?? throw new ArgumentNullException(nameof(iResult)));

                try
                {
                    var report = new InputHidReport();
                    report.SetData(currentBuffer);
                    OnDeviceReport?.Invoke(report);
                }
                finally
                {
                    // In a finally, so the next read starts even if an OnDeviceReport handler
                    // throws.
                    BeginAsyncRead();
                }
            }
            catch (IOException e)
            {
                // A failed read is treated as device removal, and no further read is started.
                OnDeviceRemoved?.Invoke(this, new EventArgs());
                HidDeviceException.GenerateWithWinError("ReadCompleted failed with exception: " + e.Message);
            }
            catch (ObjectDisposedException)
            {
                // The stream was closed by Dispose; reading ends.
            }
        }
    }

}
