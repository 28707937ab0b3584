using Beldazo.Dataframes;

namespace Beldazo.Helpers
{
    /// <summary>
    /// A channel to the device: the serial port or its recorded replacement.
    /// </summary>
    public interface ICommunicationDevice
    {
        bool IsOpened { get; }

        void OpenComm(string spezPortName, int spezBaudrate);

        void CloseComm();

        void SaveDefaultSettings();

        /// <summary>
        /// Sends the frame and returns it filled with the device's reply.
        /// </summary>
        Command SendCommand(ICommand spezCommandToSend);

        void SendCommandWithoutResponse(ICommand spezCommandToSend);
    }
}
