using Digitizer.LineTestTool.Logic;
using NUnit;
using NUnit.Framework;

using System.IO;

namespace MideMex.ToolsUnitTests.LineTest
{
    public class ConfigurationTests
    {
        /// <summary>
        /// path to the config file
        /// </summary>
        private readonly string CONFIGURATION_FILE_LOCATION = Path.Join(Directory.GetCurrentDirectory(), CONFIGURATION_FILE_NAME);

        /// <summary>
        /// Incorrect path to the config file
        /// </summary>
        private readonly string WRONG_CONFIGURATION_FILE_LOCATION = Path.Join(Directory.GetCurrentDirectory(), WRONG_CONFIGURATION_FILE_NAME);

        /// <summary>
        /// name of the default config file
        /// </summary>
        private static readonly string CONFIGURATION_FILE_NAME = "ConfigDefault.json";

        /// <summary>
        /// name of the incorrect default config file
        /// </summary>
        private static readonly string WRONG_CONFIGURATION_FILE_NAME = "ConfigDefaultWrong.json";

        /// <summary>
        /// Create a new default Configuration file.
        /// </summary>
        [Test]
        public void CreateDefaultTestConfiguration()
        {
            LineTestConfigHandler lineTestConfigHandler = new LineTestConfigHandler(CONFIGURATION_FILE_LOCATION);
            // Writes the default file; the existence check below depends on this call, not on
            // leftovers, because TearDown deletes the file after every test.
            lineTestConfigHandler.CreateDefaultConfigurationFile();

            Assert.IsTrue(File.Exists(CONFIGURATION_FILE_LOCATION));
        }

        /// <summary>
        /// Test parsing the LineTest Configuration for Line test 
        /// </summary>
        [Test]
        public void ParseTestConfiguration()
        {
            LineTestConfigHandler lineTestConfigHandler = new LineTestConfigHandler(CONFIGURATION_FILE_LOCATION);
            // The file is created first so parsing has something to read;
            // ParseTestConfigurationWrongLocation covers the missing-file case.
            lineTestConfigHandler.CreateDefaultConfigurationFile();
            lineTestConfigHandler.ParseConfigurationFile();

            Assert.IsNotNull(lineTestConfigHandler.GetConfiguration);
        }

        /// <summary>
        /// Init LineTestConfigHandler class.
        /// </summary>
        [Test]
        public void InitLineTestConfigHandler()
        {
            LineTestConfigHandler lineTestConfigHandler = new LineTestConfigHandler(CONFIGURATION_FILE_LOCATION);
            // No configuration is loaded until ParseConfigurationFile is called.
            Assert.IsNull(lineTestConfigHandler.GetConfiguration);
        }

        /// <summary>
        /// Test parsing the LineTest Configuration for Line test. 
        /// The parsing should fail since the configuration file should not exists.
        /// </summary>
        [Test]
        public void ParseTestConfigurationWrongLocation()
        {
            LineTestConfigHandler lineTestConfigHandler = new LineTestConfigHandler(WRONG_CONFIGURATION_FILE_LOCATION);
            // No file is ever created at this path, so parsing must throw FileNotFoundException
            // rather than return an empty configuration.
            Assert.Throws<FileNotFoundException>(() => lineTestConfigHandler.ParseConfigurationFile());
        }

        /// <summary>
        /// remove test configuration file.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            // Runs after each test so one test's file never makes another test pass.
            if (File.Exists(CONFIGURATION_FILE_LOCATION))
            {
                File.Delete(CONFIGURATION_FILE_LOCATION);
            }
            if (File.Exists(WRONG_CONFIGURATION_FILE_LOCATION))
            {
                File.Delete(WRONG_CONFIGURATION_FILE_LOCATION);
            }
        }

    }
 
}
