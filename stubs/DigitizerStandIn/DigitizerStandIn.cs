// Stands in for the digitizer behind its remote debug server: listens on two loopback TCP ports,
// speaks the debug-server protocol the RemoteConnection client speaks and answers NCP commands from
// DeviceState.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NCPTransportAPI.NCPMessages;
using RemoteConnection;

namespace DigitizerStandIn
{
    /// <summary>
    /// One debug-server endpoint: a general link (requests and their replies) and an unsolicited
    /// link (NCP answers and unsolicited frames, as READ messages). Each body is framed by its
    /// length in 4 ASCII digits and starts with a 20-byte RemoteNCPHeader.
    /// </summary>
    public sealed class DigitizerStandIn : IDisposable
    {
        private const int LENGTH_DIGITS = 4;
        private const int CLOSE_NOTICE_INTERVAL_MS = 200;
        private readonly TcpListener _generalListener;
        private readonly TcpListener _unsolicitedListener;
        private readonly List<Session> _sessions = new List<Session>();
        private readonly Thread _acceptThread;
        private volatile bool _running = true;

        public int GeneralPort { get; }

        public int UnsolicitedPort { get; }

        public DeviceState State { get; }

        private DigitizerStandIn(int generalPort, int unsolicitedPort)
        {
            _generalListener = new TcpListener(IPAddress.Loopback, generalPort);
            _unsolicitedListener = new TcpListener(IPAddress.Loopback, unsolicitedPort);
            _generalListener.Start();
            _unsolicitedListener.Start();
            GeneralPort = ((IPEndPoint)_generalListener.LocalEndpoint).Port;
            UnsolicitedPort = ((IPEndPoint)_unsolicitedListener.LocalEndpoint).Port;
            State = new DeviceState(SendRead);
            _acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "StandInAccept" };
            _acceptThread.Start();
        }

        /// <summary>
        /// Starts listening; a port of 0 takes a free loopback port.
        /// </summary>
        public static DigitizerStandIn Start(int generalPort = 0, int unsolicitedPort = 0)
        {
            return new DigitizerStandIn(generalPort, unsolicitedPort);
        }

