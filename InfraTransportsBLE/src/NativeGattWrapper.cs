using System.Runtime.InteropServices;
using System;
using Microsoft.Win32.SafeHandles;


namespace Infra.Transports.BLE
{
    /// <summary>
    /// The structs here are passed to native code with the default sequential layout, so field
    /// order and field types define the native layout. Reordering, retyping or removing a field
    /// changes what the native side reads.
    /// </summary>
    public class NativeGattWrapper
    {
        public struct BTH_LE_UUID
        {
            /// <summary>
            /// This is a byte rather than a bool because default bool marshaling takes four bytes,
            /// while BOOLEAN is one.
            /// </summary>
            public byte IsShortUuid;        //BOOLEAN
            public ushort shortUuid;         //USHORT
            public Guid Uuid;          //GUID

        }
        ///<Summary>
        /// This structure represents Bluetooth GATT service entry
        /// </Summary>
        public struct BTH_LE_GATT_SERVICE
        {
            public BTH_LE_UUID ServiceUuid;
            public ushort AttributeHandle;
        }
        ///<Summary>
        /// This structure represents Bluetooth GATT characteristic entry
        /// </Summary>
        public struct BTH_LE_GATT_CHARACTERISTIC
        {
            /// <summary>
            /// The handle fields identify the characteristic to the native calls that take it by
            /// ref. Pass entries as filled in by BluetoothGATTGetCharacteristics rather than
            /// building them by hand.
            /// </summary>
            public ushort ServiceHandle;
            public BTH_LE_UUID CharacteristicUuid;
            public ushort AttributeHandle;
            public ushort CharacteristicValueHandle;
            /// <summary>
            /// These flags are bytes for the same one-byte BOOLEAN reason as IsShortUuid.
            /// </summary>
            public byte IsBroadcastable;
            public byte IsReadable;
            public byte IsWritable;
            public byte IsWritableWithoutResponse;
            public byte IsSignedWritable;
            public byte IsNotifiable;
            public byte IsIndicatable;
            public byte HasExtendedProperties;
        }
        ///<Summary>
        /// This structure represents Bluetooth GATT descriptor entry
        /// </Summary>
        public struct BTH_LE_GATT_DESCRIPTOR
        {
            public ushort ServiceHandle;
            public ushort CharacteristicHandle;
            public BTH_LE_GATT_DESCRIPTOR_TYPE DescriptorType;
            public BTH_LE_UUID DescriptorUuid;
            /// <summary>
            /// Although private, this field still takes its place in the marshaled layout, so it
            /// has to stay.
            /// </summary>
            private ushort AttributeHandle;
        }
        ///<Summary>
        /// This structure represents Bluetooth GATT descriptor value
        /// </Summary>
        public struct BTH_LE_GATT_DESCRIPTOR_VALUE
        {
            public BTH_LE_GATT_DESCRIPTOR_TYPE DescriptorType;
            public BTH_LE_UUID DescriptorUuid;
            public byte IsSubscribeToNotification;        //BOOLEAN
            public byte IsSubscribeToIndication;        //BOOLEAN
            public uint DataSize;
            public byte[] Data;
        }
        ///<Summary>
        /// This structure represents Bluetooth GATT value change event registration
        /// </Summary>
        public struct BLUETOOTH_GATT_VALUE_CHANGED_EVENT_REGISTRATION
        {
            public ushort NumCharacteristics;
            /// <summary>
            /// The marshaled struct carries room for exactly one characteristic inline, so a
            /// registration through this struct covers a single characteristic.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public BTH_LE_GATT_CHARACTERISTIC[] Characteristics;
        }
        ///<Summary>
        /// This structure represents Bluetooth GATT characteristic value
        /// </Summary>
        public struct BTH_LE_GATT_CHARACTERISTIC_VALUE
        {
            public uint DataSize;
            public byte[] data;
        }
        ///<Summary>
        /// This structure contains the handle of the service that had a change in characteristic value
        /// </Summary>
        public struct PBLUETOOTH_GATT_VALUE_CHANGED_EVENT
        {
            /// <summary>
            /// The fields are IntPtr so the struct can be read directly from the callback's out
            /// parameter. The value itself has to be read through CharacteristicValue separately.
            /// </summary>
            public IntPtr ChangedAttributeHandle;
            public uint aCharacteristicValueDataSize;
            public IntPtr CharacteristicValue;
        }
        ///<Summary>
        /// Bluetooth GATT event types enumeration
        /// </Summary>
        public enum BTH_LE_GATT_EVENT_TYPE
        {
            /// <summary>
            /// The implicit value 0 is what reaches native code, so adding members before this one
            /// changes the event type passed.
            /// </summary>
            CharacteristicValueChangedEvent
        }
        ///<Summary>
        /// Bluetooth GATT descriptor types enumeration
        /// </Summary>
        public enum BTH_LE_GATT_DESCRIPTOR_TYPE
        {
            /// <summary>
            /// Declaration order gives the values 0 to 6 that reach native code, so members must
            /// not be reordered or inserted.
            /// </summary>
            CharacteristicExtendedProperties,
            CharacteristicUserDescription,
            ClientCharacteristicConfiguration,
            ServerCharacteristicConfiguration,
            CharacteristicFormat,
            CharacteristicAggregateFormat,
            CustomDescriptor
        }
        ///<Summary>
        /// Importing "BluetoothGATTGetServices" function from BluetoothApis.dll
        /// </Summary>
        [DllImport("BluetoothAPIs.dll", SetLastError = true)]
        public static extern int BluetoothGATTGetServices(SafeFileHandle hDevice, ushort servicesBufferCount, ref BTH_LE_GATT_SERVICE service, ref ushort servicesBufferActual, uint flags);

