using System;
using System.Text;

namespace Beldazo.PressureDevices
{
    /// <summary>
    /// Leakage settings block of the DL01, as the device answers the leakage settings read:
    /// 8 tag bytes, lower and upper limit (floats, percent), the auto start byte and the period
    /// (16 bits on first generation devices, 32 bits on later ones).
    /// </summary>
    public class ClassDeviceLeakageSettings
    {
        #region member_variables
        /// <summary>
        /// Length of the tag in the block
        /// </summary>
        private const int LEAKAGE_TAG_LENGTH = 8;
        /// <summary>
        /// Test point tag
        /// </summary>
        private string leakageTag = string.Empty;
        /// <summary>
        /// Lower limit in percent
        /// </summary>
        private float leakageLowerLimit;
        /// <summary>
        /// Upper limit in percent
        /// </summary>
        private float leakageUpperLimit;
        /// <summary>
        /// Periodic time in seconds
        /// </summary>
        private int leakageLength;
        #endregion

        #region constructors
        /// <summary>
        /// Constructor with the data of the device's reply
        /// </summary>
        /// <param name="spezBytes">Reply data</param>
        public ClassDeviceLeakageSettings(byte[] spezBytes)
        {
            AssignByteArray(spezBytes);
        }
        #endregion

        #region properties
        /// <summary>
        /// Test point tag without its zero padding
        /// </summary>
        public string LeakageTag
        {
            get { return leakageTag; }
        }
        /// <summary>
        /// Lower limit in percent
        /// </summary>
        public float LeakageLowerLimit
        {
            get { return leakageLowerLimit; }
        }
        /// <summary>
        /// Upper limit in percent
        /// </summary>
        public float LeakageUpperLimit
        {
            get { return leakageUpperLimit; }
        }
        /// <summary>
        /// Periodic time in seconds
        /// </summary>
        public int LeakageLength
        {
            get { return leakageLength; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Decodes the reply data of the leakage settings read.
        /// </summary>
        /// <param name="spezBytes">Reply data</param>
        public void AssignByteArray(byte[] spezBytes)
        {
            int sIdx = 0;
            this.leakageTag = Encoding.ASCII.GetString(spezBytes, sIdx, LEAKAGE_TAG_LENGTH).TrimEnd('\0'); sIdx += LEAKAGE_TAG_LENGTH;
            this.leakageLowerLimit = BitConverter.ToSingle(spezBytes, sIdx); sIdx += 4;
            this.leakageUpperLimit = BitConverter.ToSingle(spezBytes, sIdx); sIdx += 4;
            // auto start byte
            sIdx++;
            this.leakageLength = (spezBytes.Length - sIdx >= 4) ? BitConverter.ToInt32(spezBytes, sIdx) : BitConverter.ToInt16(spezBytes, sIdx);
        }
        #endregion
    }
}
