using NLog;

namespace NCPTransportAPI
{
    /// <summary>
    /// The one logger all NCP traffic is written to.
    /// </summary>
    public static class NcpMessagesLogger
    {
        private const string LOGGER_NAME = "NcpMessages";

        public static Logger GetLogger()
        {
            return LogManager.GetLogger(LOGGER_NAME);
        }
    }
}
