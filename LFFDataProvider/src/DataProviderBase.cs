/*
 * Abstract base for data providers, with the standard dispose pattern. Disposing clears the
 * OnNewImage subscriber and then calls the derived Disconnect once.
 */
using System;
using NCPTransport;
using NCPTransportAPI;

namespace LFF_DataProvider
{
    public abstract class DataProviderBase : IDisposable
    {
        /// <summary>
        /// This is a public field holding the single payload callback. Consumers assign it, and
        /// derived classes invoke it for each delivered message.
        /// </summary>
        public NewMessageDelegate OnNewImage;

        private bool _disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DataProviderBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// The _disposed guard turns repeated Dispose calls and the finalizer into no-ops after the
        /// first. Disconnect runs on both the explicit path and the finalizer path.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
                OnNewImage = null;
                Disconnect();
            }
        }

        public abstract void Disconnect();

        public abstract bool Broadcasting { get; }

        public abstract ulong BytesRead { get; }

        public abstract ulong MessagesRead { get; }

        public abstract bool Connected { get; }

        public abstract bool Start();

        public abstract bool Stop();

        public abstract bool FakeDevice { get; }

        public virtual int NumberOfEntities { get; }
    }
}
