using Digitizer.LineTestTool.Logic;
using NUnit.Framework;


namespace MideMex.ToolsUnitTests.LineTest
{
    public class BaseMetricLogicTests
    {
        /// <summary>
        /// Create a new Configuration file and initiate base metric logic.
        /// The default i.e. a new test configuration file will be created since the file does not exist at the path.
        /// </summary>
        [Test]
        public void InitBaseMetricLogic()
        {
            // GetTestConfiguration and RawDataLogLocation are filled by the constructor, while
            // MetricResults stays null until analysis runs.
            MetricLogicBase baseMetricLogicTests = new MetricLogicBase(new TestConfiguration());

            Assert.IsNotNull(baseMetricLogicTests.GetTestConfiguration);
            Assert.IsNotNull(baseMetricLogicTests.RawDataLogLocation);
            Assert.IsNull(baseMetricLogicTests.MetricResults);
        }
    }
}
