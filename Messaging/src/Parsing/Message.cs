using System;
using System.Collections.Generic;

namespace Messaging.Parsing
{
	/// <summary>
	/// One decoded device message: its header fields, its logs and whether it failed. The arrival time
	/// is stamped when the message is made, and Logs is empty until the parser fills it.
	/// </summary>
	public class Message
	{
		public ushort CycleNumber { get; set; }
		public ushort NumOfLogs { get; set; }
		public MessageTypes MessageType { get; set; }
		public bool IsError { get; set; }
		public MessageErrors Error { get; set; }
		public IEnumerable<Log> Logs { get; set; } = new List<Log>();
		public DateTime ArrivalTime { get; set; } = DateTime.Now;
	}
}
