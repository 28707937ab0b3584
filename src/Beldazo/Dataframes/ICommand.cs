namespace Beldazo.Dataframes
{
    /// <summary>
    /// A frame that can be put on the wire and filled from the reply.
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// The bytes of the frame as they are sent.
        /// </summary>
        byte[] ToArray();

        /// <summary>
        /// Fills the frame from the received bytes and returns it.
        /// </summary>
        Command ByteArrayToCommand(byte[] spezByteArray);
    }
}
