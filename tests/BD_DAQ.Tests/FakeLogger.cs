using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Beldazo.Dataframes;
using Beldazo.Helpers;
using Xunit;

namespace BD_DAQ.Tests
{
    /// <summary>
    /// The logger on the other side of the port: checks the length and XOR byte of each frame it
    /// gets and answers it as the device does, low-level commands by command byte, high-level
    /// ones by their code, the memory read (HL 0x06) with its 4-byte echo and its memory bytes.
    /// </summary>
    internal class FakeLogger : ICommunicationDevice
    {
        public readonly List<byte[]> Sent = new List<byte[]>();
        public readonly Dictionary<byte, byte[]> LowLevel = new Dictionary<byte, byte[]>();
        public readonly Dictionary<byte, byte[]> HighLevel = new Dictionary<byte, byte[]>();
        private readonly Dictionary<uint, byte> memory = new Dictionary<uint, byte>();

        public bool IsOpened { get; private set; }

        /// <summary>
        /// The commands sent so far, e.g. "HL02 LL10".
        /// </summary>
        public string Commands => string.Join(" ", Sent.Select(f => f[0] == 0x81 ? "HL" + f[2].ToString("X2") : "LL" + f[0].ToString("X2")));

        public void Store(uint spezAddress, byte[] spezBytes)
        {
            for (int i = 0; i < spezBytes.Length; i++)
                memory[spezAddress + (uint)i] = spezBytes[i];
        }

        public void OpenComm(string spezPortName, int spezBaudrate) => IsOpened = true;

        public void CloseComm() => IsOpened = false;

        public void SaveDefaultSettings()
        {
        }

        public void SendCommandWithoutResponse(ICommand spezCommandToSend) => Sent.Add(Checked(spezCommandToSend.ToArray()));

        public Command SendCommand(ICommand spezCommandToSend)
        {
            if (!IsOpened)
                throw new InvalidOperationException("The port is closed.");
            byte[] frame = Checked(spezCommandToSend.ToArray());
            Sent.Add(frame);
            byte[] data;
            if (frame[0] == 0x81 && frame[2] == 0x06)
            {
                uint address = (uint)(frame[3] | frame[4] << 8 | frame[5] << 16);
                data = frame.Skip(2).Take(5).Concat(Enumerable.Range(0, frame[6])
                    .Select(i => memory.TryGetValue(address + (uint)i, out var b) ? b : (byte)0xFF)).ToArray();
            }
            else if (frame[0] == 0x81)
                data = new[] { frame[2] }.Concat(HighLevel[frame[2]]).ToArray();
            else
                data = LowLevel[frame[0]];
            var reply = new List<byte> { frame[0], (byte)data.Length };
            reply.AddRange(data);
            reply.Add(reply.Aggregate((x, y) => (byte)(x ^ y)));
            return spezCommandToSend.ByteArrayToCommand(reply.ToArray());
        }

        private static byte[] Checked(byte[] spezFrame)
        {
            Assert.Equal(spezFrame.Length - 3, spezFrame[1]);
            Assert.Equal(spezFrame.Take(spezFrame.Length - 1).Aggregate((x, y) => (byte)(x ^ y)), spezFrame[spezFrame.Length - 1]);
            return spezFrame;
        }

        /// <summary>
        /// Bytes of the parts: an int as one byte, other numbers little-endian, text as ASCII.
        /// </summary>
        public static byte[] Bytes(params object[] spezParts)
        {
            var bytes = new List<byte>();
            foreach (var part in spezParts)
            {
                if (part is byte b) bytes.Add(b);
                else if (part is int i) bytes.Add((byte)i);
                else if (part is float f) bytes.AddRange(BitConverter.GetBytes(f));
                else if (part is uint u) bytes.AddRange(BitConverter.GetBytes(u));
                else if (part is ushort s) bytes.AddRange(BitConverter.GetBytes(s));
                else if (part is ulong l) bytes.AddRange(BitConverter.GetBytes(l));
                else if (part is string t) bytes.AddRange(Encoding.ASCII.GetBytes(t));
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// A value record: date, time, pressure and temperature in hundredths.
        /// </summary>
        public static byte[] Value(DateTime spezTime, float spezPressure, float spezTemperature)
        {
            return new[] { (byte)spezTime.Day, (byte)spezTime.Month, (byte)(spezTime.Year - 2000), (byte)spezTime.Hour, (byte)spezTime.Minute, (byte)spezTime.Second }
                .Concat(BitConverter.GetBytes(spezPressure)).Concat(BitConverter.GetBytes((short)Math.Round(spezTemperature * 100))).ToArray();
        }
    }
}
