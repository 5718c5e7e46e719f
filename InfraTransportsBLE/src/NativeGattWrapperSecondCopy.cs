using System;
using System.Runtime.InteropServices;

namespace Infra.Transports.BLE
{
    public partial class NativeGattWrapper
    {
        /// <summary>
        /// Layout for a UUID that may be short or full: a one-byte flag followed by a fixed 16-byte
        /// array, so the marshaled size is always 17 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct BTH_LE_UUID_SHIFTED
        {
            [MarshalAs(UnmanagedType.U1)] public bool IsShortUuid;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Value;
        }



        /// <summary>
        /// Managed view of the native UUID: a one-byte short flag followed by a Guid. Sequential
        /// layout pads the flag so the Guid starts 4 bytes in, which gives a 20-byte struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct BTH_LE_UUID
        {
            public byte IsShortUuid;
            public Guid Uuid;
        }

        /// <summary>
        /// One GATT service as returned by BluetoothGATTGetServices: its UUID, followed by the
        /// handle of its service declaration attribute.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct BTH_LE_GATT_SERVICE
        {
            public BTH_LE_UUID ServiceUuid;
            public ushort AttributeHandle;
        }

        /// <summary>
        /// Offsets are fixed by hand so the struct matches the native characteristic record byte
        /// for byte. The handle reading walks the native buffer in steps of Marshal.SizeOf of this
        /// struct, so a changed offset shifts every element after the first.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct BTH_LE_GATT_CHARACTERISTIC
        {
            [FieldOffset(0)] public ushort ServiceHandle;
            /// <summary>
            /// The UUID occupies 0x04 through 0x17: a 4-byte flag block with padding, then the
            /// 16-byte Guid, which ends right where AttributeHandle starts.
            /// </summary>
            [FieldOffset(4)] public BTH_LE_UUID CharacteristicUuid;
            [FieldOffset(0x18)] public ushort AttributeHandle;
            [FieldOffset(0x1A)] public ushort CharacteristicValueHandle;
            /// <summary>
            /// Each property flag is one byte, and the code treats any nonzero value as true.
            /// Registration checks IsNotifiable == 1.
            /// </summary>
            [FieldOffset(0x1C)] public byte IsBroadcastable;
            [FieldOffset(0x1D)] public byte IsReadable;
            [FieldOffset(0x1E)] public byte IsWritable;
            [FieldOffset(0x1F)] public byte IsWritableWithoutResponse;
            [FieldOffset(0x20)] public byte IsSignedWritable;
            [FieldOffset(0x21)] public byte IsNotifiable;
            [FieldOffset(0x22)] public byte IsIndicatable;
            [FieldOffset(0x23)] public byte HasExtendedProperties;
        }

        /// <summary>
        /// Describes the native value header: a 4-byte size followed by the data bytes. The read
        /// and write paths build and parse that raw layout by hand rather than marshaling this
        /// struct.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct BTH_LE_GATT_CHARACTERISTIC_VALUE
        {
            [FieldOffset(0)] public uint DataSize;
            /// <summary>
            /// Unmanaged data starts at offset 4, the same offset the handler adds to a value
            /// pointer before copying bytes out.
            /// </summary>
            [FieldOffset(4)] public byte[] data;
        };

        [StructLayout(LayoutKind.Sequential)]
        public struct BTH_LE_GATT_DESCRIPTOR
        {
            public ushort ServiceHandle;
            public ushort CharacteristicHandle;
            public BTH_LE_GATT_DESCRIPTOR_TYPE DescriptorType;
            public BTH_LE_UUID DescriptorUuid;
            public ushort AttributeHandle;
        };

        /// <summary>
        /// Descriptor value carrying the notify and indicate subscription flags used to read and
        /// write the client characteristic configuration.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct BTH_LE_GATT_DESCRIPTOR_VALUE
        {
            public BTH_LE_GATT_DESCRIPTOR_TYPE DescriptorType;
            public BTH_LE_UUID DescriptorUuid;
            public byte IsSubscribeToNotification;
            public byte IsSubscribeToIndication;
            public byte[] Data;
        };

        /// <summary>
        /// Registration block for value-changed events. Its array is fixed at one entry, so each
        /// registration covers exactly one characteristic.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct BLUETOOTH_GATT_VALUE_CHANGED_EVENT_REGISTRATION
        {
            public ushort NumCharacteristics;
            /// <summary>
            /// SizeConst = 1 matches NumCharacteristics = 1. Registering more than one
            /// characteristic per call needs a larger fixed array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public BTH_LE_GATT_CHARACTERISTIC[] Characteristics;
        };

