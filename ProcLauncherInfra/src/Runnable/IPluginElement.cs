namespace ProcLauncherInfra.Runnable
{
    /// <summary>
    /// An element that, once started, may wait until its plugin reports connected.
    /// </summary>
    public interface IPluginElement
    {
        bool IsWaitForConnection { get; set; }

        string PluginName { get; }

        void WaitForPluginConnection();
    }
}
