using System;
using System.Linq;

namespace Beldazo.TypeConversions
{
	/// <summary>
	/// This struct implements a 24 bit float type.
	/// The "normal" exponent is coded in the last byte.
	/// The middle byte consists of the sign bit and the
	/// first 7 bits of the mantissa (leading 1 not represented).
	/// The least significant byte is first, which is necessary
	/// to transfer the data to the bee and the sensors. 
	/// </summary>
	internal struct float24
	{
		#region data members

		// ATTENTION: Don't change the following order within the struct. 
		private Double value;
		/// <summary>
		/// LSB of 24-bit float
		/// </summary>
		private byte lowByte;
		/// <summary>
		/// middle byte of 24-bit value
		/// </summary>
		private byte midByte;
		/// <summary>
		/// MSB of 24-bit float
		/// </summary>
		private byte highByte;
		#endregion

		#region properies
		/// <summary>
		///  Property for the low byte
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
		/// Property for the mid byte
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
		/// Property for the most significant byte.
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
		/// This is the constructor from three bytes.
		/// LSB first.
		/// </summary>
		/// <param name="spezLowByte">Byte 0</param>
		/// <param name="spezMidByte">Byte 1</param>
		/// <param name="spezHighByte">Byte 2</param>
		public float24(byte spezLowByte, byte spezMidByte, byte spezHighByte)
		{
			// Layout: the high byte is the exponent biased by 127, bit 7 of the mid byte is the
			// sign, and the remaining 15 bits form the mantissa. For example, bytes 0x00, 0x40,
			// 0x80 give (16384/32768 + 1) * 2^1 = 3.0.
			int mantissa = 0;
			lowByte = spezLowByte;
			midByte = spezMidByte;
			highByte = spezHighByte;

			mantissa = midByte;
			mantissa <<= 8;
			mantissa |= lowByte;
			// Masks off the sign bit so that only the 15 mantissa bits remain.
			mantissa &= 0x7fff;

			// (Mantissa / 2^15 + 1) * 2^(Exponent - 127)
			value = (mantissa / Math.Pow(2, 15) + 1) * Math.Pow(2, (highByte - 127));

			// A mid byte above 127 means the sign bit is set.
			if(midByte > 127)
			{
				value *= -1;
			}
		}

		/// <summary>
		/// This is the constructor
		/// </summary>
		/// <param name="spezValue">Argument must be a Double.
		/// Therfor the compiler will try to convert ints
		/// to Doubles.</param>
		public float24(Double spezValue)
		{
			// Normalizes the magnitude to [1,2) and counts the power of two. For example, 6.0
			// becomes 1.5 * 2^2, giving a high byte of 129, a mid byte of 0x40 and a low byte of
			// 0x00.
			Boolean vorzeichen = false;
			byte exponent = 0;
			int mantisse = 0;

			value = spezValue;
			lowByte = 0;
			midByte = 0;
			highByte = 0;

			// Branch, if negative
			if(value < 0)
			{
				value *= -1;
				vorzeichen = true;
			}

			// Shift value until it is in the range [1,2) ;exponents of 2 are
			// not stored!
			while(value >= 2)
			{
				value /= 2;
				exponent++;
			}
			// Shift value until it is in the range [1,2)
			while(value < 1 && value > 0)
			{
				value *= 2;
				// The exponent is a byte, so stepping below zero wraps. The later (byte)(127 +
				// exponent) still yields the right biased value: 0.5 gives exponent 255, and the
				// high byte is 126.
				exponent--;
			}
			// Shift value until no exponent of 2 is in the mantissa
			// this is not really necessary!
			while(value > 1 && value < 2)
			{
				value--;
				mantisse = Convert.ToInt32(Math.Round(value * Math.Pow(2, 15)));
				// A mantissa that rounds up to 2 carries into the exponent.
				if(mantisse > 0x7FFF)
				{
					mantisse = 0;
					exponent++;
				}
				lowByte = Convert.ToByte(mantisse & 0xFF);
				mantisse >>= 8;
				midByte = Convert.ToByte(mantisse & 0x7F);
			}
			highByte = (byte)(127 + exponent);

			// whatever we calculated so far --
			// override it, if the float is equal to 0 or 1 (other powers of two also normalize to 1
			// but keep their exponent)
			if(value == 0)
			{
				// Zero has no normalized form, so it is given a fixed byte pattern instead.
				lowByte = 0x5A;
				midByte = 0x7C;
				highByte = 0x00;
			}
			if(value == 1 && exponent == 0)
			{
				lowByte = 0x00;
				midByte = 0x00;
				highByte = 0x7F;
			}

			// finally, insert the sign into the third byte
			if(vorzeichen)
			{
				// The sign is applied after the special cases so that their patterns keep a
				// negative sign too.
				midByte = Convert.ToByte(midByte | 0x80);
			}
			// Restores the original input, so the Double cast returns it unrounded rather than the
			// 15-bit encoded value.
			value = spezValue;
		}
		#endregion

		#region public methods
		/// <summary>
		/// Performs a cast to float24
		/// </summary>
		/// <param name="value">Value that is to be casted. Must be double</param>
		/// <returns>A C# float24.</returns>
		public static implicit operator float24(Double value)
		{
			float24 conv = new float24(value);
			return (conv);
		}

		/// <summary>
		/// Performs a cast to float24
		/// The Argument is implicitly
		/// converted to Double
		/// </summary>
		/// <param name="value">Value that is to be casted. (integer)</param>
		/// <returns>A C# float24.</returns>
		public static implicit operator float24(int value)
		{
			float24 conv = new float24((Double)value);
			return (conv);
		}

		/// <summary>
		/// Performs a cast to double. May cause a loss of precision.
		/// </summary>
		/// <param name="float24Value"></param>
		/// <returns>A C# double.</returns>
		public static explicit operator Double(float24 float24Value)
		{
			// (Mantissa / 2^15 + 1) * 2^(Exponent - 127)
			Double v = float24Value.value;
			// For the byte constructor this is the decoded value. For the Double constructor it is
			// the input as given.
			return (v);
		}

		/// <summary>
		/// Performs a cast to string.
		/// </summary>
		/// <param name="float24Value">Value to be casted.</param>
		/// <returns>A C# string.</returns>
		public static implicit operator String(float24 float24Value)
		{
			return ("Conversion not yet implemented");
		}
		#endregion
	}
}
