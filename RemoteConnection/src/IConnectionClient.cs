/*
 * Transport contract used by DebugServerClient: connect both ports with an unsolicited-frame
 * callback, then send and blocking-receive on the general port.
 */
using System;
using System.Net;

namespace RemoteConnection
{
    interface IConnectionClient
    {
        bool ConnectToServer(IPAddress ip, 
            int generalPort, 
            int unsolicitedPort, 
            Action<byte[]> onMessageReceived);
        void Disconnect();
        bool SendOnGeneral(byte[] buffer);
        bool ReceiveOnGeneral(out byte[] buffer);
    }
}
