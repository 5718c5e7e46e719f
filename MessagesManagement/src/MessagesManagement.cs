/*
 * Receives raw device messages from a provider, parses each one and passes the parsed result to
 * every registered wrapper. MessagesManager builds a MessageParser and asks
 * MessagesProviderFactory for a provider that calls OnMessageArrived. It owns an
 * ObservableConcurrentQueue whose enqueue hook drains the queue into the wrappers on the thread
 * that enqueued. Start, Stop, Filter, ActivityConfigurator and Dispose all forward to that
 * provider.
 */
namespace MessagesManagement
{
    using System.Collections.Concurrent;
    using Messaging.Providing;
    using Messaging.Parsing;
    using System.Collections.Generic;
    using System;
    using MessagesManagement.Wrappers.Interfaces;
    using NCPTransport;
    using NCPTransportAPI;

    public class MessagesManager : IDisposable
    {
        private readonly ObservableConcurrentQueue<Message> _q;
        private readonly IEnumerable<IWrapper> _wrappers;

        public ISeveritiesFilter Filter => Provider.Filter;
        public IActivityConfigurator ActivityConfigurator => Provider.ActivityConfigurator;
        public DateTime LastMessageArrivalUtcTime { get; private set; }
        public MessageParser Parser { get; private set; }
        public IMessagesProvider Provider { get; private set; }

        /// <summary>
        /// Runs the private constructor. Any construction failure, such as unreadable mapping files
        /// or a null provider, is printed to the console and then rethrown unchanged.
        /// </summary>
        public static MessagesManager Create(ref AccessNcpTransport device, MessageProviderSources source, IEnumerable<IWrapper> wrappers, IEnumerable<string> logMappingFilesPaths = null, byte deviceIndex = 0)
        {
            try
            {
                return new MessagesManager(ref device, source, wrappers, logMappingFilesPaths, deviceIndex);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        private MessagesManager(ref AccessNcpTransport device, MessageProviderSources source, IEnumerable<IWrapper> wrappers, IEnumerable<string> logMappingFilesPaths = null, byte deviceIndex = 0)
        {
            _wrappers = wrappers;
            Parser = new MessageParser();
            // When paths are given, the parser must load them or construction stops. Without paths
            // it uses its parameterless Init, whose result is not checked.
            if (logMappingFilesPaths != null)
            {
                if (!Parser.Init(logMappingFilesPaths))
                {
                    throw new ArgumentException("Invalid log mapping files: path does not exit or a file is corrupted");
                }
            }
            else
            {
                Parser.Init();
            }

            Provider = MessagesProviderFactory.Create(ref device, source, OnMessageArrived, deviceIndex);

            if (Provider == null)
            {
                throw new ArgumentException("IMessagesProvider creation failed");
            }

            _q = new ObservableConcurrentQueue<Message>(OnMessageEnqueued);
        }

        public bool Start()
        {
            return Provider.Start();
        }

        public bool Stop()
        {
            return Provider.Stop();
        }

        private void OnMessageArrived(DeviceMessage message)
        {
            LastMessageArrivalUtcTime = DateTime.UtcNow;
            var parsedMessage = Parser.ParseMessage(message.Data);
            _q.Enqueue(parsedMessage);
        }

        /// <summary>
        /// Runs synchronously inside Enqueue, so the arrival thread does the delivery. The loop
        /// drains everything queued, so when messages arrive concurrently one call may deliver
        /// another thread's message. Each message goes to the wrappers in their enumeration order.
        /// </summary>
        private void OnMessageEnqueued()
        {
            while (_q.TryDequeue(out var message))
            {
                foreach (var wrapper in _wrappers)
                {
                    wrapper.Wrap(message);
                }
            }
        }

        public void Dispose()
        {
            Provider?.Dispose();
        }
    }

    class ObservableConcurrentQueue<T> : ConcurrentQueue<T>
    {
        private readonly ItemEnqueuedHandler _handler;

        public ObservableConcurrentQueue(ItemEnqueuedHandler handler)
        {
            _handler = handler;
        }

        /// <summary>
        /// Hides the base method rather than overriding it. The handler fires, after the item is
        /// stored, only when Enqueue is called through this type and not through a
        /// ConcurrentQueue&lt;T&gt; reference.
        /// </summary>
        public new void Enqueue(T item)
        {
            base.Enqueue(item);
            _handler?.Invoke();
        }
    }
}
