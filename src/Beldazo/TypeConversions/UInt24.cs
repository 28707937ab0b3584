using System;
using System.Globalization;
using System.Linq;

namespace Beldazo.TypeConversions
{
	/// <summary>
	/// This struct implements an unsigned 24 bit integer.
	/// Note that the least significant byte is first which is 
	/// necessary to transfer de data to the bee and the sensors.
	/// </summary>
	internal struct UInt24
	{
		#region data members

		// ATTENTION: Don't change the following order within the struct. 
        /// <summary>
        /// 24-bit value accessible via ToInt/ImplicitTo.. methods
        /// representing the (LowByte | MidByte &lt;&lt; 8 | HighByte &lt;&lt; 16)
        /// </summary>
 		private uint value;
		/// <summary>
		/// LSB of 24-bit value
		/// </summary>
		private byte lowByte;
		/// <summary>
		/// middle byte of 24-bit value
		/// </summary>
		private byte midByte;
		/// <summary>
		/// MSB of 24-bit value
		/// </summary>
		private byte highByte;
		#endregion

		#region properies
		/// <summary>
		/// LSB of 24-bit value
		/// </summary>
		/// <value></value>
		public byte LowByte
		{
			get
			{
				return lowByte;
			}
		}

		/// <summary>
		/// middle byte of 24-bit value
		/// </summary>
		/// <value></value>
		public byte MidByte
		{
			get
			{
				return midByte;
			}
		}
		/// <summary>
		/// MSB of 24-bit value
		/// </summary>
		/// <value></value>
		public byte HighByte
		{
			get
			{
				return highByte;
			}
		}
		#endregion

		#region constructor (bytes[LSB,MIDDLE,MSB])
		/// <summary>
		/// This is the constructor
		/// </summary>
		/// <param name="spezLowByte">least significant byte of 24-bit value</param>
		/// <param name="spezMidByte">middle byte of 24-bit value</param>
        /// <param name="spezHighByte">most significant byte of 24-bit value</param>
		public UInt24(byte spezLowByte, byte spezMidByte, byte spezHighByte)
		{
			uint v = 0;

			lowByte = spezLowByte;
			midByte = spezMidByte;
			highByte = spezHighByte;

			// Packs the three bytes into one value, high byte first. For example, low 0x34, mid
			// 0x12 and high 0x01 give 0x011234 = 70196.
			v = spezHighByte;
			v <<= 8;
			v |= midByte;
			v <<= 8;
			v |= lowByte;

			value = v;
		}
		/// <summary>
		/// Constructor
		/// </summary>
        /// <param name="spezValue">24-bit value stored in 32-bit uint</param>
		/// <exception cref="Exception">
		/// thrown if <b>spezValue</b> is larger than 2^24 -1
		/// </exception>
		public UInt24(uint spezValue)
		{
			// check, if value exceeds 24 bits
			if(spezValue > 0x00FFFFFF)
			{
				// Values above 16777215 (0xFFFFFF) cannot be represented in three bytes, so they
				// are rejected before any field is set.
				throw (new System.Exception("Value out of 24 bit limits!"));
			}

			// otherwise, assign data members
			value = spezValue;
			// Unpacks the value least significant byte first, the reverse of the three-byte
			// constructor. 70196 gives 0x34, 0x12, 0x01.
			lowByte = (byte)(spezValue & 0x000000FF);
			spezValue >>= 8;
			midByte = (byte)(spezValue & 0x000000FF);
			spezValue >>= 8;
			highByte = (byte)(spezValue & 0x000000FF);
		}
		#endregion

		#region public methods
		/// <summary>
		/// Returns the three constituting bytes as an array.
        /// The least significant byte is first which is 
        /// necessary to transfer de data to the bee and the sensors.
		/// </summary>
		/// <returns>
		/// array with LSB, MID and MSB
		/// </returns>
		public byte[] GetBytes()
		{
			// The order is LSB, MID, MSB. This is the wire order, so callers can copy the array
			// straight into a frame.
			return (new byte[] { lowByte, midByte, highByte });
		}

		/// <summary>
		/// Converts to a string.
		/// </summary>
		/// <returns>24-bit value as a string</returns>
		public override String ToString() 
		{
			return this.value.ToString("G", NumberFormatInfo.CurrentInfo);
		}

		/// <summary>
		/// Converts to a string using the specified format.
		/// </summary>
		/// <param name="format">format for conversion</param>
		/// <returns>24-bit value as a string</returns>
		public string ToString(string format) 
		{ 
			return this.value.ToString(format, NumberFormatInfo.CurrentInfo); 
		}

