/*
 * A LowLevelCommand that adds nothing and starts from an empty buffer.
 */
namespace Beldazo.Dataframes
{
    class TestCommand : LowLevelCommand
    {
        public TestCommand () : base ()
        {
        }
    }
}
