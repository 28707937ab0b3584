using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using NLog;
using System.Diagnostics;

namespace Beldazo.Helpers
{
	/// <summary>
	/// ClassCommunicationDevice offers functionality for communication 
	/// with devices with binary rs232 interface.
	/// </summary>
	public class ClassCommunicationDevice: ICommunicationDevice
	{
        /// <summary>
        /// Wait times are in milliseconds: up to 3000 for a reply, and 100 when no reply is
        /// expected.
        /// </summary>
        private const int ANSWER_WAIT_TIMEOUT = 3000;
        private const int DONOT_WAIT_TIMEOUT = 100;

        #region Private members

		/// <summary>
		/// Serial port used to access the device
		/// </summary>
        private SerialPort comPort;
        /// <summary>
        /// Signalled when a complete answer has been received
        /// </summary>
        private ManualResetEvent commandComplete = new ManualResetEvent(false);
        /// <summary>
        /// List of received bytes
        /// </summary>
        private List<byte> receivedBytes;
        /// <summary>
        /// Stopwatch for debugging timing
        /// </summary>
        private Stopwatch sw = new Stopwatch();
        /// <summary>
        /// Logger for debugging
        /// </summary>
        private Logger clLog = LogManager.GetCurrentClassLogger();

        #endregion
        #region Constructor
        /// <summary>
        /// ctr
        /// </summary>
        public ClassCommunicationDevice()
        {
            
            comPort = new SerialPort();
            comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
            commandComplete = new ManualResetEvent(false);
            receivedBytes = new List<byte>();

		}        
        #endregion
        #region Friendly methods

		/// <summary>
        /// Serial port used to access the device
        /// </summary>
        public SerialPort ComPort
		{
			get	
			{
				return comPort;
			}
		}

		/// <summary>
		/// Error code for CRC error. This value will be returned by <seealso cref="SendCommand"/>.
		/// </summary>
		public static int RECEIVE_CRC_ERROR = -1;

		/// <summary>
		/// Error code for RECEIVE_TIME_OUT_ERROR. This value will be returned by 
		/// <seealso cref="SendCommand"/>.
		/// </summary>
		public static int RECEIVE_TIME_OUT_ERROR = -2;

        /// <summary>
        /// Static, so it accumulates the bytes seen across all instances. It is never reset here.
        /// </summary>
        public static long RxEventCounter = 0;

		public bool IsOpened
		{
			get
			{
				return(comPort.IsOpen);
			}
		}
		#endregion

        #region Private Methods

        /// <summary>
        /// SerialPort raises this event on its own worker thread, not on the UI thread, so the
        /// list of received bytes is locked on both sides.
        /// </summary>
        void comPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            RxEventCounter += comPort.BytesToRead;

            while (comPort.BytesToRead > 0)
            {
                lock (receivedBytes)
                    receivedBytes.Add((byte)comPort.ReadByte());
                Application.DoEvents();
            }
            clLog.Debug("{1} bytes read in {0:F3} s", sw.ElapsedMilliseconds* 0.001, receivedBytes.Count);

            // Byte 1 of a reply holds its payload length, and a full frame is that length plus 3
            // bytes. A value of 4 completes at 7 bytes. At least three bytes must be present
            // before byte 1 is read.
            lock (receivedBytes)
            {
                if (receivedBytes.Count > 2 && receivedBytes.Count >= (receivedBytes[1] + 3) )
                {
                    clLog.Debug("Antwort [{0}] received completele", BitConverter.ToString(receivedBytes.ToArray()));
                    commandComplete.Set();
                }
            }
        }
        #endregion

        #region Bde specific stuff

        /// <summary>
        /// SendCommand sends a command to the instrument via rs232.
        /// Notice that the command already has to be calculated and be opened.
        /// </summary>
		/// <param name="spezICommandToSend">Command to be sent</param>
        /// <returns>command received from instrument as friendly object</returns>
        public Beldazo.Dataframes.Command SendCommand(Beldazo.Dataframes.ICommand spezICommandToSend)
        {
            // Blocks until a complete frame arrives or the wait times out. Only then are the
            // collected bytes parsed.
            SendCommand(spezICommandToSend.ToArray());
            lock (receivedBytes)
                return(spezICommandToSend.ByteArrayToCommand(receivedBytes.ToArray()));
        }

        public void SendCommandWithoutResponse(Beldazo.Dataframes.ICommand spezICommandToSend)
        {
            SendCommandWithoutResponse(spezICommandToSend.ToArray());
        }

