/*
 * Holds a report's raw bytes, caching their length and the leading report ID byte when the buffer
 * is set.
 */
using System;

namespace ManagedHID
{
	public abstract class Report
	{
		private byte[] m_arrBuffer;
        private int m_nLength;
        private byte m_ReportID;

		public Report(HIDDevice oDev)
		{



		}

		/// <summary>
		/// Keeps the array itself, not a copy; an empty array throws when index 0 is read.
		/// </summary>
		protected void SetBuffer(byte[] arrBytes)
		{

            m_arrBuffer = arrBytes;
            m_nLength = m_arrBuffer.Length;
            m_ReportID = arrBytes[0];

		}

		public byte[] Buffer
		{
            get
            {
                return m_arrBuffer;
            }

		}

		public byte ID
		{
            get
            {
                return m_ReportID;
            }

		}

		public int BufferLength
		{
            get
            {
                return m_nLength;
            }

		}        
	}
}
