/*
 * Keeps a command frame in a byte buffer laid out as command byte, length byte, data bytes, then a
 * one-byte XOR checksum over all bytes before it. BufferedCommand owns the buffer. The add events
 * of the Data list insert each new byte before the checksum, raise the length byte and recompute
 * the checksum. The ICommand constructor and ByteArrayToCommand copy a frame's data bytes into
 * Data, while the byte-array constructors and EmbeddData write only the buffer.
 */
using System;
using System.Collections.Generic;

namespace Beldazo.Dataframes
{
    /// <summary>
    /// Common base type returned by ICommand.ByteArrayToCommand.
    /// </summary>
    public class Command
    {
        public Command()
        {

        }
    }

    public class BufferedCommand : Command
    {
        private EventList<Byte> buffer;

        protected EventList<Byte> Buffer => buffer;

        public BufferedCommand() : base()
        {
            buffer = new EventList<Byte>();
        }
        public BufferedCommand(Byte[] spezByteArray) : base()
        {
            buffer = new EventList<Byte>();
            AddByteArray(spezByteArray);
        }

        private void AddByteArray(byte[] spezByteArray)
        {
            foreach (byte b in spezByteArray)
            {
                buffer.Add(b);
            }
        }
    }

    public class LowLevelCommand : BufferedCommand, ICommand
    {
        /// <summary>
        /// These read fixed buffer positions and are meaningful only once the buffer holds at least
        /// a command byte, a length byte and a checksum.
        /// </summary>
        public byte CommandByte => Buffer[0];
        public byte DataLength => Buffer[1];
        public Byte Crc => Buffer[Buffer.Count-1];

        private EventList<byte> data = new EventList<byte>();
        public EventList<byte> Data => data;

        public LowLevelCommand() :
            base()
        {
            data.ItemAdded += data_ItemAdded;
            data.ItemsAdded += data_ItemsAdded;
        }

        void data_ItemsAdded(object sender, EventArgsItemsAdded<byte> e)
        {
            // A buffer holding only the command byte, as after LowLevelCommand(new byte[] { cmd
            // }), first gets a zero length byte and a checksum so the steps below find a complete
            // frame.
            if (this.Buffer.Count == 1)  
            {
                this.Buffer.Add(0);
                this.Buffer.Add(this.CalcCrc());
            }
            // The cast wraps the length byte past 255. The bytes then go in before the checksum,
            // which RecalcCrc rebuilds over everything but the last slot.
            this.Buffer[1] = (byte)(this.Buffer[1] + (byte)e.Count);
            this.Buffer.InsertRange(this.Buffer.Count - 1, e.Items);
            this.Buffer[this.Buffer.Count - 1] = this.RecalcCrc();
        }

        void data_ItemAdded(object sender, EventArgsItemAdded<byte> e)
        {
            if (this.Buffer.Count == 1)
            {
                this.Buffer.Add(0);
                this.Buffer.Add(this.CalcCrc());
            }
            // Starting from [81 00 81], adding 0x05 gives length 1 and buffer [81 01 05 81], then
            // the checksum 81 ^ 01 ^ 05 = 85.
            this.Buffer[1]++;
            this.Buffer.Insert(this.Buffer.Count - 1, e.Item);
            this.Buffer[this.Buffer.Count - 1] = this.RecalcCrc();
        }

        public LowLevelCommand(Byte[] spezByteArray) : base (spezByteArray)
        {
            data.ItemAdded += data_ItemAdded;
            data.ItemsAdded += data_ItemsAdded;
        }
        public LowLevelCommand(ICommand spezICommand) 
        {
            data.ItemAdded += data_ItemAdded;
            data.ItemsAdded += data_ItemsAdded;

            this.Buffer.Clear();
            this.Buffer.AddRange(spezICommand.ToArray());
            // CopyTo is handed start index 2, the first data byte, and the copied length byte as
            // count, with Data as target.
            this.Buffer.CopyTo(2, 0, this.Buffer[1], data);
        }
        public LowLevelCommand(Byte spezCommandByte)
        {
            data.ItemAdded += data_ItemAdded;
            data.ItemsAdded += data_ItemsAdded;
            Buffer.Clear();
            Buffer.Add(spezCommandByte);
            Buffer.Add(0);
            // CalcCrc runs before the checksum is appended, so it covers both bytes; command 0x81
            // gives [81 00 81].
            Buffer.Add(CalcCrc());
        }
        public LowLevelCommand(Byte spezCommand, Byte[] spezData)
        {
            data.ItemAdded += data_ItemAdded;
            data.ItemsAdded += data_ItemsAdded;
            Buffer.Clear();
            Buffer.Add(spezCommand);
            // The length is cast to byte, so it wraps for arrays over 255 bytes; only Buffer is
            // written here and Data stays empty.
            Buffer.Add((byte)spezData.Length);
            for (int i = 0; i < spezData.Length; i++)
            {
                Buffer.Add(spezData[i]);
            }
            Buffer.Add(CalcCrc());
        }
        public void EmbeddData(Byte[] spezData)
        {
            Buffer.RemoveRange(1, Buffer.Count - 1);
            Buffer.Add((byte)spezData.Length);
            foreach (byte b in spezData)
            {
                Buffer.Add(b);
            }
            Buffer.Add(CalcCrc());
        }
        private byte CalcCrc()
        {
            // XOR over every byte, used before the checksum slot exists. RecalcCrc stops one short
            // so it skips the checksum already in place.
            byte retVal = Buffer[0];

            for (int i = 1; i < this.Buffer.Count; i++)
            {
                retVal ^= this.Buffer[i];
            }
            return retVal;
        }
        private byte RecalcCrc()
        {
            byte retVal = this.Buffer[0];

            for (int i = 1; i < this.Buffer.Count - 1; i++)
            {
                retVal ^= this.Buffer[i];
            }
            return retVal;
        }
        public byte[] ToArray()
        {
            return this.Buffer.ToArray();
        }
        public override string ToString()
        {
            return String.Format(BitConverter.ToString(Buffer.ToArray(), 0, Buffer.Count));
        }
        public Command ToCommand()
        {
            return this;
        }

        public Command ByteArrayToCommand(byte[] spezByteArray)
        {
            // An empty array leaves the command unchanged. Otherwise the buffer is replaced as is,
            // with no checksum check, and the length byte sets how many data bytes go to Data.
            if (spezByteArray.Length > 0)
            {
                Buffer.Clear();
                foreach (byte b in spezByteArray)
                {
                    Buffer.Add(b);
                }
                Buffer.CopyTo(2, 0, Buffer[1], data);
            }

            return this;
        }
    }
}