        private void SendCommand(byte[] spezByteBuffer)
        {
            // Clearing before sending keeps bytes from an earlier exchange out of this reply.
            lock (receivedBytes)
                receivedBytes.Clear();

            if (!comPort.IsOpen)
            {
                throw new System.Exception(ErrorMessageGenerator.Instance.ComPortClosed);
            }

            try
            {
                // The event is manual reset, so a Set left over from the previous frame would
                // otherwise end this wait at once.
                commandComplete.Reset();

                string tmpStr = "";
                foreach (byte b in spezByteBuffer)
                {
                    tmpStr += string.Format("{0:X2} ", b);
                }

                // The stopwatch starts once and is never reset, so logged times count from the
                // first command.
                if (!sw.IsRunning)
                    sw.Start();

                comPort.Write(spezByteBuffer, 0, spezByteBuffer.Length);
             
                clLog.Debug("Command [{1}] sent in {0:F3} s", sw.ElapsedMilliseconds * 0.001,tmpStr);


                if (!commandComplete.WaitOne(ANSWER_WAIT_TIMEOUT))
                {
                    // On timeout the caller sees ECommunicationTimeout; the catch below logs it
                    // and rethrows it.
                    throw new ECommunicationTimeout(ErrorMessageGenerator.Instance.ReceiveTimeoutError);
                }

                clLog.Debug("Answer recieved");
            }
            catch (Exception e1)
            {
                clLog.Error("while process command [{0}]: {1}", BitConverter.ToString(spezByteBuffer),e1.ToString());
                // A bare throw keeps the original exception type and stack trace.
                throw;
            }
        }

        private void SendCommandWithoutResponse(byte[] spezByteBuffer)
        {
            lock (receivedBytes)
                receivedBytes.Clear();

            if (!comPort.IsOpen)
            {
                throw new System.Exception(ErrorMessageGenerator.Instance.ComPortClosed);
            }

            try
            {
                commandComplete.Reset();
                comPort.Write(spezByteBuffer, 0, spezByteBuffer.Length);
                // Waits up to 100 ms but ignores whether anything arrived.
                commandComplete.WaitOne(DONOT_WAIT_TIMEOUT);
                commandComplete.Set();
            }
            catch (Exception)
            {
                // A bare throw keeps the original exception type and stack trace.
                throw;
            }
        }



		/// <summary>
		/// Calculates CRC for a given command.
		/// </summary>
		/// <param name="spezByteBuffer">Command byte to be sent
        /// (Must contain valid values at indexes 2 and 1,
        /// since these are the messaage length and the adress.)</param>
		/// <returns>Calculated CRC</returns>
		public byte CalcCrc(byte[] spezByteBuffer)
		{
			int i;
			// XORs bytes 0 through 2 + buffer[1]. With buffer[1] = 2, that covers indexes 0 to 4.
			// The buffer must hold at least 3 + buffer[1] bytes.
			byte crc = spezByteBuffer[0];

			for(i = 1; i <= 2 + spezByteBuffer[1]; i++)
			{
				crc ^= spezByteBuffer[i];
			}

			return(crc);
		}

		/// <summary>
		/// Opens a communication channel on the given port and
		/// saves the settings as defaults.
		/// </summary>
		/// <param name="spezPortName">Name of the port to open</param>
		/// <param name="spezBaudrate">Baud rate to use</param>
		public void OpenComm(string spezPortName, int spezBaudrate)
		{
            try
            {
                // OpenComPort reports a failed Open itself and does not throw, so the settings are
                // saved even when the port stays closed. Anything that does throw here is
                // swallowed.
                ComPortHelper.OpenComPort(comPort, spezPortName, spezBaudrate);
                SaveDefaultSettings();
            }
            catch
            {
            }
		}

        /// <summary>
        ///Saves the last uesed COM port settings to the apllications default profile
        ///for automatic loading on next program launch
        /// </summary>
        public void SaveDefaultSettings()
        {
            BD_DAQ.Properties.Settings.Default.LastUsedComPort = ComPort.PortName;
            BD_DAQ.Properties.Settings.Default.LastUsedBaudrate = ComPort.BaudRate;
            BD_DAQ.Properties.Settings.Default.Save();
            // Reloads right after saving so the in-memory settings match what was just stored.
            BD_DAQ.Properties.Settings.Default.Reload();
        }

		/// <summary>
		/// Closes the connectioncommChannel established with 
		/// <see name="ClassCommunicationDevice.openComm"/>
		/// </summary>
		public void CloseComm()
		{
            // Discarding buffers requires an open port; on a closed port SerialPort throws
            // InvalidOperationException, so a port never opened or already closed is only disposed.
            if (comPort.IsOpen)
            {
                comPort.DiscardInBuffer();
                comPort.DiscardOutBuffer();
            }
            comPort.Dispose();
            comPort.Close();
		}
        #endregion
    }
}
