namespace MideMex.Common
{
    /// <summary>
    /// A MideMex tool: configured with its option object, then executed once.
    /// </summary>
    public interface IToolExecutor
    {
        string Author();

        string Description();

        void Config(object option);

        void SetDevice(ref object device);

        void ExecuteTool(out int returnCode, out string outString);
    }

    /// <summary>
    /// A tool that can also report a short result for a taskbar.
    /// </summary>
    public interface IToolTaskbarExecute
    {
        TaskbarObject TaskbarExecute();
    }

    public class TaskbarObject
    {
        public bool Status { get; set; }
        public string Value { get; set; }
        public string ToolName { get; set; }
        public string Title { get; set; }
    }
}
