/*
 * Runs MapsToolExecutor.GetMapFilePath over several inputs and fails if it throws. Empty or null
 * paths, and paths where no date-time extension is requested, must come back unchanged. When the
 * input names a directory that did not exist beforehand, the test expects the call to have created
 * it, then deletes it.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.IO;
using Digitizer.MapsTool;
using NUnit.Framework;
using Assert = NUnit.Framework.Assert;

namespace MideMex.ToolsUnitTests.MapsTool
{
    [TestClass]
    public class MapsToolTests
    {
        /// <summary>
        /// Test GetMapFilePath based on input test cases.
        /// </summary>
        /// <param name="inputFilePath"> Input file path.</param>
        /// <param name="isAddDateTimeExtension"> Should added a date time extension to the file name.</param>
        [NUnit.Framework.TestCase("")]
        [NUnit.Framework.TestCase(null)]
        [NUnit.Framework.TestCase("map1.csv", false)]
        [NUnit.Framework.TestCase("map1")]
        [NUnit.Framework.TestCase(@"C:\map1.csv", false)]
        [NUnit.Framework.TestCase(@"C:\GetMapFilePathTest\map1.csv")]
        [NUnit.Framework.Test]
        public void GetMapFilePathTest(string inputFilePath, bool isAddDateTimeExtension = true)
        {
            string filePathDir = Path.GetDirectoryName(inputFilePath);
            // Taken before the call: true when there is no directory part or it already exists, so
            // only a directory the call itself creates is removed afterward.
            bool isFilePathDirExist = string.IsNullOrEmpty(filePathDir) || Directory.Exists(filePathDir);

            string outputFilePath = string.Empty;
            try
            {
                outputFilePath = MapsToolExecutor.GetMapFilePath(inputFilePath, isAddDateTimeExtension);
            }
            catch (Exception exception)
            {
                Assert.Fail($"Exception thrown in GetMapFilePath: {exception}");
            }

            // check if file path (without date) is the same.          
            if (string.IsNullOrEmpty(inputFilePath) || !isAddDateTimeExtension)
            {
                // For "map1" and the C:\GetMapFilePathTest case, only the no-exception check
                // applies, because a date-time extension is requested.
                Assert.AreEqual(inputFilePath, outputFilePath);                                                
            }

            // remove test directory
            if (!isFilePathDirExist)
            {
                if (Directory.Exists(filePathDir))
                {
                    Directory.Delete(filePathDir);
                }
                else
                {
                    Assert.Fail($"File directory {filePathDir} was not created.");
                }
            }
        }
    }

}
