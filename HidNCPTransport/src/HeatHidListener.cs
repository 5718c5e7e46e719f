/*
 * Finds a raw-input HID device whose top-level usage page and usage match the constructor's
 * values, learns each input report ID's length from its preparsed data, and then runs a background
 * thread that owns a hidden window registered for raw input. WM_INPUT messages reach the static
 * window procedure, which forwards them through the static _listenerInstance to HandleInput.
 * HandleInput splits each raw HID packet into reports, trims each to its learned length and raises
 * OnDeviceReport on the listener thread. StartListen blocks until the thread signals the ready
 * event, and StopListen posts WM_CLOSE and waits for the close event. Because the routing fields
 * are static, only one listener instance receives input at a time.
 */
using Microsoft.Win32.SafeHandles;
using NCPTransportAPI;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace HidNCPTransport
{
    class HeatHidListener
    {
        private static readonly Logger mNcpLog = NcpMessagesLogger.GetLogger();
        /// <summary>
        /// Milliseconds; used both for StartListen's wait on the ready event and for StopListen's
        /// wait on the close event.
        /// </summary>
        private const int WAIT_EVENT_TIMEOUT = 1000;
        /// <summary>
        /// Used as the window class name; it is registered in CreateListenWindow and unregistered
        /// in DestroyListenWindow on every listener thread run.
        /// </summary>
        private const string WINDOW_NAME = "===================================>RAWINPUTMSGWIn";
        private readonly UInt16 mFeatureUsage;
        private readonly UInt16 mUsagePage;
        /// <summary>
        /// Maps report ID to the summed value-cap count from HidApi.GetDeviceReportsSizes; the
        /// report-ID byte is not included, and ReportId2ReportSizeDynamic adds it.
        /// </summary>
        private Dictionary<byte, UInt16> _reportIdToReportSizeMap;
        private Thread _listenerThread;
        /// <summary>
        /// Written by the listener thread once the window exists and read by StopListen on the
        /// caller's thread.
        /// </summary>
        private IntPtr _listenWindow;
        private readonly EventWaitHandle mListenerThreadReadyEvent;
        private readonly EventWaitHandle mListenerThreadCloseEvent;
        /// <summary>
        /// The only instance that ScreenInfoWndProc forwards WM_INPUT to; it stays null until
        /// StartListen has seen the ready event.
        /// </summary>
        private static HeatHidListener _listenerInstance;
        /// <summary>
        /// Kept in a static field so the delegate stays reachable while the registered window class
        /// holds its function pointer.
        /// </summary>
        private static Win32API.WndProc _screenInfoWndProcDelegate;
        public bool IsListening { get; private set; }
        public event NewHidReportDelegate OnDeviceReport;
        /// <summary>
        /// Clears the static _listenerInstance and replaces the static delegate, so constructing a
        /// second listener stops input routing to one that is already running.
        /// </summary>
        public HeatHidListener(UInt16 usagePage, UInt16 featureUsage)
        {
            mUsagePage = usagePage;
            mFeatureUsage = featureUsage;
            _reportIdToReportSizeMap = new Dictionary<byte, UInt16>();
            _listenerThread = null;
            _listenerInstance = null;
            mListenerThreadReadyEvent = new EventWaitHandle(false, EventResetMode.AutoReset);
            mListenerThreadCloseEvent = new EventWaitHandle(false, EventResetMode.AutoReset);
            _screenInfoWndProcDelegate = ScreenInfoWndProc;
        }
        /// <summary>
        /// Checks only the raw-input device list; the handle found there is discarded.
        /// </summary>
        public bool IsHeatDeviceExist()
        {
            IntPtr deviceHandle;
            return GetHeatDeviceIfExist(out deviceHandle);
        }
        public void StopListen()
        {
            if (_listenWindow != IntPtr.Zero)
            {
                object ptrWrapper = new object();
                HandleRef href = new HandleRef(ptrWrapper, _listenWindow);
                // The window belongs to the listener thread, so closing is requested through that
                // thread's message queue, where MessagePump sees WM_CLOSE and leaves its loop.
                Win32API.PostMessage(href, (uint)Win32API.WindowsMessages.WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                // If the thread does not signal within the timeout, it is left to end with the
                // process (a background thread) so that StopListen does not block.
                mListenerThreadCloseEvent.WaitOne(WAIT_EVENT_TIMEOUT);
                _listenWindow = IntPtr.Zero;
            }

            // The thread is not joined; dropping the reference is enough because it is a
            // background thread.
            _listenerThread = null;
            _listenerInstance = null;
            IsListening = false;
        }
        /// <summary>
        /// Order matters: the device must exist and report sizes must be learned before the thread
        /// starts, because HandleInput drops every report whose ID is missing from the size map.
        /// </summary>
        public bool StartListen()
        {
            if (IsListening)
            {
                mNcpLog.Error("Failed to connect to driver. Driver already connected.");
                return false;
            }

            IntPtr heatDeviceHandle;
            if (GetHeatDeviceIfExist(out heatDeviceHandle) == false)
            {
                mNcpLog.Error("GetHeatDeviceIfExist false");
                return false;
            }

            if (LearnDeviceInputReportSizes(heatDeviceHandle) == false)
            {
                mNcpLog.Error("LearnDeviceInputReportSizes failed");
                return false;
            }
        
            var listenerThreadDel = new ThreadStart(ListenerThreadFunc);
            // A background thread, so a listener that is never stopped does not keep the process
            // alive.
            _listenerThread = new Thread(listenerThreadDel) { IsBackground = true };
            _listenerThread.Start();

            // The ready event is set only after both window creation and raw-input registration
            // succeed; if either fails, this wait times out after WAIT_EVENT_TIMEOUT ms and the
            // partial start is undone.
            if (mListenerThreadReadyEvent.WaitOne(WAIT_EVENT_TIMEOUT) == false)
            {
                mNcpLog.Error("Failed to get reader thread ready event");
                StopListen();
                return false;
            }

            IsListening = true;
            // Set after the ready wait, so WM_INPUT that arrives between registration and this
            // assignment is dropped by the null-conditional in ScreenInfoWndProc.
            _listenerInstance = this;
            return true;
        }
        /// <summary>
        /// Uses the two-call pattern: first ask for the device count with a null array, then fill
        /// an array of that size. Returns the first HID entry whose usage and usage page match,
        /// otherwise InvalidHandleValue and false.
        /// </summary>
        private bool GetHeatDeviceIfExist(out IntPtr deviceHandle)
        {
            deviceHandle = Win32API.InvalidHandleValue;

            UInt32 uiNumDevices = 0;
            uint size = (uint)Marshal.SizeOf(typeof(Win32API.RAWINPUTDEVICELIST));
            // With a null array, a return of 0 means success and uiNumDevices now holds the count.
            if (Win32API.GetRawInputDeviceList(null, ref uiNumDevices, size) != 0)
            {
                return false;
            }

            Win32API.RAWINPUTDEVICELIST[] rawInputDeviceList = new Win32API.RAWINPUTDEVICELIST[uiNumDevices];
            // On this second call a positive return is the number of entries written; 0 or an
            // error value ends the search.
            if (Win32API.GetRawInputDeviceList(rawInputDeviceList, ref uiNumDevices, size) <= 0)
            {
                return false;
            }

            bool foundHeatDevice = false;
            foreach (Win32API.RAWINPUTDEVICELIST deviceListElement in rawInputDeviceList)
            {
                IntPtr pData;
                // GetDeviceInfo allocates pData only when it returns true; the finally below frees
                // it on every path, including continue and break.
                if (GetDeviceInfo(deviceListElement.hDevice, Win32API.RawInputDeviceInformation.RIDI_DEVICEINFO, out pData))
                {
                    try
                    {
                        Win32API.RID_DEVICE_INFO deviceInfo = (Win32API.RID_DEVICE_INFO)Marshal.PtrToStructure(pData, typeof(Win32API.RID_DEVICE_INFO));

                        if (deviceInfo.dwType != Win32API.DeviceType.RIM_TYPEHID) // Not HID Device
                        {
                            continue;
                        }

                        if ((deviceInfo.hid.usUsage == mFeatureUsage) && (deviceInfo.hid.usUsagePage == mUsagePage))
                        {
                            deviceHandle = deviceListElement.hDevice; // Found the HEAT device
                            foundHeatDevice = true;
                            break;
                        }
                    }
                    finally
                    {
                        if (pData != IntPtr.Zero)
                        {
                            Marshal.FreeHGlobal(pData);
                        }
                    }
                }
            }
            return foundHeatDevice;
        }
        /// <summary>
        /// Rebuilds the size map from the device's preparsed data. It returns false when the device
        /// reports no input value caps, which makes StartListen fail.
        /// </summary>
        private bool LearnDeviceInputReportSizes(IntPtr deviceHandle)
        {
            _reportIdToReportSizeMap.Clear();

            IntPtr pPreparsedData;
            // The return value is ignored; on failure pPreparsedData stays IntPtr.Zero, which the
            // next check catches.
            GetDeviceInfo(deviceHandle, Win32API.RawInputDeviceInformation.RIDI_PREPARSEDDATA, out pPreparsedData);

            Win32API.HidCaps hidCaps;
            if ((pPreparsedData != IntPtr.Zero) && (Win32API.HidP_GetCaps(pPreparsedData, out hidCaps) == Win32API.HIDP_STATUS_SUCCESS))
            {
                _reportIdToReportSizeMap = HidApi.GetDeviceReportsSizes(ref hidCaps, ref pPreparsedData);
            }

            if (pPreparsedData != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(pPreparsedData);
            }

            return (_reportIdToReportSizeMap.Count > 0);
        }
        /// <summary>
        /// Two-call pattern: the first call only fills nBytes with the required size. On true the
        /// caller owns pData and must free it with FreeHGlobal; on false pData is IntPtr.Zero.
        /// </summary>
        private bool GetDeviceInfo(IntPtr deviceHandle, Win32API.RawInputDeviceInformation uiCommand, out IntPtr pData)
        {
            pData = IntPtr.Zero;
            uint nBytes = 0;
            Win32API.GetRawInputDeviceInfo(deviceHandle, (uint)uiCommand, IntPtr.Zero, ref nBytes);
            if (nBytes == 0)
            {
                return false; // No data to return.
            }

            pData = Marshal.AllocHGlobal((int)nBytes);
            if (Win32API.GetRawInputDeviceInfo(deviceHandle, (uint)uiCommand, pData, ref nBytes) <= 0)
            {
                Marshal.FreeHGlobal(pData);
                pData = IntPtr.Zero;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Runs on the listener thread. The window is created here so its messages are queued to
        /// this thread, which then pumps them until WM_CLOSE, WM_DESTROY, WM_QUIT or an error.
        /// </summary>
        private void ListenerThreadFunc()
        {
            try
            {
                IntPtr window = CreateListenWindow();
                if (window == IntPtr.Zero)
                {
                    mNcpLog.Error("Failed to create window.");
                    return;
                }
                _listenWindow = window;

                // Raw input is delivered to the window named in the registration, so the window
                // must exist first.
                bool succeeded = RegisterRawInput(window);
                if (succeeded == false)
                {
                    mNcpLog.Error("RegisterRawInput failed");
                    DestroyListenWindow(window);
                    _listenWindow = IntPtr.Zero;
                    return;
                }

                // Releases StartListen's wait; it is not set on the failure paths above.
                mListenerThreadReadyEvent.Set();
                
                MessagePump(window);

                DestroyListenWindow(window);
                _listenWindow = IntPtr.Zero;
                // Signalled only after the window is destroyed, so StopListen's wait ends once
                // cleanup is done.
                mListenerThreadCloseEvent.Set();

            }
            catch (Exception e)
            {
                // Logged here, since nothing above this worker thread would catch a rethrow.
                mNcpLog.Error("Exception in heat hid listener thread: " + e.Message);
            }
        }
        private void MessagePump(IntPtr window)
        {
            int WM_RETURN;
            Win32API.MSG msg;

            // GetMessage returns 0 for WM_QUIT and -1 on error; both end the pump.
            while ((WM_RETURN = Win32API.GetMessage(out msg, IntPtr.Zero, 0, 0)) != 0)
            {
                if (WM_RETURN == -1)
                {
                    break;
                }

                Win32API.TranslateMessage(ref msg);
                Win32API.DispatchMessage(ref msg);

                // Checked after dispatch so the window procedure still sees the message before the
                // loop exits.
                if ((msg.message == (uint)Win32API.WindowsMessages.WM_CLOSE) || (msg.message == (uint)Win32API.WindowsMessages.WM_DESTROY))
                {
                    break;
                }
            }
        }
        private static void DestroyListenWindow(IntPtr window)
        {
            if (window != IntPtr.Zero)
            {
                Win32API.DestroyWindow(window);
                // Unregistering lets the next CreateListenWindow register the same class name
                // again, because a registration with an existing name fails.
                Win32API.UnregisterClass(WINDOW_NAME, Win32API.GetModuleHandle(null));
            }
        }
        /// <summary>
        /// Registers the window class and creates a hidden popup window. It returns IntPtr.Zero if
        /// either step fails, and the caller checks for that.
        /// </summary>
        private static IntPtr CreateListenWindow()
        {
            IntPtr hInstance = Win32API.GetModuleHandle(null);
            Win32API.WNDCLASSEX wndClsEx = new Win32API.WNDCLASSEX();
            wndClsEx.cbSize = (uint)Marshal.SizeOf(typeof(Win32API.WNDCLASSEX));
            wndClsEx.hIconSm = IntPtr.Zero;
            wndClsEx.hIcon = IntPtr.Zero;
            wndClsEx.lpfnWndProc = Marshal.GetFunctionPointerForDelegate(_screenInfoWndProcDelegate);
            wndClsEx.cbClsExtra = 0;
            wndClsEx.cbWndExtra = 0;
            wndClsEx.hInstance = hInstance;
            wndClsEx.hCursor = IntPtr.Zero;
            wndClsEx.hbrBackground = IntPtr.Zero;
            wndClsEx.lpszClassName = WINDOW_NAME;
            wndClsEx.lpszMenuName = null;

            if (Win32API.RegisterClassEx(ref wndClsEx) == 0)
            {
                mNcpLog.Error("Failed to Register window class.");
                return IntPtr.Zero;
            }

            //
            // Create a hidden, invisible window; just to serve as a target for WM_INPUT
            // popup - has no border, not in the taskbar, or alt-tab list
            //
            IntPtr window = Win32API.CreateWindowEx(0,
                                WINDOW_NAME, null, Win32API.WindowStyles.WS_POPUP,
                                -1, -1, -1, -1,
                                IntPtr.Zero, IntPtr.Zero, hInstance, IntPtr.Zero);
            return window;
        }
        /// <summary>
        /// Static because it is called from native code through the class's function pointer. It
        /// reaches instance state only through _listenerInstance. WM_CREATE and WM_INPUT return 1
        /// without default processing; every other message goes to DefWindowProc.
        /// </summary>
        private static IntPtr ScreenInfoWndProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            IntPtr ret = new IntPtr(1);
            Win32API.WindowsMessages winMsg = (Win32API.WindowsMessages)msg;
            if (winMsg == Win32API.WindowsMessages.WM_CREATE)
            {
            }
            else if (winMsg == Win32API.WindowsMessages.WM_INPUT)
            {
                _listenerInstance?.HandleInput(lParam);
            }
            else
            {
                ret = Win32API.DefWindowProc(hWnd, (Win32API.WindowsMessages)msg, wParam, lParam);
            }
            return ret;
        }
        /// <summary>
        /// Reads the RAWINPUT block for one WM_INPUT using the two-call pattern, then cuts the HID
        /// payload into fixed-size reports. Each report is trimmed to the length learned for its ID
        /// and raised as OnDeviceReport.
        /// </summary>
        private void HandleInput(IntPtr rawInputPtr)
        {
            int dwSize = 0;

            // The first call, with a null buffer, only stores the required size in dwSize.
            Win32API.GetRawInputData(rawInputPtr, Win32API.RawInputCommand.Input, IntPtr.Zero, ref dwSize, Marshal.SizeOf(typeof(Win32API.RawInputHeader)));
            if (dwSize == 0)
            {
                mNcpLog.Error("GetRawInputData failed");
                return;
            }

            IntPtr lpb = Marshal.AllocHGlobal(dwSize);
            try
            {
                int status = Win32API.GetRawInputData(rawInputPtr, Win32API.RawInputCommand.Input, lpb, ref dwSize, Marshal.SizeOf(typeof(Win32API.RawInputHeader)));
                if (status <= 0)
                {
                    mNcpLog.Warn("GetRawInputData failed");
                    return;
                }
                // A size mismatch is only logged; parsing continues with dwSize.
                if (status != dwSize)
                {
                    mNcpLog.Warn("HandleInput: GetRawInputData does not return correct size !");
                }

                Win32API.RawInput raw = (Win32API.RawInput)Marshal.PtrToStructure(lpb, typeof(Win32API.RawInput));


                if (raw.Header.Type == Win32API.RawInputType.RIM_TYPEHID)
                {
                    int reportCount = raw.Hid.Count;
                    int reportSize = raw.Hid.Size;
                    byte[] rawBytes = new byte[dwSize];
                    Marshal.Copy(lpb, rawBytes, 0, dwSize);

                    // The reports follow the raw-input header and the two RAWHID count fields.
                    // Example: with reportSize 64 and reportCount 2, 128 bytes are copied from
                    // this offset and split into two 64-byte reports.
                    int reportsStartIndex = Marshal.SizeOf(typeof(Win32API.RawInputHeader)) + Marshal.SizeOf(raw.Hid.Count) + Marshal.SizeOf(raw.Hid.Size);
                    int totalReportsLength = reportCount * reportSize;
                    byte[] reports = new byte[totalReportsLength];
                    Array.Copy(rawBytes, reportsStartIndex, reports, 0, totalReportsLength);

                    for (int reportIndex = 0; reportIndex < reportCount; reportIndex++)
                    {
                        byte[] report = new byte[reportSize];
                        Array.Copy(reports, reportIndex*reportSize, report, 0, reportSize);

                        // The first byte of each report is its report ID, which selects the
                        // trimmed length.
                        byte reportId = report[0];
                        UInt16 inputReportSize = ReportId2ReportSizeDynamic(reportId);
                        
                        // A size of 0 means the ID was not learned, and that report is skipped.
                        if (inputReportSize > 0)
                        {
                            byte[] inputReport = new byte[inputReportSize];
                            Array.Copy(report, inputReport, inputReportSize);
                            var newReport = new InputHidReport();
                            newReport.SetData(inputReport);

                            // Raised synchronously on the listener thread, inside the window
                            // procedure.
                            OnDeviceReport?.Invoke(newReport);
                        }
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(lpb);
            }
        }
        /// <summary>
        /// Returns 0 for an unknown ID. Example: if value caps for ID 3 sum to 12, the result is
        /// 13, which includes the leading ID byte.
        /// </summary>
        private UInt16 ReportId2ReportSizeDynamic(byte reportId)
        {
            UInt16 res = 0;
            if ((_reportIdToReportSizeMap.Count > 0) && _reportIdToReportSizeMap.ContainsKey(reportId))
            {
                res = (UInt16)(_reportIdToReportSizeMap[reportId] + 1); // plus reportId
            }
            return res;
        }
        /// <summary>
        /// Registers the window for the same usage page and usage that GetHeatDeviceIfExist
        /// matched, so WM_INPUT arrives only for that top-level collection.
        /// </summary>
        private bool RegisterRawInput(IntPtr window)
        {
            Win32API.RAWINPUTDEVICE rid;
            rid.Usage = mFeatureUsage;
            rid.UsagePage = mUsagePage;
            // InputSink delivers input even when the window is not in the foreground, which a
            // hidden window never is.
            rid.Flags = Win32API.RawInputDeviceFlags.InputSink;
            rid.WindowHandle = window;

            return Win32API.RegisterRawInputDevices(new[] { rid }, 1, Marshal.SizeOf(rid));
        }
    }
}
