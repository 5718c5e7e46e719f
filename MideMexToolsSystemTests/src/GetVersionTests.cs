/*
 * Tests that the get-version tool finishes with return code 0, first with no device given and then
 * with an externally created TCP Ethernet transport handed to it. Before each test, Setup builds
 * fresh options and an executor configured with them. The external-device tests connect the
 * transport first and pass it to the executor. After the run they check that the transport is
 * still connected, then dispose of it.
 */
using DigitizerTools.Common;
using NCPTransport;
using NUnit.Framework;
using Digitizer.GetVersionTool;

namespace MideMex.ToolsSystemTests
{
    [TestFixture]
    [Category("Device")]
    public class GetVersionTests
    {
        private GetVersionToolOption _options;
        private GetVersionToolExecutor _executor;

        [SetUp]
        public void Setup()
        {
            _options = new GetVersionToolOption();
            _executor = new GetVersionToolExecutor();
            _executor.Config(_options);

        }

        [Test]
        public void RunTool()
        {
            _executor.ExecuteTool(out var retval, out var message);
            Assert.AreEqual(0, retval);
        }

        [Test]
        public void RunToolWithExternalDevice()
        {
            AccessNcpTransport newTransport = AccessNcpTransportFactory.Create("", 8000, 8001,
                "", null, TransportType.TcpEthernetTransport, false,  null, null);
            newTransport.Connect();

            // SetDevice takes an object by ref, so the transport is held in an object local before
            // it is passed.
            object _device = newTransport;
            _executor.SetDevice(ref _device);
            _executor.ExecuteTool(out int retval, out string message);
            Assert.AreEqual(0, retval);
            // Checks that the tool leaves the caller's transport open rather than closing it.
            Assert.IsTrue(newTransport.Connected);
            newTransport.Dispose();
        }

        [Test]
        public void RunToolTwiceWithExternalDevice()
        {
            AccessNcpTransport newTransport = AccessNcpTransportFactory.Create(
                                                    "", 8000, 8001, "", 
                                                    null, TransportType.TcpEthernetTransport, 
                                                    false, null, null);
            newTransport.Connect();

            object _device = newTransport;
            _executor.SetDevice(ref _device);
            _executor.ExecuteTool(out int retval, out string message);
            Assert.AreEqual(0, retval);
            // A second executor with the same options and the same device object checks that one
            // connected transport can serve another run.
            GetVersionToolExecutor _executor2 = new GetVersionToolExecutor();
            _executor2.Config(_options);
            _executor2.SetDevice(ref _device);
            _executor2.ExecuteTool(out retval, out message);
            Assert.AreEqual(0, retval);
            Assert.IsTrue(newTransport.Connected);
            newTransport.Dispose();
        }
    }
}
