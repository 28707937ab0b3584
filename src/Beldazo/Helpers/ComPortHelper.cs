using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NLog;
using System.IO.Ports;

namespace Beldazo.Helpers
{
    /// <summary>
    /// Helper to establish and maintain communications on com ports
    /// </summary>
    static internal class ComPortHelper
    {
        /// <summary>
        /// Logger for debugging
        /// </summary>
        private static readonly Logger clLog = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Helper function to add a list of available COM ports in the system
        /// to a combo box.
        /// </summary>
        /// <param name="spezTarget">ComboBox to add ports to</param>
        public static void AddAllComportsToComboBox(ComboBox spezTarget)
        {
            clLog.Debug("Determine the COM ports currently available");
            // Returns only the names currently registered, so the list can change between calls.
            string[] tmpComPorts = SerialPort.GetPortNames();
            clLog.Debug("Try to add {0} ports to {1}", tmpComPorts.Length, spezTarget.Name);
            // Appends without clearing, so calling this twice on the same box lists each port
            // twice.
            spezTarget.Items.AddRange(tmpComPorts);
        }

        /// <summary>
        /// Helper function to add a list of available baud rates in the system
        /// to a combo box.
        /// </summary>
        /// <param name="spezTarget">ComboBox to add baud rates to</param>
        public static void AddAllBaudratesToComboBox(ComboBox spezTarget)
        {
            // Rates are added as strings, so callers must parse the selection back into an int.
            spezTarget.Items.AddRange(new string[] { "1200", "2400", "9600", "19200", "38400", "56000", "115200" });
        }

        public static void SaveComportSettings(string spezProgramName, string spezPortName, int spezBaudrate)
        {
            BD_DAQ.Properties.Settings.Default.LastUsedComPort = spezPortName;
            BD_DAQ.Properties.Settings.Default.LastUsedBaudrate = spezBaudrate;

            BD_DAQ.Properties.Settings.Default.Save();
        }
        
        /// <summary>
        /// Open and initialize the com port
        /// </summary>
        public static void OpenComPort(SerialPort spezSerialPort, string spezPortName, int spezBaudrate)
        {

            clLog.Debug("Try to open port {0} on {1} baud", spezPortName, spezBaudrate);

            // Port properties are set before Open so that the device is opened with them.
            spezSerialPort.PortName = spezPortName;

            spezSerialPort.BaudRate = spezBaudrate;

            /* data bits are always 8 */
            spezSerialPort.DataBits = 8;

            /* one stop bit */
            spezSerialPort.StopBits = StopBits.One;
            spezSerialPort.RtsEnable = true;

            /* we are using the "try" statement to catch the usual error that the port
             * is inaccessible and therefore another application maybe using it.
             * we do not want the application to just crash do we? no :)
             */
            try
            {

                /* [ports].Open() is the lines of code that opens your port meanwhile
                 * [ports].IsOpen returns a bool (true or false) weather the connection is
                 * open or not respectively to the lines of code.
                 */
                spezSerialPort.Open();

            }

            // here catch the inaccessible port exception
            catch (Exception)
            {
                // The failure is only shown to the user and no exception propagates. Callers must
                // check IsOpen.
                MessageBox.Show("Failed to open selected port.\nIs it open in another application?\n()");
            }

            // if the port is open then the following lines will be executed, otherwise they will not
            finally
            {

                // Finally runs even when Open failed, hence the IsOpen guard.
                if (spezSerialPort.IsOpen)
                {
                    //automatically set Request to send and Data terminal ready to true, 
                    //for serial communications equipped with DSR and DTR equipment
                    spezSerialPort.RtsEnable = true;
                    spezSerialPort.DtrEnable = true;
                    // A Write that cannot complete within 5000 ms throws TimeoutException.
                    spezSerialPort.WriteTimeout = 5000;
                }
            }
        }

        /// <summary>
        /// Helper function to load the last connection settings from 
        /// from the desgn time default profile created for this program
        /// </summary>
        /// <param name="spezSerialPort"></param>
        public static void LoadComportSettings(SerialPort spezSerialPort)
        {
            // Uses the values stored by SaveDefaultSettings or SaveComportSettings on a previous
            // run.
            spezSerialPort.PortName = BD_DAQ.Properties.Settings.Default.LastUsedComPort;
            clLog.Debug("Port name set from settings: {0}", spezSerialPort.PortName);
            spezSerialPort.BaudRate = BD_DAQ.Properties.Settings.Default.LastUsedBaudrate;
            clLog.Debug("Baudrate set from settings: {0}", spezSerialPort.BaudRate);
            /* data bits are always 8 */
            spezSerialPort.DataBits = 8;

            /* one stop bit */
            spezSerialPort.StopBits = StopBits.One;

            // Together with 8 data bits and one stop bit, this gives 8N1 framing.
            spezSerialPort.Parity = Parity.None;

            spezSerialPort.RtsEnable = true;

            /* we are using the "try" statement to catch the usual error that the port
             * is inaccessible and therefore another application maybe using it.
             * we do not want the application to just crash do we? no :)
             */
            try
            {

                /* [ports].Open() is the lines of code that opens your port meanwhile
                 * [ports].IsOpen returns a bool (true or false) weather the connection is
                 * open or not respectively to the lines of code.
                 */
                spezSerialPort.Open();

            }

            // here catch the inaccessible port exception
            catch (Exception)
            {
                // As in OpenComPort, nothing is thrown; callers must check IsOpen.
                MessageBox.Show("Failed to open selected port.\nIs it open in another application?\n()");
            }

            // if the port is open then the following lines will be executed, otherwise they will not
            finally
            {

                if (spezSerialPort.IsOpen)
                {
                    //automatically set Request to send and Data terminal ready to true, 
                    //for serial communications equipped with DSR and DTR equipment
                    spezSerialPort.RtsEnable = true;
                    spezSerialPort.DtrEnable = true;
                    spezSerialPort.WriteTimeout = 5000;
                }
            }
        }
    }
}
