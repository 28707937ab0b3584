namespace Beldazo.Helpers
{
    /// <summary>
    /// The program-wide feature modes.
    /// </summary>
    public enum ProgrammFuncitonallityTypes
    {
        Online
    }
}
