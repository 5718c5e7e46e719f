/*
 * Opens a Windows HID device found by path, vendor and product ids, usage or Bluetooth address,
 * then runs a background read loop that raises events for each input report, and writes outgoing
 * data as report-sized chunks through a FileStream over the device handle. Init is the hub: it
 * resolves the path through FindDevicePath and FindAllDevice, ends any earlier session with
 * CloseDevice, reopens the handle, reads capabilities in FillDeviceProp and starts ReadDataFnc.
 * Read or write failures call StartReconnecting, whose task calls Init once a second until it
 * succeeds or Terminate sets _terminating. The report lengths and ids that FillDeviceProp stores
 * are shared by the read loop, SendDataAsync and the control-transfer report methods, so Init must
 * succeed before those are used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Infra.Transports.DeviceHandler;
using Microsoft.Win32.SafeHandles;
using NLog;

namespace Infra.Transports.HidDevice

{
	public class HidDeviceHandler : IDisposable
	{
		private static readonly Logger _log = LogManager.GetCurrentClassLogger();

		#region props

		/// <summary>
		/// Internal buffer size of the FileStream only; the report buffers are sized from the
		/// device capabilities instead.
		/// </summary>
		private const int InputBufferSize = 4096;
		private Dictionary<int, SMessageReport>      _messageReportsMap;
		/// <summary>
		/// Serializes Init, which runs both from callers and from the reconnect task.
		/// </summary>
		private readonly object                      _initLockObj      = new object();
		/// <summary>
		/// Keeps two failures that happen at the same time from each starting a reconnect task.
		/// </summary>
		private readonly object                      _reconnectLockObj = new object();


		private SafeFileHandle                _deviceHandle;
		private NativeHidMethods.HidpCaps     _deviceCap;
		/// <summary>
		/// When false, StartReconnecting returns at once, so a failure just leaves the device
		/// closed.
		/// </summary>
		public bool AutoReconnect { get; set; } = true;
		/// <summary>
		/// When true, outgoing data gets _outputReportId prepended and the first byte of each input
		/// report is stripped before OnProcessBytes; when false, the caller's first byte is the
		/// report id and input is passed on whole.
		/// </summary>
		public bool IgnoreReportsId { get; set; } = true;

		public SDeviceDetails DeviceDetails => _deviceDetails;

		#endregion

		/// <summary>
		/// OnProcessBytes gets the payload; OnRawBytesRecieved gets the whole report buffer as
		/// read, including the id byte.
		/// </summary>
		public event Action<byte[], int> OnProcessBytes;
		public event Action<byte[], int> OnBytesSent;
		public event Action<byte[], int> OnRawBytesRecieved;
		public event Action              OnDisconnected;
		public event Action              OnConnected;

		/// <summary>
		/// Defaults come from the first value-caps entry in FillDeviceProp, which overwrites them
		/// on every Init when the device reports value caps.
		/// </summary>
		private byte               _inputReportId;
		private byte               _outputReportId;
		/// <summary>
		/// Both buffers are reused on every read, so event handlers that keep the data must copy it
		/// before returning.
		/// </summary>
		private byte[]             _inputReportBuffer;
		private byte[]             _inputReportBytesToSend;
		private FileStream         _deviceStream;
		private SDeviceDetails     _deviceDetails;
		/// <summary>
		/// Tells the read loop that an exception came from CloseDevice closing the handle, not from
		/// a disconnect.
		/// </summary>
		private bool               _closing           = false;
		private int                _outputReportLength;
		private int                _inputReportLength;
		private Task               _readTask;
		private Task               _reconnectTask;
		/// <summary>
		/// Once set, TryReconnect stops after its current attempt.
		/// </summary>
		private bool               _terminating       = false;
		private NativeHidMethods.HidPValueCaps[]         _featureValueCaps;
		private NativeHidMethods.HidPValueCaps[]         _outputValueCaps;
		private NativeHidMethods.HidPValueCaps[]         _inputValueCaps;

		/// <summary>
		/// A later Init replaces these values when the device reports value caps, so call this
		/// after Init to keep them.
		/// </summary>
		public void SetReportsKeys(byte inputReport, byte outputReport)
		{
			_outputReportId = outputReport;
			_inputReportId  = inputReport;
		}


		public EErrorCodes InitDeviceByVendorProductIDs(uint vendorId, uint productId)
		{
			SDeviceDetails devDetails = new SDeviceDetails();

			devDetails.VendorId  = vendorId;
			devDetails.ProductId = productId;

			return Init(devDetails);
		}

		/// <summary>
		/// For example "AA:BB CC" becomes "AABBCC".
		/// </summary>
		public static string TrimAddress(string address)
		{
			address = address.Replace(" ", string.Empty);
			address = address.Replace(":", string.Empty);
			return address;
		}

		public EErrorCodes InitDeviceByDeviceAddress(string address)
		{
			SDeviceDetails devDetails = new SDeviceDetails();
			devDetails.DeviceAddress = TrimAddress(address);

			return Init(devDetails);
		}

		/// <summary>
		/// Tries once, then keeps calling InitDeviceByUsage on a pool thread, with no delay between
		/// attempts, until one succeeds or the token is cancelled; if the token is cancelled when
		/// the loop ends, the result is OperationCanceled.
		/// </summary>
		public async Task<EErrorCodes> InitWaitForDeviceByUsate(uint usagePage, uint usageId, CancellationToken cancel = default(CancellationToken))
		{
			var errorCode = InitDeviceByUsage(usagePage, usageId);

			if (errorCode == EErrorCodes.NoError)
			{
				return errorCode;
			}

			await Task.Run(() =>
			               {
							   while (cancel.IsCancellationRequested == false)
							   {
								   errorCode = InitDeviceByUsage(usagePage, usageId);
								   if (errorCode == EErrorCodes.NoError)
								   {
									   break;
								   }
							   }
							   if (cancel.IsCancellationRequested)
							   {
								   errorCode = EErrorCodes.OperationCanceled;
							   }
							   return;
						   });
			return errorCode;

		}

		public EErrorCodes InitDeviceByUsage(uint usagePage, uint usageId)
		{
			SDeviceDetails devDetails = new SDeviceDetails()
			                            {
				                            UsageId = usageId,
				                            UsagePage = usagePage
			                            };

			var retVal = Init(devDetails);
			return retVal;
		}
		
		public EErrorCodes Init(SDeviceDetails devDetails)
		{
			// With no explicit path, the other fields are used as search criteria.
			if (devDetails.DevicePath == null || devDetails.DevicePath == string.Empty)
			{
				devDetails = FindDevicePath(devDetails);
			}

			if (devDetails.DevicePath == string.Empty || devDetails.DevicePath == null)
			{
				return EErrorCodes.DeviceNotFound;
			}

			// Stored before the lock so TryReconnect can call Init again with the same details;
			// FillDeviceProp later fills in usage and ids from the opened device.
			_deviceDetails = devDetails;

			_log.Info($"Start init device path: {_deviceDetails.DevicePath}");
			_log.Info($"Device address: {GetFormattedDeviceAddress(_deviceDetails.DeviceAddress)}");

			lock (_initLockObj)
			{
				var isSucceeded = false;

				try
				{
					if (string.IsNullOrEmpty(_deviceDetails.DevicePath))
					{
						return EErrorCodes.DeviceNotFound;
					}

					// CloseDevice sets _closing and waits for the old read task, so _closing must
					// be reset afterwards or the new read loop would exit at once.
					CloseDevice();
					_closing = false;

					_deviceHandle = HidInterface.OpenHandle(_deviceDetails.DevicePath, true);
					// An invalid handle returns without starting the reconnect loop.
					if (_deviceHandle.IsInvalid)
					{
						return EErrorCodes.FailedOpenDevice;
					}
					FillDeviceProp();

					_inputReportBuffer = new byte[_inputReportLength];
					_inputReportBytesToSend = new byte[_inputReportLength];
					// The stream is opened asynchronous over the device handle and carries every
					// report read and write after this point.
					_deviceStream = new FileStream(_deviceHandle, FileAccess.ReadWrite, InputBufferSize, true);

					if (_deviceStream.CanRead && _deviceStream.CanWrite)
					{
						isSucceeded = true;
						_readTask = Task.Run(() =>
										{
											ReadDataFnc();
										});

					}
				}
				catch (Exception e)
				{
					_log.Error($"Failed init device path: {_deviceDetails.DevicePath}" +
					           $"exception caught:");
					_log.Error(e.ToString());
					isSucceeded = false;
				}

				// Any exception or a stream that cannot both read and write starts reconnecting,
				// if AutoReconnect allows it.
				if (isSucceeded == false)
				{
					StartReconnecting();
					return EErrorCodes.FailedOpenDevice;
				}
				_log.Info("Device init successfully");
				return EErrorCodes.NoError;
			}
		}

		/// <summary>
		/// The regex puts a colon before each pair of characters and Remove drops the leading one:
		/// "AABBCC" gives ":AA:BB:CC", then "AA:BB:CC"; with an odd length the last character joins
		/// the previous pair, "AABBC" giving "AA:BBC".
		/// </summary>
		private string GetFormattedDeviceAddress(string deviceAddress)
		{
			if (string.IsNullOrEmpty(deviceAddress))
			{
				return "";
			}

			return Regex.Replace(deviceAddress, ".{2}", ":$0").Remove(0, 1);
		}

		private bool FillDeviceProp()
		{
			if (_deviceHandle == null || _deviceHandle.IsInvalid)
			{
				_log.Error("Device not initialized");
				return false;
			}

			_deviceCap = HidInterface.GetDeviceCapabilities(_deviceHandle);
			// Windows HID capability lengths include the report id byte, so a device with 64 data
			// bytes reports 65 here.
			_inputReportLength = _deviceCap.InputReportByteLength;
			_outputReportLength = _deviceCap.OutputReportByteLength;

			_deviceDetails.UsagePage = _deviceCap.UsagePage;
			_deviceDetails.UsageId = _deviceCap.Usage;

			if (HidInterface.GetAttributes(_deviceHandle,
			                               out NativeHidMethods.HiddAttributes attributes) == false)
			{
				return false;
			}

			_deviceDetails.VendorId = attributes.VendorID;
			_deviceDetails.ProductId = attributes.ProductID;

			_outputValueCaps = HidInterface.GetValueCaps(NativeHidMethods.EReportType.HidPOutput,
			                                             _deviceHandle);
			// Only the first value-caps entry sets the default report id, even when the device has
			// several.
			if (_outputValueCaps.Length > 0)
			{
				_outputReportId = _outputValueCaps[0].ReportId;
			}

			_inputValueCaps = HidInterface.GetValueCaps(NativeHidMethods.EReportType.HidPInput,
			                                            _deviceHandle);
			if (_inputValueCaps.Length > 0)
			{
				_inputReportId = _inputValueCaps[0].ReportId;
			}

			_featureValueCaps = HidInterface.GetValueCaps(NativeHidMethods.EReportType.HidPFeature,
			                                            _deviceHandle);

			return true;
		}


		/// <summary>
		/// Returns the arrays cached by FillDeviceProp, so the result is null before the first Init
		/// or for an unknown type.
		/// </summary>
		public NativeHidMethods.HidPValueCaps[] GetAllReportsByType(EHidReportType reportType)
		{
			NativeHidMethods.HidPValueCaps[] p = null;
			switch (reportType)
			{
				case EHidReportType.Feature: p = _featureValueCaps; break;
				case EHidReportType.Output: p = _outputValueCaps; break;
				case EHidReportType.Input: p = _inputValueCaps; break;
				default: break;
			}

			return p;
		}
		
		/// <summary>
		/// Lists HID interfaces and Bluetooth devices separately, then rebuilds each HID entry with
		/// the DeviceAddress of the Bluetooth entry that has the same ContainerId.
		/// </summary>
		private static List<SDeviceDetails> FindAllDevice()
		{
			List<SDeviceDetails> devices     = new List<SDeviceDetails>();
			List<SDeviceDetails> btDevices   = new List<SDeviceDetails>();
			Guid                 hidGuid     = HidInterface.GetHidGuid();
			Guid                 btHidGuid   = NativeDeviceFncWrapper.StBluetoothGuid;
			
			DeviceManager.FindDevicesFromGuidUniversal(hidGuid, ref devices);
			DeviceManager.FindDevicesFromGuidUniversal(btHidGuid, ref btDevices);
			DeviceManager.GetBtAddressForDevice(ref btDevices);

			for (int i = 0; i < devices.Count; i++)
			{
				var btDev = btDevices.Find(x => x.ContainerId == devices[i].ContainerId);
				devices[i] =
					new SDeviceDetails
					{
						ContainerId   = devices[i].ContainerId,
						VendorId      = devices[i].VendorId,
						ProductId     = devices[i].ProductId,
						UsagePage     = devices[i].UsagePage,
						UsageId       = devices[i].UsageId,
						DevicePath    = devices[i].DevicePath,
						DeviceAddress = btDev.DeviceAddress,
						ServiceGuid   = devices[i].ServiceGuid
					};
			}
			return devices;
		}
		private SDeviceDetails GetDevicePathByVidPid(uint vid, uint pid)
		{
			SDeviceDetails devDetails = new SDeviceDetails();
			devDetails.VendorId  = vid;
			devDetails.ProductId = pid;
			return FindDevicePath(devDetails);
		}

		/// <summary>
		/// Opens each HID interface only long enough to read its capabilities; if an exception
		/// occurs, the devices matched so far are returned.
		/// </summary>
		public static List<SDeviceDetails> FindallDeviceByUsage(uint usageId, uint usagePage)
		{
			List<SDeviceDetails> retList = new List<SDeviceDetails>();

			foreach (var device in FindAllDevice())
			{
				try
				{
					SafeFileHandle handle = HidInterface.OpenHandle(device.DevicePath, false);

					if (handle == null || handle.IsInvalid)
					{
						continue;
					}

					var caps = HidInterface.GetDeviceCapabilities(handle);
					if (caps.Usage == usageId && caps.UsagePage == usagePage)
					{
						retList.Add(device);
					}

					handle.Close();
				}
				catch (Exception e)
				{
					return retList;
				}
			}

			return retList;
		}

		/// <summary>
		/// Every criterion that is set must match, and a mismatch skips to the next device; the
		/// first device passing all set criteria ends the search.
		/// </summary>
		private SDeviceDetails FindDevicePath(SDeviceDetails deviceDetails)
		{
			var devices = FindAllDevice();
			SafeFileHandle handle  = null;
			SDeviceDetails newDevice = new SDeviceDetails();
			bool success = false;

			foreach (var device in devices)
			{
				// When device path is explicit, search only for device path match
				if (deviceDetails.DevicePath != null && deviceDetails.DevicePath != string.Empty)
				{
					if (device.DevicePath == deviceDetails.DeviceAddress)
					{
						newDevice = device;
						success = true;
						break;
					}

					success = false;
					continue;
				}

				// If not we should compare more params
				handle = HidInterface.OpenHandle(device.DevicePath, false);
				if (handle == null || handle.IsInvalid)
				{
					continue;
				}

				// The ids are read from the device attributes, not from the enumeration entry.
				if (deviceDetails.ProductId != null && deviceDetails.VendorId != null)
				{
					if (HidInterface.GetAttributes(handle, out NativeHidMethods.HiddAttributes attributes) &&
					    attributes.ProductID == deviceDetails.ProductId &&
					    attributes.VendorID == deviceDetails.VendorId)
					{
						success = true;
						newDevice = device;
					}
					else
					{
						success = false;
						continue;
					}
				}

				// If no criterion is set at all, success is never true, so no device is returned.
				if (deviceDetails.UsageId != null && deviceDetails.UsagePage != null)
				{
					var caps = HidInterface.GetDeviceCapabilities(handle);

					if (caps.Usage == deviceDetails.UsageId && caps.UsagePage == deviceDetails.UsagePage)
					{
						success   = true;
						newDevice = device;
					}
					else
					{
						success = false;
						continue;
					}
				}

				if (deviceDetails.DeviceAddress != null && deviceDetails.DeviceAddress != string.Empty)
				{
					// The address is matched as a substring of the device path after removing
					// spaces and colons.
					string deviceAddress = TrimAddress(deviceDetails.DeviceAddress);

					if (device.DevicePath.Contains(deviceAddress))
					{
						success   = true;
						newDevice = device;
					}
					else
					{
						success = false;
						continue;
					}
				}

				if (deviceDetails.ContainerId != null)
				{
					if (deviceDetails.ContainerId == device.ContainerId)
					{
						success   = true;
						newDevice = device;
					}
					else
					{
						success = false;
						continue;
					}
				}
				if ( success)
					break;
			}

			if (handle != null && handle.IsInvalid == false)
			{
				handle.Close();
				handle = null;
			}

			// On failure, empty details are returned, so Init reports DeviceNotFound.
			if (success == false)
			{
				newDevice = new SDeviceDetails();
			}

			if (string.IsNullOrEmpty(newDevice.DevicePath))
			{
				_log.Error("Device not found");
			}
			else
			{
				_log.Info($"Device found, path: {newDevice}");
			}
			return newDevice;
		}

		/// <summary>
		/// Blocks on SendDataAsync; cancelling during the wait returns OperationCanceled, while the
		/// chunk loop goes on until it next checks the token.
		/// </summary>
		public EErrorCodes SendData(byte[] dataToSend, CancellationToken cancellation = default(CancellationToken))
		{
			var task = SendDataAsync(dataToSend, cancellation);

			try
			{
				task.Wait(cancellation);
			}
			catch (OperationCanceledException e)
			{
				_log.Info($"Send operation canceled. Exception: {e.ToString()}");
				return EErrorCodes.OperationCanceled;
			}

			return task.Result;
		}

		/// <summary>
		/// Payload size in bytes of the first value cap with this id, without the id byte:
		/// ReportCount 12 at BitSize 1 gives (12 + 7) / 8 = 2, and a range from UsageMin 1 to
		/// UsageMax 4 multiplies that by 4. An unknown id, or caps not yet read, throws inside
		/// First and yields 0.
		/// </summary>
		private int GetReportSize(byte reportId, EHidReportType reportType)
		{
			NativeHidMethods.HidPValueCaps v;
			NativeHidMethods.HidPValueCaps[] valueCaps;

			switch (reportType)
			{
				case EHidReportType.Feature:
					valueCaps = _featureValueCaps;
					break;
				case EHidReportType.Output:
					valueCaps = _outputValueCaps;
					break;
				case EHidReportType.Input:
					valueCaps = _inputValueCaps;
					break;
				default:
					return 0;
			}

			try
			{
				v = valueCaps.First(x => x.ReportId == reportId);
			}
			catch (Exception e)
			{
				return 0;
			}
			int mult = v.IsRange != 0 ? v.UsageMax - v.UsageMin + 1 : 1;

			return (((v.ReportCount * v.BitSize + 7) / 8)) * mult;
		}

		public EErrorCodes GetFeatureReport(byte reportId, out byte[] reportBytes)
		{
			reportBytes = null;
			int reportSize = GetReportSize(reportId, EHidReportType.Feature);
			// Byte 0 carries the report id; an unknown id still gives a one-byte buffer.
			reportBytes = new byte[reportSize + 1];
			reportBytes[0] = reportId;

			// The buffer is passed by ref, and on success the events get its full length, id byte
			// included.
			bool success = HidInterface.GetFeatureReport(_deviceHandle, ref reportBytes);
			if (success)
			{
				OnProcessBytes?.Invoke(reportBytes, reportBytes.Length);
				OnRawBytesRecieved?.Invoke(reportBytes, reportBytes.Length);
			}

			if (!success)
			{
				return EErrorCodes.DeviceError;
			}


			return EErrorCodes.NoError;
		}

		/// <summary>
		/// Send GetReport request via the default control pipe
		/// </summary>
		public EErrorCodes GetInputReport(byte reportId, out byte[] reportBytes)
		{
			reportBytes = null;
			int size = GetReportSize(reportId, EHidReportType.Input);
			reportBytes = new byte[size + 1];
			reportBytes[0] = reportId;

			bool success = HidInterface.GetInputReportViaControlTransfer(_deviceHandle, ref reportBytes);
			if (success)
			{
				OnProcessBytes?.Invoke(reportBytes, reportBytes.Length);
				OnRawBytesRecieved?.Invoke(reportBytes, reportBytes.Length);
			}

			if (!success)
			{
				return EErrorCodes.DeviceError;
			}


			return EErrorCodes.NoError;
		}

		/// <summary>
		/// Send an output report
		/// </summary>
		public EErrorCodes SendOutputReport(byte reportId, byte[] reportBytes)
		{
			if (reportBytes == null || reportBytes.Length < 1)
			{
				return EErrorCodes.InvalidArgument;
			}

			int size = GetReportSize(reportId, EHidReportType.Output);
			byte[] sendbuffer = new byte[size + 1];
			sendbuffer[0] = reportId;

			var len = Math.Min(size, reportBytes.Length);
			Array.Copy(reportBytes, 0, sendbuffer, 1, len);

			bool success = HidInterface.SendOutputReportViaControlTransfer(_deviceHandle, sendbuffer);
			if (success)
			{
				OnBytesSent?.Invoke(sendbuffer, sendbuffer.Length);
			}

			if (!success)
			{
				return EErrorCodes.DeviceError;
			}

			return EErrorCodes.NoError;
		}



		/// <summary>
		/// Send an feature report 
		/// </summary>
		public EErrorCodes SetFeatureReport(byte[] reportBytes)
		{
			if (reportBytes.Length < 1)
			{
				return EErrorCodes.InvalidArgument;
			}
			// The array passed in must already start with the report id, and its whole length is
			// compared with the computed size plus the id byte.
			if (GetReportSize(reportBytes[0], EHidReportType.Feature) + 1 != reportBytes.Length)
			{
				return EErrorCodes.InvalidArgument;
			}


			bool success = HidInterface.SendFeatureReport(_deviceHandle, reportBytes);
			if (success)
			{
				OnBytesSent?.Invoke(reportBytes, reportBytes.Length);
			}

			if (!success)
			{
				return EErrorCodes.DeviceError;
			}

			return EErrorCodes.NoError;
		}

		/// <summary>
		/// Send an feature report 
		/// </summary>
		public EErrorCodes SetFeatureReport(byte	reportId,byte[]	reportBytes)
		{
			byte[] reportBuf = new byte[reportBytes.Length + 1];
			reportBuf[0] = reportId;
			Array.Copy(reportBytes, 0, reportBuf, 1, reportBytes.Length);
			return SetFeatureReport( reportBuf);
		}

		/// <summary>
		/// Splits the data into chunks of reportLength - 1 bytes, each written after the id byte:
		/// with IgnoreReportsId true, a 65-byte output report and 100 data bytes, the writes are 65
		/// and 37 bytes long.
		/// </summary>
		public async Task<EErrorCodes> SendDataAsync(byte[] dataTosend, CancellationToken cancellation = default(CancellationToken))
		{
			if (_deviceStream == null || _deviceStream.CanWrite == false)
			{
				return EErrorCodes.DeviceError;
			}

			int pos = 0;

			int currReportId;
			int reportLength;
			if (IgnoreReportsId)
			{
				currReportId = _outputReportId;
				reportLength = _outputReportLength;
			}
			else
			{
				// Here the caller's first byte is the report id, so copying starts at index 1.
				currReportId = dataTosend[0];
				reportLength = GetReportSize((byte)currReportId, EHidReportType.Output) + 1; // +1 is the report id
				pos = 1;
			}

			if (reportLength < 1)
			{
				return EErrorCodes.InvalidArgument;
			}

			// One buffer is reused for all chunks; bytes past the current count may hold data from
			// the previous chunk but are not written.
			byte[] outputReportBuffer = new byte[reportLength];
			outputReportBuffer[0] = (byte)currReportId;
			EErrorCodes retVal = EErrorCodes.NoError;

			await Task.Run(() =>
						   {
							   try
							   {
								   while (pos < dataTosend.Length)
								   {
									   int count = Math.Min(reportLength - 1, dataTosend.Length - pos);

									   Array.Copy(dataTosend,
												  pos,
												  outputReportBuffer,
												  1,
												  count);

									   pos = pos + count;
									   int arrayLegth = count + 1;
									   if (IgnoreReportsId == false)
									   {
											arrayLegth = count + 1;
										}
									   _deviceStream.Write(outputReportBuffer, 0, arrayLegth);
									   _deviceStream.Flush();

									   // The token is checked only after a chunk is written, so at
									   // least one chunk always goes out.
									   if (cancellation.IsCancellationRequested)
									   {
										   throw new OperationCanceledException(cancellation);
									   }

									   // count is the payload length, while the buffer starts with
									   // the id byte, so handlers see count bytes from index 0.
									   OnBytesSent?.Invoke(outputReportBuffer, count);
								   }
							   }
							   catch (OperationCanceledException e)
							   {
								   _log.Info($"Send operation canceled. Exception" +
								             $"{e.ToString()}");
								   retVal = EErrorCodes.OperationCanceled;
							   }
							   catch (Exception e)
							   {
								   StartReconnecting();
								   _log.Error($"HID device disconnected, device path: {_deviceDetails.DevicePath}");
								   _log.Error(e.ToString());
								   retVal = EErrorCodes.DeviceDisconnected;
							   }
							   return;
						   }).ConfigureAwait(false);
			return retVal;
		}

		/// <summary>
		/// Runs on the task started by Init; each blocking Read returns one input report.
		/// </summary>
		private void ReadDataFnc()
		{
			if (_deviceStream == null || _deviceStream.CanRead == false)
			{
				return;
			}

			while (_closing == false)
			{
				try
				{
					int bytesRead = _deviceStream.Read(_inputReportBuffer,
													   0,
													   _inputReportBuffer.Length);
					OnRawBytesRecieved?.Invoke(_inputReportBuffer, bytesRead);

					// With id stripping, a 65-byte read becomes 64 payload bytes copied from index
					// 1.
					if (IgnoreReportsId)
					{
						bytesRead--;
					}

					Thread.Yield();

					// Handle response from HID device and cause event
					if (IgnoreReportsId)
					{
						Array.Copy(_inputReportBuffer,
								   1,
								   _inputReportBytesToSend,
								   0,
								   bytesRead);
					}
					else
					{
						Array.Copy(_inputReportBuffer,
								   0,
								   _inputReportBytesToSend,
								   0,
								   bytesRead);
					}

					if (bytesRead > 0)
					{
						OnProcessBytes?.Invoke(_inputReportBytesToSend,
											   bytesRead);
					}
				}
				catch (Exception e)
				{
					if (_closing)
					{
						break;
					}
					else
					{
						_log.Error("Failed reading from device - Device disconnected");
						OnDisconnected?.Invoke();
						StartReconnecting();
						break;
					}
				}
			}
		}

		private void StartReconnecting()
		{
			lock (_reconnectLockObj)
			{
				if (AutoReconnect == false)
				{
					return;
				}

				// While the earlier task is running, a second failure does not start another.
				if (_reconnectTask?.Status == TaskStatus.Running)
				{
					return;
				}

				_log.Info("Start reconnecting");
				_reconnectTask = new Task(() =>
				                          {
											  TryReconnect();
										  });
				_reconnectTask.Start();
			}
		}

		/// <summary>
		/// Calls Init with the stored details, which keep the resolved path, so later attempts
		/// reopen that path instead of searching again.
		/// </summary>
		private void TryReconnect()
		{
			while (_terminating == false)
			{
				var res = Init(_deviceDetails);

				if (res == EErrorCodes.NoError)
				{
					OnConnected?.Invoke();
					break;
				}
				Thread.Sleep(1000);
			}
		}

		private void Terminate()
		{
			// Setting the flag first lets the reconnect loop end before the wait, and the device
			// is closed only after no further Init can run.
			_terminating = true;
			_reconnectTask?.Wait();
			CloseDevice();
		}

		/// <summary>
		/// Closing the handle makes the blocking Read throw; with _closing already set, the read
		/// loop exits, so the wait that follows can finish.
		/// </summary>
		private void CloseDevice()
		{
			_closing = true;

			_deviceHandle?.Close();

			// Wait for Read Worker Thread to Exit
			_readTask?.Wait();
		}

		#region IDisposable Support
		private bool disposedValue = false;

		/// <summary>
		/// Only disposing is handled; there is no finalizer path.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Terminate();
			}

			disposedValue = true;
		}

		public void Dispose()
		{
			// A second Dispose does nothing.
			if (disposedValue == true)
			{
				return;
			}

			Dispose(true);
		}

		#endregion

	}
}
