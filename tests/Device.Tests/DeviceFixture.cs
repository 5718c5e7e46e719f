using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using MideMex.Common;
using NUnit.Framework;

/// <summary>
/// Starts one device stand-in for the whole test assembly (declared outside any namespace, so it
/// covers every test class) and writes the Transportconfig.xml that routes an IP device path to
/// the remote transport. The transport factory reads that file once per process, so it is written
/// before any test runs.
/// </summary>
[SetUpFixture]
public class DeviceFixture
{
    public const string TRANSPORT_CONFIG =
        "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
        "<TransportConfig>\n" +
        "  <Type Id=\"TcpEthernetTransport\" />\n" +
        "</TransportConfig>\n";

    public static DigitizerStandIn.DigitizerStandIn StandIn { get; private set; }

    [OneTimeSetUp]
    public void StartStandIn()
    {
        File.WriteAllText("Transportconfig.xml", TRANSPORT_CONFIG);
        StandIn = DigitizerStandIn.DigitizerStandIn.Start();
    }

    [OneTimeTearDown]
    public void StopStandIn()
    {
        StandIn?.Stop();
    }
}

namespace Device.Tests
{
    /// <summary>
    /// Base of the device tests: the running stand-in, its state, and MideMex runs against it.
    /// </summary>
    public abstract class DeviceTestBase
    {
        protected static DigitizerStandIn.DigitizerStandIn StandIn => DeviceFixture.StandIn;

        protected static DigitizerStandIn.DeviceState State => StandIn.State;

        /// <summary>
        /// Runs "MideMex args --device 127.0.0.1 --generalPort P --unsolicitedPort Q" against the
        /// stand-in through the program's command handler.
        /// </summary>
        protected static (int exitCode, string output) RunMideMex(params string[] args)
        {
            return RunMideMexOnPorts(StandIn.GeneralPort, StandIn.UnsolicitedPort, args);
        }

        protected static (int exitCode, string output) RunMideMexOnPorts(int generalPort, int unsolicitedPort, params string[] args)
        {
            string[] allArgs = args.Concat(new[]
            {
                "--device", "127.0.0.1", "--generalPort", generalPort.ToString(), "--unsolicitedPort", unsolicitedPort.ToString()
            }).ToArray();
            new MideMexCommandHandler().RunMideMexCommand(allArgs, out int exitCode, out string output);
            return (exitCode, output);
        }

        /// <summary>
        /// A loopback port nothing listens on.
        /// </summary>
        protected static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
