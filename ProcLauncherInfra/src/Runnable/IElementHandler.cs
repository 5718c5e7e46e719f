namespace ProcLauncherInfra.Runnable
{
    /// <summary>
    /// Starts, waits for and stops the process behind an element.
    /// </summary>
    public interface IElementHandler
    {
        void Start();

        int WaitForClose();

        void Kill();

        void SetVisibility(bool isVisible);

        string GetStandardOutput();

        string GetStandardError();
    }
}
