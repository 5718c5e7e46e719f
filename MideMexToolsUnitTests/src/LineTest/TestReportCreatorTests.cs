/*
 * Tests for TestReportCreator's CSV map output. Each test builds a fixed 5x5 map (all "P"
 * verdicts, optionally with values 1 to 25) and formats it with the chosen header or value
 * inversion flags. It writes the text to Map.csv, reads it back, and compares the tokens against
 * lists that CreateHeaderList and CreateValueList build independently. Combinatorial bool
 * parameters run every flag pair, four cases per test, and TearDown deletes the output between
 * cases.
 */
using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Digitizer.LineTestTool.Logic;

namespace MideMex.ToolsUnitTests.LineTest
{
    public class TestReportCreatorTests
    {
        /// <summary>
        /// These instance initializers read static fields declared below; static fields are
        /// initialized first, so the names are already set.
        /// </summary>
        private readonly string OUTPUT_FILE_LOCATION = Path.Join(Directory.GetCurrentDirectory(), OUTPUT_FILE_NAME);
        private readonly string WRONG_OUTPUT_FILE_LOCATION = Path.Join(Directory.GetCurrentDirectory(), WRONG_OUPUT_FILE_NAME);
        private static readonly string OUTPUT_FILE_NAME = "Map.csv";
        private static readonly string WRONG_OUPUT_FILE_NAME = "MapWrong.csv";

        [Test]
        [Combinatorial]
        public void TestReportCreatorDumpMapFinalResults([Values] bool InvertXHeader, [Values] bool InvertYHeader)
        {
            var testConfiguration = new TestConfiguration
            {
                InvertXAxisHeader = InvertXHeader,
                InvertYAxisHeader = InvertYHeader
            };
            var MapFinalResults = CreatFinalResultsArray();
            // Only the header flags vary here; the value inversion flags keep their
            // TestConfiguration defaults.
            var MapFinalResultsText = TestReportCreator.CreateMapFinalResultsDump(testConfiguration.InvertXAxisHeader, testConfiguration.InvertYAxisHeader, testConfiguration.InvertXAxisValues, testConfiguration.InvertYAxisValues, MapFinalResults);
            TestReportCreator.WriteToOutputFile(true, MapFinalResultsText.ToString(), OUTPUT_FILE_LOCATION);
            Assert.IsTrue(File.Exists(OUTPUT_FILE_LOCATION));
            var MapFinalResultsTextInFile = File.ReadAllText(OUTPUT_FILE_LOCATION);
            // Counting 'P' characters equals the 25 map cells only because header tokens use just
            // "V", "H" and digits, never a 'P'.
            Assert.AreEqual(MapFinalResultsTextInFile.Count(f => f == 'P'), MapFinalResults.Length);
            // Windows line breaks are removed so the whole file can be split on commas alone;
            // Distinct keeps the first occurrence of each label in file order.
            var VAxisHeaderInFile = MapFinalResultsTextInFile.Replace("\r\n", "").Split(",")
                                                        .Where(x => x.Contains("H"))
                                                        .Distinct()
                                                        .ToList();
            var HAxisHeaderInFile = MapFinalResultsTextInFile.Replace("\r\n", "").Split(",")
                                                        .Where(x => x.Contains("V"))
                                                        .Distinct()
                                                        .ToList();
            var HCreateedList = CreateHeaderList(MapFinalResults.GetLength(0), true, InvertXHeader);
            // The "H" labels span the second dimension, five entries, reversed when InvertYHeader
            // is set, e.g. H4 down to H0.
            var VCreateedList = CreateHeaderList(MapFinalResults.GetLength(1), false, InvertYHeader);
            // Only the "H" labels are compared with the expected list.
            Assert.IsTrue(VAxisHeaderInFile.SequenceEqual(VCreateedList));
        }

