/*
 * Carries one regular telemetry reading: arrival time, module, message and parameter ids, value
 * and status.
 */
namespace MessagesManagement.Wrappers.DataContainers
{
    public class TouchAndPenEventDataContainer
    {
        public string MessageArrivalTime { get; set; }
        public byte ModuleId { get; set; }
        public ushort MessageId { get; set; }
        public ushort ParameterId { get; set; }
        public uint Value { get; set; }
        public byte Status { get; set; }
    }
}
