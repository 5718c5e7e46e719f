/*
 * Wraps a live AccessNcpTransport device as a data provider. The constructor subscribes to
 * unsolicited device messages and asks the protocol adapter to register for them, and that result
 * becomes the connected flag. Start and Stop switch device broadcasting on and off through the
 * adapter. TransportCallback counts each message and forwards its payload to OnNewImage only while
 * broadcasting is recorded as on. CreateInstance picks the adapter and returns null unless the new
 * instance ends up connected. Disconnect calls Stop before it unregisters and drops the device,
 * because Stop still needs the device.
 */
using System;
using NCPTransport;
using NCPTransportAPI;

namespace LFF_DataProvider
{
    public class DataProvider : DataProviderBase
    {
        private ulong _bytesRead;
        private ulong _messagesRead;
        private bool _broadcasting;
        private bool _connected;
        private int _numberOfEntities;
        private AccessNcpTransport _device;
        private readonly IProtocolAdapter mProtocol;
        /// <summary>
        /// Connected becomes true only when the device is already connected and registration
        /// succeeds. Otherwise the fields keep their defaults, and CreateInstance disposes the
        /// instance.
        /// </summary>
        private DataProvider(ref AccessNcpTransport device, IProtocolAdapter protocol)
        {
            mProtocol = protocol;
            _device = device;
            if (_device.Connected)
            {
                _device.OnUnsolicitedMessage += TransportCallback;
                _connected = mProtocol.RegisterForUnsolicited(ref _device, true);
            }

            if (_connected)
            {
                // The device is queried here so that Start can skip the enable command when
                // broadcasting is already on.
                _broadcasting = mProtocol.IsBroadcasting(ref _device);
            }
        }

        public override int NumberOfEntities => _numberOfEntities;

        public override bool Broadcasting => _broadcasting;

        public override ulong BytesRead => _bytesRead;

        public override ulong MessagesRead => _messagesRead;

        public override bool Connected => _connected;

        public override bool FakeDevice => false;

        const bool IS_SIMULATOR = false;

        public override bool Start()
        {
            bool broadcast = false;
            if (Connected)
            {
                _bytesRead = 0;
                _messagesRead = 0;
                // The counters reset only when connected. The short-circuit sends no enable
                // command if the device already reports broadcasting, and treats that as success.
                broadcast = Broadcasting || mProtocol.EnableDisableBroadcasting(ref _device, true);
            }

            // The entity count is refreshed from the device on every Start call, whether or not
            // broadcasting was enabled.
            _numberOfEntities = _device.NumberOfLffEntries;
            _broadcasting = broadcast;

            return broadcast;
        }

        public override bool Stop()
        {
            bool stopped = false;
            if (Connected)
            {
                // When not broadcasting, Stop reports success without sending the disable command.
                stopped = !Broadcasting || mProtocol.EnableDisableBroadcasting(ref _device, false);
                _bytesRead = 0;
                _messagesRead = 0;
            }

            // This is cleared even when the disable command fails, so TransportCallback stops
            // forwarding right away.
            _broadcasting = false;
            return stopped;
        }

        /// <summary>
        /// This will create a data provider instance that sends back fake data to test embedded app functionality
        /// </summary>
        public static DataProviderBase CreateSimulatorInstance(Action<System.Collections.Generic.IEnumerable<string>> npcErrorHandler = null, bool informerApi = true)
        {
            DataProviderBase simulation = null;

            simulation = new DataProviderSimulator();

            if (!simulation.Connected)
            {
                simulation.Dispose();
                simulation = null;
            }

            return simulation;
        }

        /// <summary>
        /// This data provider will connect into a real device transport.
        /// </summary>
        public static DataProviderBase CreateInstance(ref AccessNcpTransport device, bool informerApi = false)
        {
            DataProviderBase dataProvider;

            IProtocolAdapter protocol;
            // When informerApi is true, the LFF adapter is used. When it is false (the default
            // here), the Shrink adapter is used.
            if (informerApi)
            {
                protocol = new ProtocolAdapterLFF();
            }
            else
            {
                protocol = new ProtocolAdapterShrink();
            }

            dataProvider = new DataProvider(ref device, protocol);

            if (!dataProvider.Connected)
            {
                dataProvider.Dispose();
                dataProvider = null;
            }

            return dataProvider;
        }

        public override void Disconnect()
        {
            if (Connected)
            {
                Stop();
                mProtocol.RegisterForUnsolicited(ref _device, false);
                _device.OnUnsolicitedMessage -= TransportCallback;
                // The handler is removed and the reference dropped only after unregistering,
                // because RegisterForUnsolicited needs the device.
                _device = null;
                _connected = false;
            }
        }

        private void TransportCallback(DeviceMessage newMessage)
        {
            // Messages that arrive while broadcasting is off are dropped and not counted. For
            // example, a 10-byte payload adds 10 to BytesRead and 1 to MessagesRead.
            if (Broadcasting)
            {
                _bytesRead += (ulong)newMessage.Data.Length;
                _messagesRead++;
                OnNewImage?.Invoke(newMessage.Data);
            }
        }
    }
}
