/*
 * Reads the transport type from Transportconfig.xml in the process working directory. If the file
 * is missing, it first writes a default file that selects NcpOverHidTransport. The parsed result
 * is kept in a static field, so the file is read only once per process and later edits to it are
 * ignored.
 */
using System.IO;
using System.Xml.Serialization;

namespace NCPTransport
{
    public class ConfigParser
    {
        private const string CONFIG_FILE_NAME = "Transportconfig.xml";

        private static TransportConfig _transportConfiguration;

        /// <summary>
        /// This reads the shared static configuration, so GetTransportConfig must have run first.
        /// </summary>
        public TransportType TransportType => _transportConfiguration.Type.Id;

        public static TransportConfig GetTransportConfig(string confFilePath = CONFIG_FILE_NAME)
        {
            // The file is created before loading because LoadXml opens it with FileMode.Open,
            // which requires the file to exist.
            if (!IsConfigurationFileExist())
            {
                CreateXml();
            }

            LoadXml();
            return _transportConfiguration;
        }

        //parse xml transport configuration file
        private static void LoadXml()
        {
            // This skips the read once a configuration is cached.
            if (_transportConfiguration == null)
            {
                using (var stream = new FileStream(CONFIG_FILE_NAME, FileMode.Open))
                {
                    var serializer = new XmlSerializer(typeof(TransportConfig));
                    _transportConfiguration = (TransportConfig)serializer.Deserialize(stream);
                }
            }
        }

        //create default transport configuration file
        private static void CreateXml()
        {
            var transportConfig = new TransportConfig
            {
                Type = new TransportConfigType {Id = TransportType.NcpOverHidTransport}
            };
            var transportSerializer = new XmlSerializer(typeof(TransportConfig));
            // This creates the file relative to the working directory and replaces any existing
            // file.
            using (var writer = new StreamWriter((CONFIG_FILE_NAME)))
            {
                transportSerializer.Serialize(writer, transportConfig);
            }
        }

        //check if configuration file exists
        private static bool IsConfigurationFileExist()
        {
            return File.Exists(CONFIG_FILE_NAME);
        }
    }
}