        [Test]
        [Combinatorial]
        public void TestReportCreatorDumpMapValueAndFinalResults([Values] bool InvertXHeader, [Values] bool InvertYHeader)
        {
            var testConfiguration = new TestConfiguration
            {
                InvertXAxisHeader = InvertXHeader,
                InvertYAxisHeader = InvertYHeader
            };
            var MapFinalResults = CreatFinalResultsArray();
            var MapValueResults = CreatValuesArray();
            // Same as the verdict-only test, but the report also carries the numeric values, so
            // the 'P' count check still relies on values containing no 'P'.
            var MapFinalWithValueResultsText = TestReportCreator.CreateMapValueAndFinalResults(testConfiguration.InvertXAxisHeader, testConfiguration.InvertYAxisHeader, testConfiguration.InvertXAxisValues, testConfiguration.InvertYAxisValues, MapValueResults, MapFinalResults);
            TestReportCreator.WriteToOutputFile(true, MapFinalWithValueResultsText.ToString(), OUTPUT_FILE_LOCATION);
            Assert.IsTrue(File.Exists(OUTPUT_FILE_LOCATION));
            var MapFinalWithValueResultsTextInFile = File.ReadAllText(OUTPUT_FILE_LOCATION);
            Assert.AreEqual(MapFinalWithValueResultsTextInFile.Count(f => f == 'P'), MapFinalResults.Length);
            var VAxisHeaderInFile = MapFinalWithValueResultsTextInFile.Replace("\r\n", "").Split(",")
                                                       .Where(x => x.Contains("H"))
                                                       .Distinct()
                                                       .ToList();
            var HAxisHeaderInFile = MapFinalWithValueResultsTextInFile.Replace("\r\n", "").Split(",")
                                                        .Where(x => x.Contains("V"))
                                                        .Distinct()
                                                        .ToList();
            var HCreateedList = CreateHeaderList(MapFinalResults.GetLength(0), true, InvertXHeader);
            var VCreateedList = CreateHeaderList(MapFinalResults.GetLength(1), false, InvertYHeader);
            Assert.IsTrue(VAxisHeaderInFile.SequenceEqual(VCreateedList));
        }

        [Test]
        [Combinatorial]
        public void TestReportCreatorDumpMapValueAndFinalResultsInvertMapsValue([Values] bool InvertXValues, [Values] bool InvertYValues)
        {
            var testConfiguration = new TestConfiguration
            {
                InvertXAxisValues = InvertXValues,
                InvertYAxisValues = InvertYValues
            };
            var MapFinalResults = CreatFinalResultsArray();
            var MapValueResults = CreatValuesArray();
            // Here only the value inversion flags vary, so the headers must stay in natural order.
            var MapFinalWithValueResultsText = TestReportCreator.CreateMapValueAndFinalResults(testConfiguration.InvertXAxisHeader, testConfiguration.InvertYAxisHeader, testConfiguration.InvertXAxisValues, testConfiguration.InvertYAxisValues, MapValueResults, MapFinalResults);
            TestReportCreator.WriteToOutputFile(true, MapFinalWithValueResultsText.ToString(), OUTPUT_FILE_LOCATION);
            Assert.IsTrue(File.Exists(OUTPUT_FILE_LOCATION));
            var MapFinalWithValueResultsTextInFile = File.ReadAllText(OUTPUT_FILE_LOCATION);
            Assert.AreEqual(MapFinalWithValueResultsTextInFile.Count(f => f == 'P'), MapFinalResults.Length);
            var VAxisHeaderInFile = MapFinalWithValueResultsTextInFile.Replace("\r\n", "").Split(",")
                                                       .Where(x => x.Contains("H"))
                                                       .Distinct()
                                                       .ToList();
            var HAxisHeaderInFile = MapFinalWithValueResultsTextInFile.Replace("\r\n", "").Split(",")
                                                        .Where(x => x.Contains("V"))
                                                        .Distinct()
                                                        .ToList();
            // Tokens holding no label letter or verdict are the printed values; Skip(1) drops the
            // first such token before comparing. Distinct merges nothing because the values 1 to
            // 25 are unique.
            var IndexAxisHeaderInFile = MapFinalWithValueResultsTextInFile.Replace("\r\n", "").Split(",")
                                                       .Where(x => !x.Contains("V") && !x.Contains("H") && !x.Contains("P"))
                                                       .Distinct()
                                                       .Skip(1)
                                                       .ToList();
            // The expected value order is built from the same inversion flags that were passed to
            // the report creator.
            var IndexListCreateed = CreateValueList(MapValueResults, testConfiguration.InvertXAxisValues, testConfiguration.InvertYAxisValues);
            var HCreateedList = CreateHeaderList(MapFinalResults.GetLength(0), true, false);
            var VCreateedList = CreateHeaderList(MapFinalResults.GetLength(1), false, false);
            Assert.IsTrue(VAxisHeaderInFile.SequenceEqual(VCreateedList));
            Assert.IsTrue(IndexAxisHeaderInFile.SequenceEqual(IndexListCreateed));
        }