        /// <summary>
        /// Event payload: the handle of the changed attribute and a pointer to a value block laid
        /// out as a 4-byte size followed by the bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct BLUETOOTH_GATT_VALUE_CHANGED_EVENT
        {
            public ushort ChangedAttributeHandle;
            public UIntPtr CharacteristicValueDataSize;
            public IntPtr CharacteristicValue;
        };

        /// <summary>
        /// Ordinal order matters because the native API reads these as integers starting at 0. Do
        /// not reorder or insert members.
        /// </summary>
        public enum BTH_LE_GATT_DESCRIPTOR_TYPE
        {
            Unknown = -1,
            CharacteristicExtendedProperties,
            CharacteristicUserDescription,
            ClientCharacteristicConfiguration,
            ServerCharacteristicConfiguration,
            CharacteristicFormat,
            CharacteristicAggregateFormat
        }

        /// <summary>
        /// Only value-changed events are declared. Its value is 0, which is what the registration
        /// call passes.
        /// </summary>
        public enum BTH_LE_GATT_EVENT_TYPE
        {
            CharacteristicValueChangedEvent
        }


        //See BluetoothGATTGetServices on MSDN
        [DllImport("bluetoothapis.dll")]
        public static extern int BluetoothGATTGetServices(SafeHandle hService, ushort ServicesBufferCount,
            ref BTH_LE_GATT_SERVICE ServicesBuffer, ref ushort ServicesBufferActual, uint Flags);

        //See BluetoothGATTGetCharacteristics on MSDN
        [DllImport("bluetoothapis.dll")]
        public static extern int BluetoothGATTGetCharacteristics(SafeHandle hService, ref BTH_LE_GATT_SERVICE Service,
            ushort CharacteristicsBufferCount, IntPtr CharacteristicsBuffer, ref ushort CharacteristicsBufferActual,
            uint Flags);

        //See BluetoothGATTGetDescriptors on MSDN
        [DllImport("bluetoothapis.dll")]
        public static extern int BluetoothGATTGetDescriptors(SafeHandle hService,
            ref BTH_LE_GATT_CHARACTERISTIC Characteristic, ushort DescriptorBufferCount, IntPtr DescriptorBuffer,
            ref ushort DescriptorBufferActual, uint Flags);

        //See BluetoothGATTGetCharacteristicValue on MSDN
        [DllImport("bluetoothapis.dll")]
        public static extern int BluetoothGATTGetCharacteristicValue(SafeHandle hService,
            ref BTH_LE_GATT_CHARACTERISTIC Characteristic, uint CharacteristicValueDataSize, IntPtr CharacteristicValue,
            ref ushort CharacteristicValueSizeRequired, uint Flags);

        //See BluetoothGATTSetCharacteristicValue on MSDN
        [DllImport("bluetoothapis.dll")]
        public static extern int BluetoothGATTSetCharacteristicValue(SafeHandle hService,
            ref BTH_LE_GATT_CHARACTERISTIC Characteristic, IntPtr CharacteristicValue, ulong Reserved, uint Flags);

        //See BluetoothGATTGetDescriptorValue on MSDN
        [DllImport("bluetoothapis.dll")]
        public static extern int BluetoothGATTGetDescriptorValue(SafeHandle hService,
            ref BTH_LE_GATT_DESCRIPTOR GattDescriptor, uint DescriptorValueDataSize, ref BTH_LE_GATT_DESCRIPTOR_VALUE DescriptorValue,
            ref ushort DescriptorValueSizeRequired, uint Flags);

        //See BluetoothGATTSetDescriptorValue on MSDN
        [DllImport("bluetoothapis.dll")]
        public static extern int BluetoothGATTSetDescriptorValue(SafeHandle hService,
            ref BTH_LE_GATT_DESCRIPTOR GattDescriptor, ref BTH_LE_GATT_DESCRIPTOR_VALUE DescriptorValue, uint Flags);

        //See BluetoothGATTRegisterEvent on MSDN
        [DllImport("bluetoothapis.dll")]
        public static extern int BluetoothGATTRegisterEvent(SafeHandle hService,
            BTH_LE_GATT_EVENT_TYPE EventType, ref BLUETOOTH_GATT_VALUE_CHANGED_EVENT_REGISTRATION EventParameterIn,
            FNBLUETOOTH_GATT_EVENT_CALLBACK Callback, ref Guid CallbackContext, out IntPtr pEventHandle, uint Flags);

       

        //See BluetoothGATTUnregisterEvent on MSDN
        [DllImport("bluetoothapis.dll")]
        public static extern int BluetoothGATTUnregisterEvent(IntPtr EventHandle, uint Flags);

        

    }
}
