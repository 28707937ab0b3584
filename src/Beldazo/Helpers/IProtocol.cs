using System;
using Beldazo.Datalogger;

namespace Beldazo.Helpers
{
    /// <summary>
    /// A file protocol for one downloaded datalogger session: the header with the DM01 serial
    /// number and the table entry, followed by the logged values. Implemented by
    /// ClassTextfileProtocol (.csv export) and ClassBinaryProtocol (.bin local storage).
    /// </summary>
    public interface IProtocol : IDisposable
    {
        /// <summary>
        /// Full path of the file that is written or read; empty while no path is chosen.
        /// </summary>
        string TargetPath
        {
            get;
        }

        /// <summary>
        /// Lets the user choose the target file for the session described by spezEntry.
        /// </summary>
        /// <typeparam name="T">Type of the table entry, a DataloggerLeakageTableEntry</typeparam>
        /// <param name="spezEntry">Entry whose serial number and time stamps name the file</param>
        /// <returns>True when a path was chosen; false when the user cancelled</returns>
        bool InitFilePath<T>(T spezEntry);

        /// <summary>
        /// Chooses a file name in the local storage folder from the address range and page count,
        /// without asking the user.
        /// </summary>
        /// <param name="spezStartAddress">First address of the range</param>
        /// <param name="spezEndAddress">Last address of the range</param>
        /// <param name="spezPageCount">Number of flash pages in the range</param>
        /// <returns>True when the path is set</returns>
        bool InitFilePath(uint spezStartAddress, uint spezEndAddress, ushort spezPageCount);

        /// <summary>
        /// Writes the header: the DM01 serial number and the fields of the table entry. Called
        /// once, before the values are appended.
        /// </summary>
        /// <typeparam name="T">Type of the table entry, a DataloggerLeakageTableEntry</typeparam>
        /// <param name="spezSerial">Serial number of the DM01</param>
        /// <param name="spezEntry">Entry of the datalogger table</param>
        void AppendEntryContent<T>(uint spezSerial, T spezEntry);

        /// <summary>
        /// Appends one logged value.
        /// </summary>
        /// <param name="spezValue">Value with time stamp, pressure and temperature</param>
        void AppendDataloggerValue(DataloggerValue spezValue);

        /// <summary>
        /// Appends one logged value together with its address in the datalogger memory.
        /// </summary>
        /// <param name="spezValue">Value with time stamp, pressure and temperature</param>
        /// <param name="spezAddress">Address of the value in the datalogger memory</param>
        void AppendDataloggerValue(DataloggerValue spezValue, uint spezAddress);

        /// <summary>
        /// Opens a saved file and reads its header: the DM01 serial number and the table entry.
        /// The file stays open at the first value for ReadNextDataloggerValue.
        /// </summary>
        /// <typeparam name="T">Type of the table entry</typeparam>
        /// <param name="spezPath">Path of the file to read</param>
        /// <param name="spezSerial">Receives the serial number of the DM01</param>
        /// <param name="spezEntry">Entry that receives the fields read</param>
        void ReadEntryContentFromFile<T>(string spezPath, ref uint spezSerial, ref T spezEntry);

        /// <summary>
        /// Reads the next value of the file opened by ReadEntryContentFromFile.
        /// </summary>
        /// <param name="spezValue">Value that receives time stamp, pressure and temperature</param>
        /// <returns>True when a value was read; false at the end of the file</returns>
        bool ReadNextDataloggerValue(ref DataloggerValue spezValue);

        /// <summary>
        /// Closes the file written or read.
        /// </summary>
        void CloseFile();
    }
}
