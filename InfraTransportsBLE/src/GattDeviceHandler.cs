/*
 * Connects to one Bluetooth LE GATT service through a Windows device file handle and the native
 * BluetoothGATT* calls. It lists device entries for an interface GUID and picks one by container
 * id or address, then by service UUID. It opens a handle to that entry and caches the first
 * service it returns. Characteristic reads and writes, descriptor flag access and notification
 * registration all go through that handle and service. GetAllCharacteristics fetches the
 * characteristic list again on every call. InitDevice must succeed before the other calls, and
 * SendData turns a read of every characteristic into one message through
 * ReadCharacteristicCallback.
 */
using Infra.Transports.DeviceHandler;
using Microsoft.Win32.SafeHandles;
using ProtocolManager;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using static Infra.Transports.BLE.NativeGattWrapper;

namespace Infra.Transports.BLE
{
    /// <summary>
    /// Holds at most one open GATT handle and one cached service at a time. InitDevice and
    /// ChangeService replace both, and Dispose releases the handle.
    /// </summary>
    public class GattDeviceHandler : ITransportMngr, IDisposable
    {
        /// <summary>
        /// Device interface GUID passed to DeviceManager.FindDevicesFromGuid. Every device and
        /// service lookup in this class starts from the list it returns.
        /// </summary>
        public static Guid StBluetoothGattguid = new Guid("6e3bb679-4372-40c8-9eaa-4509df260cd8");

        /// <summary>
        /// Results of the GATT-level operations, counted up from zero. SendData maps them onto
        /// ProtocolManager.EErrorCodes.
        /// </summary>
        public enum EErrorCodes
        {
            NoError = 0,
            DeviceDisconnected,
            OperationCanceled,
            DeviceNotFound,
            FailedOpenDevice,
            DeviceError,
            InvalidArgs
        }

        /// <summary>
        /// Managed view of the native GUID layout: a 32-bit field, two 16-bit fields and eight
        /// trailing elements. Only Data1 is read, to get the 16-bit short form of a UUID.
        /// </summary>
        private struct GuidNative
        {
            public Int32 Data1;
            public Int16 Data2;
            public Int16 Data3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public Char[] Data4;

            /// <summary>
            /// Pins the boxed Guid and reads its bytes back as a GuidNative, so Data1 holds the
            /// first group of the GUID. For 00002a37-…, Data1 is 0x2A37. The handle is freed only
            /// after the copy, because the address stays valid only while the value is pinned.
            /// </summary>
            public static GuidNative FromGuid(Guid guid)
            {
                var handle1 = GCHandle.Alloc(guid, GCHandleType.Pinned);
                var guid2 = (GuidNative)Marshal.PtrToStructure(handle1.AddrOfPinnedObject(), typeof(GuidNative));
                handle1.Free();
                return guid2;
            }
        }

        /// <summary>
        /// Null until InitDevice opens a device path. It is disposed before being reopened and on
        /// Dispose.
        /// </summary>
        SafeFileHandle _gattHandle = null;
        /// <summary>
        /// First service of the opened device path, filled by BluetoothGATTGetServices and passed
        /// by ref to every characteristic query.
        /// </summary>
        BTH_LE_GATT_SERVICE _gattService;
        /// <summary>
        /// Receives one entry per characteristic, holding its short UUID and raw value bytes, and
        /// returns the message bytes. A null return or a throw counts as DeviceError.
        /// </summary>
        public Func<CharacteristicValue[], byte[]> ReadCharacteristicCallback = null;
        /// <summary>
        /// Kept in a field so the delegate given to native registration stays referenced for the
        /// life of this object.
        /// </summary>
        FNBLUETOOTH_GATT_EVENT_CALLBACK _onCharacterChangedEvent;
        bool _disposedValue;


        /// <summary>
        /// OnRawBytesRecieved carries notification payloads and each characteristic value read
        /// while building a message. OnProcessBytes carries the finished message.
        /// </summary>
        public event Action OnDisconnected;
        public event Action OnConnected;
        public event Action<byte[], int> OnProcessBytes;
        public event Action<byte[], int> OnRawBytesSent;
        public event Action<byte[], int> OnRawBytesRecieved;

        public List<UInt16> ServiceCharacteristics = new List<ushort>() ;
        /// <summary>
        /// Device chosen by the last successful InitDevice. ChangeService reuses it and
        /// FindAllServices matches on its ContainerId.
        /// </summary>
        public SDeviceDetails _deviceDetails = default;
        /// <summary>
        /// Remembered so that InitDevice registers notifications again after reopening the handle.
        /// An empty uid means every notifiable characteristic.
        /// </summary>
        private bool _registerCharacteristicChangeEvent = false;
        private string _registerCharacteristicChangeEventUid = "";
        public bool AutoReconnect { get; set; }