		/// <summary>
		/// Converts to a string.
		/// </summary>
		/// <param name="provider">some format provider</param>
		/// <returns>24-bit value as a string</returns>
		public string ToString(IFormatProvider provider) 
		{ 
			return this.value.ToString("G", NumberFormatInfo.GetInstance(provider)); 
		}

		/// <summary>
		/// Converts to a string using the specified format.
		/// </summary>
		/// <param name="format">format for conversion</param>
		/// <param name="provider">some format provider</param>
		/// <returns>24-bit value as a string</returns>
		public string ToString(string format, IFormatProvider provider) 
		{ 
			return this.value.ToString(format, NumberFormatInfo.GetInstance(provider)); 
		}

        /// <summary>
        /// conversion from int
        /// </summary>
        /// <param name="value">32-bit integer value</param>
        /// <returns></returns>
		public static implicit operator UInt24(int value)
		{
			// A negative int wraps to a large uint in the unchecked cast and is then rejected by
			// the range check. For example, -1 becomes 0xFFFFFFFF and throws.
			UInt24 conv = new UInt24((uint)value);
			return (conv);
		}
        /// <summary>
        /// conversion from unsigned 8-bit integer
        /// </summary>
        /// <param name="value">8-bit unsigned integer value</param>
        /// <returns></returns>
		public static implicit operator UInt24(byte value)
		{
			// A byte always fits in 24 bits, so this conversion never throws.
			UInt24 conv = new UInt24((uint)value);
			return (conv);
		}
        /// <summary>
        /// conversion from unsigned 16-bit integer
        /// </summary>
        /// <param name="value">16-bit unsigned integer value</param>
        /// <returns></returns>
		public static implicit operator UInt24(ushort value)
		{
			// A ushort always fits in 24 bits, so this conversion never throws.
			UInt24 conv = new UInt24((uint)value);
			return (conv);
		}
        /// <summary>
        /// conversion from unsigned 32-bit integer
        /// </summary>
        /// <param name="value">32-bit unsigned integer value</param>
        /// <returns></returns>
		public static implicit operator UInt24(uint value)
		{
			UInt24 conv = new UInt24(value);
			return (conv);
		}

        /// <summary>
        /// conversion to Double
        /// </summary>
        /// <param name="uint24Value">24-bit unsigned integer value</param>
        /// <returns>C# Double</returns>
		public static explicit operator Double(UInt24 uint24Value)
		{
			// Every 24-bit integer is exactly representable as a double, so this cast loses
			// nothing.
			Double v = (Double)uint24Value.value;
			return(v);
		}

        /// <summary>
        /// Multiplication operator
        /// </summary>
        /// <param name="value1">First value</param>
        /// <param name="value2">Second value</param>
        /// <returns></returns>
        public static UInt24 operator *(UInt24 value1, UInt24 value2)
		{
			// The product is computed in 64-bit arithmetic, so no product wraps past the 24-bit range check.
			ulong tmpValue = (ulong)(Double) value1 * (ulong)(Double)value2;
			if(tmpValue > 0x00FFFFFF)
			{
				throw(new System.Exception("Value out of 24 bit limits!"));
			}
			return ((UInt24)(uint)tmpValue);
		}
        /// <summary>
        /// Additions operator
        /// </summary>
        /// <param name="value1">First value</param>
        /// <param name="value2">Second value</param>
        /// <returns></returns>
        public static UInt24 operator +(UInt24 value1, UInt24 value2)
		{
			// The sum of two 24-bit values is at most 0x1FFFFFE, which still fits in a uint, so
			// every overflow past 0xFFFFFF reaches the check.
			uint tmpValue = (uint)(Double) value1 + (uint)(Double)value2;
			if(tmpValue > 0x00FFFFFF)
			{
				throw(new System.Exception("Value out of 24 bit limits!"));
			}
			return ((UInt24)tmpValue);
		}
        /// <summary>
        /// Subtraction operator
        /// </summary>
        /// <param name="value1">First value</param>
        /// <param name="value2">Second value</param>
        /// <returns></returns>
        public static UInt24 operator -(UInt24 value1, UInt24 value2)
		{
			// If value2 is larger than value1, the uint difference wraps to a large number and the
			// conversion throws. A negative result therefore raises an exception rather than
			// wrapping.
			return((UInt24)((uint)(Double) value1 - (uint)(Double) value2));
		}
		#endregion
	}
}
