using Digitizer.CliTool.Logic;
using NUnit.Framework;
using System;
using System.Text;

namespace MideMex.ToolsUnitTests.CliTool
{
    [Microsoft.VisualStudio.TestTools.UnitTesting.TestClass]
    public class CliHelperTests
    {
        /// <summary>
        /// Negative test for converting string with valid hex char and
        /// one illegal char (ZZ) It should return error and no array.
        /// </summary>
        [Test]
        public void ConvertHexStringToByteArrayNegativeTest()
        {
            // The result flag is the only thing checked here; the out array is never inspected, so
            // any content left in it on failure passes. "FF" is valid hex and "ZZ" is not, so a
            // parser that stops at the first bad digit and returns true on the partial value would
            // fail this test.
            var result = CliHelper.ConvertStringToByteArray("0xFFZZ", "I", out var array);
            Assert.AreEqual(false, result);
        }
        /// <summary>
        /// Test if we can convert a string with mixed int1,int1,hex4,hex8 to
        /// a byte array of 16 bytes.
        /// </summary>
        [Test]
        public void ConvertIntArrayStringToByteArrayTest()
        {
            // Decimal and "0x" entries are mixed in one comma list, so each entry must choose its
            // own base instead of the whole string using one.
            var result = CliHelper.ConvertStringToByteArray("1,2,0x3,0x4", "Ai4", out var array);
            // Each of the four values takes four bytes with the low byte first, giving 4 x 4 = 16
            // bytes. For example, 0x3 becomes 3, 0, 0, 0. This literal fixes the byte order,
            // unlike the BitConverter-based expectations below.
            var expected = new byte[] { 0x1, 0, 0, 0, 2, 0, 0, 0, 3, 0, 0, 0, 4, 0, 0, 0 };
            Assert.AreEqual(true, result);
            Assert.AreEqual(expected, array);
        }

        /// <summary>
        /// Test if we can convert a hex string of a ushort into our byte array of 2 bytes.
        /// </summary>
        [Test]
        public void ConvertHexStringUshortToByteArrayTest()
        {
            // The "X" format gives uppercase hex without a prefix, so the input is "0xFFFF". The
            // helper must accept the "0x" prefix together with uppercase digits.
            var result = CliHelper.ConvertStringToByteArray($"0x{ushort.MaxValue:X}" , "H", out var array);
            // BitConverter.GetBytes uses the host's byte order, so this expectation holds only if
            // the helper writes bytes in the same order. A value of 0xFFFF cannot show the order,
            // because both bytes are 0xFF.
            var expected = BitConverter.GetBytes(ushort.MaxValue);
            Assert.AreEqual(true, result);
            Assert.AreEqual(expected, array);
        }

        /// <summary>
        /// Test if we can convert a string of a ushort into our byte array of 2 bytes.
        /// </summary>
        [Test]
        public void ConvertStringUshortToByteArrayTest()
        {
            ushort value = ushort.MaxValue;
            // Interpolating an integer with no format adds no group separators, so the input is
            // the plain digits "65535".
            var result = CliHelper.ConvertStringToByteArray($"{value}", "H", out var array);
            var expected = BitConverter.GetBytes(ushort.MaxValue);
            Assert.AreEqual(true, result);
            Assert.AreEqual(expected, array);
        }


        /// <summary>
        /// Test if we can convert a hex string of a short into our byte array of 2 bytes.
        /// </summary>
        [Test]
        public void ConvertHexStringShortToByteArrayTest()
        {
            // The input is "0x7FFF", the largest positive short. The high byte 0x7F and the low
            // byte 0xFF differ, so this case does show byte order.
            var result = CliHelper.ConvertStringToByteArray($"0x{short.MaxValue:X}", "h", out var array);
            var expected = BitConverter.GetBytes(short.MaxValue);
            Assert.AreEqual(true, result);
            Assert.AreEqual(expected, array);
        }

        /// <summary>
        /// Test if we can convert a string of a short into our byte array of 2 bytes.
        /// </summary>
        [Test]
        public void ConvertStringShortToByteArrayTest()
        {
            short value = short.MaxValue;
            var result = CliHelper.ConvertStringToByteArray($"{value}", "h", out var array);
            var expected = BitConverter.GetBytes(short.MaxValue);
            Assert.AreEqual(true, result);
            Assert.AreEqual(expected, array);
        }

        /// <summary>
        /// Test if we can convert a hex string of a uint into our byte array of 4 bytes.
        /// </summary>
        [Test]
        public void ConvertHexStringUintToByteArrayTest()
        {
            // The input is "0xFFFFFFFF". Parsing it must not go through a signed 32-bit type,
            // where this value would overflow.
            var result = CliHelper.ConvertStringToByteArray($"0x{uint.MaxValue:X}", "I", out var array);
            var expected = BitConverter.GetBytes(uint.MaxValue);
            Assert.AreEqual(true, result);
            Assert.AreEqual(expected, array);
        }

