/*
 * Locates HID devices through the configuration manager's device-interface list and opens each
 * path in turn. A path matches when its vendor ID equals the requested ID (any vendor when
 * DEFAULT_HID_ID is passed) and its top-level usage page and usage are the requested ones. The
 * first match is returned as an initialized HidNcpDevice. The other two helpers read preparsed
 * data: GetDeviceReportsSizes sums input value-cap counts per report ID, and GetNumberOfLffEntries
 * finds a vendor feature and reads one byte from it with a feature request.
 */
using NCPTransportAPI;
using NLog;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace HidNCPTransport
{
    internal static class HidApi
    {
        /// <summary>
        /// A deviceHidId of 0 disables vendor filtering in FindDevice.
        /// </summary>
        internal const int DEFAULT_HID_ID = 0;

        private static readonly Logger mNcpLog = NcpMessagesLogger.GetLogger();
        // get list of all devices
        public static bool FindDevice(int deviceHidId, UInt16 featureUsage, UInt16 usagePage, out HidNcpDevice hidDevice)
        {
            hidDevice = null;

            Guid hidGuid;
            // Gets the HID interface class GUID that both configuration-manager calls filter on.
            Win32API.HidD_GetHidGuid(out hidGuid);

            UInt32 deviceInterfaceListLength;
            // The list length is counted in characters and covers the whole multi-string, whose
            // paths are separated by NULs and which ends with an extra NUL.
            var res = Win32API.CM_Get_Device_Interface_List_Size(out deviceInterfaceListLength, ref hidGuid, null, 0);
            if (res != 0)
            {
                return false;
            }

            char[] deviceInterfaceList = new char[deviceInterfaceListLength];
            res = Win32API.CM_Get_Device_Interface_List(ref hidGuid, null, deviceInterfaceList, deviceInterfaceListLength,
                                                         0);
            if (res != 0)
            {
                return false;
            }
            
            // Splitting on NUL leaves empty strings at the end, and the loop skips those.
            string[] devicePathList = (new string(deviceInterfaceList)).Split('\0');

            foreach (string devicePath in devicePathList)
            {
                if (string.IsNullOrEmpty(devicePath))
                {
                    continue;
                }

                bool deviceMatchesCriteria = false;
                // This probe handle is opened without overlapped I/O and closed before returning;
                // HidNcpDevice.Init opens its own handle for a match.
                IntPtr deviceHandle = Win32API.CreateFileCore(devicePath, 
                                                              Win32API.GenericRead | Win32API.GenericWrite,
                                                              Win32API.FileShareRead | Win32API.FileShareWrite,
                                                              IntPtr.Zero, //pAttrs
                                                              Win32API.OpenExisting, // CreationDisposition
                                                              0,  // FlagsAndAttributes
                                                              IntPtr.Zero); //hTemlate
                if (deviceHandle != Win32API.InvalidHandleValue)
                {
                    // get Attribytes (vendor id, product id etc). required just for managing this device.
                    Win32API.HIDD_ATTRIBUTES devAttrs = new Win32API.HIDD_ATTRIBUTES();
                    devAttrs.Size = Marshal.SizeOf(devAttrs);
                    int hidSuccess = Win32API.HidD_GetAttributes(deviceHandle, ref devAttrs);
                    if (hidSuccess != 0)
                    {
                        // deviceHidId is compared with the vendor ID attribute.
                        if ((deviceHidId == DEFAULT_HID_ID) || (devAttrs.VendorID == deviceHidId)) // matches the requested criteria, check matching usage_id
                        { 
                            IntPtr hidPrepareData;
                            Win32API.HidD_GetPreparsedData(deviceHandle, out hidPrepareData);
                            if (hidPrepareData != Win32API.InvalidHandleValue)
                            {
                                Win32API.HidCaps hidCaps; // check supported usageID
                                Win32API.HidP_GetCaps(hidPrepareData, out hidCaps);
                                // Only the top-level collection's usage and usage page decide the
                                // match.
                                if ((hidCaps.Usage == featureUsage) && (hidCaps.UsagePage == usagePage))
                                {
                                    deviceMatchesCriteria = true;
                                }
                                else
                                {
                                    // not our devuce. continue...
                                }
                                // Freed whether or not the caps matched.
                                Win32API.HidD_FreePreparsedData(ref hidPrepareData);
                            }
                        }
                    }

                    Win32API.CloseHandleCore(deviceHandle);
                }

                // Checked after the probe handle is closed, so no handle stays open on return.
                // Init may throw HidDeviceException, which propagates to the caller.
                if (deviceMatchesCriteria)
                {
                    hidDevice = new HidNcpDevice();
                    hidDevice.Init(devicePath);
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Sums ReportCount over all input value caps per report ID; button caps are not read.
        /// Example: caps {ID 1, count 4}, {ID 1, count 2}, {ID 2, count 8} give {1: 6, 2: 8}. The
        /// map is empty when there are no value caps or the query fails.
        /// </summary>
        public static Dictionary<byte, UInt16> GetDeviceReportsSizes(ref Win32API.HidCaps caps, ref IntPtr preparsedData)
        {
            Dictionary<byte, UInt16> reportIdToSize = new Dictionary<byte, UInt16>();

            short valueArrSize = caps.NumberInputValueCaps;
            Win32API.HIDP_VALUE_CAPS[] valueCapsArr = new Win32API.HIDP_VALUE_CAPS[valueArrSize];

            if (valueArrSize > 0)
            {
                int HIDP_VALUE_CAPS_SIZE = Marshal.SizeOf(typeof(Win32API.HIDP_VALUE_CAPS));
                IntPtr valueCapsArray = Marshal.AllocHGlobal(HIDP_VALUE_CAPS_SIZE * valueArrSize);
                // HidP_GetValueCaps writes back the number of entries it filled, and only that
                // many are read.
                int updatedValSize = valueArrSize;

                if (Win32API.HidP_GetValueCaps(Win32API.HIDP_REPORT_TYPE.HidP_Input, valueCapsArray, ref updatedValSize, preparsedData) == Win32API.HIDP_STATUS_SUCCESS)
                {
                    for (int i = 0; i < updatedValSize; i++)
                    {
                        int offset = i * HIDP_VALUE_CAPS_SIZE;
                        // Each element is read from the unmanaged array at its index times the
                        // marshaled struct size.
                        valueCapsArr[i] = (Win32API.HIDP_VALUE_CAPS)Marshal.PtrToStructure(IntPtr.Add(valueCapsArray, offset), typeof(Win32API.HIDP_VALUE_CAPS));

                        if (reportIdToSize.ContainsKey(valueCapsArr[i].ReportID) == true)
                        {
                            reportIdToSize[valueCapsArr[i].ReportID] += valueCapsArr[i].ReportCount;
                        }
                        else
                        {
                            reportIdToSize.Add(valueCapsArr[i].ReportID, valueCapsArr[i].ReportCount);
                        }
                    }
                }

                Marshal.FreeHGlobal(valueCapsArray);
            }

            return reportIdToSize;
        }
        /// <summary>
        /// Returns true only when the feature value caps contain the entity-count usage on
        /// HID_USAGE_PAGE and the feature request succeeds. Otherwise the out value stays 0.
        /// </summary>
        public static bool GetNumberOfLffEntries(IntPtr deviceHandle, ref Win32API.HidCaps caps, ref IntPtr preparsedData,
                                                 out byte numOfLffEntities)
        {
            numOfLffEntities = 0;

            bool isSuccess;
            // The buffer is sized from the feature value cap count, and feature caps are requested
            // into it.
            int valueArrSize = caps.NumberFeatureValueCaps;
            Win32API.HIDP_VALUE_CAPS[] valueCapsArr = new Win32API.HIDP_VALUE_CAPS[valueArrSize];

            var HIDP_VALUE_CAPS_SIZE = Marshal.SizeOf(typeof(Win32API.HIDP_VALUE_CAPS));
            IntPtr valueCapsArray = Marshal.AllocHGlobal(HIDP_VALUE_CAPS_SIZE * valueArrSize);

            isSuccess = Win32API.HidP_GetValueCaps(Win32API.HIDP_REPORT_TYPE.HidP_Feature, valueCapsArray, ref valueArrSize, preparsedData) == Win32API.HIDP_STATUS_SUCCESS;
            if (!isSuccess)
            {
                mNcpLog.Error($"HidP_GetValueCaps() failed. Error = {Marshal.GetLastWin32Error()}");
            }
            else
            {
                bool isLffEntitiesFeatureFound = false;
                for (int i = 0; i < valueArrSize; i++)
                {
                    int offset = i*HIDP_VALUE_CAPS_SIZE;
                    valueCapsArr[i] = (Win32API.HIDP_VALUE_CAPS) Marshal.PtrToStructure(
                                                                                     IntPtr.Add(valueCapsArray, offset),
                                                                                     typeof(Win32API.HIDP_VALUE_CAPS));
                    
                    UInt16 pageUsage = valueCapsArr[i].UsagePage;
                    // For a range cap there is no single usage, so LinkUsage is compared instead.
                    UInt16 usageId = ((valueCapsArr[i].IsRange == 0) ? valueCapsArr[i].NotRange.Usage : valueCapsArr[i].LinkUsage);
                    if ((usageId == HidNcpDevice.HID_FEATURE_USAGE_ID_NUM_OF_ENTITIES) &&
                        (pageUsage == HidNcpDevice.HID_USAGE_PAGE))
                    {
                        isLffEntitiesFeatureFound = true;
                        // Feature buffer length is the device's feature report length, which
                        // includes the leading report-ID byte.
                        int featureLen = caps.FeatureReportByteLength;
                        byte[] featureBytes = new byte[featureLen];
                        // Byte 0 carries the report ID so the device knows which feature report to
                        // return; the remaining bytes are zeroed.
                        featureBytes[0] = valueCapsArr[i].ReportID;
                        Array.Clear(featureBytes, 1, featureLen - 1);
                        IntPtr featureBuffberPtr = Marshal.AllocHGlobal(featureLen);
                        Marshal.Copy(featureBytes, 0, featureBuffberPtr, featureLen);
                        isSuccess = Win32API.HidD_GetFeature(deviceHandle.ToInt32(), featureBuffberPtr, featureLen);
                        if (isSuccess)
                        {
                            Marshal.Copy(featureBuffberPtr, featureBytes, 0, featureLen);
                            // The count is the first byte after the ID. Example: with a 3-byte
                            // feature report and ID 5, {5, 0, 0} is sent and a reply of {5, 4, 0}
                            // yields 4.
                            numOfLffEntities = featureBytes[1];
                        }
                        else
                        {
                            mNcpLog.Warn($"Number of entities feature found but HidD_GetFeature() failed. Error = {Marshal.GetLastWin32Error()}");
                        }

                        Marshal.FreeHGlobal(featureBuffberPtr);
                        // Only the first matching cap is queried.
                        break;
                    }
                }

                if (!isLffEntitiesFeatureFound)
                {
                    // The value-caps query succeeded, but without the feature the result is still
                    // failure.
                    isSuccess = false;
                }
            }

            Marshal.FreeHGlobal(valueCapsArray);
            return isSuccess;
        }
    }
}
