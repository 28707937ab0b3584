/*
 * Holds one process-wide, publicly writable static functionality type, initialised to Online.
 */
using Beldazo.Helpers;

namespace Beldazo.TypeConversions
{
public class ProgrammFuncitonallity
{
    public static ProgrammFuncitonallityTypes Types = ProgrammFuncitonallityTypes.Online;
}
}
