namespace Valrovio.Framework.Processes
{
    /// <summary>
    /// What a process launched by Launcher wrote to its standard output, and its exit code.
    /// </summary>
    public class ProcessResults
    {
        public string Output;
        public int ExitCode;
    }
}
