/*
 * Dumps every payload from a real-device provider into a binary file. The factory builds the
 * provider with the Shrink adapter, and the constructor installs NewMessage as its OnNewImage.
 * Start starts the provider and then opens the file. NewMessage writes and flushes each payload
 * while holding mSyncObj, and Stop halts the provider and then closes the file under the same
 * lock. Dispose stops, disconnects and disposes the provider.
 */
using System;
using System.IO;
using NCPTransport;

namespace LFF_DataProvider
{
    public class LFF_Dumper : IDisposable
    {
        private readonly object mSyncObj = new object();
        private BinaryWriter _fileWriter;
        private DataProviderBase _dataProvider;
        private bool _disposed;

        /// <summary>
        /// Returns null when the provider could not be created or did not connect.
        /// </summary>
        public static LFF_Dumper CreateInStance(ref AccessNcpTransport device)
        {
            LFF_Dumper instance = null;

            DataProviderBase dataProvider = CreateDataProvider(ref device);

            if (dataProvider != null)
            {
                instance = new LFF_Dumper(dataProvider);
            }

            return instance;
        }

        public static DataProviderBase CreateShrinkDataProvider(ref AccessNcpTransport device)
        {
            DataProviderBase dataProvider = DataProvider.CreateInstance(ref device, false);

            // This repeats the connected check that CreateInstance already performs, so a non-null
            // result is always connected.
            if (dataProvider != null && !dataProvider.Connected)
            {
                dataProvider.Dispose();
                dataProvider = null;
            }

            return dataProvider;
        }

        public static DataProviderBase CreateDataProvider(ref AccessNcpTransport device)
        {
            DataProviderBase dataProvider = DataProvider.CreateInstance(ref device, false);

            if (dataProvider != null && !dataProvider.Connected)
            {
                dataProvider.Dispose();
                dataProvider = null;
            }

            return dataProvider;
        }

        private LFF_Dumper(DataProviderBase dataProvider)
        {
            _dataProvider = dataProvider;
            // Assignment replaces any handler already on the provider, so this dumper is its only
            // subscriber.
            _dataProvider.OnNewImage = NewMessage;
        }

        private LFF_Dumper()
        {
        }

        public bool Connected => _dataProvider is {Connected: true};

        /// <summary>
        /// Dumping needs both a connected provider and an open, writable file stream.
        /// </summary>
        public bool Dumping => Connected && _fileWriter is {BaseStream: {CanWrite: true}};

        public ulong BytesRead => _dataProvider?.BytesRead ?? 0;

        public ulong MessagesRead => _dataProvider?.MessagesRead ?? 0;

        public bool Start(string path)
        {
            bool started = false;

            // If dumping is already underway, nothing restarts and false is returned.
            if (!Dumping)
            {
                started = _dataProvider.Start();

                if (started)
                {
                    string dir = System.IO.Path.GetDirectoryName(path);
                    // For a bare file name such as "out.bin" GetDirectoryName gives an empty
                    // string, so no directory is created. FileMode.Create truncates any existing
                    // file.
                    if (dir != string.Empty && !Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }

                    // The lock is shared with NewMessage and Stop, so the writer is never swapped
                    // or closed in the middle of a write.
                    lock (mSyncObj)
                    {
                        _fileWriter = new BinaryWriter(File.Open(path, FileMode.Create));
                    }
                }
            }

            return started;
        }

        public void Stop()
        {
            if (_fileWriter != null)
            {
                if (Connected)
                {
                    // The provider is stopped before the file closes. Payloads arriving in between
                    // are discarded by the Dumping check in NewMessage.
                    _dataProvider.Stop();
                }
                lock (mSyncObj)
                {
                    // This is rechecked under the lock because the unlocked check above can race
                    // with another Stop.
                    if (_fileWriter != null)
                    {
                        _fileWriter.Close();
                        _fileWriter.Dispose();
                        _fileWriter = null;
                    }
                }
            }
        }

        private void NewMessage(byte[] message)
        {
            lock (mSyncObj)
            {
                // Payloads that arrive before Start opens the file or after Stop closes it are
                // discarded.
                if (Dumping )
                {
                    _fileWriter.Write(message);
                    // Flushing after each payload puts every message into the file on disk as soon
                    // as it arrives.
                    _fileWriter.Flush();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~LFF_Dumper()
        {
            Dispose(false);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
                // The file is closed first, then the callback is detached before disconnecting, so
                // no further payloads reach this instance.
                Stop();
                if (_dataProvider != null)
                {
                    _dataProvider.OnNewImage = null;
                    _dataProvider.Disconnect();
                    _dataProvider.Dispose();
                    _dataProvider = null;
                }
            }
        }
    }
}
