/*
 * Wraps a LowLevelCommand built with command byte 0x81, whose data starts with this object's own
 * command byte followed by the bytes of Data. Each add to Data raises an event. Its handler copies
 * the bytes into the inner data, and the inner command then updates its length byte and checksum.
 * ToArray and ByteArrayToCommand both work on the inner frame.
 */
using System;

namespace Beldazo.Dataframes
{
    class HighLevelCommand : Command, ICommand
    {
        private LowLevelCommand lowLevelCommand;
        private byte commandByte;
        private EventList<byte> data = new EventList<byte>();

        public byte CommandByte
        {
            get { return commandByte; }
            set { commandByte = value; }
        }

        public EventList<byte> Data => data;

        public override string ToString()
        {
            // Prints the command byte, the count of Data, then the inner frame without its
            // trailing checksum, because DataLength + 2 covers only the command byte, the length
            // byte and the data; DeviceReset() gives "01 00 81-01-01".
            return string.Format("{0:X2} {1:X2} {2}", commandByte, data.Count, BitConverter.ToString(lowLevelCommand.ToArray(), 0, lowLevelCommand.DataLength + 2));
        }

        public HighLevelCommand(byte spezHighLevelCommand)
        {
            data.ItemAdded += data_ItemAdded;
            data.ItemsAdded += data_ItemsAdded;
            commandByte = spezHighLevelCommand;
            // Only this constructor writes the command byte into the inner data at once, so a
            // command without parameters still carries it; DeviceReset() yields the frame 81 01 01
            // 81.
            lowLevelCommand = new LowLevelCommand((byte)0x81);
            lowLevelCommand.Data.Add(this.commandByte);
        }

        private void data_ItemsAdded(object sender, EventArgsItemsAdded<byte> e)
        {
            // On the first add this puts the command byte in front of the inner data. If the first
            // inner byte differs from it, the command byte is inserted at the front. The new bytes
            // are then appended.
            if (this.lowLevelCommand.Data.Count > 0)
            {
                if (this.lowLevelCommand.Data[0] != this.CommandByte)
                {
                    lowLevelCommand.Data.Insert(0, this.commandByte);
                }
            }
            else 
            {
                lowLevelCommand.Data.Add(this.commandByte);
            }
            this.lowLevelCommand.Data.AddRange(e.Items);
        }

        private void data_ItemAdded(object sender, EventArgsItemAdded<byte> e)
        {
            if (this.lowLevelCommand.Data.Count > 0)
            {
                if (this.lowLevelCommand.Data[0] != this.CommandByte)
                {
                    lowLevelCommand.Data.Insert(0, this.commandByte);
                }
            }
            else
            {
                lowLevelCommand.Data.Add(this.commandByte);
            }
            this.lowLevelCommand.Data.Add(e.Item);
        }

        public HighLevelCommand(byte spezHighLevelCommand, ushort spezValue)
        {
            data.ItemAdded += data_ItemAdded;
            data.ItemsAdded += data_ItemsAdded;
            lowLevelCommand = new LowLevelCommand((byte)0x81);
            commandByte = spezHighLevelCommand;
            // commandByte is assigned above because the first Add triggers data_ItemAdded, which
            // writes it into the inner data ahead of the value bytes. The ushort goes in
            // BitConverter byte order, which is low byte first on little-endian machines.
            data.Add(BitConverter.GetBytes(spezValue)[0]);
            data.Add(BitConverter.GetBytes(spezValue)[1]);
        }
        public HighLevelCommand(byte spezHighLevelCommand, byte spezValue)
        {
            data.ItemAdded += data_ItemAdded;
            data.ItemsAdded += data_ItemsAdded;
            lowLevelCommand = new LowLevelCommand((byte)0x81);
            commandByte = spezHighLevelCommand;
            data.Add(spezValue);
        }
        public HighLevelCommand(byte spezHighLevelCommand, byte[] spezDataContent)
        {
            data.ItemAdded += data_ItemAdded;
            data.ItemsAdded += data_ItemsAdded;
            lowLevelCommand = new LowLevelCommand((byte)0x81);
            commandByte = spezHighLevelCommand;
            data.AddRange (spezDataContent);
        }
        public byte[] ToArray()
        {
            return this.lowLevelCommand.ToArray();
        }

        public Command ToCommand()
        {
            return this;
        }

        public Command ByteArrayToCommand(byte[] spezByteArray)
        {
            this.lowLevelCommand.ByteArrayToCommand(spezByteArray);
            // The first inner data byte becomes the command byte, and CopyTo is handed start index
            // 1 and count DataLength - 1 with Data as target.
            this.commandByte = this.lowLevelCommand.Data[0];
            this.lowLevelCommand.Data.CopyTo(1, 0, (this.lowLevelCommand.DataLength -1 ), this.data);
            return this;
        }

        public static HighLevelCommand DeviceReset()
        {
            return new HighLevelCommand((byte)1);
        }
        public static HighLevelCommand DeviceReadIdentification()
        {
            return new HighLevelCommand((byte)2);
        }
        public static HighLevelCommand DeviceReadFirmware()
        {
            return new HighLevelCommand((byte)3);
        }
        public static HighLevelCommand DeviceSetPassword(ushort spezPassword)
        {
            return new HighLevelCommand((byte)4, spezPassword);
        }
    }
}
