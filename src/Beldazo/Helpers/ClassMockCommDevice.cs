/*
 * Stands in for a serial communication device by replaying responses from text files. OpenComm
 * picks a file under a MockPort folder beside the executable, named from the port name and baud
 * rate, and on first open falls back to a file named from the port alone. SendCommand answers each
 * command with the next file line, parsed as hex bytes and converted by the command itself. The
 * reader field is the only open state: while it is null the device reports closed and SendCommand
 * returns null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Beldazo.Dataframes;
using NLog;

namespace Beldazo.Helpers
{
public class ClassMockCommDevice
    : ICommunicationDevice
{
    private readonly Logger clLog = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Stays set after CloseComm, so a later OpenComm takes the reopen branch, which tries only the
    /// baud-specific file.
    /// </summary>
    private string fPath = string.Empty;
    /// <summary>
    /// Counts lines read, for the debug log; reset only when the reopen branch switches files.
    /// </summary>
    private int lNr;
    private List<byte> receivedBytes = new List<byte>();
    private StreamReader reader;

    public ClassMockCommDevice()
    {
    }

    public bool IsOpened
    {
        get { return reader != null; }
    }

    public void OpenComm(string spezPortName, int spezBaudrate)
    {
        var tmpComPort = spezPortName;
        // File name derives from baud and com port.
        if (!string.IsNullOrEmpty(fPath))
        {
            // Reopening with the same baud rate keeps the current file and read position; a baud
            // rate whose six-digit hex form is absent from the path, or a closed mock, opens the
            // file anew.
            if (reader == null || fPath.IndexOf(spezBaudrate.ToString("X6")) < 0)
            {
                clLog.Debug("File {0} closed as mock data source", fPath);
                if (reader != null)
                    reader.Close();
                reader = null;
                lNr = 0;
                fPath = Path.Combine(Application.StartupPath, "MockPort");
                // For port name "3" and baud 9600 (hex 2580) this gives MockPort\C3_002580_4.txt.
                fPath = Path.Combine(fPath, string.Format("C{0}_{1:X6}_4.txt", tmpComPort, spezBaudrate));
                // If the new file is missing, the mock stays closed.
                if (File.Exists(fPath))
                {
                    reader = File.OpenText(fPath);
                    clLog.Debug("File {0} opened as mock data source", fPath);
                }
            }
        }
        else
        {
            fPath = Path.Combine(Application.StartupPath, "MockPort");
            fPath = Path.Combine(fPath, string.Format("C{0}_{1:X6}_4.txt", tmpComPort, spezBaudrate));
            if (File.Exists(fPath))
            {
                reader = File.OpenText(fPath);
                clLog.Debug("File {0} opened as mock data source", fPath);
            }
            else
            {
                // Without a baud-specific file, tries C{port}.txt in the same folder; if neither
                // exists, reader stays null and IsOpened is false.
                fPath = Path.GetDirectoryName(fPath);
                fPath = Path.Combine(fPath, string.Format("C{0}.txt", tmpComPort));
                if (File.Exists(fPath))
                {
                    reader = File.OpenText(fPath);
                    clLog.Debug("File {0} opened as mock data source", fPath);
                }
            }
        }
    }

    public void CloseComm()
    {
        if (reader != null)
            reader.Close();
        reader = null;
    }

    public void SaveDefaultSettings()
    {
        clLog.Debug("SaveDefaultSettings called");
    }

    public Command SendCommand(ICommand spezCommandToSend)
    {
        Command cmdRet = null;
        var tmpArrayToSend = spezCommandToSend.ToArray();
        var tmpTxt = string.Empty;
        foreach (var reg in tmpArrayToSend) tmpTxt += string.Format("{0:X2} ", reg);

        if (reader != null)
        {
            // At end of file, rewinds so the responses repeat from the first line.
            if (reader.EndOfStream)
                reader.BaseStream.Seek(0, SeekOrigin.Begin);

            receivedBytes.Clear();
            tmpTxt = string.Empty;
            // Each line must hold hex bytes separated by single spaces; trimming the end keeps a
            // trailing space from producing an empty token, which byte.Parse would reject. For
            // example "0A FF 10" yields 0x0A, 0xFF, 0x10.
            tmpTxt = reader.ReadLine().TrimEnd();
            lNr++;
            clLog.Debug("Line nr. {0} read from [{1}]", lNr, fPath);
            foreach (string singleReg in tmpTxt.Split(' '))
            {
                receivedBytes.Add(byte.Parse(singleReg, NumberStyles.HexNumber));
            }
            cmdRet = spezCommandToSend.ByteArrayToCommand(receivedBytes.ToArray());
        }
        return cmdRet;
    }

    public void SendCommandWithoutResponse(ICommand spezCommandToSend)
    {
        // Nothing is read from the file here, so the next SendCommand still gets the following
        // line.
        var tmpArrayToSend = spezCommandToSend.ToArray();
        var tmpTxt = string.Empty;
        foreach (var reg in tmpArrayToSend) tmpTxt += string.Format("{0:X2} ", reg);
    }
}
}