        public static void Main(string[] args)
        {
            int generalPort = args.Length > 0 ? int.Parse(args[0]) : 8000;
            int unsolicitedPort = args.Length > 1 ? int.Parse(args[1]) : 8001;
            using var standIn = Start(generalPort, unsolicitedPort);
            Console.WriteLine($"Digitizer stand-in listening on 127.0.0.1, general port {standIn.GeneralPort}, " +
                              $"unsolicited port {standIn.UnsolicitedPort}. Ctrl+C stops it.");
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (_, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            stop.WaitOne();
        }

        public void Stop()
        {
            _running = false;
            _generalListener.Stop();
            _unsolicitedListener.Stop();
            lock (_sessions)
            {
                _sessions.ForEach(s => s.Close());
                _sessions.Clear();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void AcceptLoop()
        {
            while (_running)
            {
                try
                {
                    // The client connects the general link first, then the unsolicited one.
                    var general = _generalListener.AcceptTcpClient();
                    var unsolicited = _unsolicitedListener.AcceptTcpClient();
                    var session = new Session(general, unsolicited);
                    lock (_sessions)
                    {
                        _sessions.Add(session);
                    }

                    new Thread(() => Serve(session)) { IsBackground = true, Name = "StandInSession" }.Start();
                }
                catch (Exception) when (!_running)
                {
                    return;
                }
                catch (SocketException)
                {
                }
            }
        }

        private void Serve(Session session)
        {
            try
            {
                while (_running && ReadBody(session.General, out var body))
                {
                    var message = new RemoteNCPMessage();
                    if (!message.FromByteArray(body, out _))
                    {
                        continue;
                    }

                    // Every general message gets one reply there, with its number, type and
                    // protocol and no data.
                    var reply = new RemoteNCPHeader
                    {
                        Number = message.Header.Number,
                        Type = message.Header.Type,
                        Protocol = message.Header.Protocol
                    };
                    session.SendGeneral(new RemoteNCPMessage(reply, new byte[0]).ToByteArray());

                    if (message.Header.Type == (uint)RemoteConnectionMessageType.MSG_CLOSE)
                    {
                        // The client's listener checks for shutdown only between reads of the
                        // unsolicited link, so CLOSE notices (which it drops) follow there until
                        // the client hangs up, rather than leaving it to its 5 s read timeout.
                        new Thread(() => SendCloseNotices(session, reply)) { IsBackground = true }.Start();
                    }

                    if (message.Header.Type == (uint)RemoteConnectionMessageType.MSG_WRITE)
                    {
                        byte[] answer = State.HandleFrame(message.Data);
                        if (answer != null)
                        {
                            session.SendRead(message.Header.Protocol, answer);
                        }
                    }
                }
            }
            catch (Exception) when (!_running)
            {
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                session.Close();
                lock (_sessions)
                {
                    _sessions.Remove(session);
                }
            }
        }

        private void SendCloseNotices(Session session, RemoteNCPHeader close)
        {
            while (_running && !session.IsClosed)
            {
                Thread.Sleep(CLOSE_NOTICE_INTERVAL_MS);
                session.SendUnsolicited(new RemoteNCPMessage(close, new byte[0]).ToByteArray());
            }
        }

        /// <summary>
        /// Sends one frame as a READ on the unsolicited link of every connected client.
        /// </summary>
        private void SendRead(byte[] frame)
        {
            lock (_sessions)
            {
                foreach (var session in _sessions)
                {
                    session.SendRead((uint)RemoteConnectionProtocol.Ncp, frame);
                }
            }
        }

        private static bool ReadBody(NetworkStream stream, out byte[] body)
        {
            body = null;
            if (!ReadExactly(stream, LENGTH_DIGITS, out var lengthBytes) ||
                !int.TryParse(Encoding.ASCII.GetString(lengthBytes), out int length))
            {
                return false;
            }

            return ReadExactly(stream, length, out body);
        }

        private static bool ReadExactly(NetworkStream stream, int count, out byte[] buffer)
        {
            buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                {
                    return false;
                }

                read += n;
            }

            return true;
        }

        private static byte[] Frame(byte[] body)
        {
            return Encoding.ASCII.GetBytes(body.Length.ToString("D" + LENGTH_DIGITS)).Concat(body).ToArray();
        }

        /// <summary>
        /// The two links of one connected client.
        /// </summary>
        private sealed class Session
        {
            private readonly TcpClient _generalClient;
            private readonly TcpClient _unsolicitedClient;
            private readonly object _unsolicitedLock = new object();
            private uint _readNumber;

            public Session(TcpClient general, TcpClient unsolicited)
            {
                _generalClient = general;
                _unsolicitedClient = unsolicited;
                General = general.GetStream();
            }

            public NetworkStream General { get; }

            public void SendGeneral(byte[] body)
            {
                byte[] framed = Frame(body);
                General.Write(framed, 0, framed.Length);
            }

            public bool IsClosed { get; private set; }

            public void SendRead(uint protocol, byte[] data)
            {
                lock (_unsolicitedLock)
                {
                    var header = new RemoteNCPHeader
                    {
                        Number = _readNumber++,
                        Type = (uint)RemoteConnectionMessageType.MSG_READ,
                        Protocol = protocol,
                        Length = (uint)data.Length
                    };
                    SendUnsolicited(new RemoteNCPMessage(header, data).ToByteArray());
                }
            }

            public void SendUnsolicited(byte[] body)
            {
                lock (_unsolicitedLock)
                {
                    try
                    {
                        byte[] framed = Frame(body);
                        _unsolicitedClient.GetStream().Write(framed, 0, framed.Length);
                    }
                    catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
                    {
                    }
                }
            }

            public void Close()
            {
                IsClosed = true;
                _generalClient.Dispose();
                _unsolicitedClient.Dispose();
            }
        }
    }
}
