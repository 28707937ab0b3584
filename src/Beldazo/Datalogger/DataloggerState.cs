namespace Beldazo.Datalogger
{
    /// <summary>
    /// The state byte of low-level command 0x0E: logging, or under the program's control.
    /// </summary>
    public enum DataloggerState : byte
    {
        Run = 0,
        Remote = 1
    }
}