        ///<Summary>
        /// Importing "BluetoothGATTGetCharacteristics" function from BluetoothApis.dll
        /// </Summary>
        [DllImport("BluetoothAPIs.dll", SetLastError = true)]
        public static extern int BluetoothGATTGetCharacteristics(SafeFileHandle hDevice, ref BTH_LE_GATT_SERVICE service, ushort characteristicBufferCount,
       IntPtr characteristicsBuffer, ref ushort characteristicsBufferActual, uint flags);

        ///<Summary>
        /// Importing "BluetoothGATTGetCharacteristicValue" function from BluetoothApis.dll
        /// </Summary>
        [DllImport("BluetoothAPIs.dll", SetLastError = true)]
        public static extern int BluetoothGATTGetCharacteristicValue(SafeFileHandle hDevice, ref BTH_LE_GATT_CHARACTERISTIC characteristic,
            uint characteristicValueDataSize, IntPtr characteristicValue, ref ushort characteristicValueSizeRequired, uint flags);
        ///<Summary>
        /// Importing "BluetoothGATTSetCharacteristicValue" function from BluetoothApis.dll
        /// </Summary>
        [DllImport("BluetoothAPIs.dll", SetLastError = true)]
        public static extern int BluetoothGATTSetCharacteristicValue(SafeFileHandle hDevice, ref BTH_LE_GATT_CHARACTERISTIC Characteristic,
           IntPtr characteristicBufferCount, ulong ReliableWriteContext, uint flags);
        ///<Summary>
        /// Importing "BluetoothGATTGetDescriptors" function from BluetoothApis.dll
        /// </Summary>
        [DllImport("BluetoothAPIs.dll", SetLastError = true)]
        public static extern int BluetoothGATTGetDescriptors(SafeFileHandle hDevice, ref BTH_LE_GATT_CHARACTERISTIC characteristic, ushort descriptorsBufferCount,
                IntPtr descriptorsBuffer, ref ushort descriptorsBufferActual, uint flags);
        ///<Summary>
        /// Importing "BluetoothGATTGetDescriptorValue" function from BluetoothApis.dll
        /// </Summary>
        [DllImport("BluetoothAPIs.dll", SetLastError = true)]
        public static extern int BluetoothGATTGetDescriptorValue(SafeFileHandle hDevice, ref BTH_LE_GATT_DESCRIPTOR descriptor, uint descriptorValueDataSize,
                ref BTH_LE_GATT_DESCRIPTOR_VALUE descriptorValue, ref ushort descriptorValueSizeRequired, uint flags);

        ///<Summary>
        /// Importing "BluetoothGATTSetDescriptorValue" function from BluetoothApis.dll
        /// </Summary>
        [DllImport("BluetoothAPIs.dll", SetLastError = true)]
        public static extern int BluetoothGATTSetDescriptorValue(SafeFileHandle hDevice, ref BTH_LE_GATT_DESCRIPTOR descriptor,
                            ref BTH_LE_GATT_DESCRIPTOR_VALUE descriptorValue, uint flags);

        ///<Summary>
        /// Importing "BluetoothGATTRegisterEvent" function from BluetoothApis.dll
        /// </Summary>
        [DllImport("BluetoothAPIs.dll", SetLastError = true)]
        public static extern int BluetoothGATTRegisterEvent(SafeFileHandle handle, BTH_LE_GATT_EVENT_TYPE EventType, ref BLUETOOTH_GATT_VALUE_CHANGED_EVENT_REGISTRATION EventParameterIn,
                [MarshalAs(UnmanagedType.FunctionPtr)] FNBLUETOOTH_GATT_EVENT_CALLBACK Callback, ref Guid CallbackContext, out IntPtr pEventHandle, uint Flags);
        /// <summary>
        /// Native code keeps only a function pointer to the delegate passed to
        /// BluetoothGATTRegisterEvent. Keep a managed reference to it until
        /// BluetoothGATTUnregisterEvent, or the collector may free it while callbacks can still
        /// arrive.
        /// </summary>
        public delegate int FNBLUETOOTH_GATT_EVENT_CALLBACK(int EventType, IntPtr EventOutParameter, IntPtr Context);

        ///<Summary>
        /// Importing "BluetoothGATTUnregisterEvent" function from BluetoothApis.dll
        /// </Summary>
        [DllImport("BluetoothAPIs.dll", SetLastError = true)]
        public static extern int BluetoothGATTUnregisterEvent(IntPtr EventHandle, uint Flags);
    }
}