        [DllImport("kernel32.dll", EntryPoint = "CopyMemory")]
        public static extern void CopyMemory(IntPtr destination, IntPtr source, [MarshalAs(UnmanagedType.U4)] int length);

        /// <summary>
        /// A task that has already completed, so awaiting it continues at once on the calling
        /// thread.
        /// </summary>
        private static readonly Task SCompleted = Task.Delay(0);

        /// <summary>
        /// Builds the notification callback once, so every registration shares the same delegate
        /// instance.
        /// </summary>
        public GattDeviceHandler()
        {
        

            // Native code calls this with a pointer to the value-changed event and with the
            // context given at registration, which is read as a characteristic GUID.
            _onCharacterChangedEvent = (EventType, EventOutParameter, Context) =>
            {
                try
                {
                    var ctxGuid = (Guid)Marshal.PtrToStructure(Context, typeof(Guid));
                    var eventParamterOut =
                        (PBLUETOOTH_GATT_VALUE_CHANGED_EVENT)Marshal.PtrToStructure(EventOutParameter,
                            typeof(PBLUETOOTH_GATT_VALUE_CHANGED_EVENT));
                    var charValueStructSize =
                        Marshal.SizeOf(typeof(BTH_LE_GATT_CHARACTERISTIC_VALUE));
                    // The value block starts with a 4-byte data size, and the data follows at
                    // offset 4. A size of 3 means three payload bytes are copied from offset 4 to
                    // 6.
                    int dataSize = Marshal.ReadInt32(eventParamterOut.CharacteristicValue);
                    byte[] rawData;
                    rawData = new byte[dataSize];


                    IntPtr actualCharValuePointer;
                    // Offsetting is done at the native pointer width, so a 64-bit address is never
                    // truncated to 32 bits.
                    if (IntPtr.Size == 4) // 32-bit system
                    {
                        actualCharValuePointer = new IntPtr(eventParamterOut.CharacteristicValue.ToInt32() + 4);
                    }
                    else // 64-bit system
                    {
                        actualCharValuePointer = new IntPtr(eventParamterOut.CharacteristicValue.ToInt64() + 4);
                    }
                    Marshal.Copy(actualCharValuePointer, rawData, 0, dataSize);
                    OnRawBytesRecieved.Invoke(rawData, rawData.Length);

                    // Returns 0 on both paths. Exceptions from parsing or from event handlers
                    // never reach the native caller; they are dropped.
                    return (0);
                }
                catch (Exception )
                {
                    return (0);
                }
            };
        }

     

        /// <summary>
        /// Subtracts the Data1 of the Bluetooth base UUID (zero) from Data1 and accepts values up
        /// to 0xFFFF. For 00002a19-0000-1000-8000-00805F9B34FB it returns true with 0x2A19. For a
        /// UUID whose first group is 6e400001 it returns false, and shortUuid stays 0. The other
        /// fields are not compared.
        /// </summary>
        public static  bool GetShortUuid(Guid guid, out ushort shortUuid)
        {
            var uuid = GuidNative.FromGuid(guid);
            shortUuid = 0;
            var expectedUuid = GuidNative.FromGuid(new Guid("00000000-0000-1000-8000-00805F9B34FB"));
          
            uuid.Data1 = uuid.Data1 - expectedUuid.Data1;
            if (uuid.Data1 > 0xFFFF)
            {
                return false;
            }
            shortUuid = (ushort)uuid.Data1;
           
            return true;
        }

        /// <summary>
        /// Accepts either a full GUID string, which must match exactly, or a 16-bit hex short UUID.
        /// The short form is compared with the low 16 bits of Data1, so "2A37", "0x2a37" and
        /// "0X2A37" all match 00002a37-…. A null or empty string, or text that does not parse,
        /// gives false.
        /// </summary>
        public static bool IsEqualUid(Guid guid, string uidStr)
        {
            if (uidStr == null)
            {
                return false;
            }

            if(Guid.TryParse(uidStr, out var uidGuid))
            {
                return guid.Equals(uidGuid);
            }


            // Both prefix spellings are removed because AllowHexSpecifier does not accept a 0x
            // prefix.
            uidStr = uidStr.Replace("0x", "");
            uidStr = uidStr.Replace("0X", "");

            if (!UInt16.TryParse(uidStr, NumberStyles.AllowHexSpecifier, default(IFormatProvider), out ushort u16))
                return false;

            var uuid = GuidNative.FromGuid(guid);
            var shortUuid = (ushort)uuid.Data1;
            return u16 == shortUuid;
        }

