using ProtocolManager;

namespace Stylus.PenToolsCommon
{
    /// <summary>
    /// Framing constants for pen messages: the 4-byte start marker, then the opcode at offset 5 and
    /// a 2-byte little-endian length at offset 8, matching the PenHeaderPayload layout.
    /// </summary>
    public class PenProtocolConstants : IProtocolConstants
    {
        #region IProtocolConstants implementation
        public int LengthBytesNum
        {
            get
            {
                return 2; // number of bytes that holds message length
            }
        }

        public int LengthBytesPos
        {
            get
            {
                // Offset 8 lands on PenHeaderPayload.Length: 4 start bytes plus type, code,
                // sequence and return code.
                return 0x08; // byte position holds message length
            }
        }

        public bool LittleEndian
        {
            get
            {            
                return true; // is message length in little endian ?
            }
        }

        public int OpCodePos
        {
            get
            {
                // Offset 5 is MessageCode, right after the 4 start bytes and the TypeAndAddress
                // byte.
                return 5; //position fot the OpCode
            }
        }

        public byte BleTypeAndAddress
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// Every new header clones this array, so callers never share or mutate the instance.
        /// </summary>
        public byte[] StartByte
        {
            get;
        } = new byte[] { 0xFE, 0xCA, 0xFE, 0xCA };        
        #endregion
    }
}