        /// <summary>
        /// Test if we can convert a string of a uint into our byte array of 4 bytes.
        /// </summary>
        [Test]
        public void ConvertStringUintToByteArrayTest()
        {
            // The input is "4294967295", which exceeds int.MaxValue, so the decimal path for "I"
            // must accept unsigned values above the signed range.
            var result = CliHelper.ConvertStringToByteArray($"{uint.MaxValue}", "I", out var array);
            var expected = BitConverter.GetBytes(uint.MaxValue);
            Assert.AreEqual(true, result);
            Assert.AreEqual(expected, array);
        }

        /// <summary>
        /// Test if we can convert a hex string of a int into our byte array of 4 bytes.
        /// </summary>
        [Test]
        public void ConvertHexStringIntToByteArrayTest()
        {
            // The input is "0x7FFFFFFF", the largest positive int. Its top byte differs from the
            // rest, so the byte position of 0x7F is checked.
            var result = CliHelper.ConvertStringToByteArray($"0x{int.MaxValue:X}", "i", out var array);
            var expected = BitConverter.GetBytes(int.MaxValue);
            Assert.AreEqual(true, result);
            Assert.AreEqual(expected, array);
        }

        /// <summary>
        /// Test if we can convert a string of a int into our byte array of 4 bytes.
        /// </summary>
        [Test]
        public void ConvertStringIntToByteArrayTest()
        {
            var result = CliHelper.ConvertStringToByteArray($"{int.MaxValue}", "i", out var array);
            var expected = BitConverter.GetBytes(int.MaxValue);
            Assert.AreEqual(true, result);
            Assert.AreEqual(expected, array);
        }

        /// <summary>
        /// Test if we can convert a hex string of a ulong into our byte array of 8 bytes.
        /// </summary>
        [Test]
        public void ConvertHexStringUlongToByteArrayTest()
        {
            var result = CliHelper.ConvertStringToByteArray($"0x{uint.MaxValue:X}", "L", out var array);
            var expected = BitConverter.GetBytes(uint.MaxValue);
            Assert.AreEqual(true, result);
            Assert.AreEqual(expected, array);
        }

        /// <summary>
        /// Test if we can convert a string of a Ulong into our byte array of 8 bytes.
        /// </summary>
        [Test]
        public void ConvertStringUlongToByteArrayTest()
        {
            var result = CliHelper.ConvertStringToByteArray($"{uint.MaxValue}", "L", out var array);
            var expected = BitConverter.GetBytes(uint.MaxValue);
            Assert.AreEqual(true, result);
            Assert.AreEqual(expected, array);
        }

        /// <summary>
        /// Test if we can convert a hex string of a long into our byte array of 8 bytes.
        /// </summary>
        [Test]
        public void ConvertHexStringLongToByteArrayTest()
        {
            var result = CliHelper.ConvertStringToByteArray($"0x{int.MaxValue:X}", "l", out var array);
            var expected = BitConverter.GetBytes(int.MaxValue);
            Assert.AreEqual(true, result);
            Assert.AreEqual(expected, array);
        }

        /// <summary>
        /// Test if we can convert a string of a long into our byte array of 8 bytes.
        /// </summary>
        [Test]
        public void ConvertStringLongToByteArrayTest()
        {
            var result = CliHelper.ConvertStringToByteArray($"{int.MaxValue}", "l", out var array);
            var expected = BitConverter.GetBytes(int.MaxValue);
            Assert.AreEqual(true, result);
            Assert.AreEqual(expected, array);
        }

        /// <summary>
        /// Test if we can convert a hex string of a byte into our byte array of 1 bytes.
        /// </summary>
        [Test]
        public void ConvertHexStringByteToByteArrayTest()
        {
            // The cast makes the formatted value "FF", so the input is "0xFF". The expected array
            // holds exactly one byte.
            var result = CliHelper.ConvertStringToByteArray($"0x{(byte)255:X}", "B", out var array);
            var expected = new byte[]{255};
            Assert.AreEqual(true, result);
            Assert.AreEqual(expected, array);
        }

        /// <summary>
        /// Test if we can convert a string of a byte into our byte array of 1 bytes.
        /// </summary>
        [Test]
        public void ConvertStringByteToByteArrayTest()
        {
            byte value = 255;
            // The input is "255", the upper bound of a byte, so the decimal path must not reject
            // values above 127 as a signed parser would.
            var result = CliHelper.ConvertStringToByteArray($"{value}", "B", out var array);
            var expected = new byte[] {255};
            Assert.AreEqual(true, result);
            Assert.AreEqual(expected, array);
        }
    }
}
