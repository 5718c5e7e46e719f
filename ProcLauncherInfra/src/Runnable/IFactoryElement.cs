namespace ProcLauncherInfra.Runnable
{
    /// <summary>
    /// The step data the factory sequencer reads from an INI element.
    /// </summary>
    public interface IFactoryElement
    {
        int ReturnCodeBase { get; }

        int MinTime { get; }

        string Cmd { get; }

        string OnFailSequenceName { get; }

        string GetStandardOutput();

        string GetStandardError();
    }
}