        /// <summary>
        /// Each returned entry describes one device path for a GATT service, with its ContainerId,
        /// ServiceGuid and DevicePath.
        /// </summary>
        List<SDeviceDetails> FindAllDevice()
        {
            DeviceManager.FindDevicesFromGuid(StBluetoothGattguid, out var foundDevices);
            return foundDevices;
        }



        /// <summary>
        /// Registers the shared callback for notifiable characteristics that match the uid, one
        /// registration per characteristic. A null uid reuses the stored one, and "" matches every
        /// characteristic. The flag is set first, so InitDevice will retry the registration even if
        /// this call fails. A failed registration sets DeviceError, but the loop goes on with the
        /// rest.
        /// </summary>
        public EErrorCodes RegisterCharacteristicsChangedEvent(string characteristicsUid = null)
        {
            _registerCharacteristicChangeEvent = true;
            if ( characteristicsUid == null)
            {
                characteristicsUid = _registerCharacteristicChangeEventUid;
            }
            else
            {
                _registerCharacteristicChangeEventUid = characteristicsUid;
            }
            // Null when the characteristic count is zero, which also happens when no handle is
            // open.
            var chList = GetAllCharacteristics();
            if (chList == null)
            {
                return EErrorCodes.FailedOpenDevice;
            }

            var ret = EErrorCodes.NoError;
            foreach (var characteristic in chList)
            {
                var ch = characteristic;
                if (characteristicsUid == "" || IsEqualUid(ch.CharacteristicUuid.Uuid, characteristicsUid))
                {
                    if (ch.IsNotifiable == 1)
                    {
                        var notifyReg = new BLUETOOTH_GATT_VALUE_CHANGED_EVENT_REGISTRATION()
                        {
                            NumCharacteristics = 1,
                            Characteristics = new BTH_LE_GATT_CHARACTERISTIC[1] { ch }
                        };

                        var nrPtr = Marshal.AllocHGlobal(Marshal.SizeOf(notifyReg));
                        Marshal.StructureToPtr(notifyReg, nrPtr, true);
                        var nr2 = (BLUETOOTH_GATT_VALUE_CHANGED_EVENT_REGISTRATION)Marshal.PtrToStructure(nrPtr, typeof(BLUETOOTH_GATT_VALUE_CHANGED_EVENT_REGISTRATION));

                        IntPtr pEventHandle = new IntPtr();
                        ushort  x = 0;
                        GetShortUuid(ch.CharacteristicUuid.Uuid, out x);
                        var ctxGuid = ch.CharacteristicUuid.Uuid;
                        // The characteristic's GUID is passed as context, and the callback reads
                        // it back from the Context pointer.
                        if( BluetoothGATTRegisterEvent(_gattHandle, BTH_LE_GATT_EVENT_TYPE.CharacteristicValueChangedEvent, ref notifyReg,
                                         _onCharacterChangedEvent, ref ctxGuid, out pEventHandle, 0) != 0)
                        {
                            ret = EErrorCodes.DeviceError;
                        }
                        

                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Reads or writes the notify and indicate flags of a descriptor under the characteristic
        /// matching characteristicShortUid. The last match found sets the result, including a
        /// failed get or set call.
        /// </summary>
        public EErrorCodes GetSetDescriptorIndicationNotification( string characteristicShortUid, string descriptorShortUid, bool setValues, ref bool indicationValue,ref bool notificationValue)
        {
            var ret = EErrorCodes.NoError;
            // Fails at once when InitDevice has not opened a handle or the handle was closed.
            if (_gattHandle == null || _gattHandle.IsInvalid || _gattHandle.IsClosed)
            {
                return EErrorCodes.DeviceError;
            }

            ushort characteristicsBufferActualActual = 0;
            // This first call passes no buffer, so it only reports how many characteristics exist.
            // Its return code is ignored, and only the count is used.
            BluetoothGATTGetCharacteristics(_gattHandle, ref _gattService, 0, IntPtr.Zero, ref characteristicsBufferActualActual, 0);
            if (characteristicsBufferActualActual < 1)
            {
                return EErrorCodes.FailedOpenDevice;
            }

            BTH_LE_GATT_CHARACTERISTIC[] newCh = new BTH_LE_GATT_CHARACTERISTIC[characteristicsBufferActualActual];
            IntPtr chPtr = Marshal.AllocHGlobal(Marshal.SizeOf(newCh[0]) * characteristicsBufferActualActual);
            // On failure the count is zeroed so the loop reads nothing, and the method returns
            // DeviceError.
            if (BluetoothGATTGetCharacteristics(_gattHandle, ref _gattService, characteristicsBufferActualActual, chPtr,
                    ref characteristicsBufferActualActual, 0) != 0)
            {
                ret = EErrorCodes.DeviceError;
                characteristicsBufferActualActual = 0;
            }

            for (int i = 0; i < characteristicsBufferActualActual; i++)
            {
                newCh[i] = (BTH_LE_GATT_CHARACTERISTIC)Marshal.PtrToStructure(chPtr + (i * Marshal.SizeOf(newCh[0])), typeof(BTH_LE_GATT_CHARACTERISTIC));
                if ( IsEqualUid(newCh[i].CharacteristicUuid.Uuid, characteristicShortUid))
                {

                    ushort BufferActualDescriptor = 0;
                    // Uses the same count-then-fill pattern for the descriptors of the matching
                    // characteristic. A characteristic with no descriptors ends the call with
                    // FailedOpenDevice.
                    BluetoothGATTGetDescriptors(_gattHandle, ref newCh[i], 0, IntPtr.Zero, ref BufferActualDescriptor, 0);
                    if (BufferActualDescriptor < 1)
                    {
                        return EErrorCodes.FailedOpenDevice;
                    }
                    BTH_LE_GATT_DESCRIPTOR[] descriptors = new BTH_LE_GATT_DESCRIPTOR[BufferActualDescriptor];

                    IntPtr descPtr = Marshal.AllocHGlobal(Marshal.SizeOf(descriptors[0]) * BufferActualDescriptor);
                    ushort BufferActualDescriptorReturn = 0;
                    BluetoothGATTGetDescriptors(_gattHandle, ref newCh[i], BufferActualDescriptor, descPtr, ref BufferActualDescriptorReturn, 0 );
                    if (BufferActualDescriptorReturn < 1)
                    {
                        ret = EErrorCodes.FailedOpenDevice;
                        BufferActualDescriptorReturn = 0;
                    }

                    for (int k = 0; k < BufferActualDescriptorReturn; k++)
                    {
                        descriptors[k] = (BTH_LE_GATT_DESCRIPTOR)Marshal.PtrToStructure(descPtr + (k * Marshal.SizeOf(descriptors[0])), typeof(BTH_LE_GATT_DESCRIPTOR));
                        if (IsEqualUid(descriptors[k].DescriptorUuid.Uuid, descriptorShortUid))
                        {
                            ushort dataSize = 0;


                            BTH_LE_GATT_DESCRIPTOR_VALUE descriptorValue= default;

                            ret = EErrorCodes.NoError;
                            if (!setValues)
                            {
                                // The first call has a zero size, so it only reports the needed
                                // byte count. Data is sized as that count minus the size of the
                                // managed struct, and then the value is read.
                                BluetoothGATTGetDescriptorValue(_gattHandle, ref descriptors[k], 0, ref descriptorValue, ref dataSize, 0);
                                int BTH_LE_GATT_DESCRIPTOR_VALUE_CHANGED_EVENT_REGISTRATION_SIZE =
                                    Marshal.SizeOf(descriptorValue);
                                descriptorValue.Data = new byte[dataSize - BTH_LE_GATT_DESCRIPTOR_VALUE_CHANGED_EVENT_REGISTRATION_SIZE];
                                if (BluetoothGATTGetDescriptorValue(_gattHandle, ref descriptors[k], dataSize, ref descriptorValue, ref dataSize, 0) != 0)
                                {
                                    ret = EErrorCodes.FailedOpenDevice;
                                    // On a failed read the ref flags keep their incoming values.
                                    break;
                                }
                                notificationValue = (descriptorValue.IsSubscribeToNotification != 0);
                                indicationValue = (descriptorValue.IsSubscribeToIndication != 0);                                
                            }
                            else
                            {
                                // A write always targets the Client Characteristic Configuration
                                // type. notificationValue true and indicationValue false store 1
                                // and 0.
                                descriptorValue.DescriptorType = BTH_LE_GATT_DESCRIPTOR_TYPE.ClientCharacteristicConfiguration;
                                descriptorValue.IsSubscribeToNotification = (byte)(notificationValue ? 1 : 0);
                                descriptorValue.IsSubscribeToIndication = (byte)(indicationValue ? 1 : 0);
                                if (BluetoothGATTSetDescriptorValue(_gattHandle, ref descriptors[k], ref descriptorValue, 0) != 0)
                                {
                                    ret = EErrorCodes.FailedOpenDevice;
                                }
                            }

                            // Only the first matching descriptor under each matching
                            // characteristic is read or written.
                            break;
                        }
                    }
                    Marshal.FreeHGlobal(descPtr);

                }
                
               
            }

            Marshal.FreeHGlobal(chPtr);
           
            return ret;
        }

        /// <summary>
        /// Returns the value of the first characteristic that matches. A null or empty uid picks
        /// the first characteristic. InvalidArgs means there were no characteristics or none
        /// matched.
        /// </summary>
        public EErrorCodes GetCharacteristicValue(out byte[] valueBytes, string characteristicsUid)
        {
            valueBytes = null;
            EErrorCodes ret = EErrorCodes.InvalidArgs;
            var chArr = GetAllCharacteristics();
            if (chArr == null)
            {
                return ret;
            }

            ushort requierd = 0;

            for (int i = 0; i < chArr.Length; i++)
            {
                if (string.IsNullOrEmpty(characteristicsUid) || IsEqualUid(chArr[i].CharacteristicUuid.Uuid, characteristicsUid))
                {
                    // The size query and read return codes are ignored. If the query fails,
                    // requierd stays 0 and the read is not attempted.
                    BluetoothGATTGetCharacteristicValue(_gattHandle, ref chArr[i], 0, IntPtr.Zero, ref requierd, 0);
                    if (requierd == 0)
                    {
                        return EErrorCodes.DeviceError;
                    }
                    // requierd now holds the size of the whole native value block, size prefix
                    // included.
                    IntPtr valuePtr = Marshal.AllocHGlobal(requierd);
                    //Get actual char value
                    BluetoothGATTGetCharacteristicValue(_gattHandle, ref chArr[i], requierd, valuePtr, ref requierd, 0);

                    // The block has the same layout as in the notification callback: a 4-byte data
                    // size, then the data. Only the data is returned.
                    int dataSize = Marshal.ReadInt32(valuePtr);
                    byte[] rawData = new byte[dataSize];
                    IntPtr actualCharValuePointer;
                    if (IntPtr.Size == 4) // 32-bit system
                    {
                        actualCharValuePointer = new IntPtr(valuePtr.ToInt32() + 4);
                    }
                    else // 64-bit system
                    {
                        actualCharValuePointer = new IntPtr(valuePtr.ToInt64() + 4);
                    }

                    Marshal.Copy(actualCharValuePointer, rawData, 0, dataSize);
                    valueBytes = rawData;
                    Marshal.FreeHGlobal(valuePtr);

                    return EErrorCodes.NoError;
                }
            }


            return ret;
        }

        

        /// <summary>
        /// Writes to the first characteristic that matches. A null or empty uid picks the first
        /// one, and valueBytes must not be null because its Length is read.
        /// </summary>
        public EErrorCodes SetCharacteristicValue(byte[] valueBytes, string characteristicsUid)
        {
            EErrorCodes ret = EErrorCodes.InvalidArgs;
            var chArr = GetAllCharacteristics();
            if (chArr == null)
            {
                return ret;
            }

            

            for (int i = 0; i < chArr.Length; i++)
            {
                if (string.IsNullOrEmpty(characteristicsUid) || IsEqualUid(chArr[i].CharacteristicUuid.Uuid, characteristicsUid))
                {
                    BTH_LE_GATT_CHARACTERISTIC_VALUE charValue;
                    charValue = default(BTH_LE_GATT_CHARACTERISTIC_VALUE);
                    charValue.data = valueBytes;
                    charValue.DataSize = (uint)valueBytes.Length;

                    // BitConverter.GetBytes(int) gives 4 bytes in machine byte order. Writing
                    // {0x01, 0x02} on a little-endian machine builds the 6-byte block 02 00 00 00
                    // 01 02.
                    byte[] sizeAsByteArray = BitConverter.GetBytes(valueBytes.Length);

                    // Calculate the combined length of the byte arrays.
                    byte[] destinationFixed = new byte[valueBytes.Length + sizeAsByteArray.Length];

                    sizeAsByteArray.CopyTo(destinationFixed, 0);
                    valueBytes.CopyTo(destinationFixed, sizeAsByteArray.Length);
                 
                    IntPtr charValuePtr = Marshal.AllocHGlobal(destinationFixed.Length);   
                  
                    Marshal.Copy(destinationFixed, 0, charValuePtr,destinationFixed.Length);

                    int er = BluetoothGATTSetCharacteristicValue(_gattHandle, ref chArr[i], charValuePtr, 0, 0);
                    // The native buffer is freed once the call returns, before the result is
                    // checked, so both paths release it.
                    Marshal.FreeHGlobal(charValuePtr);

                    if (er != 0)
                    {
                        return EErrorCodes.DeviceError;
                    }
                    return EErrorCodes.NoError;
                }
                
            }


            return ret;
        }


        /// <summary>
        /// Reads every characteristic, hands all values to ReadCharacteristicCallback and returns
        /// the message it builds. Each value holds the whole native buffer, the 4-byte size prefix
        /// included, unlike GetCharacteristicValue.
        /// </summary>
        public EErrorCodes BuildMessageFromCharacteristics(out byte[] bytes)
        {
            bytes = null;

            if (_gattHandle == null || _gattHandle.IsInvalid || _gattHandle.IsClosed)
            {
                return EErrorCodes.DeviceError;
            }

            var allCharacteristics = GetAllCharacteristics();
            if (allCharacteristics == null)
            {
                return EErrorCodes.FailedOpenDevice;
            }

            var valueIndex = new CharacteristicValue[allCharacteristics.Length];

            for (int i = 0; i < allCharacteristics.Length; i++)
            {
                ushort requierd = 0;
                // Count-then-fill pattern again. Both return codes are ignored, and a zero size
                // gives an empty Bytes array.
                BluetoothGATTGetCharacteristicValue(_gattHandle, ref allCharacteristics[i], 0, IntPtr.Zero, ref requierd, 0);

                IntPtr valuePtr = Marshal.AllocHGlobal(requierd);
                //Get actual char value
                BluetoothGATTGetCharacteristicValue(_gattHandle, ref allCharacteristics[i], requierd, valuePtr, ref requierd, 0);

                valueIndex[i].Bytes = new byte[requierd];

                // Characteristics whose UUID has no 16-bit short form get Uuid 0.
                GetShortUuid(allCharacteristics[i].CharacteristicUuid.Uuid, out valueIndex[i].Uuid);

                Marshal.Copy(valuePtr, valueIndex[i].Bytes, 0, (int)requierd);
                Marshal.FreeHGlobal(valuePtr);
                // Raised for each value before the callback is checked, so the events still fire
                // when InvalidArgs is returned.
                OnRawBytesRecieved?.Invoke(valueIndex[i].Bytes, valueIndex[i].Bytes.Length);
            }

            if (ReadCharacteristicCallback == null)
            {
                return EErrorCodes.InvalidArgs;
            }

            // A callback that throws is treated the same as one that returns null.
            try
            {
                bytes = ReadCharacteristicCallback(valueIndex);
            }
            catch
            {
                bytes = null;
            }

            if (bytes == null)
            {
                return EErrorCodes.DeviceError;
            }

            // Raised only when a message was built.
            OnProcessBytes?.Invoke(bytes, bytes.Length);

            return EErrorCodes.NoError;
        }



        /// <summary>
        /// Queries the count with a null buffer, allocates for that many entries, then fills them.
        /// The return code of the second call is ignored, and the count it writes back limits how
        /// many entries are copied. Returns null when the first count is zero.
        /// </summary>
        public BTH_LE_GATT_CHARACTERISTIC[] GetAllCharacteristics()
        {

            ushort characteristicsBufferActualActual = 0;
            BluetoothGATTGetCharacteristics(_gattHandle, ref _gattService, 0, IntPtr.Zero, ref characteristicsBufferActualActual, 0);
            if (characteristicsBufferActualActual < 1)
            {
                return null;
            }

            BTH_LE_GATT_CHARACTERISTIC[] characteristics = new BTH_LE_GATT_CHARACTERISTIC[characteristicsBufferActualActual];
            IntPtr chPtr = Marshal.AllocHGlobal(Marshal.SizeOf(characteristics[0]) * characteristicsBufferActualActual);
            BluetoothGATTGetCharacteristics(_gattHandle, ref _gattService, characteristicsBufferActualActual, chPtr,
                    ref characteristicsBufferActualActual, 0);
            for (int i = 0; i < characteristicsBufferActualActual; i++)
            {
                characteristics[i] = (BTH_LE_GATT_CHARACTERISTIC)Marshal.PtrToStructure(chPtr + (i * Marshal.SizeOf(characteristics[0])), typeof(BTH_LE_GATT_CHARACTERISTIC));
            }
            Marshal.FreeHGlobal(chPtr);
            return characteristics;

        }


        /// <summary>
        /// Lists the ServiceGuid of every enumerated entry whose ContainerId equals the current
        /// device's, so one physical device gives one GUID per GATT service path.
        /// </summary>
        public List<Guid> FindAllServices()
        {
            var allServices = FindAllDevice();
            var serviceList = new List<Guid>();

            foreach (var device in allServices)
            {
                if(_deviceDetails.ContainerId == device.ContainerId)
                {
                    serviceList.Add(device.ServiceGuid.Value);
                }
            }
            return serviceList;
        }
 

        /// <summary>
        /// Needs a handle that InitDevice has already opened. It clears the registration flag, so
        /// the new service opens without notifications until RegisterCharacteristicsChangedEvent is
        /// called again.
        /// </summary>
        public EErrorCodes ChangeService(string serviceGuid)
        {
            if (_gattHandle == null)
            {

                return EErrorCodes.DeviceError;
            }
            _registerCharacteristicChangeEvent = false;
            return InitDevice(_deviceDetails, serviceGuid);
        }

        /// <summary>
        /// Looks the device up by ContainerId first, then by address. If both are missing,
        /// foundDetails stays the current _deviceDetails, so the same device is reopened with
        /// serviceGuid. A lookup failure returns before the old handle is touched.
        /// </summary>
        public EErrorCodes InitDevice(SDeviceDetails deviceDetails, string serviceGuid)
        {
            EErrorCodes ret = EErrorCodes.NoError;
            SDeviceDetails foundDetails = _deviceDetails;
            if (deviceDetails.ContainerId.HasValue)
            {
                ret = FindeDeviceByContainerId(deviceDetails.ContainerId.Value, serviceGuid, out foundDetails);
            }
            else if (!string.IsNullOrEmpty(deviceDetails.DeviceAddress))
            {
                ret = FindDeviceByAddress(deviceDetails.DeviceAddress, serviceGuid, out foundDetails);
            }

            if(ret != EErrorCodes.NoError)
            {
                return ret;
            }
            _deviceDetails = foundDetails;

            // The previous handle is released before it is replaced, so only one handle is ever
            // open.
            if( _gattHandle != null)
            { 
                _gattHandle.Dispose();
            }
       
            // GENERIC_READ | GENERIC_WRITE, FILE_SHARE_READ | FILE_SHARE_WRITE, OPEN_EXISTING, FILE_FLAG_OVERLAPPED
            _gattHandle = DeviceHandler.FileIo.CreateFile(_deviceDetails.DevicePath,
                             0xC0000000, 3, IntPtr.Zero,
                             3, 0x40000000, IntPtr.Zero);

            ushort servicesBufferActual = 0;
         
            // A buffer count of 1 caches only the first service of this device path. The return
            // code is ignored, and only the handle's state decides success.
            BluetoothGATTGetServices(_gattHandle, 1, ref _gattService, ref servicesBufferActual, 0);

            if (_gattHandle.IsInvalid || _gattHandle.IsClosed)
            {
                return EErrorCodes.FailedOpenDevice;
            }

            // Restores the notification registration after reopening. Its result does not affect
            // the return value.
            if(_registerCharacteristicChangeEvent)
            {
                RegisterCharacteristicsChangedEvent();
            }

            return EErrorCodes.NoError;
        }

        /// <summary>
        /// Strips spaces and colons, so "AA:BB:CC:DD:EE:FF" becomes "AABBCCDDEEFF", and keeps
        /// entries whose DevicePath contains that text. The ordinal Contains is case-sensitive. A
        /// null address or no match gives DeviceNotFound.
        /// </summary>
        public EErrorCodes FindDeviceByAddress(string address, string serviceGuid, out SDeviceDetails  device)
        {
            EErrorCodes ret = EErrorCodes.DeviceNotFound;
            device = default;
            if (address == null)
            {
                return ret;
            }
            var wantedAddress = address.Replace(" ", string.Empty);
            wantedAddress = wantedAddress.Replace(":", string.Empty);

            try
            {
                var namedServices = FindAllDevice();
                var serviceByAddress = System.Linq.Enumerable.Where(namedServices, (x) =>
                    x.DevicePath.Contains(wantedAddress) || x.DevicePath.Equals(wantedAddress));

                if ( System.Linq.Enumerable.Count(serviceByAddress) > 0)
                {
                    ret = FindDeviceByServiceGuid(serviceGuid, serviceByAddress, out device);
                }
            }
            catch (ArgumentNullException)
            {

            }
            return ret;
        }

        /// <summary>
        /// Keeps entries whose ContainerId equals containerId. An empty set reaches
        /// FindDeviceByServiceGuid, which returns DeviceNotFound.
        /// </summary>
        public EErrorCodes FindeDeviceByContainerId(Guid containerId, string serviceGuid, out SDeviceDetails device)
        {
            device = default;
            EErrorCodes ret = EErrorCodes.DeviceNotFound;
            try
            {
                var namedServices = FindAllDevice();
                var serviceByContainerId = System.Linq.Enumerable.Where(namedServices, (x) =>
                                    (x.ContainerId.HasValue && x.ContainerId.Value == containerId));

                ret = FindDeviceByServiceGuid(serviceGuid, serviceByContainerId, out device);
            }
            catch (ArgumentNullException)
            {
                
            }
            return ret;
        }

        /// <summary>
        /// Returns the first entry whose service matches serviceGuid, in full or short form. With a
        /// null or empty serviceGuid, it returns the first entry whose path opens with a valid
        /// handle. The filtered sequence is lazy, so the caller's Where predicate runs during this
        /// loop.
        /// </summary>
        EErrorCodes FindDeviceByServiceGuid(string serviceGuid, IEnumerable<SDeviceDetails> devices, out SDeviceDetails device)
        {
            device = default;
            foreach (var dv in devices)
            {
                if (IsEqualUid(dv.ServiceGuid.Value, serviceGuid) || string.IsNullOrEmpty(serviceGuid))
                {
                    if (string.IsNullOrEmpty(serviceGuid))
                    {
                        // Make sure its the service with characteristics we asked for
                        var testHandle = DeviceHandler.FileIo.CreateFile(dv.DevicePath,
                             0xC0000000, 3, IntPtr.Zero,
                             3, 0x40000000, IntPtr.Zero);

                        BTH_LE_GATT_SERVICE service = default;
                        ushort servicesBufferActual = 0;
                        BluetoothGATTGetServices(testHandle, 1, ref service, ref servicesBufferActual, 0);
                        bool gattOpen = true;
                        if (testHandle.IsInvalid || testHandle.IsClosed)
                        {
                            gattOpen = false;
                        }
                        testHandle.Dispose();
                        if (!gattOpen)
                        {
                            continue;
                        }
                    }


                    device = dv;
                    return EErrorCodes.NoError;
                }
            }

            return EErrorCodes.DeviceNotFound;
        }


        /// <summary>
        /// The handle is released only when disposing is true. A second call does nothing because
        /// _disposedValue is already set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                    // dispose managed state (managed objects)

                    if( _gattHandle != null)
                    { 
                        _gattHandle.Dispose();
                    }
                    _gattHandle = null;
                }

                _disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
        }

        /// <summary>
        /// Blocks on SendDataAsync. A cancellation seen during the wait returns OperationCanceled;
        /// otherwise the task's own result is returned.
        /// </summary>
        public ProtocolManager.EErrorCodes SendData(byte[] dataToSend, CancellationToken cancellation = default)
        {
            var task = SendDataAsync(dataToSend, cancellation);
            try
            {
                task.Wait(cancellation);
            }
            catch (OperationCanceledException )
            {
                return ProtocolManager.EErrorCodes.OperationCanceled;
            }

            return task.Result;
        }

        /// <summary>
        /// Reads the characteristics, builds the message from them and raises OnProcessBytes with it.
        /// </summary>
        /// <param name="dataTosend"></param>
        /// <param name="calcellation"></param>
        /// <returns></returns>
        public async Task<ProtocolManager.EErrorCodes> SendDataAsync(
            byte[] dataTosend,
            CancellationToken calcellation = default)
        {
            // After this await the rest runs on the caller's thread. Any failure from
            // BuildMessageFromCharacteristics becomes TransportError.
            await SCompleted;

            if (BuildMessageFromCharacteristics(out var dataToRecieve) != EErrorCodes.NoError)
            {
                return ProtocolManager.EErrorCodes.TransportError;
            }

            // BuildMessageFromCharacteristics has already raised OnProcessBytes with the message.
            return ProtocolManager.EErrorCodes.NoError;
        }

    }
}
