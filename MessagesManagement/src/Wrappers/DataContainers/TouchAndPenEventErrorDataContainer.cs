/*
 * Carries an error code and count; the module and message ids may be absent.
 */
namespace MessagesManagement.Wrappers.DataContainers
{
    public class TouchAndPenEventErrorDataContainer
    {
        public byte? ModuleId { get; set; }
        public ushort? MessageId { get; set; }
        public byte Error { get; set; }
        public int Count { get; set; }
    }
}