        /// <summary>
        /// Returned as an untyped Array because the report creator takes maps of either strings or
        /// doubles.
        /// </summary>
        public Array CreatFinalResultsArray()
        {
            var MapFinalResults = new string[,]
            {
                { "P","P","P","P","P" },
                { "P","P","P","P","P" },
                { "P","P","P","P","P" },
                { "P","P","P","P","P" },
                { "P","P","P","P","P" }
            };
            return MapFinalResults;
        }

        public Array CreatValuesArray()
        {
            // Values 1 to 25 in row-major order make any reordering by the inversion flags visible
            // in the token sequence.
            var MapValueResults = new double[,]
            {
                { 1,2,3,4,5 },
                { 6,7,8,9,10 },
                { 11,12,13,14,15 },
                { 16,17,18,19,20 },
                { 21,22,23,24,25 },
            };
            return MapValueResults;
        }

        /// <summary>
        /// Produces labels such as V0..V4 when isVertical is set, or H0..H4 otherwise; isInvert
        /// reverses the finished list, giving H4..H0.
        /// </summary>
        public List<string> CreateHeaderList(int length,bool isVertical, bool isInvert)
        {
            var list = new List<string>();
            var chart = isVertical ? "V" : "H";
            for (int i = 0; i < length; i++)
            {
                list.Add($"{chart}{i}");
            }
            if (isInvert) list.Reverse();
            return list;
        }

        /// <summary>
        /// Walks rows and then columns, reading row j and column z. InvertYAxisValues reverses the
        /// row order and InvertXAxisValues reverses the column order, so with only Y inverted the
        /// list starts 21..25, then 16..20. With both inverted it runs 25 down to 1.
        /// </summary>
        public List<string> CreateValueList(Array array,bool InvertXAxisValues, bool InvertYAxisValues)
        {
            var list = new List<string>();
            for (int i = 0; i < array.GetLength(0); i++)
            {
                int j = InvertYAxisValues ? array.GetLength(0) - i - 1 : i;
                for (int k = 0; k < array.GetLength(1); k++)
                {
                    int z = InvertXAxisValues ? array.GetLength(1) - k - 1 : k;
                    // double.ToString renders whole numbers without decimals, e.g. "7", which is
                    // assumed to match the report's value text.
                    list.Add(array.GetValue(j, z).ToString());
                }
            }
            return list;
        }

        /// <summary>
        /// Runs after every combinatorial case so each case starts without Map.csv, keeping the
        /// File.Exists assertions meaningful.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            if (File.Exists(OUTPUT_FILE_LOCATION))
            {
                File.Delete(OUTPUT_FILE_LOCATION);
            }
            if(File.Exists(WRONG_OUTPUT_FILE_LOCATION))
            {
                File.Delete(WRONG_OUTPUT_FILE_LOCATION);
            }
        }
    }
}
