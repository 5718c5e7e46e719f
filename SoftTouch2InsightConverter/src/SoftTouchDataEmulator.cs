using System.Linq;
using System.Runtime.InteropServices;
using System.IO;

namespace SoftTouch2InsightConverter
{
    /// <summary>
    /// This class creates and holds tests data
    /// </summary>
    public class SoftTouchDataEmulator
    {
        // file reader
        private FileStream _fs;

        
        // Constructor
        private SoftTouchDataEmulator(string path)
        {
            // The file is opened with FileMode.Open and default access, and it is never closed by
            // this class.
            _fs = new FileStream(path, FileMode.Open);
        }

        //This function gets the intel header ang returns the message
        public byte[] GetMessage(bool enableCyclicProccessing = true)
        {
            byte[] Data = null;
            IntelHeader header = new IntelHeader();
           
            
            long offset = _fs.Position;
            bool ret = false;

            if (enableCyclicProccessing)
            {
                // if we are on the end of the test data file, we will start reading it again
                if (_fs.Position >= _fs.Length)
                {
                    _fs.Position = 0;
                }


                // Uses >= so that a header ending exactly at end of file also wraps. In that case
                // the final header-only record is never returned.
                if (_fs.Position + Marshal.SizeOf(header.GetType()) >= _fs.Length)
                {
                    _fs.Position = 0;
                }

                offset = _fs.Position;
                // read intel protocol header - hold the size of the whole message
                ret = SoftTouchProtocol.ReadIntelHeader(_fs, ref header);
                if ( !ret)
                {
                    return null;
                }
            }
            else
            {
                ret = SoftTouchProtocol.ReadIntelHeader(_fs, ref header);
            }

            // calculate the size of the whole message
            int messageSize = (int)(_fs.Position - offset + header.DataLength);

            // This bump applies only after a failed read. Then the next read starts one byte
            // later.
            if ((!ret) && (header.DataLength == 0))
            {
                offset++;
            }

            _fs.Position = offset;
            // read the data of the message into Data
            Data = new byte[messageSize];
            _fs.Read(Data, 0, messageSize);
            return Data;
        }

        // this function returns new instance of SoftTouchDataEmulator and initailize it with data from file
        public static SoftTouchDataEmulator CreateFromFile(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }

            return new SoftTouchDataEmulator(path);
        }

        public bool IsReadFileCompleted()
        {
            // Meaningful in non-cyclic mode only. In cyclic mode GetMessage rewinds, so the end is
            // seen only briefly.
            return ((_fs != null) && (_fs.Position >= _fs.Length));
        }
    }
}
