/*
 * Carries a startup event's bootloader version, system up-time text and status.
 */
namespace MessagesManagement.Wrappers.DataContainers
{
    public class TouchAndPenStartupEventDataContainer
    {
        public string BootloaderVersion { get; set; }
        public string SystemUpTime { get; set; }
        public byte Status { get; set; }
    }
}
